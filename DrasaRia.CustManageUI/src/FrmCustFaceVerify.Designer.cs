namespace DrasaRia.CustManageUI
{
    partial class FrmCustFaceVerify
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustFaceVerify));
            this.tab1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDiv = new System.Windows.Forms.Panel();
            this.vidPlay = new AForge.Controls.VideoSourcePlayer();
            this.pnlText = new System.Windows.Forms.Panel();
            this.lblTxt = new System.Windows.Forms.Label();
            this.tiFace = new System.Windows.Forms.Timer(this.components);
            this.tab1.SuspendLayout();
            this.pnlDiv.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ColumnCount = 3;
            this.tab1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tab1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 550F));
            this.tab1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tab1.Controls.Add(this.pnlDiv, 1, 1);
            this.tab1.Controls.Add(this.pnlText, 1, 2);
            this.tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1.Location = new System.Drawing.Point(0, 0);
            this.tab1.Name = "tab1";
            this.tab1.RowCount = 3;
            this.tab1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tab1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 550F));
            this.tab1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tab1.Size = new System.Drawing.Size(600, 620);
            this.tab1.TabIndex = 0;
            // 
            // pnlDiv
            // 
            this.pnlDiv.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.face;
            this.pnlDiv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDiv.Controls.Add(this.vidPlay);
            this.pnlDiv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDiv.Location = new System.Drawing.Point(26, 36);
            this.pnlDiv.Margin = new System.Windows.Forms.Padding(1);
            this.pnlDiv.Name = "pnlDiv";
            this.pnlDiv.Size = new System.Drawing.Size(548, 548);
            this.pnlDiv.TabIndex = 2;
            // 
            // vidPlay
            // 
            this.vidPlay.BorderColor = System.Drawing.Color.Transparent;
            this.vidPlay.ForeColor = System.Drawing.Color.Transparent;
            this.vidPlay.Location = new System.Drawing.Point(29,33);
            this.vidPlay.Margin = new System.Windows.Forms.Padding(2);
            this.vidPlay.Name = "vidPlay";
            this.vidPlay.Size = new System.Drawing.Size(487, 479);
            this.vidPlay.TabIndex = 0;
            this.vidPlay.VideoSource = null;
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.lblTxt);
            this.pnlText.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlText.Location = new System.Drawing.Point(28, 588);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(544, 27);
            this.pnlText.TabIndex = 3;
            // 
            // lblTxt
            // 
            this.lblTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTxt.AutoSize = true;
            this.lblTxt.Font = new System.Drawing.Font("宋体", 17F);
            this.lblTxt.ForeColor = System.Drawing.Color.Red;
            this.lblTxt.Location = new System.Drawing.Point(116, 2);
            this.lblTxt.Name = "lblTxt";
            this.lblTxt.Size = new System.Drawing.Size(197, 23);
            this.lblTxt.TabIndex = 0;
            this.lblTxt.Text = "正在识别中......";
            this.lblTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tiFace
            // 
            this.tiFace.Tick += new System.EventHandler(this.tiFace_Tick);
            // 
            // FrmCustFaceVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 620);
            this.Controls.Add(this.tab1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustFaceVerify";
            this.Text = "会员人脸识别";
            this.Shown += new System.EventHandler(this.FrmCustFaceVerify_Shown);
            this.tab1.ResumeLayout(false);
            this.pnlDiv.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.pnlText.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tab1;
        private System.Windows.Forms.Panel pnlDiv;
        private AForge.Controls.VideoSourcePlayer vidPlay;
        private System.Windows.Forms.Timer tiFace;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.Label lblTxt;
    }
}
