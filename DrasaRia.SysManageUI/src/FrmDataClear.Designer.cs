namespace DrasaRia.SysManageUI
{
    partial class FrmDataClear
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
            this.rdoClearA = new System.Windows.Forms.RadioButton();
            this.rdoClearB = new System.Windows.Forms.RadioButton();
            this.rdoClearC = new System.Windows.Forms.RadioButton();
            this.rdoExport = new System.Windows.Forms.RadioButton();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // rdoClearA
            // 
            this.rdoClearA.AutoSize = true;
            this.rdoClearA.Checked = true;
            this.rdoClearA.Location = new System.Drawing.Point(30, 20);
            this.rdoClearA.Name = "rdoClearA";
            this.rdoClearA.TabIndex = 0;
            this.rdoClearA.Text = "清除历史数据(按日期)";
            this.rdoClearA.UseVisualStyleBackColor = true;
            this.rdoClearA.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoClearB
            // 
            this.rdoClearB.AutoSize = true;
            this.rdoClearB.Location = new System.Drawing.Point(30, 50);
            this.rdoClearB.Name = "rdoClearB";
            this.rdoClearB.TabIndex = 1;
            this.rdoClearB.Text = "清除业务单据(保留库存)";
            this.rdoClearB.UseVisualStyleBackColor = true;
            this.rdoClearB.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoClearC
            // 
            this.rdoClearC.AutoSize = true;
            this.rdoClearC.Location = new System.Drawing.Point(30, 80);
            this.rdoClearC.Name = "rdoClearC";
            this.rdoClearC.TabIndex = 2;
            this.rdoClearC.Text = "清空业务数据(含库存)";
            this.rdoClearC.UseVisualStyleBackColor = true;
            this.rdoClearC.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoExport
            // 
            this.rdoExport.AutoSize = true;
            this.rdoExport.Location = new System.Drawing.Point(30, 110);
            this.rdoExport.Name = "rdoExport";
            this.rdoExport.TabIndex = 3;
            this.rdoExport.Text = "备份并清除销售数据(截止日期)";
            this.rdoExport.UseVisualStyleBackColor = true;
            this.rdoExport.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(30, 154);
            this.lblStart.Name = "lblStart";
            this.lblStart.TabIndex = 4;
            this.lblStart.Text = "开始日期";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(130, 150);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(220, 25);
            this.dtpStart.TabIndex = 5;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(30, 194);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.TabIndex = 6;
            this.lblEnd.Text = "结束日期";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(130, 190);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(220, 25);
            this.dtpEnd.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(130, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "清除";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new System.Drawing.Point(250, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDataClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.rdoClearA);
            this.Controls.Add(this.rdoClearB);
            this.Controls.Add(this.rdoClearC);
            this.Controls.Add(this.rdoExport);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataClear";
            this.ShowInTaskbar = false;
            this.Text = "数据清除";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdoClearA;
        private System.Windows.Forms.RadioButton rdoClearB;
        private System.Windows.Forms.RadioButton rdoClearC;
        private System.Windows.Forms.RadioButton rdoExport;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
