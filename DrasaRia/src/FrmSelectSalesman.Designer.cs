namespace DrasaRia
{
    partial class FrmSelectSalesman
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectSalesman));
            this.dgv = new DrasaRia.TControl.TDataGridView();
            this.ShortcutName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StaffCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.导购员 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.travelAgencyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnOkCancel = new DrasaRia.TControl.UCButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.UcPlanNo = new DrasaRia.TControl.UCLFSelector();
            this.txtSearchSalesman = new TextBoxWatermark.WatermarkTextBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.ucOtherAllkeyboard1 = new UCOtherAllkeyboard();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 14F);
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ShortcutName,
            this.LineNo,
            this.StaffCode,
            this.导购员,
            this.travelAgencyName,
            this.planNo});
            this.dgv.CustomFormats = "NNNN2";
            this.dgv.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgv.Location = new System.Drawing.Point(3, 107);
            this.dgv.Name = "dgv";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.RowTemplate.Height = 40;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(697, 290);
            this.dgv.TabIndex = 2;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_KeyPress);
            // 
            // ShortcutName
            // 
            this.ShortcutName.DataPropertyName = "ShortcutName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ShortcutName.DefaultCellStyle = dataGridViewCellStyle6;
            this.ShortcutName.HeaderText = "快捷键";
            this.ShortcutName.Name = "ShortcutName";
            this.ShortcutName.ReadOnly = true;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // StaffCode
            // 
            this.StaffCode.DataPropertyName = "StaffCode";
            this.StaffCode.HeaderText = "编号";
            this.StaffCode.Name = "StaffCode";
            this.StaffCode.ReadOnly = true;
            this.StaffCode.Width = 120;
            // 
            // 导购员
            // 
            this.导购员.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.导购员.DataPropertyName = "StaffName";
            this.导购员.HeaderText = "导购员";
            this.导购员.Name = "导购员";
            this.导购员.ReadOnly = true;
            // 
            // travelAgencyName
            // 
            this.travelAgencyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.travelAgencyName.DataPropertyName = "travelAgencyName";
            this.travelAgencyName.HeaderText = "旅行社";
            this.travelAgencyName.Name = "travelAgencyName";
            this.travelAgencyName.ReadOnly = true;
            this.travelAgencyName.Visible = false;
            // 
            // planNo
            // 
            this.planNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.planNo.DataPropertyName = "planNo";
            this.planNo.HeaderText = "接待牌号";
            this.planNo.Name = "planNo";
            this.planNo.ReadOnly = true;
            this.planNo.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.BtnOkCancel);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Location = new System.Drawing.Point(1, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 58);
            this.panel1.TabIndex = 3;
            // 
            // BtnOkCancel
            // 
            this.BtnOkCancel.BackColor = System.Drawing.Color.White;
            this.BtnOkCancel.BtnBackColor = System.Drawing.Color.White;
            this.BtnOkCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOkCancel.BtnForeColor = System.Drawing.Color.White;
            this.BtnOkCancel.BtnText = "取消选择";
            this.BtnOkCancel.ConerRadius = 5;
            this.BtnOkCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOkCancel.EnabledMouseEffect = false;
            this.BtnOkCancel.FillColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.BtnOkCancel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOkCancel.IsRadius = true;
            this.BtnOkCancel.IsShowRect = true;
            this.BtnOkCancel.IsShowTips = false;
            this.BtnOkCancel.Location = new System.Drawing.Point(367, 9);
            this.BtnOkCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOkCancel.Name = "BtnOkCancel";
            this.BtnOkCancel.RectColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.BtnOkCancel.RectWidth = 1;
            this.BtnOkCancel.Size = new System.Drawing.Size(92, 40);
            this.BtnOkCancel.TabIndex = 2;
            this.BtnOkCancel.TabStop = false;
            this.BtnOkCancel.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnOkCancel.TipsText = "";
            this.BtnOkCancel.BtnClick += new System.EventHandler(this.BtnOkCancelClick);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new System.Drawing.Point(586, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 40);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消Esc";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.FunctionName = null;
            this.btnSelect.Location = new System.Drawing.Point(476, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(92, 40);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择Enter";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(703, 48);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "选择导购员";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.UcPlanNo);
            this.panel2.Controls.Add(this.txtSearchSalesman);
            this.panel2.Controls.Add(this.btnKeyboard);
            this.panel2.Controls.Add(this.picTextBox);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Location = new System.Drawing.Point(2, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(699, 58);
            this.panel2.TabIndex = 8;
            // 
            // UcPlanNo
            // 
            this.UcPlanNo.BackColor = System.Drawing.Color.Transparent;
            this.UcPlanNo.Checked = true;
            this.UcPlanNo.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.UcPlanNo.FalseTextColr = System.Drawing.Color.White;
            this.UcPlanNo.Location = new System.Drawing.Point(355, 14);
            this.UcPlanNo.Name = "UcPlanNo";
            this.UcPlanNo.SelectType = default(DrasaRia.TControl.SelectType);
            this.UcPlanNo.Size = new System.Drawing.Size(100, 31);
            this.UcPlanNo.TabIndex = 15;
            this.UcPlanNo.Texts = new string[] {
        "牌号查询",
        "普通查询    "};
            this.UcPlanNo.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.UcPlanNo.TrueTextColr = System.Drawing.Color.White;
            this.UcPlanNo.Visible = false;
            this.UcPlanNo.CheckedChanged += new System.EventHandler(this.UcPlanNoChanged);
            // 
            // txtSearchSalesman
            // 
            this.txtSearchSalesman.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchSalesman.EmptyTextTip = null;
            this.txtSearchSalesman.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtSearchSalesman.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchSalesman.ForeColor = System.Drawing.Color.Black;
            this.txtSearchSalesman.Location = new System.Drawing.Point(17, 19);
            this.txtSearchSalesman.MaxLength = 50;
            this.txtSearchSalesman.Name = "txtSearchSalesman";
            this.txtSearchSalesman.Size = new System.Drawing.Size(185, 24);
            this.txtSearchSalesman.TabIndex = 14;
            this.txtSearchSalesman.TextChanged += new System.EventHandler(this.txtSearchSalesman_TextChanged);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Location = new System.Drawing.Point(208, 16);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 28);
            this.btnKeyboard.TabIndex = 13;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // picTextBox
            // 
            this.picTextBox.BackColor = System.Drawing.Color.Transparent;
            this.picTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox.Location = new System.Drawing.Point(11, 10);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(241, 40);
            this.picTextBox.TabIndex = 12;
            this.picTextBox.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(259, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Location = new System.Drawing.Point(3, 397);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(698, 42);
            this.pagerControl1.TabIndex = 9;
            // 
            // ucOtherAllkeyboard1
            // 
            this.ucOtherAllkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherAllkeyboard1.Location = new System.Drawing.Point(13, 104);
            this.ucOtherAllkeyboard1.Name = "ucOtherAllkeyboard1";
            this.ucOtherAllkeyboard1.Size = new System.Drawing.Size(503, 220);
            this.ucOtherAllkeyboard1.TabIndex = 10;
            this.ucOtherAllkeyboard1.Visible = false;
            // 
            // FrmSelectSalesman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(703, 499);
            this.Controls.Add(this.ucOtherAllkeyboard1);
            this.Controls.Add(this.pagerControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectSalesman";
            this.ShowInTaskbar = false;
            this.Text = "选择导购员";
            this.Load += new System.EventHandler(this.FrmSelectSalesman_Load);
            this.Shown += new System.EventHandler(this.FrmSelectSalesman_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmSelectSalesman_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSelectSalesman_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TDataGridView dgv;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnSelect;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private TextBoxWatermark.WatermarkTextBox txtSearchSalesman;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private System.Windows.Forms.PictureBox picTextBox;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.UCButton BtnOkCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShortcutName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn StaffCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn 导购员;
        private System.Windows.Forms.DataGridViewTextBoxColumn travelAgencyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn planNo;
        private DrasaRia.TControl.UCLFSelector UcPlanNo;
        private UCOtherAllkeyboard ucOtherAllkeyboard1;
    }
}
