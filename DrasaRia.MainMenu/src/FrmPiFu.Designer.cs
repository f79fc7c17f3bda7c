namespace DrasaRia.MainMenu
{
    partial class FrmPiFu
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
            this.btnGreen = new DrasaRia.TControl.TButton();
            this.btnCiZuan = new DrasaRia.TControl.TButton();
            this.btnBlue = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // btnGreen
            // 
            this.btnGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(152)))), ((int)(((byte)(87)))));
            this.btnGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGreen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnGreen.ForeColor = System.Drawing.Color.White;
            this.btnGreen.Location = new System.Drawing.Point(20, 20);
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.Size = new System.Drawing.Size(110, 80);
            this.btnGreen.TabIndex = 0;
            this.btnGreen.Tag = "1";
            this.btnGreen.Text = "草原绿";
            this.btnGreen.UseVisualStyleBackColor = false;
            this.btnGreen.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // btnCiZuan
            // 
            this.btnCiZuan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(86)))), ((int)(((byte)(43)))));
            this.btnCiZuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCiZuan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnCiZuan.ForeColor = System.Drawing.Color.White;
            this.btnCiZuan.Location = new System.Drawing.Point(140, 20);
            this.btnCiZuan.Name = "btnCiZuan";
            this.btnCiZuan.Size = new System.Drawing.Size(110, 80);
            this.btnCiZuan.TabIndex = 1;
            this.btnCiZuan.Tag = "2";
            this.btnCiZuan.Text = "磁钻";
            this.btnCiZuan.UseVisualStyleBackColor = false;
            this.btnCiZuan.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // btnBlue
            // 
            this.btnBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnBlue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnBlue.ForeColor = System.Drawing.Color.White;
            this.btnBlue.Location = new System.Drawing.Point(260, 20);
            this.btnBlue.Name = "btnBlue";
            this.btnBlue.Size = new System.Drawing.Size(110, 80);
            this.btnBlue.TabIndex = 2;
            this.btnBlue.Tag = "3";
            this.btnBlue.Text = "清爽蓝";
            this.btnBlue.UseVisualStyleBackColor = false;
            this.btnBlue.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(140, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 44);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPiFu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(390, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBlue);
            this.Controls.Add(this.btnCiZuan);
            this.Controls.Add(this.btnGreen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPiFu";
            this.Text = "换皮肤";
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton btnGreen;
        private DrasaRia.TControl.TButton btnCiZuan;
        private DrasaRia.TControl.TButton btnBlue;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
