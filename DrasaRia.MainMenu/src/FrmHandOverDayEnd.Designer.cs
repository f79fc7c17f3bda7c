namespace DrasaRia.MainMenu
{
    partial class FrmHandOverDayEnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHandOverDayEnd));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtPayTotal = new System.Windows.Forms.TextBox();
            this.dgvDayEnd = new DrasaRia.TControl.TDataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnTongJi = new DrasaRia.TControl.TButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnNew = new DrasaRia.TControl.TButton();
            this.txtPrintDayEnd = new System.Windows.Forms.TextBox();
            this.chkPrintDayEnd = new System.Windows.Forms.CheckBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayEnd)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(807, 48);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(757, -2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 289;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft JhengHei", 21F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(347, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(127, 36);
            this.label15.TabIndex = 0;
            this.label15.Text = "日结报表";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.txtPayTotal);
            this.panel3.Controls.Add(this.dgvDayEnd);
            this.panel3.Controls.Add(this.btnTongJi);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.dtpStartTime);
            this.panel3.Controls.Add(this.dtpEndTime);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(797, 723);
            this.panel3.TabIndex = 1;
            // 
            // txtPayTotal
            // 
            this.txtPayTotal.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold);
            this.txtPayTotal.Location = new System.Drawing.Point(201, 534);
            this.txtPayTotal.Multiline = true;
            this.txtPayTotal.Name = "txtPayTotal";
            this.txtPayTotal.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPayTotal.Size = new System.Drawing.Size(533, 113);
            this.txtPayTotal.TabIndex = 38;
            // 
            // dgvDayEnd
            // 
            this.dgvDayEnd.AllowUserToAddRows = false;
            this.dgvDayEnd.AllowUserToDeleteRows = false;
            this.dgvDayEnd.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvDayEnd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDayEnd.BackgroundColor = System.Drawing.Color.White;
            this.dgvDayEnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDayEnd.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDayEnd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDayEnd.ColumnHeadersHeight = 32;
            this.dgvDayEnd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDayEnd.ColumnHeadersVisible = false;
            this.dgvDayEnd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.value});
            this.dgvDayEnd.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvDayEnd.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDayEnd.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDayEnd.EnableHeadersVisualStyles = false;
            this.dgvDayEnd.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvDayEnd.Location = new System.Drawing.Point(61, 134);
            this.dgvDayEnd.Name = "dgvDayEnd";
            this.dgvDayEnd.RowHeadersVisible = false;
            this.dgvDayEnd.RowHeadersWidth = 45;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.dgvDayEnd.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDayEnd.RowTemplate.Height = 50;
            this.dgvDayEnd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvDayEnd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDayEnd.Size = new System.Drawing.Size(673, 514);
            this.dgvDayEnd.TabIndex = 37;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.name.DefaultCellStyle = dataGridViewCellStyle5;
            this.name.HeaderText = "name";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 140;
            // 
            // value
            // 
            this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.value.DataPropertyName = "value";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.Format = "N2";
            this.value.DefaultCellStyle = dataGridViewCellStyle6;
            this.value.HeaderText = "value";
            this.value.Name = "value";
            this.value.ReadOnly = true;
            this.value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // btnTongJi
            // 
            this.btnTongJi.BackColor = System.Drawing.Color.Transparent;
            this.btnTongJi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTongJi.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnTongJi.ForeColor = System.Drawing.Color.Black;
            this.btnTongJi.FunctionName = null;
            this.btnTongJi.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnTongJi.Location = new System.Drawing.Point(627, 64);
            this.btnTongJi.Name = "btnTongJi";
            this.btnTongJi.Size = new System.Drawing.Size(107, 50);
            this.btnTongJi.TabIndex = 8;
            this.btnTongJi.Text = "统计F1";
            this.btnTongJi.UseVisualStyleBackColor = false;
            this.btnTongJi.Click += new System.EventHandler(this.btnTongJi_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label2.Location = new System.Drawing.Point(351, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 24);
            this.label2.TabIndex = 6;
            this.label2.Text = "至";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CalendarFont = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(121, 73);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(220, 32);
            this.dtpStartTime.TabIndex = 5;
            this.dtpStartTime.Value = new System.DateTime(2020, 11, 30, 16, 16, 59, 0);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(391, 73);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(220, 32);
            this.dtpEndTime.TabIndex = 7;
            this.dtpEndTime.Value = new System.DateTime(2020, 11, 30, 16, 26, 15, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(56, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 28);
            this.label1.TabIndex = 1;
            this.label1.Text = "时间:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnNew);
            this.panel2.Controls.Add(this.txtPrintDayEnd);
            this.panel2.Controls.Add(this.chkPrintDayEnd);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Location = new System.Drawing.Point(2, 656);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(803, 66);
            this.panel2.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.Black;
            this.btnNew.FunctionName = null;
            this.btnNew.KeyCode = System.Windows.Forms.Keys.F5;
            this.btnNew.Location = new System.Drawing.Point(368, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(196, 60);
            this.btnNew.TabIndex = 360;
            this.btnNew.Text = "日结记录F5";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // txtPrintDayEnd
            // 
            this.txtPrintDayEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPrintDayEnd.Location = new System.Drawing.Point(158, 25);
            this.txtPrintDayEnd.Name = "txtPrintDayEnd";
            this.txtPrintDayEnd.Size = new System.Drawing.Size(50, 26);
            this.txtPrintDayEnd.TabIndex = 359;
            this.txtPrintDayEnd.Text = "1";
            this.txtPrintDayEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrintDayEnd.TextChanged += new System.EventHandler(this.txtPrintDayEnd_TextChanged);
            // 
            // chkPrintDayEnd
            // 
            this.chkPrintDayEnd.AutoSize = true;
            this.chkPrintDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.chkPrintDayEnd.Font = new System.Drawing.Font("黑体", 13F);
            this.chkPrintDayEnd.ForeColor = System.Drawing.Color.Black;
            this.chkPrintDayEnd.Location = new System.Drawing.Point(19, 26);
            this.chkPrintDayEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintDayEnd.Name = "chkPrintDayEnd";
            this.chkPrintDayEnd.Size = new System.Drawing.Size(135, 22);
            this.chkPrintDayEnd.TabIndex = 358;
            this.chkPrintDayEnd.Text = "打印日结小票";
            this.chkPrintDayEnd.UseVisualStyleBackColor = false;
            this.chkPrintDayEnd.CheckedChanged += new System.EventHandler(this.chkPrintDayEnd_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(588, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(196, 60);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "日结Enter";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmHandOverDayEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(807, 726);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHandOverDayEnd";
            this.ShowInTaskbar = false;
            this.Text = "  ";
            this.Load += new System.EventHandler(this.FrmHandOverSetup_Load);
            this.Shown += new System.EventHandler(this.FrmHandOverDayEnd_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmHandOverSetup_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHandOverDayEnd_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmHandOverDayEnd_KeyUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDayEnd)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        public DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.Label label1;
        public DrasaRia.TControl.TButton btnTongJi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private DrasaRia.TControl.TDataGridView dgvDayEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.TextBox txtPayTotal;
        private System.Windows.Forms.TextBox txtPrintDayEnd;
        private System.Windows.Forms.CheckBox chkPrintDayEnd;
        public DrasaRia.TControl.TButton btnNew;
    }
}
