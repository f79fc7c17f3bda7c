namespace DrasaRia.ReportUI
{
    partial class FrmSalePayList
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

        #region Windows 窗体设计器生成的代码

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNameOrCode = new TextBoxWatermark.WatermarkTextBox();
            this.btnExportAll = new DrasaRia.TControl.TButton();
            this.btnExport = new DrasaRia.TControl.TButton();
            this.txtPosId = new TextBoxWatermark.WatermarkTextBox();
            this.txtSaleNo = new TextBoxWatermark.WatermarkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvSalePayList = new DrasaRia.TControl.TDataGridView();
            this.dgvLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPosId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StaffCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StaffName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPaydate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSaleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvChangeFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowPointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayTransId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.none = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalePayList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbDB);
            this.panel1.Controls.Add(this.btnOther);
            this.panel1.Controls.Add(this.txtNameOrCode);
            this.panel1.Controls.Add(this.btnExportAll);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.txtPosId);
            this.panel1.Controls.Add(this.txtSaleNo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1168, 80);
            this.panel1.TabIndex = 0;
            // 
            // txtNameOrCode
            // 
            this.txtNameOrCode.EmptyTextTip = null;
            this.txtNameOrCode.Font = new System.Drawing.Font("宋体", 11F);
            this.txtNameOrCode.Location = new System.Drawing.Point(293, 9);
            this.txtNameOrCode.Name = "txtNameOrCode";
            this.txtNameOrCode.Size = new System.Drawing.Size(151, 24);
            this.txtNameOrCode.TabIndex = 14;
            // 
            // btnExportAll
            // 
            this.btnExportAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportAll.FunctionName = null;
            this.btnExportAll.Location = new System.Drawing.Point(892, 8);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(80, 26);
            this.btnExportAll.TabIndex = 13;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.FunctionName = null;
            this.btnExport.Location = new System.Drawing.Point(808, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 26);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "导出当前页";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtPosId
            // 
            this.txtPosId.EmptyTextTip = null;
            this.txtPosId.Font = new System.Drawing.Font("宋体", 11F);
            this.txtPosId.Location = new System.Drawing.Point(168, 9);
            this.txtPosId.Name = "txtPosId";
            this.txtPosId.Size = new System.Drawing.Size(120, 24);
            this.txtPosId.TabIndex = 11;
            this.txtPosId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPosId_KeyDown);
            // 
            // txtSaleNo
            // 
            this.txtSaleNo.EmptyTextTip = null;
            this.txtSaleNo.Font = new System.Drawing.Font("宋体", 11F);
            this.txtSaleNo.Location = new System.Drawing.Point(12, 9);
            this.txtSaleNo.Name = "txtSaleNo";
            this.txtSaleNo.Size = new System.Drawing.Size(152, 24);
            this.txtSaleNo.TabIndex = 10;
            this.txtSaleNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSaleNo_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(584, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(608, 9);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(130, 24);
            this.dtpEndTime.TabIndex = 8;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(448, 9);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(133, 24);
            this.dtpStartTime.TabIndex = 7;
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(745, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 6;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 462);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1168, 40);
            this.panel2.TabIndex = 1;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1168, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvSalePayList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1168, 382);
            this.panel3.TabIndex = 2;
            // 
            // dgvSalePayList
            // 
            this.dgvSalePayList.AllowUserToAddRows = false;
            this.dgvSalePayList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSalePayList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSalePayList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSalePayList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSalePayList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSalePayList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSalePayList.ColumnHeadersHeight = 35;
            this.dgvSalePayList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSalePayList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvLineNo,
            this.dgvPosId,
            this.StaffCode,
            this.StaffName,
            this.dgvPaydate,
            this.dgvSerialNum,
            this.dgvSaleNo,
            this.dgvPayAmt,
            this.dgvPayType,
            this.dgvChangeFlag,
            this.AllowPointName,
            this.PayTransId,
            this.Remark,
            this.createdTime,
            this.none});
            this.dgvSalePayList.CustomFormats = "NNNNNNNNNNNN2";
            this.dgvSalePayList.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSalePayList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSalePayList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSalePayList.EnableHeadersVisualStyles = false;
            this.dgvSalePayList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSalePayList.Location = new System.Drawing.Point(0, 0);
            this.dgvSalePayList.Name = "dgvSalePayList";
            this.dgvSalePayList.RowHeadersVisible = false;
            this.dgvSalePayList.RowTemplate.Height = 35;
            this.dgvSalePayList.RowTemplate.ReadOnly = true;
            this.dgvSalePayList.Size = new System.Drawing.Size(1168, 382);
            this.dgvSalePayList.TabIndex = 0;
            // 
            // dgvLineNo
            // 
            this.dgvLineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.dgvLineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLineNo.HeaderText = "序号";
            this.dgvLineNo.Name = "dgvLineNo";
            this.dgvLineNo.Width = 50;
            // 
            // dgvPosId
            // 
            this.dgvPosId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvPosId.DataPropertyName = "PosId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvPosId.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPosId.HeaderText = "收银机编号";
            this.dgvPosId.MinimumWidth = 100;
            this.dgvPosId.Name = "dgvPosId";
            // 
            // StaffCode
            // 
            this.StaffCode.DataPropertyName = "StaffCode";
            this.StaffCode.HeaderText = "员工编号";
            this.StaffCode.Name = "StaffCode";
            // 
            // StaffName
            // 
            this.StaffName.DataPropertyName = "StaffName";
            this.StaffName.HeaderText = "员工姓名";
            this.StaffName.Name = "StaffName";
            this.StaffName.Width = 80;
            // 
            // dgvPaydate
            // 
            this.dgvPaydate.DataPropertyName = "Paydate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "yyyy-MM-dd";
            this.dgvPaydate.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvPaydate.HeaderText = "付款时间";
            this.dgvPaydate.MinimumWidth = 50;
            this.dgvPaydate.Name = "dgvPaydate";
            // 
            // dgvSerialNum
            // 
            this.dgvSerialNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvSerialNum.DataPropertyName = "serialNum";
            this.dgvSerialNum.HeaderText = "流水号";
            this.dgvSerialNum.Name = "dgvSerialNum";
            this.dgvSerialNum.Width = 68;
            // 
            // dgvSaleNo
            // 
            this.dgvSaleNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvSaleNo.DataPropertyName = "SalesNo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSaleNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSaleNo.HeaderText = "销售单号";
            this.dgvSaleNo.MinimumWidth = 100;
            this.dgvSaleNo.Name = "dgvSaleNo";
            // 
            // dgvPayAmt
            // 
            this.dgvPayAmt.DataPropertyName = "PayAmt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.dgvPayAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvPayAmt.HeaderText = "付款金额";
            this.dgvPayAmt.MinimumWidth = 80;
            this.dgvPayAmt.Name = "dgvPayAmt";
            // 
            // dgvPayType
            // 
            this.dgvPayType.DataPropertyName = "PayName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvPayType.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvPayType.HeaderText = "付款方式";
            this.dgvPayType.MinimumWidth = 50;
            this.dgvPayType.Name = "dgvPayType";
            this.dgvPayType.Width = 80;
            // 
            // dgvChangeFlag
            // 
            this.dgvChangeFlag.DataPropertyName = "ChangeFlag";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvChangeFlag.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvChangeFlag.HeaderText = "是否找零";
            this.dgvChangeFlag.Name = "dgvChangeFlag";
            this.dgvChangeFlag.Width = 80;
            // 
            // AllowPointName
            // 
            this.AllowPointName.DataPropertyName = "AllowPointName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AllowPointName.DefaultCellStyle = dataGridViewCellStyle11;
            this.AllowPointName.HeaderText = "允许积分";
            this.AllowPointName.Name = "AllowPointName";
            this.AllowPointName.ReadOnly = true;
            // 
            // PayTransId
            // 
            this.PayTransId.DataPropertyName = "PayTransId";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PayTransId.DefaultCellStyle = dataGridViewCellStyle12;
            this.PayTransId.HeaderText = "支付流水号";
            this.PayTransId.MinimumWidth = 50;
            this.PayTransId.Name = "PayTransId";
            this.PayTransId.Width = 200;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Remark.DefaultCellStyle = dataGridViewCellStyle13;
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.Width = 200;
            // 
            // createdTime
            // 
            this.createdTime.DataPropertyName = "createdTime";
            this.createdTime.HeaderText = "createdTime";
            this.createdTime.Name = "createdTime";
            this.createdTime.Visible = false;
            // 
            // none
            // 
            this.none.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.none.DataPropertyName = "None";
            this.none.HeaderText = "";
            this.none.Name = "none";
            // 
            // btnOther
            // 
            this.btnOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.FunctionName = null;
            this.btnOther.Location = new System.Drawing.Point(978, 8);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(60, 26);
            this.btnOther.TabIndex = 27;
            this.btnOther.Text = "更多";
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "数据访问源：";
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDB.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Location = new System.Drawing.Point(93, 44);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(138, 21);
            this.cmbDB.TabIndex = 29;
            // 
            // FrmSalePayList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 502);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSalePayList";
            this.Text = "销售单支付表";
            this.Load += new System.EventHandler(this.FrmSalePayList_Load);
            this.Shown += new System.EventHandler(this.FrmSalePayList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalePayList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private TextBoxWatermark.WatermarkTextBox txtSaleNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private DrasaRia.TControl.TButton btnCheck;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dgvSalePayList;
        private TextBoxWatermark.WatermarkTextBox txtPosId;
        private DrasaRia.TControl.TButton btnExportAll;
        private DrasaRia.TControl.TButton btnExport;
        private TextBoxWatermark.WatermarkTextBox txtNameOrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPosId;
        private System.Windows.Forms.DataGridViewTextBoxColumn StaffCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StaffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPaydate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSaleNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPayAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvChangeFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowPointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayTransId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn none;
        private DrasaRia.TControl.TButton btnOther;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDB;
    }
}
