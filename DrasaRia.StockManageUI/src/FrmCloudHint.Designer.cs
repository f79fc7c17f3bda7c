namespace DrasaRia.StockManageUI
{
    partial class FrmCloudHint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.chkLossZero = new System.Windows.Forms.CheckBox();
            this.chkGreater = new System.Windows.Forms.CheckBox();
            this.btnReturn = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Height = 50;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(200, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "盘点审核";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(30, 76);
            this.lblHint.Size = new System.Drawing.Size(400, 20);
            this.lblHint.Name = "lblHint";
            this.lblHint.AutoSize = true;
            // 
            // chkLossZero
            // 
            this.chkLossZero.Location = new System.Drawing.Point(30, 116);
            this.chkLossZero.Size = new System.Drawing.Size(400, 24);
            this.chkLossZero.Name = "chkLossZero";
            this.chkLossZero.Text = "未盘点的商品库存清零";
            this.chkLossZero.CheckedChanged += new System.EventHandler(this.chkLossZero_CheckedChanged);
            // 
            // chkGreater
            // 
            this.chkGreater.Location = new System.Drawing.Point(50, 150);
            this.chkGreater.Size = new System.Drawing.Size(380, 24);
            this.chkGreater.Name = "chkGreater";
            this.chkGreater.Text = "只清零库存大于0的商品";
            this.chkGreater.Enabled = false;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(150, 230);
            this.btnReturn.Size = new System.Drawing.Size(120, 40);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Text = "返回";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(290, 230);
            this.btnOK.Size = new System.Drawing.Size(120, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确认审核";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmCloudHint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.chkGreater);
            this.Controls.Add(this.chkLossZero);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCloudHint";
            this.Text = "盘点审核";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.CheckBox chkLossZero;
        private System.Windows.Forms.CheckBox chkGreater;
        private DrasaRia.TControl.TButton btnReturn;
        private DrasaRia.TControl.TButton btnOK;
    }
}
