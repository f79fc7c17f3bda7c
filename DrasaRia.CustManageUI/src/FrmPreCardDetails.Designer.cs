namespace DrasaRia.CustManageUI
{
    partial class FrmPreCardDetails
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPreCardDetails));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.BtnUpdatePwd = new DrasaRia.TControl.TButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSearch = new TextBoxWatermark.WatermarkTextBox();
            this.pnlmiddle = new System.Windows.Forms.Panel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prepaidNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prepaidName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consumptionAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlXia = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlmiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.pnlXia.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlQuery, 0, 1);
            this.tbpHome.Controls.Add(this.pnlmiddle, 0, 2);
            this.tbpHome.Controls.Add(this.pnlXia, 0, 3);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tbpHome.Size = new System.Drawing.Size(906, 592);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 100);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(3, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(100, 100);
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(392, 32);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(230, 30);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "预付卡明细查询";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.BtnUpdatePwd);
            this.pnlQuery.Controls.Add(this.btnSearch);
            this.pnlQuery.Controls.Add(this.panel5);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuery.Location = new System.Drawing.Point(1, 101);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(1);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(904, 54);
            this.pnlQuery.TabIndex = 1;
            // 
            // BtnUpdatePwd
            // 
            this.BtnUpdatePwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUpdatePwd.FlatAppearance.BorderSize = 0;
            this.BtnUpdatePwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUpdatePwd.Font = new System.Drawing.Font("宋体", 12F);
            this.BtnUpdatePwd.ForeColor = System.Drawing.Color.Black;
            this.BtnUpdatePwd.FunctionName = null;
            this.BtnUpdatePwd.Location = new System.Drawing.Point(809, 4);
            this.BtnUpdatePwd.Name = "BtnUpdatePwd";
            this.BtnUpdatePwd.Size = new System.Drawing.Size(89, 48);
            this.BtnUpdatePwd.TabIndex = 58;
            this.BtnUpdatePwd.Text = "修改密码";
            this.BtnUpdatePwd.UseVisualStyleBackColor = true;
            this.BtnUpdatePwd.Click += new System.EventHandler(this.BtnUpdatePwd_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(254, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(89, 48);
            this.btnSearch.TabIndex = 56;
            this.btnSearch.Text = "搜索Enter";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtSearch);
            this.panel5.Location = new System.Drawing.Point(8, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 48);
            this.panel5.TabIndex = 49;
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.EmptyTextTip = null;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 16F);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSearch.Location = new System.Drawing.Point(6, 14);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(220, 25);
            this.txtSearch.TabIndex = 52;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // pnlmiddle
            // 
            this.pnlmiddle.Controls.Add(this.dgvAct);
            this.pnlmiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlmiddle.Location = new System.Drawing.Point(2, 156);
            this.pnlmiddle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pnlmiddle.Name = "pnlmiddle";
            this.pnlmiddle.Size = new System.Drawing.Size(902, 399);
            this.pnlmiddle.TabIndex = 2;
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvAct.ColumnHeadersHeight = 35;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seq,
            this.salesTime,
            this.prepaidNo,
            this.prepaidName,
            this.transTypeName,
            this.custCode,
            this.custName,
            this.salesAmt,
            this.consumptionAmt});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(0, 0);
            this.dgvAct.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(902, 399);
            this.dgvAct.TabIndex = 47;
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.seq.DefaultCellStyle = dataGridViewCellStyle9;
            this.seq.HeaderText = "序号";
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            this.seq.Width = 50;
            // 
            // salesTime
            // 
            this.salesTime.DataPropertyName = "salesTime";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.salesTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.salesTime.HeaderText = "消费时间";
            this.salesTime.Name = "salesTime";
            this.salesTime.ReadOnly = true;
            this.salesTime.Width = 180;
            // 
            // prepaidNo
            // 
            this.prepaidNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prepaidNo.DataPropertyName = "prepaidNo";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.prepaidNo.DefaultCellStyle = dataGridViewCellStyle11;
            this.prepaidNo.HeaderText = "卡号";
            this.prepaidNo.Name = "prepaidNo";
            this.prepaidNo.ReadOnly = true;
            this.prepaidNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // prepaidName
            // 
            this.prepaidName.DataPropertyName = "prepaidName";
            this.prepaidName.HeaderText = "名称";
            this.prepaidName.Name = "prepaidName";
            this.prepaidName.ReadOnly = true;
            this.prepaidName.Width = 160;
            // 
            // transTypeName
            // 
            this.transTypeName.DataPropertyName = "transTypeName";
            this.transTypeName.HeaderText = "操作类型";
            this.transTypeName.Name = "transTypeName";
            this.transTypeName.ReadOnly = true;
            // 
            // custCode
            // 
            this.custCode.DataPropertyName = "custCode";
            this.custCode.HeaderText = "会员卡号";
            this.custCode.Name = "custCode";
            this.custCode.ReadOnly = true;
            // 
            // custName
            // 
            this.custName.DataPropertyName = "custName";
            this.custName.HeaderText = "会员名称";
            this.custName.Name = "custName";
            this.custName.ReadOnly = true;
            // 
            // salesAmt
            // 
            this.salesAmt.DataPropertyName = "salesAmt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Red;
            this.salesAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.salesAmt.HeaderText = "消费金额";
            this.salesAmt.Name = "salesAmt";
            this.salesAmt.ReadOnly = true;
            // 
            // consumptionAmt
            // 
            this.consumptionAmt.DataPropertyName = "consumptionAmt";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Red;
            this.consumptionAmt.DefaultCellStyle = dataGridViewCellStyle13;
            this.consumptionAmt.HeaderText = "消费后余额";
            this.consumptionAmt.Name = "consumptionAmt";
            this.consumptionAmt.ReadOnly = true;
            // 
            // pnlXia
            // 
            this.pnlXia.Controls.Add(this.pagerControl1);
            this.pnlXia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlXia.Location = new System.Drawing.Point(1, 555);
            this.pnlXia.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlXia.Name = "pnlXia";
            this.pnlXia.Size = new System.Drawing.Size(904, 36);
            this.pnlXia.TabIndex = 3;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(904, 36);
            this.pagerControl1.TabIndex = 52;
            // 
            // FrmPreCardDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 592);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPreCardDetails";
            this.Text = "预付卡明细";
            this.Load += new System.EventHandler(this.FrmPreCardDetails_Load);
            this.Shown += new System.EventHandler(this.FrmPreCardDetails_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPreCardDetails_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlmiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.pnlXia.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.Panel panel5;
        public TextBoxWatermark.WatermarkTextBox txtSearch;
        private TControl.TButton btnSearch;
        private System.Windows.Forms.Panel pnlmiddle;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Panel pnlXia;
        private System.Windows.Forms.PictureBox picClose;
        private TControl.PagerControl pagerControl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn prepaidNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn prepaidName;
        private System.Windows.Forms.DataGridViewTextBoxColumn transTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn consumptionAmt;
        private TControl.TButton BtnUpdatePwd;
    }
}
