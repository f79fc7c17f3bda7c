namespace DrasaRia.MainMenu.MoreForm
{
    partial class FrmItemSku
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemSku));
            this.tblHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlright = new System.Windows.Forms.Panel();
            this.dgvSku = new System.Windows.Forms.DataGridView();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Color1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFunct = new System.Windows.Forms.Panel();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSale = new DrasaRia.TControl.TEscButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.pnlleft = new System.Windows.Forms.Panel();
            this.trvItem = new System.Windows.Forms.TreeView();
            this.pnlpaging = new System.Windows.Forms.Panel();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.tblHome.SuspendLayout();
            this.pnlright.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSku)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlFunct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.pnlleft.SuspendLayout();
            this.pnlpaging.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblHome
            // 
            this.tblHome.ColumnCount = 2;
            this.tblHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHome.Controls.Add(this.pnlright, 1, 2);
            this.tblHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tblHome.Controls.Add(this.pnlFunct, 0, 1);
            this.tblHome.Controls.Add(this.pnlleft, 0, 2);
            this.tblHome.Controls.Add(this.pnlpaging, 0, 3);
            this.tblHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHome.Location = new System.Drawing.Point(0, 0);
            this.tblHome.Margin = new System.Windows.Forms.Padding(0);
            this.tblHome.Name = "tblHome";
            this.tblHome.RowCount = 4;
            this.tblHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblHome.Size = new System.Drawing.Size(800, 650);
            this.tblHome.TabIndex = 0;
            // 
            // pnlright
            // 
            this.pnlright.Controls.Add(this.dgvSku);
            this.pnlright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlright.Location = new System.Drawing.Point(0, 130);
            this.pnlright.Margin = new System.Windows.Forms.Padding(0);
            this.pnlright.Name = "pnlright";
            this.pnlright.Size = new System.Drawing.Size(800, 485);
            this.pnlright.TabIndex = 3;
            // 
            // dgvSku
            // 
            this.dgvSku.AllowUserToAddRows = false;
            this.dgvSku.AllowUserToDeleteRows = false;
            this.dgvSku.AllowUserToResizeRows = false;
            this.dgvSku.BackgroundColor = System.Drawing.Color.White;
            this.dgvSku.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSku.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSku.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSku.ColumnHeadersHeight = 36;
            this.dgvSku.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.colorCode,
            this.Color1,
            this.Size,
            this.ItemCode,
            this.RetailPrice,
            this.VipPrice1,
            this.Qty,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSku.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSku.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSku.Location = new System.Drawing.Point(0, 0);
            this.dgvSku.Name = "dgvSku";
            this.dgvSku.ReadOnly = true;
            this.dgvSku.RowHeadersVisible = false;
            this.dgvSku.RowTemplate.Height = 23;
            this.dgvSku.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSku.Size = new System.Drawing.Size(800, 485);
            this.dgvSku.TabIndex = 269;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.LineNo.HeaderText = "序号";
            this.LineNo.MinimumWidth = 62;
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 62;
            // 
            // colorCode
            // 
            this.colorCode.DataPropertyName = "colorCode";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colorCode.DefaultCellStyle = dataGridViewCellStyle4;
            this.colorCode.HeaderText = "颜色编号";
            this.colorCode.MinimumWidth = 100;
            this.colorCode.Name = "colorCode";
            this.colorCode.ReadOnly = true;
            this.colorCode.Visible = false;
            // 
            // Color1
            // 
            this.Color1.DataPropertyName = "Color";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Color1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Color1.HeaderText = "颜色";
            this.Color1.MinimumWidth = 90;
            this.Color1.Name = "Color1";
            this.Color1.ReadOnly = true;
            this.Color1.Width = 90;
            // 
            // Size
            // 
            this.Size.DataPropertyName = "Size";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Size.DefaultCellStyle = dataGridViewCellStyle6;
            this.Size.HeaderText = "尺码";
            this.Size.MinimumWidth = 90;
            this.Size.Name = "Size";
            this.Size.ReadOnly = true;
            this.Size.Width = 90;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ItemCode.DefaultCellStyle = dataGridViewCellStyle7;
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 160;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 160;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.MinimumWidth = 90;
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 90;
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.VipPrice1.DefaultCellStyle = dataGridViewCellStyle9;
            this.VipPrice1.HeaderText = "会员价";
            this.VipPrice1.MinimumWidth = 90;
            this.VipPrice1.Name = "VipPrice1";
            this.VipPrice1.ReadOnly = true;
            this.VipPrice1.Width = 90;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.Qty.DefaultCellStyle = dataGridViewCellStyle10;
            this.Qty.HeaderText = "库存";
            this.Qty.MinimumWidth = 90;
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Width = 90;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.tblHome.SetColumnSpan(this.pnlTitle, 2);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(800, 80);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(0, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(100, 79);
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(329, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(244, 49);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "商品款号明细";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFunct
            // 
            this.tblHome.SetColumnSpan(this.pnlFunct, 2);
            this.pnlFunct.Controls.Add(this.picPrint);
            this.pnlFunct.Controls.Add(this.label1);
            this.pnlFunct.Controls.Add(this.btnSale);
            this.pnlFunct.Controls.Add(this.btnCancel);
            this.pnlFunct.Controls.Add(this.btnSearch);
            this.pnlFunct.Controls.Add(this.txtKeyword);
            this.pnlFunct.Controls.Add(this.btnKeyboard);
            this.pnlFunct.Controls.Add(this.picSKUbg);
            this.pnlFunct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFunct.Location = new System.Drawing.Point(0, 80);
            this.pnlFunct.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFunct.Name = "pnlFunct";
            this.pnlFunct.Size = new System.Drawing.Size(800, 50);
            this.pnlFunct.TabIndex = 1;
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(296, 15);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(20, 20);
            this.picPrint.TabIndex = 104;
            this.picPrint.TabStop = false;
            this.picPrint.Tag = "1";
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 9F);
            this.label1.Location = new System.Drawing.Point(320, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 103;
            this.label1.Text = "排除零库存筛选";
            // 
            // btnSale
            // 
            this.btnSale.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSale.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSale.FunctionName = null;
            this.btnSale.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnSale.Location = new System.Drawing.Point(507, 5);
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new System.Drawing.Size(80, 40);
            this.btnSale.TabIndex = 16;
            this.btnSale.Text = "销售F2";
            this.btnSale.UseVisualStyleBackColor = false;
            this.btnSale.Click += new System.EventHandler(this.btnSale_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(599, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 40);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "返回Esc";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(415, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "查询F1";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyword.ForeColor = System.Drawing.Color.White;
            this.txtKeyword.Location = new System.Drawing.Point(15, 15);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(230, 24);
            this.txtKeyword.TabIndex = 13;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Location = new System.Drawing.Point(246, 12);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 28);
            this.btnKeyboard.TabIndex = 12;
            this.btnKeyboard.TabStop = false;
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(8, 5);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(283, 40);
            this.picSKUbg.TabIndex = 11;
            this.picSKUbg.TabStop = false;
            // 
            // pnlleft
            // 
            this.pnlleft.Controls.Add(this.trvItem);
            this.pnlleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlleft.Location = new System.Drawing.Point(0, 130);
            this.pnlleft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlleft.Name = "pnlleft";
            this.pnlleft.Size = new System.Drawing.Size(1, 485);
            this.pnlleft.TabIndex = 2;
            // 
            // trvItem
            // 
            this.trvItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvItem.Font = new System.Drawing.Font("宋体", 14F);
            this.trvItem.Location = new System.Drawing.Point(0, 0);
            this.trvItem.Name = "trvItem";
            this.trvItem.Size = new System.Drawing.Size(1, 485);
            this.trvItem.TabIndex = 268;
            // 
            // pnlpaging
            // 
            this.tblHome.SetColumnSpan(this.pnlpaging, 2);
            this.pnlpaging.Controls.Add(this.lblText2);
            this.pnlpaging.Controls.Add(this.lblText1);
            this.pnlpaging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlpaging.Location = new System.Drawing.Point(0, 615);
            this.pnlpaging.Margin = new System.Windows.Forms.Padding(0);
            this.pnlpaging.Name = "pnlpaging";
            this.pnlpaging.Size = new System.Drawing.Size(800, 35);
            this.pnlpaging.TabIndex = 4;
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("宋体", 10F);
            this.lblText2.Location = new System.Drawing.Point(337, 11);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(98, 14);
            this.lblText2.TabIndex = 1;
            this.lblText2.Text = "当前库存总数:";
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("宋体", 10F);
            this.lblText1.Location = new System.Drawing.Point(4, 11);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(77, 14);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = "当前商品：";
            // 
            // FrmItemSku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 650);
            this.Controls.Add(this.tblHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmItemSku";
            this.Text = "商品款式明细";
            this.Load += new System.EventHandler(this.FrmItemSku_Load);
            this.Shown += new System.EventHandler(this.FrmItemSku_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItemSku_KeyDown);
            this.tblHome.ResumeLayout(false);
            this.pnlright.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSku)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlFunct.ResumeLayout(false);
            this.pnlFunct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.pnlleft.ResumeLayout(false);
            this.pnlpaging.ResumeLayout(false);
            this.pnlpaging.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel pnlFunct;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private System.Windows.Forms.PictureBox picSKUbg;
        private DrasaRia.TControl.TEscButton btnCancel;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Panel pnlright;
        private System.Windows.Forms.Panel pnlleft;
        private System.Windows.Forms.DataGridView dgvSku;
        private System.Windows.Forms.TreeView trvItem;
        private System.Windows.Forms.Panel pnlpaging;
        private DrasaRia.TControl.TEscButton btnSale;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
