namespace DrasaRia.MainMenu
{
    partial class FrmGuideBusiness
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.palPreviousStep = new System.Windows.Forms.Panel();
            this.btnPreviousStep = new System.Windows.Forms.PictureBox();
            this.lblPreviousStep = new System.Windows.Forms.Label();
            this.palSkip = new System.Windows.Forms.Panel();
            this.btnSkip = new System.Windows.Forms.PictureBox();
            this.lblSkip = new System.Windows.Forms.Label();
            this.palNextStep = new System.Windows.Forms.Panel();
            this.btnNextStep = new System.Windows.Forms.PictureBox();
            this.lblNextStep = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRow1 = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblRow2 = new System.Windows.Forms.Label();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.txtContractman = new System.Windows.Forms.TextBox();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblRow3 = new System.Windows.Forms.Label();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblRow4 = new System.Windows.Forms.Label();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.txtAddres = new System.Windows.Forms.TextBox();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.palPreviousStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).BeginInit();
            this.palSkip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).BeginInit();
            this.palNextStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextStep)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ResourceMain.guide;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.palPreviousStep);
            this.panel1.Controls.Add(this.palSkip);
            this.panel1.Controls.Add(this.palNextStep);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblRow1);
            this.panel1.Controls.Add(this.txtStoreName);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.lblLine1);
            this.panel1.Controls.Add(this.lblRow2);
            this.panel1.Controls.Add(this.txtContractman);
            this.panel1.Controls.Add(this.tButton2);
            this.panel1.Controls.Add(this.lblLine2);
            this.panel1.Controls.Add(this.lblRow3);
            this.panel1.Controls.Add(this.txtMobileNo);
            this.panel1.Controls.Add(this.tButton3);
            this.panel1.Controls.Add(this.lblLine3);
            this.panel1.Controls.Add(this.lblRow4);
            this.panel1.Controls.Add(this.txtAddres);
            this.panel1.Controls.Add(this.tButton4);
            this.panel1.Controls.Add(this.lblLine4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 738);
            // 
            // palPreviousStep
            // 
            this.palPreviousStep.BackColor = System.Drawing.Color.Transparent;
            this.palPreviousStep.Controls.Add(this.btnPreviousStep);
            this.palPreviousStep.Controls.Add(this.lblPreviousStep);
            this.palPreviousStep.Location = new System.Drawing.Point(345, 649);
            this.palPreviousStep.Name = "palPreviousStep";
            this.palPreviousStep.Size = new System.Drawing.Size(94, 80);
            this.palPreviousStep.Click += new System.EventHandler(this.btnPreviousStep_Click);
            // 
            // btnPreviousStep
            // 
            this.btnPreviousStep.BackgroundImage = ResourceMain.guideup;
            this.btnPreviousStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreviousStep.Location = new System.Drawing.Point(29, 9);
            this.btnPreviousStep.Name = "btnPreviousStep";
            this.btnPreviousStep.Size = new System.Drawing.Size(33, 33);
            this.btnPreviousStep.TabStop = false;
            this.btnPreviousStep.Click += new System.EventHandler(this.btnPreviousStep_Click);
            // 
            // lblPreviousStep
            // 
            this.lblPreviousStep.AutoSize = true;
            this.lblPreviousStep.BackColor = System.Drawing.Color.Transparent;
            this.lblPreviousStep.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblPreviousStep.ForeColor = System.Drawing.Color.White;
            this.lblPreviousStep.Location = new System.Drawing.Point(7, 53);
            this.lblPreviousStep.Name = "lblPreviousStep";
            this.lblPreviousStep.Size = new System.Drawing.Size(79, 22);
            this.lblPreviousStep.Text = "上一步";
            this.lblPreviousStep.Click += new System.EventHandler(this.btnPreviousStep_Click);
            // 
            // palSkip
            // 
            this.palSkip.BackColor = System.Drawing.Color.Transparent;
            this.palSkip.Controls.Add(this.btnSkip);
            this.palSkip.Controls.Add(this.lblSkip);
            this.palSkip.Location = new System.Drawing.Point(479, 649);
            this.palSkip.Name = "palSkip";
            this.palSkip.Size = new System.Drawing.Size(94, 80);
            this.palSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.BackgroundImage = ResourceMain.guideskip;
            this.btnSkip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSkip.Location = new System.Drawing.Point(29, 9);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(33, 33);
            this.btnSkip.TabStop = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // lblSkip
            // 
            this.lblSkip.AutoSize = true;
            this.lblSkip.BackColor = System.Drawing.Color.Transparent;
            this.lblSkip.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblSkip.ForeColor = System.Drawing.Color.White;
            this.lblSkip.Location = new System.Drawing.Point(22, 53);
            this.lblSkip.Name = "lblSkip";
            this.lblSkip.Size = new System.Drawing.Size(56, 22);
            this.lblSkip.Text = "跳过";
            this.lblSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // palNextStep
            // 
            this.palNextStep.BackColor = System.Drawing.Color.Transparent;
            this.palNextStep.Controls.Add(this.btnNextStep);
            this.palNextStep.Controls.Add(this.lblNextStep);
            this.palNextStep.Location = new System.Drawing.Point(614, 649);
            this.palNextStep.Name = "palNextStep";
            this.palNextStep.Size = new System.Drawing.Size(94, 80);
            this.palNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackgroundImage = ResourceMain.guidedown;
            this.btnNextStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextStep.Location = new System.Drawing.Point(29, 9);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(33, 33);
            this.btnNextStep.TabStop = false;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // lblNextStep
            // 
            this.lblNextStep.AutoSize = true;
            this.lblNextStep.BackColor = System.Drawing.Color.Transparent;
            this.lblNextStep.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblNextStep.ForeColor = System.Drawing.Color.White;
            this.lblNextStep.Location = new System.Drawing.Point(7, 53);
            this.lblNextStep.Name = "lblNextStep";
            this.lblNextStep.Size = new System.Drawing.Size(79, 22);
            this.lblNextStep.Text = "下一步";
            this.lblNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(425, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 33);
            this.lblTitle.Text = "店铺信息";
            // 
            // lblRow1
            // 
            this.lblRow1.AutoSize = true;
            this.lblRow1.BackColor = System.Drawing.Color.White;
            this.lblRow1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRow1.Location = new System.Drawing.Point(77, 79);
            this.lblRow1.Name = "lblRow1";
            this.lblRow1.Size = new System.Drawing.Size(89, 19);
            this.lblRow1.Text = "店铺名称";
            // 
            // txtStoreName
            // 
            this.txtStoreName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStoreName.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtStoreName.Location = new System.Drawing.Point(638, 79);
            this.txtStoreName.MaxLength = 50;
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.Size = new System.Drawing.Size(295, 22);
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(622, 69);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(325, 40);
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.LightGray;
            this.lblLine1.Location = new System.Drawing.Point(78, 117);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(869, 1);
            // 
            // lblRow2
            // 
            this.lblRow2.AutoSize = true;
            this.lblRow2.BackColor = System.Drawing.Color.White;
            this.lblRow2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRow2.Location = new System.Drawing.Point(77, 141);
            this.lblRow2.Name = "lblRow2";
            this.lblRow2.Size = new System.Drawing.Size(69, 19);
            this.lblRow2.Text = "联系人";
            // 
            // txtContractman
            // 
            this.txtContractman.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContractman.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtContractman.Location = new System.Drawing.Point(638, 141);
            this.txtContractman.MaxLength = 30;
            this.txtContractman.Name = "txtContractman";
            this.txtContractman.Size = new System.Drawing.Size(295, 22);
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(622, 131);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(325, 40);
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.LightGray;
            this.lblLine2.Location = new System.Drawing.Point(78, 179);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(869, 1);
            // 
            // lblRow3
            // 
            this.lblRow3.AutoSize = true;
            this.lblRow3.BackColor = System.Drawing.Color.White;
            this.lblRow3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRow3.Location = new System.Drawing.Point(77, 203);
            this.lblRow3.Name = "lblRow3";
            this.lblRow3.Size = new System.Drawing.Size(89, 19);
            this.lblRow3.Text = "联系电话";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMobileNo.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtMobileNo.Location = new System.Drawing.Point(638, 203);
            this.txtMobileNo.MaxLength = 20;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(295, 22);
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.White;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(622, 193);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(325, 40);
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.LightGray;
            this.lblLine3.Location = new System.Drawing.Point(78, 241);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(869, 1);
            // 
            // lblRow4
            // 
            this.lblRow4.AutoSize = true;
            this.lblRow4.BackColor = System.Drawing.Color.White;
            this.lblRow4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRow4.Location = new System.Drawing.Point(77, 265);
            this.lblRow4.Name = "lblRow4";
            this.lblRow4.Size = new System.Drawing.Size(89, 19);
            this.lblRow4.Text = "店铺地址";
            // 
            // txtAddres
            // 
            this.txtAddres.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddres.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtAddres.Location = new System.Drawing.Point(638, 265);
            this.txtAddres.MaxLength = 50;
            this.txtAddres.Name = "txtAddres";
            this.txtAddres.Size = new System.Drawing.Size(295, 22);
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(622, 255);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(325, 40);
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // lblLine4
            // 
            this.lblLine4.BackColor = System.Drawing.Color.LightGray;
            this.lblLine4.Location = new System.Drawing.Point(78, 303);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(869, 1);
            // 
            // FrmGuideBusiness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmGuideBusiness";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "店铺信息";
            this.Load += new System.EventHandler(this.FrmGuideBusiness_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.palPreviousStep.ResumeLayout(false);
            this.palPreviousStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPreviousStep)).EndInit();
            this.palSkip.ResumeLayout(false);
            this.palSkip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).EndInit();
            this.palNextStep.ResumeLayout(false);
            this.palNextStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextStep)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel palPreviousStep;
        private System.Windows.Forms.PictureBox btnPreviousStep;
        private System.Windows.Forms.Label lblPreviousStep;
        private System.Windows.Forms.Panel palSkip;
        private System.Windows.Forms.PictureBox btnSkip;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.Panel palNextStep;
        private System.Windows.Forms.PictureBox btnNextStep;
        private System.Windows.Forms.Label lblNextStep;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblRow1;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.TextBox txtStoreName;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblRow2;
        private DrasaRia.TControl.TButton tButton2;
        private System.Windows.Forms.TextBox txtContractman;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblRow3;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox txtMobileNo;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblRow4;
        private DrasaRia.TControl.TButton tButton4;
        private System.Windows.Forms.TextBox txtAddres;
        private System.Windows.Forms.Label lblLine4;
    }
}
