namespace DrasaRia.MainMenu
{
    partial class FrmHandKeyBoard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHandKeyBoard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.NumKey1 = new UcNumKey();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOther = new TextBoxWatermark.WatermarkTextBox();
            this.ptbText = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picSetUp = new System.Windows.Forms.PictureBox();
            this.palTitle = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).BeginInit();
            this.palTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.NumKey1);
            this.panel1.Location = new System.Drawing.Point(1, 123);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 256);
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(1, -1);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(304, 257);
            this.NumKey1.TabIndex = 28;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Gray;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(0, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(307, 64);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.txtOther);
            this.panel2.Controls.Add(this.ptbText);
            this.panel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Location = new System.Drawing.Point(1, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(303, 71);
            this.panel2.TabIndex = 5;
            // 
            // txtOther
            // 
            this.txtOther.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOther.EmptyTextTip = null;
            this.txtOther.Font = new System.Drawing.Font("Microsoft JhengHei", 26F, System.Drawing.FontStyle.Bold);
            this.txtOther.Location = new System.Drawing.Point(14, 16);
            this.txtOther.MaxLength = 10;
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(266, 47);
            this.txtOther.TabIndex = 5;
            this.txtOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOther_KeyPress);
            // 
            // ptbText
            // 
            this.ptbText.Location = new System.Drawing.Point(6, 8);
            this.ptbText.Margin = new System.Windows.Forms.Padding(0);
            this.ptbText.Name = "ptbText";
            this.ptbText.Size = new System.Drawing.Size(286, 56);
            this.ptbText.TabIndex = 4;
            this.ptbText.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(0, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(50, 48);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picSetUp
            // 
            this.picSetUp.BackColor = System.Drawing.Color.Transparent;
            this.picSetUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSetUp.BackgroundImage")));
            this.picSetUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSetUp.Location = new System.Drawing.Point(256, 0);
            this.picSetUp.Name = "picSetUp";
            this.picSetUp.Size = new System.Drawing.Size(50, 48);
            this.picSetUp.TabIndex = 331;
            this.picSetUp.TabStop = false;
            this.picSetUp.Click += new System.EventHandler(this.picSetUp_Click);
            // 
            // palTitle
            // 
            this.palTitle.Controls.Add(this.btnExit);
            this.palTitle.Controls.Add(this.picSetUp);
            this.palTitle.Controls.Add(this.picClose);
            this.palTitle.Location = new System.Drawing.Point(0, 0);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(306, 49);
            this.palTitle.TabIndex = 6;
            // 
            // btnExit
            // 
            this.btnExit.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.btnExit.AutoSize = true;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold);
            this.btnExit.LinkColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(82, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(141, 28);
            this.btnExit.TabIndex = 332;
            this.btnExit.TabStop = true;
            this.btnExit.Text = "直接退出(F2)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmHandKeyBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(306, 442);
            this.Controls.Add(this.palTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHandKeyBoard";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.OtherForm_Load);
            this.Shown += new System.EventHandler(this.OtherForm_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OtherForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHandKeyBoard_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).EndInit();
            this.palTitle.ResumeLayout(false);
            this.palTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox ptbText;
        private TextBoxWatermark.WatermarkTextBox txtOther;
        private UcNumKey NumKey1;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picSetUp;
        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.LinkLabel btnExit;
    }
}
