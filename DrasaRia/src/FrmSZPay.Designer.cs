namespace DrasaRia
{
    partial class FrmSZPay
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
            this.components = new System.ComponentModel.Container();
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlYou = new System.Windows.Forms.Panel();
            this.lblText1 = new System.Windows.Forms.Label();
            this.ptbImage = new System.Windows.Forms.PictureBox();
            this.palmBg = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlZuo = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblAmt = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLine1 = new System.Windows.Forms.Panel();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.flpFunct = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCall = new DrasaRia.TControl.UCButton();
            this.btnOk = new DrasaRia.TControl.UCButton();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.tmlblText = new System.Windows.Forms.Timer(this.components);
            this.tbpHome.SuspendLayout();
            this.pnlYou.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palmBg)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlZuo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFun.SuspendLayout();
            this.flpFunct.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.BackColor = System.Drawing.Color.White;
            this.tbpHome.ColumnCount = 2;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlYou, 1, 1);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlZuo, 0, 1);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tbpHome.Size = new System.Drawing.Size(900, 650);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlYou
            // 
            this.pnlYou.Controls.Add(this.lblText1);
            this.pnlYou.Controls.Add(this.ptbImage);
            this.pnlYou.Controls.Add(this.palmBg);
            this.pnlYou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlYou.Location = new System.Drawing.Point(340, 48);
            this.pnlYou.Margin = new System.Windows.Forms.Padding(0);
            this.pnlYou.Name = "pnlYou";
            this.pnlYou.Size = new System.Drawing.Size(560, 548);
            this.pnlYou.TabIndex = 1;
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("宋体", 16F);
            this.lblText1.ForeColor = System.Drawing.Color.Black;
            this.lblText1.Location = new System.Drawing.Point(39, 486);
            this.lblText1.Margin = new System.Windows.Forms.Padding(0);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(373, 22);
            this.lblText1.TabIndex = 2;
            this.lblText1.Text = "               请将手掌悬空放置好";
            // 
            // ptbImage
            // 
            this.ptbImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(79)))), ((int)(((byte)(93)))));
            this.ptbImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbImage.Location = new System.Drawing.Point(112, 105);
            this.ptbImage.Margin = new System.Windows.Forms.Padding(1);
            this.ptbImage.Name = "ptbImage";
            this.ptbImage.Size = new System.Drawing.Size(280, 300);
            this.ptbImage.TabIndex = 0;
            this.ptbImage.TabStop = false;
            // 
            // palmBg
            // 
            this.palmBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.palmBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palmBg.Image = global::DrasaRia.Properties.Resources.SZBG2;
            this.palmBg.Location = new System.Drawing.Point(0, 0);
            this.palmBg.Name = "palmBg";
            this.palmBg.Size = new System.Drawing.Size(560, 548);
            this.palmBg.TabIndex = 8;
            this.palmBg.TabStop = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.tbpHome.SetColumnSpan(this.pnlTitle, 2);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(900, 48);
            this.pnlTitle.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(392, 8);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(143, 33);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "刷掌支付";
            // 
            // pnlZuo
            // 
            this.pnlZuo.Controls.Add(this.pictureBox1);
            this.pnlZuo.Controls.Add(this.lblAmt);
            this.pnlZuo.Controls.Add(this.label1);
            this.pnlZuo.Controls.Add(this.pnlLine1);
            this.pnlZuo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZuo.Location = new System.Drawing.Point(0, 48);
            this.pnlZuo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlZuo.Name = "pnlZuo";
            this.pnlZuo.Size = new System.Drawing.Size(340, 548);
            this.pnlZuo.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::DrasaRia.Properties.Resources.SZTS;
            this.pictureBox1.Location = new System.Drawing.Point(4, 364);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(333, 137);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Font = new System.Drawing.Font("宋体", 34F);
            this.lblAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(101)))), ((int)(((byte)(48)))));
            this.lblAmt.Location = new System.Drawing.Point(112, 140);
            this.lblAmt.Margin = new System.Windows.Forms.Padding(160, 4, 2, 2);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(112, 46);
            this.lblAmt.TabIndex = 3;
            this.lblAmt.Text = "0.01";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 22F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(105, 65);
            this.label1.Margin = new System.Windows.Forms.Padding(160, 4, 2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 30);
            this.label1.TabIndex = 4;
            this.label1.Text = "支付金额";
            // 
            // pnlLine1
            // 
            this.pnlLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLine1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLine1.Location = new System.Drawing.Point(339, 0);
            this.pnlLine1.Name = "pnlLine1";
            this.pnlLine1.Size = new System.Drawing.Size(1, 548);
            this.pnlLine1.TabIndex = 7;
            // 
            // pnlFun
            // 
            this.pnlFun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(250)))), ((int)(((byte)(254)))));
            this.tbpHome.SetColumnSpan(this.pnlFun, 2);
            this.pnlFun.Controls.Add(this.flpFunct);
            this.pnlFun.Controls.Add(this.pnlLine);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 596);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(900, 54);
            this.pnlFun.TabIndex = 4;
            // 
            // flpFunct
            // 
            this.flpFunct.Controls.Add(this.btnCall);
            this.flpFunct.Controls.Add(this.btnOk);
            this.flpFunct.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpFunct.Location = new System.Drawing.Point(487, 2);
            this.flpFunct.Margin = new System.Windows.Forms.Padding(0);
            this.flpFunct.Name = "flpFunct";
            this.flpFunct.Size = new System.Drawing.Size(410, 51);
            this.flpFunct.TabIndex = 4;
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.Color.White;
            this.btnCall.BtnBackColor = System.Drawing.Color.White;
            this.btnCall.BtnFont = new System.Drawing.Font("宋体", 14F);
            this.btnCall.BtnForeColor = System.Drawing.Color.White;
            this.btnCall.BtnText = "取 消";
            this.btnCall.ConerRadius = 2;
            this.btnCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCall.EnabledMouseEffect = false;
            this.btnCall.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCall.Font = new System.Drawing.Font("宋体", 14F);
            this.btnCall.IsRadius = true;
            this.btnCall.IsShowRect = true;
            this.btnCall.IsShowTips = false;
            this.btnCall.Location = new System.Drawing.Point(310, 6);
            this.btnCall.Margin = new System.Windows.Forms.Padding(0, 6, 10, 0);
            this.btnCall.Name = "btnCall";
            this.btnCall.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCall.RectWidth = 1;
            this.btnCall.Size = new System.Drawing.Size(90, 40);
            this.btnCall.TabIndex = 0;
            this.btnCall.TabStop = false;
            this.btnCall.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCall.TipsText = "";
            this.btnCall.BtnClick += new System.EventHandler(this.btnCall_BtnClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BtnBackColor = System.Drawing.Color.White;
            this.btnOk.BtnFont = new System.Drawing.Font("宋体", 14F);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnText = "重新支付";
            this.btnOk.ConerRadius = 2;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.EnabledMouseEffect = false;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(101)))), ((int)(((byte)(51)))));
            this.btnOk.Font = new System.Drawing.Font("宋体", 14F);
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = true;
            this.btnOk.IsShowTips = false;
            this.btnOk.Location = new System.Drawing.Point(200, 6);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0, 6, 20, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(101)))), ((int)(((byte)(51)))));
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(90, 40);
            this.btnOk.TabIndex = 1;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = "1";
            this.btnOk.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(101)))), ((int)(((byte)(51)))));
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_BtnClick);
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine.Location = new System.Drawing.Point(0, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(900, 1);
            this.pnlLine.TabIndex = 2;
            // 
            // tmlblText
            // 
            this.tmlblText.Tick += new System.EventHandler(this.tmlblText_Tick);
            // 
            // FrmSZPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSZPay";
            this.Text = "刷掌支付";
            this.Load += new System.EventHandler(this.FrmSZPay_Load);
            this.Shown += new System.EventHandler(this.FrmSZPay_Shown);
            this.tbpHome.ResumeLayout(false);
            this.pnlYou.ResumeLayout(false);
            this.pnlYou.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palmBg)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlZuo.ResumeLayout(false);
            this.pnlZuo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFun.ResumeLayout(false);
            this.flpFunct.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlYou;
        private System.Windows.Forms.PictureBox ptbImage;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Timer tmlblText;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private TControl.UCButton btnOk;
        private TControl.UCButton btnCall;
        private System.Windows.Forms.Panel pnlZuo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlFun;
        private System.Windows.Forms.FlowLayoutPanel flpFunct;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Panel pnlLine1;
        private System.Windows.Forms.PictureBox palmBg;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
