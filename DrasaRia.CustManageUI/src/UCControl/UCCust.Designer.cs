namespace DrasaRia.CustManageUI.UCControl
{
    partial class UCCust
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.lblKJJ = new System.Windows.Forms.Label();
            this.LblCustPhone = new System.Windows.Forms.Label();
            this.LblCustintegral = new System.Windows.Forms.Label();
            this.LblCustBalance = new System.Windows.Forms.Label();
            this.LblCustName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel1.Controls.Add(this.lblCustCode);
            this.panel1.Location = new System.Drawing.Point(4, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(266, 38);
            this.panel1.TabIndex = 19;
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCustCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblCustCode.Location = new System.Drawing.Point(3, 11);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(48, 16);
            this.lblCustCode.TabIndex = 1;
            this.lblCustCode.Text = "10010";
            // 
            // lblKJJ
            // 
            this.lblKJJ.BackColor = System.Drawing.Color.Transparent;
            this.lblKJJ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lblKJJ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.lblKJJ.Location = new System.Drawing.Point(221, 5);
            this.lblKJJ.Name = "lblKJJ";
            this.lblKJJ.Size = new System.Drawing.Size(54, 30);
            this.lblKJJ.TabIndex = 18;
            this.lblKJJ.Text = "F12";
            this.lblKJJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblKJJ.Visible = false;
            // 
            // LblCustPhone
            // 
            this.LblCustPhone.AutoSize = true;
            this.LblCustPhone.BackColor = System.Drawing.Color.Transparent;
            this.LblCustPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.LblCustPhone.Location = new System.Drawing.Point(6, 49);
            this.LblCustPhone.Name = "LblCustPhone";
            this.LblCustPhone.Size = new System.Drawing.Size(128, 16);
            this.LblCustPhone.TabIndex = 17;
            this.LblCustPhone.Text = "电话：123456789";
            // 
            // LblCustintegral
            // 
            this.LblCustintegral.AutoSize = true;
            this.LblCustintegral.BackColor = System.Drawing.Color.Transparent;
            this.LblCustintegral.Font = new System.Drawing.Font("宋体", 12F);
            this.LblCustintegral.Location = new System.Drawing.Point(135, 74);
            this.LblCustintegral.Name = "LblCustintegral";
            this.LblCustintegral.Size = new System.Drawing.Size(80, 16);
            this.LblCustintegral.TabIndex = 16;
            this.LblCustintegral.Text = "积分：535";
            // 
            // LblCustBalance
            // 
            this.LblCustBalance.AutoSize = true;
            this.LblCustBalance.BackColor = System.Drawing.Color.Transparent;
            this.LblCustBalance.Font = new System.Drawing.Font("宋体", 12F);
            this.LblCustBalance.Location = new System.Drawing.Point(6, 74);
            this.LblCustBalance.Name = "LblCustBalance";
            this.LblCustBalance.Size = new System.Drawing.Size(80, 16);
            this.LblCustBalance.TabIndex = 15;
            this.LblCustBalance.Text = "余额：123";
            // 
            // LblCustName
            // 
            this.LblCustName.AutoSize = true;
            this.LblCustName.BackColor = System.Drawing.Color.Transparent;
            this.LblCustName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.LblCustName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.LblCustName.Location = new System.Drawing.Point(6, 12);
            this.LblCustName.Name = "LblCustName";
            this.LblCustName.Size = new System.Drawing.Size(207, 22);
            this.LblCustName.TabIndex = 14;
            this.LblCustName.Text = "会员名称哈好哈...";
            // 
            // UCCust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.BackgroundImage = Resource.spuspend;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblKJJ);
            this.Controls.Add(this.LblCustPhone);
            this.Controls.Add(this.LblCustintegral);
            this.Controls.Add(this.LblCustBalance);
            this.Controls.Add(this.LblCustName);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "UCCust";
            this.Size = new System.Drawing.Size(274, 140);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblKJJ;
        private System.Windows.Forms.Label LblCustPhone;
        private System.Windows.Forms.Label LblCustintegral;
        private System.Windows.Forms.Label LblCustBalance;
        private System.Windows.Forms.Label LblCustName;
    }
}
