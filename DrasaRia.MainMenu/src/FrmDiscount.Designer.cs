namespace DrasaRia.MainMenu
{
    partial class FrmDiscount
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.rdoRate = new System.Windows.Forms.RadioButton();
            this.rdoAmount = new System.Windows.Forms.RadioButton();
            this.rdoDisAmt = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblRound = new System.Windows.Forms.Label();
            this.cmbRound = new System.Windows.Forms.ComboBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(380, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmount
            // 
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblAmount.Location = new System.Drawing.Point(20, 52);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(380, 26);
            this.lblAmount.TabIndex = 1;
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoRate
            // 
            this.rdoRate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdoRate.Location = new System.Drawing.Point(20, 86);
            this.rdoRate.Name = "rdoRate";
            this.rdoRate.Size = new System.Drawing.Size(90, 26);
            this.rdoRate.TabIndex = 2;
            this.rdoRate.Text = "折扣";
            this.rdoRate.CheckedChanged += new System.EventHandler(this.rdoType_CheckedChanged);
            // 
            // rdoAmount
            // 
            this.rdoAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdoAmount.Location = new System.Drawing.Point(112, 86);
            this.rdoAmount.Name = "rdoAmount";
            this.rdoAmount.Size = new System.Drawing.Size(90, 26);
            this.rdoAmount.TabIndex = 3;
            this.rdoAmount.Text = "实收金额";
            this.rdoAmount.CheckedChanged += new System.EventHandler(this.rdoType_CheckedChanged);
            // 
            // rdoDisAmt
            // 
            this.rdoDisAmt.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdoDisAmt.Location = new System.Drawing.Point(204, 86);
            this.rdoDisAmt.Name = "rdoDisAmt";
            this.rdoDisAmt.Size = new System.Drawing.Size(90, 26);
            this.rdoDisAmt.TabIndex = 4;
            this.rdoDisAmt.Text = "优惠金额";
            this.rdoDisAmt.CheckedChanged += new System.EventHandler(this.rdoType_CheckedChanged);
            // 
            // rdoAll
            // 
            this.rdoAll.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdoAll.Location = new System.Drawing.Point(296, 86);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(104, 26);
            this.rdoAll.TabIndex = 5;
            this.rdoAll.Text = "全部商品折扣";
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoType_CheckedChanged);
            // 
            // lblValue
            // 
            this.lblValue.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblValue.Location = new System.Drawing.Point(20, 124);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(90, 26);
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = "折扣(%):";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValue
            // 
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtValue.Location = new System.Drawing.Point(116, 122);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(284, 29);
            this.txtValue.TabIndex = 0;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // lblRound
            // 
            this.lblRound.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblRound.Location = new System.Drawing.Point(20, 164);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new System.Drawing.Size(90, 26);
            this.lblRound.TabIndex = 7;
            this.lblRound.Text = "取整方式:";
            this.lblRound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRound
            // 
            this.cmbRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRound.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cmbRound.Location = new System.Drawing.Point(116, 162);
            this.cmbRound.Name = "cmbRound";
            this.cmbRound.Size = new System.Drawing.Size(284, 28);
            this.cmbRound.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(152)))), ((int)(((byte)(87)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(116, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 44);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(270, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 44);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 270);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbRound);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.rdoDisAmt);
            this.Controls.Add(this.rdoAmount);
            this.Controls.Add(this.rdoRate);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDiscount";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.RadioButton rdoRate;
        private System.Windows.Forms.RadioButton rdoAmount;
        private System.Windows.Forms.RadioButton rdoDisAmt;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.ComboBox cmbRound;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
