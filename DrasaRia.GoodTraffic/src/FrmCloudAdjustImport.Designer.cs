namespace DrasaRia.GoodTraffic
{
    partial class FrmCloudAdjustImport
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
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOpen = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.dgvImport = new DrasaRia.TControl.TDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImport)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Height = 50;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(160, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "导入调价商品";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(720, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOpen);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 48;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Size = new System.Drawing.Size(500, 20);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(620, 6);
            this.btnOpen.Size = new System.Drawing.Size(120, 34);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "选择文件";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 56;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 20);
            this.lblCount.Size = new System.Drawing.Size(300, 20);
            this.lblCount.Name = "lblCount";
            this.lblCount.AutoSize = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(620, 8);
            this.btnOK.Size = new System.Drawing.Size(120, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定导入";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvImport
            // 
            this.dgvImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvImport.Name = "dgvImport";
            this.dgvImport.ReadOnly = true;
            // 
            // FrmCloudAdjustImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.dgvImport);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCloudAdjustImport";
            this.Text = "导入调价商品";
            ((System.ComponentModel.ISupportInitialize)(this.dgvImport)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton btnOpen;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCount;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvImport;
    }
}
