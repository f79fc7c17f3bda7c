namespace DrasaRia.MainMenu
{
    partial class FrmGuide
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuide));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBeginnerTwo = new System.Windows.Forms.Label();
            this.lblBeginnerOne = new System.Windows.Forms.Label();
            this.lblDefaultTwo = new System.Windows.Forms.Label();
            this.lblDefaultOne = new System.Windows.Forms.Label();
            this.picBeginner = new System.Windows.Forms.PictureBox();
            this.picDefault = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.palNextStep = new System.Windows.Forms.Panel();
            this.lblNextStep = new System.Windows.Forms.Label();
            this.btnNextStep = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBeginner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDefault)).BeginInit();
            this.palNextStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextStep)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guide;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblBeginnerTwo);
            this.panel1.Controls.Add(this.lblBeginnerOne);
            this.panel1.Controls.Add(this.lblDefaultTwo);
            this.panel1.Controls.Add(this.lblDefaultOne);
            this.panel1.Controls.Add(this.picBeginner);
            this.panel1.Controls.Add(this.picDefault);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.palNextStep);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 738);
            this.panel1.TabIndex = 3;
            // 
            // lblBeginnerTwo
            // 
            this.lblBeginnerTwo.AutoSize = true;
            this.lblBeginnerTwo.BackColor = System.Drawing.Color.White;
            this.lblBeginnerTwo.Font = new System.Drawing.Font("宋体", 13F);
            this.lblBeginnerTwo.Location = new System.Drawing.Point(541, 447);
            this.lblBeginnerTwo.Name = "lblBeginnerTwo";
            this.lblBeginnerTwo.Size = new System.Drawing.Size(341, 18);
            this.lblBeginnerTwo.TabIndex = 7;
            this.lblBeginnerTwo.Text = "建议初次使用的用户,收银前设置相关参数";
            this.lblBeginnerTwo.Click += new System.EventHandler(this.lblBeginnerTwo_Click);
            // 
            // lblBeginnerOne
            // 
            this.lblBeginnerOne.AutoSize = true;
            this.lblBeginnerOne.BackColor = System.Drawing.Color.White;
            this.lblBeginnerOne.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblBeginnerOne.Location = new System.Drawing.Point(540, 394);
            this.lblBeginnerOne.Name = "lblBeginnerOne";
            this.lblBeginnerOne.Size = new System.Drawing.Size(110, 24);
            this.lblBeginnerOne.TabIndex = 6;
            this.lblBeginnerOne.Text = "新手引导";
            this.lblBeginnerOne.Click += new System.EventHandler(this.lblBeginnerOne_Click);
            // 
            // lblDefaultTwo
            // 
            this.lblDefaultTwo.AutoSize = true;
            this.lblDefaultTwo.BackColor = System.Drawing.Color.White;
            this.lblDefaultTwo.Font = new System.Drawing.Font("宋体", 13F);
            this.lblDefaultTwo.Location = new System.Drawing.Point(157, 447);
            this.lblDefaultTwo.Name = "lblDefaultTwo";
            this.lblDefaultTwo.Size = new System.Drawing.Size(260, 18);
            this.lblDefaultTwo.TabIndex = 4;
            this.lblDefaultTwo.Text = "恢复默认跳过引导直接进入收银";
            this.lblDefaultTwo.Click += new System.EventHandler(this.lblDefaultTwo_Click);
            // 
            // lblDefaultOne
            // 
            this.lblDefaultOne.AutoSize = true;
            this.lblDefaultOne.BackColor = System.Drawing.Color.White;
            this.lblDefaultOne.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblDefaultOne.Location = new System.Drawing.Point(156, 394);
            this.lblDefaultOne.Name = "lblDefaultOne";
            this.lblDefaultOne.Size = new System.Drawing.Size(110, 24);
            this.lblDefaultOne.TabIndex = 3;
            this.lblDefaultOne.Text = "恢复默认";
            this.lblDefaultOne.Click += new System.EventHandler(this.lblDefaultOne_Click);
            // 
            // picBeginner
            // 
            this.picBeginner.BackColor = System.Drawing.Color.Transparent;
            this.picBeginner.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.beginneruncheck;
            this.picBeginner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBeginner.Location = new System.Drawing.Point(519, 278);
            this.picBeginner.Name = "picBeginner";
            this.picBeginner.Size = new System.Drawing.Size(364, 236);
            this.picBeginner.TabIndex = 9;
            this.picBeginner.TabStop = false;
            this.picBeginner.Click += new System.EventHandler(this.picBeginner_Click);
            // 
            // picDefault
            // 
            this.picDefault.BackColor = System.Drawing.Color.Transparent;
            this.picDefault.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guidecheck;
            this.picDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picDefault.Location = new System.Drawing.Point(135, 278);
            this.picDefault.Name = "picDefault";
            this.picDefault.Size = new System.Drawing.Size(364, 236);
            this.picDefault.TabIndex = 8;
            this.picDefault.TabStop = false;
            this.picDefault.Click += new System.EventHandler(this.picDefault_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(397, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "请选择模式";
            // 
            // palNextStep
            // 
            this.palNextStep.BackColor = System.Drawing.Color.Transparent;
            this.palNextStep.Controls.Add(this.lblNextStep);
            this.palNextStep.Controls.Add(this.btnNextStep);
            this.palNextStep.Location = new System.Drawing.Point(466, 650);
            this.palNextStep.Name = "palNextStep";
            this.palNextStep.Size = new System.Drawing.Size(94, 80);
            this.palNextStep.TabIndex = 12;
            this.palNextStep.Click += new System.EventHandler(this.palNextStep_Click);
            // 
            // lblNextStep
            // 
            this.lblNextStep.AutoSize = true;
            this.lblNextStep.BackColor = System.Drawing.Color.Transparent;
            this.lblNextStep.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblNextStep.ForeColor = System.Drawing.Color.White;
            this.lblNextStep.Location = new System.Drawing.Point(7, 48);
            this.lblNextStep.Name = "lblNextStep";
            this.lblNextStep.Size = new System.Drawing.Size(79, 22);
            this.lblNextStep.TabIndex = 11;
            this.lblNextStep.Text = "下一步";
            this.lblNextStep.Click += new System.EventHandler(this.lblNextStep_Click);
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.guidedown;
            this.btnNextStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextStep.Location = new System.Drawing.Point(29, 8);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(33, 33);
            this.btnNextStep.TabIndex = 10;
            this.btnNextStep.TabStop = false;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // FrmGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(56, 174, 248);
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmGuide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "引导";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBeginner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDefault)).EndInit();
            this.palNextStep.ResumeLayout(false);
            this.palNextStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextStep)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDefaultTwo;
        private System.Windows.Forms.Label lblDefaultOne;
        private System.Windows.Forms.Label lblBeginnerTwo;
        private System.Windows.Forms.Label lblBeginnerOne;
        private System.Windows.Forms.PictureBox picBeginner;
        private System.Windows.Forms.PictureBox picDefault;
        private System.Windows.Forms.PictureBox btnNextStep;
        private System.Windows.Forms.Label lblNextStep;
        private System.Windows.Forms.Panel palNextStep;
    }
}
