namespace DrasaRia.MainMenu.MoreForm
{
    partial class FrmItemSpu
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemSpu));
            this.tblHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlright = new System.Windows.Forms.Panel();
            this.dgvSpu = new System.Windows.Forms.DataGridView();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.spuCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFunct = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.pnlleft = new System.Windows.Forms.Panel();
            this.trvItem = new System.Windows.Forms.TreeView();
            this.pnlpaging = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.tblHome.SuspendLayout();
            this.pnlright.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpu)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlFunct.SuspendLayout();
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
            this.tblHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblHome.Size = new System.Drawing.Size(800, 650);
            this.tblHome.TabIndex = 0;
            // 
            // pnlright
            // 
            this.pnlright.Controls.Add(this.dgvSpu);
            this.pnlright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlright.Location = new System.Drawing.Point(0, 130);
            this.pnlright.Margin = new System.Windows.Forms.Padding(0);
            this.pnlright.Name = "pnlright";
            this.pnlright.Size = new System.Drawing.Size(800, 470);
            this.pnlright.TabIndex = 3;
            // 
            // dgvSpu
            // 
            this.dgvSpu.AllowUserToAddRows = false;
            this.dgvSpu.AllowUserToDeleteRows = false;
            this.dgvSpu.AllowUserToResizeRows = false;
            this.dgvSpu.BackgroundColor = System.Drawing.Color.White;
            this.dgvSpu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSpu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSpu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSpu.ColumnHeadersHeight = 36;
            this.dgvSpu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.dgvBtnUpdate,
            this.spuCode,
            this.pyCode,
            this.spuName,
            this.SelfNum,
            this.RetailPrice,
            this.VipPrice1,
            this.unitName,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSpu.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSpu.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSpu.Location = new System.Drawing.Point(0, 0);
            this.dgvSpu.Name = "dgvSpu";
            this.dgvSpu.ReadOnly = true;
            this.dgvSpu.RowHeadersVisible = false;
            this.dgvSpu.RowTemplate.Height = 23;
            this.dgvSpu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSpu.Size = new System.Drawing.Size(800, 470);
            this.dgvSpu.TabIndex = 269;
            this.dgvSpu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSpu_CellClick);
            this.dgvSpu.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSpu_CellContentDoubleClick);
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
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.DataPropertyName = "dgvBtnUpdate";
            this.dgvBtnUpdate.HeaderText = "详细";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.MinimumWidth = 65;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.ReadOnly = true;
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnUpdate.Text = "详细";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 65;
            // 
            // spuCode
            // 
            this.spuCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.spuCode.DataPropertyName = "spuCode";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.spuCode.DefaultCellStyle = dataGridViewCellStyle4;
            this.spuCode.HeaderText = "款号";
            this.spuCode.MinimumWidth = 120;
            this.spuCode.Name = "spuCode";
            this.spuCode.ReadOnly = true;
            // 
            // pyCode
            // 
            this.pyCode.DataPropertyName = "pyCode";
            this.pyCode.HeaderText = "拼音码";
            this.pyCode.MinimumWidth = 80;
            this.pyCode.Name = "pyCode";
            this.pyCode.ReadOnly = true;
            this.pyCode.Visible = false;
            this.pyCode.Width = 80;
            // 
            // spuName
            // 
            this.spuName.DataPropertyName = "spuName";
            this.spuName.HeaderText = "商品名称";
            this.spuName.MinimumWidth = 130;
            this.spuName.Name = "spuName";
            this.spuName.ReadOnly = true;
            this.spuName.Width = 130;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.MinimumWidth = 100;
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 110;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.RetailPrice.HeaderText = "零售价";
            this.RetailPrice.MinimumWidth = 90;
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 90;
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.VipPrice1.DefaultCellStyle = dataGridViewCellStyle6;
            this.VipPrice1.HeaderText = "会员价";
            this.VipPrice1.MinimumWidth = 90;
            this.VipPrice1.Name = "VipPrice1";
            this.VipPrice1.ReadOnly = true;
            this.VipPrice1.Width = 90;
            // 
            // unitName
            // 
            this.unitName.DataPropertyName = "unitName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitName.DefaultCellStyle = dataGridViewCellStyle7;
            this.unitName.HeaderText = "单位";
            this.unitName.MinimumWidth = 70;
            this.unitName.Name = "unitName";
            this.unitName.ReadOnly = true;
            this.unitName.Width = 70;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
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
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(329, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(177, 49);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "商品款号";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFunct
            // 
            this.tblHome.SetColumnSpan(this.pnlFunct, 2);
            this.pnlFunct.Controls.Add(this.label1);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label1.Location = new System.Drawing.Point(493, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 14);
            this.label1.TabIndex = 16;
            this.label1.Text = "注意:F2或双击单元格可以直接查询商品款号";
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
            this.btnCancel.Location = new System.Drawing.Point(398, 5);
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
            this.btnSearch.Location = new System.Drawing.Point(305, 5);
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
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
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
            this.pnlleft.Size = new System.Drawing.Size(1, 470);
            this.pnlleft.TabIndex = 2;
            // 
            // trvItem
            // 
            this.trvItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvItem.Font = new System.Drawing.Font("宋体", 14F);
            this.trvItem.Location = new System.Drawing.Point(0, 0);
            this.trvItem.Name = "trvItem";
            this.trvItem.Size = new System.Drawing.Size(1, 470);
            this.trvItem.TabIndex = 268;
            // 
            // pnlpaging
            // 
            this.tblHome.SetColumnSpan(this.pnlpaging, 2);
            this.pnlpaging.Controls.Add(this.pagerControl1);
            this.pnlpaging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlpaging.Location = new System.Drawing.Point(0, 600);
            this.pnlpaging.Margin = new System.Windows.Forms.Padding(0);
            this.pnlpaging.Name = "pnlpaging";
            this.pnlpaging.Size = new System.Drawing.Size(800, 50);
            this.pnlpaging.TabIndex = 4;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.Padding = new System.Windows.Forms.Padding(1);
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(800, 50);
            this.pagerControl1.TabIndex = 7;
            // 
            // FrmItemSpu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 650);
            this.Controls.Add(this.tblHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmItemSpu";
            this.Text = "商品款号";
            this.Load += new System.EventHandler(this.FrmItemSpu_Load);
            this.Shown += new System.EventHandler(this.FrmItemSpu_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItemSpu_KeyDown);
            this.tblHome.ResumeLayout(false);
            this.pnlright.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpu)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlFunct.ResumeLayout(false);
            this.pnlFunct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.pnlleft.ResumeLayout(false);
            this.pnlpaging.ResumeLayout(false);
            this.ResumeLayout(false);
        }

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
        private System.Windows.Forms.DataGridView dgvSpu;
        private System.Windows.Forms.TreeView trvItem;
        private System.Windows.Forms.Panel pnlpaging;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn pyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
