namespace DrasaRia.CustManageUI
{
    partial class FrmYunSelectItem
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYunSelectItem));
            this.palBs = new System.Windows.Forms.Panel();
            this.chbChose = new System.Windows.Forms.CheckBox();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.palCate = new System.Windows.Forms.Panel();
            this.comboCategory = new System.Windows.Forms.ComboBox();
            this.lblText = new System.Windows.Forms.Label();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.dgv = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.huohao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ucOtherAllkeyboard1 = new DrasaRia.UCOtherAllkeyboard();
            this.palBs.SuspendLayout();
            this.panel2.SuspendLayout();
            this.palCate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // palBs
            // 
            this.palBs.Controls.Add(this.chbChose);
            this.palBs.Controls.Add(this.lblLine3);
            this.palBs.Controls.Add(this.panel2);
            this.palBs.Controls.Add(this.dgv);
            this.palBs.Controls.Add(this.pagerControl1);
            this.palBs.Location = new System.Drawing.Point(8, 47);
            this.palBs.Name = "palBs";
            this.palBs.Size = new System.Drawing.Size(891, 668);
            this.palBs.TabIndex = 5;
            // 
            // chbChose
            // 
            this.chbChose.AutoSize = true;
            this.chbChose.Location = new System.Drawing.Point(21, 70);
            this.chbChose.Name = "chbChose";
            this.chbChose.Size = new System.Drawing.Size(15, 14);
            this.chbChose.TabIndex = 266;
            this.chbChose.UseVisualStyleBackColor = true;
            this.chbChose.CheckedChanged += new System.EventHandler(this.chbChose_CheckedChanged);
            // 
            // lblLine3
            // 
            this.lblLine3.ForeColor = System.Drawing.Color.Black;
            this.lblLine3.Location = new System.Drawing.Point(-6, 49);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(898, 1);
            this.lblLine3.TabIndex = 265;
            this.lblLine3.Text = "lblLine3";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.palCate);
            this.panel2.Controls.Add(this.lblText);
            this.panel2.Controls.Add(this.btnKeyboard);
            this.panel2.Controls.Add(this.txtKeyword);
            this.panel2.Controls.Add(this.picSKUbg);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Location = new System.Drawing.Point(-2, -1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(893, 50);
            this.panel2.TabIndex = 14;
            // 
            // palCate
            // 
            this.palCate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.palCate.Controls.Add(this.comboCategory);
            this.palCate.Location = new System.Drawing.Point(260, 4);
            this.palCate.Name = "palCate";
            this.palCate.Size = new System.Drawing.Size(176, 40);
            this.palCate.TabIndex = 272;
            // 
            // comboCategory
            // 
            this.comboCategory.DisplayMember = "InOutCateId";
            this.comboCategory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboCategory.Font = new System.Drawing.Font("宋体", 14F);
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(5, 5);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(165, 27);
            this.comboCategory.TabIndex = 24;
            this.comboCategory.ValueMember = "InOutCateId";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText.Location = new System.Drawing.Point(812, 19);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(70, 14);
            this.lblText.TabIndex = 271;
            this.lblText.Text = "已选中0条";
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Location = new System.Drawing.Point(212, 10);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 28);
            this.btnKeyboard.TabIndex = 12;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyword.ForeColor = System.Drawing.Color.White;
            this.txtKeyword.Location = new System.Drawing.Point(17, 13);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(191, 24);
            this.txtKeyword.TabIndex = 13;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(15, 4);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(241, 40);
            this.picSKUbg.TabIndex = 11;
            this.picSKUbg.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(613, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelect.FunctionName = null;
            this.btnSelect.KeyCode = System.Windows.Forms.Keys.F2;
            this.btnSelect.Location = new System.Drawing.Point(527, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 40);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "确定";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.FunctionName = null;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnSearch.Location = new System.Drawing.Point(441, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeight = 35;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.LineNo,
            this.huohao,
            this.ItemName,
            this.SelfNum,
            this.RetailPrice,
            this.PurchasePrice,
            this.WholePrice1,
            this.Id,
            this.Column1});
            this.dgv.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgv.CustomGridColumns = null;
            this.dgv.DataSource = this.bsData;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgv.Location = new System.Drawing.Point(5, 59);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 35;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(883, 560);
            this.dgv.TabIndex = 1;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_KeyPress);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.DataPropertyName = "dgvCheckBox";
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.Width = 45;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 50;
            // 
            // huohao
            // 
            this.huohao.DataPropertyName = "ItemCode";
            this.huohao.HeaderText = "条码";
            this.huohao.Name = "huohao";
            this.huohao.ReadOnly = true;
            this.huohao.Width = 200;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 200;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            this.SelfNum.Width = 70;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "零售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            // 
            // WholePrice1
            // 
            this.WholePrice1.DataPropertyName = "WholePrice1";
            this.WholePrice1.HeaderText = "批发价";
            this.WholePrice1.Name = "WholePrice1";
            this.WholePrice1.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Location = new System.Drawing.Point(0, 625);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(892, 40);
            this.pagerControl1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 46);
            this.panel1.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 44);
            this.btnClose.TabIndex = 19;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(899, 44);
            this.lblTitle.TabIndex = 18;
            this.lblTitle.Text = "选择商品";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // ucOtherAllkeyboard1
            // 
            this.ucOtherAllkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherAllkeyboard1.Location = new System.Drawing.Point(10, 90);
            this.ucOtherAllkeyboard1.Name = "ucOtherAllkeyboard1";
            this.ucOtherAllkeyboard1.Size = new System.Drawing.Size(503, 220);
            this.ucOtherAllkeyboard1.TabIndex = 12;
            this.ucOtherAllkeyboard1.Visible = false;
            // 
            // FrmYunSelectItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 716);
            this.Controls.Add(this.ucOtherAllkeyboard1);
            this.Controls.Add(this.palBs);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmYunSelectItem";
            this.ShowInTaskbar = false;
            this.Text = "商品查询";
            this.Load += new System.EventHandler(this.FrmYunSelectItem_Load);
            this.Shown += new System.EventHandler(this.FrmYunSelectItem_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmYunSelectItem_Paint);
            this.palBs.ResumeLayout(false);
            this.palBs.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.palCate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel palBs;
        private DrasaRia.TControl.TDataGridView dgv;
        private System.Windows.Forms.BindingSource bsData;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TEscButton btnCancel;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TButton btnSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label lblTitle;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private System.Windows.Forms.PictureBox picSKUbg;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.CheckBox chbChose;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel palCate;
        private System.Windows.Forms.ComboBox comboCategory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn huohao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private DrasaRia.UCOtherAllkeyboard ucOtherAllkeyboard1;
    }
}
