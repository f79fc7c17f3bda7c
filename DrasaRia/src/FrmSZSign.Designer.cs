using DrasaRia.TControl;
namespace DrasaRia
{
    partial class FrmSZSign
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlYou;
        private System.Windows.Forms.Panel pnlZuo;
        private System.Windows.Forms.Panel pnlFun;
        private UCButton btnOk;
        private UCButton btnCall;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox ptbImage;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Timer tText;
        private System.Windows.Forms.PictureBox ptbCode;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.PictureBox palmBg;
        private UCButton ptbRight;
        private UCButton ptbLeft;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlHome;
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
            this.lblText = new System.Windows.Forms.Label();
            this.ptbRight = new UCButton();
            this.ptbLeft = new UCButton();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.pnlZuo = new System.Windows.Forms.Panel();
            this.ptbImage = new System.Windows.Forms.PictureBox();
            this.palmBg = new System.Windows.Forms.PictureBox();
            this.ptbCode = new System.Windows.Forms.PictureBox();
            this.btnCall = new UCButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOk = new UCButton();
            this.tText = new System.Windows.Forms.Timer(this.components);
            this.pnlHome = new System.Windows.Forms.Panel();
            this.tbpHome.SuspendLayout();
            this.pnlYou.SuspendLayout();
            this.pnlFun.SuspendLayout();
            this.pnlZuo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palmBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.BackColor = System.Drawing.Color.Transparent;
            this.tbpHome.ColumnCount = 2;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlYou, 0, 0);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 1);
            this.tbpHome.Controls.Add(this.pnlZuo, 1, 0);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 2;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tbpHome.Size = new System.Drawing.Size(1060, 760);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlYou
            // 
            this.pnlYou.Controls.Add(this.lblText1);
            this.pnlYou.Controls.Add(this.lblText);
            this.pnlYou.Controls.Add(this.ptbRight);
            this.pnlYou.Controls.Add(this.ptbLeft);
            this.pnlYou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlYou.Location = new System.Drawing.Point(0, 0);
            this.pnlYou.Margin = new System.Windows.Forms.Padding(0);
            this.pnlYou.Name = "pnlYou";
            this.pnlYou.Size = new System.Drawing.Size(520, 760);
            this.pnlYou.TabIndex = 1;
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("宋体", 20F);
            this.lblText1.ForeColor = System.Drawing.Color.Red;
            this.lblText1.Location = new System.Drawing.Point(12, 585);
            this.lblText1.Margin = new System.Windows.Forms.Padding(0, 0, 2, 1);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(255, 27);
            this.lblText1.TabIndex = 11;
            this.lblText1.Text = "请将手掌悬空放置好";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 30F,System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(36,181,255);
            this.lblText.Location = new System.Drawing.Point(6, 57);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(202, 40);
            this.lblText.TabIndex = 8;
            this.lblText.Text = "选择手掌:";
            // 
            // ptbRight
            // 
            this.ptbRight.BackColor = System.Drawing.Color.White;
            this.ptbRight.BackgroundImage = DrasaRia.Properties.Resources.rightSelect;
            this.ptbRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ptbRight.BtnBackColor = System.Drawing.Color.White;
            this.ptbRight.BtnFont = new System.Drawing.Font("宋体", 10F);
            this.ptbRight.BtnForeColor = System.Drawing.Color.White;
            this.ptbRight.BtnText = "";
            this.ptbRight.ConerRadius = 10;
            this.ptbRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbRight.EnabledMouseEffect = false;
            this.ptbRight.FillColor = System.Drawing.Color.White;
            this.ptbRight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ptbRight.IsRadius = true;
            this.ptbRight.IsShowRect = true;
            this.ptbRight.IsShowTips = false;
            this.ptbRight.Location = new System.Drawing.Point(274, 143);
            this.ptbRight.Margin = new System.Windows.Forms.Padding(0);
            this.ptbRight.Name = "ptbRight";
            this.ptbRight.RectColor = System.Drawing.Color.Empty;
            this.ptbRight.RectWidth = 1;
            this.ptbRight.Size = new System.Drawing.Size(240, 360);
            this.ptbRight.TabIndex = 15;
            this.ptbRight.TabStop = false;
            this.ptbRight.TipsColor = System.Drawing.Color.Empty;
            this.ptbRight.TipsText = "";
            this.ptbRight.BtnClick += new System.EventHandler(this.ptbRight_BtnClick);
            // 
            // ptbLeft
            // 
            this.ptbLeft.BackColor = System.Drawing.Color.White;
            this.ptbLeft.BackgroundImage = DrasaRia.Properties.Resources.leftNoSelect;
            this.ptbLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ptbLeft.BtnBackColor = System.Drawing.Color.White;
            this.ptbLeft.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.ptbLeft.BtnForeColor = System.Drawing.Color.White;
            this.ptbLeft.BtnText = "";
            this.ptbLeft.ConerRadius = 10;
            this.ptbLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbLeft.EnabledMouseEffect = false;
            this.ptbLeft.FillColor = System.Drawing.Color.White;
            this.ptbLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ptbLeft.IsRadius = true;
            this.ptbLeft.IsShowRect = true;
            this.ptbLeft.IsShowTips = false;
            this.ptbLeft.Location = new System.Drawing.Point(20, 143);
            this.ptbLeft.Margin = new System.Windows.Forms.Padding(0);
            this.ptbLeft.Name = "ptbLeft";
            this.ptbLeft.RectColor = System.Drawing.Color.WhiteSmoke;
            this.ptbLeft.RectWidth = 1;
            this.ptbLeft.Size = new System.Drawing.Size(240, 360);
            this.ptbLeft.TabIndex = 16;
            this.ptbLeft.TabStop = false;
            this.ptbLeft.TipsColor = System.Drawing.Color.FromArgb(0, 149, 196);
            this.ptbLeft.TipsText = "";
            this.ptbLeft.BtnClick += new System.EventHandler(this.ptbLeft_BtnClick);
            // 
            // pnlFun
            // 
            this.pnlFun.BackColor = System.Drawing.Color.FromArgb(249,250,254);
            this.tbpHome.SetColumnSpan(this.pnlFun, 2);
            this.pnlFun.Controls.Add(this.pnlLine);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 760);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(1060, 1);
            this.pnlFun.TabIndex = 2;
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine.Location = new System.Drawing.Point(0, 0);
            this.pnlLine.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1060, 1);
            this.pnlLine.TabIndex = 2;
            // 
            // pnlZuo
            // 
            this.pnlZuo.Controls.Add(this.ptbImage);
            this.pnlZuo.Controls.Add(this.palmBg);
            this.pnlZuo.Controls.Add(this.ptbCode);
            this.pnlZuo.Controls.Add(this.btnCall);
            this.pnlZuo.Controls.Add(this.pictureBox1);
            this.pnlZuo.Controls.Add(this.btnOk);
            this.pnlZuo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZuo.Location = new System.Drawing.Point(520, 0);
            this.pnlZuo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlZuo.Name = "pnlZuo";
            this.pnlZuo.Size = new System.Drawing.Size(540, 760);
            this.pnlZuo.TabIndex = 3;
            // 
            // ptbImage
            // 
            this.ptbImage.BackColor = System.Drawing.Color.FromArgb(76, 80, 92);
            this.ptbImage.Location = new System.Drawing.Point(127, 234);
            this.ptbImage.Margin = new System.Windows.Forms.Padding(1);
            this.ptbImage.Name = "ptbImage";
            this.ptbImage.Size = new System.Drawing.Size(280, 300);
            this.ptbImage.TabIndex = 6;
            this.ptbImage.TabStop = false;
            // 
            // palmBg
            // 
            this.palmBg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palmBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.palmBg.Image = global::DrasaRia.Properties.Resources.SZBG1;
            this.palmBg.Location = new System.Drawing.Point(9, 124);
            this.palmBg.Margin = new System.Windows.Forms.Padding(2);
            this.palmBg.Name = "palmBg";
            this.palmBg.Size = new System.Drawing.Size(513, 513);
            this.palmBg.TabIndex = 14;
            this.palmBg.TabStop = false;
            // 
            // ptbCode
            // 
            this.ptbCode.BackColor = System.Drawing.Color.White;
            this.ptbCode.Location = new System.Drawing.Point(9, 124);
            this.ptbCode.Margin = new System.Windows.Forms.Padding(1);
            this.ptbCode.Name = "ptbCode";
            this.ptbCode.Size = new System.Drawing.Size(513, 513);
            this.ptbCode.TabIndex = 12;
            this.ptbCode.TabStop = false;
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.Color.White;
            this.btnCall.BtnBackColor = System.Drawing.Color.White;
            this.btnCall.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.btnCall.BtnForeColor = System.Drawing.Color.White;
            this.btnCall.BtnText = "取 消";
            this.btnCall.ConerRadius = 3;
            this.btnCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCall.EnabledMouseEffect = false;
            this.btnCall.FillColor = System.Drawing.Color.FromArgb(153,153,153);
            this.btnCall.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCall.IsRadius = true;
            this.btnCall.IsShowRect = true;
            this.btnCall.IsShowTips = false;
            this.btnCall.Location = new System.Drawing.Point(320, 682);
            this.btnCall.Margin = new System.Windows.Forms.Padding(0);
            this.btnCall.Name = "btnCall";
            this.btnCall.RectColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnCall.RectWidth = 1;
            this.btnCall.Size = new System.Drawing.Size(90, 40);
            this.btnCall.TabIndex = 0;
            this.btnCall.TabStop = false;
            this.btnCall.TipsColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnCall.TipsText = "";
            this.btnCall.BtnClick += new System.EventHandler(this.btnCall_BtnClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DrasaRia.Properties.Resources.SZTS;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(117, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(322, 100);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BtnBackColor = System.Drawing.Color.White;
            this.btnOk.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnText = "采 集";
            this.btnOk.ConerRadius = 3;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.EnabledMouseEffect = false;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(255, 101, 51);
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = true;
            this.btnOk.IsShowTips = false;
            this.btnOk.Location = new System.Drawing.Point(187,682);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(255, 101, 51);
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(90, 40);
            this.btnOk.TabIndex = 1;
            this.btnOk.TabStop = false;
            this.btnOk.TipsColor = System.Drawing.Color.FromArgb(255, 101, 51);
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_BtnClick);
            // 
            // tText
            // 
            this.tText.Tick += new System.EventHandler(this.tText_Tick);
            // 
            // pnlHome
            // 
            this.pnlHome.BackgroundImage = DrasaRia.Properties.Resources.SDSZBG;
            this.pnlHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHome.Controls.Add(this.tbpHome);
            this.pnlHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHome.Location = new System.Drawing.Point(0, 0);
            this.pnlHome.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(1060, 760);
            this.pnlHome.TabIndex = 1;
            // 
            // FrmSZSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1060, 760);
            this.Controls.Add(this.pnlHome);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSZSign";
            this.Text = "刷掌绑定";
            this.Load += new System.EventHandler(this.FrmSZSign_Load);
            this.Shown += new System.EventHandler(this.FrmSZSign_Shown);
            this.tbpHome.ResumeLayout(false);
            this.pnlYou.ResumeLayout(false);
            this.pnlYou.PerformLayout();
            this.pnlFun.ResumeLayout(false);
            this.pnlZuo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palmBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlHome.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
