namespace DrasaRia
{
    partial class UcCustDetails
    {
        /// <summary>
        /// 设计器必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LblCustName;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label LblCustBalance;
        private System.Windows.Forms.Label LblCustintegral;
        private System.Windows.Forms.Label LblCustPhone;
        private System.Windows.Forms.Label lblKJJ;
        private System.Windows.Forms.Panel panel1;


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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LblCustName = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.LblCustBalance = new System.Windows.Forms.Label();
            this.LblCustintegral = new System.Windows.Forms.Label();
            this.LblCustPhone = new System.Windows.Forms.Label();
            this.lblKJJ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblCustName
            // 
            this.LblCustName.AutoSize = true;
            this.LblCustName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.LblCustName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.LblCustName.Location = new System.Drawing.Point(1, 10);
            this.LblCustName.Name = "LblCustName";
            this.LblCustName.Size = new System.Drawing.Size(207, 22);
            this.LblCustName.TabIndex = 0;
            this.LblCustName.Text = "会员名称哈好哈...";
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCustCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCustCode.Location = new System.Drawing.Point(5, 11);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(48, 16);
            this.lblCustCode.TabIndex = 1;
            this.lblCustCode.Text = "10010";
            // 
            // LblCustBalance
            // 
            this.LblCustBalance.AutoSize = true;
            this.LblCustBalance.Font = new System.Drawing.Font("宋体", 12F);
            this.LblCustBalance.Location = new System.Drawing.Point(5, 72);
            this.LblCustBalance.Name = "LblCustBalance";
            this.LblCustBalance.Size = new System.Drawing.Size(80, 16);
            this.LblCustBalance.TabIndex = 3;
            this.LblCustBalance.Text = "余额：123";
            // 
            // LblCustintegral
            // 
            this.LblCustintegral.AutoSize = true;
            this.LblCustintegral.Font = new System.Drawing.Font("宋体", 12F);
            this.LblCustintegral.Location = new System.Drawing.Point(134, 72);
            this.LblCustintegral.Name = "LblCustintegral";
            this.LblCustintegral.Size = new System.Drawing.Size(80, 16);
            this.LblCustintegral.TabIndex = 6;
            this.LblCustintegral.Text = "积分：535";
            // 
            // LblCustPhone
            // 
            this.LblCustPhone.AutoSize = true;
            this.LblCustPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.LblCustPhone.Location = new System.Drawing.Point(5, 47);
            this.LblCustPhone.Name = "LblCustPhone";
            this.LblCustPhone.Size = new System.Drawing.Size(128, 16);
            this.LblCustPhone.TabIndex = 7;
            this.LblCustPhone.Text = "电话：123456789";
            // 
            // lblKJJ
            // 
            this.lblKJJ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lblKJJ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.lblKJJ.Location = new System.Drawing.Point(220, 7);
            this.lblKJJ.Name = "lblKJJ";
            this.lblKJJ.Size = new System.Drawing.Size(54, 30);
            this.lblKJJ.TabIndex = 12;
            this.lblKJJ.Text = "F12";
            this.lblKJJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel1.Controls.Add(this.lblCustCode);
            this.panel1.Location = new System.Drawing.Point(3, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(266, 38);
            this.panel1.TabIndex = 13;
            // 
            // UcCustDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.BackgroundImage = global::DrasaRia.Properties.Resources.spuspend;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblKJJ);
            this.Controls.Add(this.LblCustPhone);
            this.Controls.Add(this.LblCustintegral);
            this.Controls.Add(this.LblCustBalance);
            this.Controls.Add(this.LblCustName);
            this.DoubleBuffered = true;
            this.Name = "UcCustDetails";
            this.Size = new System.Drawing.Size(272, 134);
            this.Click += new System.EventHandler(this.UcCustDetails_Click);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
