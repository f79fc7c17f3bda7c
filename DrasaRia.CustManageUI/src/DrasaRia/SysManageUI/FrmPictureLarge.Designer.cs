namespace DrasaRia.SysManageUI
{
    partial class FrmPictureLarge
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPictureLarge));
            this.palFangdaTitle = new System.Windows.Forms.Panel();
            this.picFangdaClose = new System.Windows.Forms.PictureBox();
            this.picFangda = new System.Windows.Forms.PictureBox();
            this.palFangdaTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFangdaClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFangda)).BeginInit();
            this.SuspendLayout();
            // 
            // palFangdaTitle
            // 
            this.palFangdaTitle.Controls.Add(this.picFangdaClose);
            this.palFangdaTitle.Location = new System.Drawing.Point(1, 1);
            this.palFangdaTitle.Name = "palFangdaTitle";
            this.palFangdaTitle.Size = new System.Drawing.Size(406, 46);
            this.palFangdaTitle.TabIndex = 2;
            // 
            // picFangdaClose
            // 
            this.picFangdaClose.BackColor = System.Drawing.Color.Transparent;
            this.picFangdaClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.picFangdaClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picFangdaClose.Location = new System.Drawing.Point(353, 0);
            this.picFangdaClose.Name = "picFangdaClose";
            this.picFangdaClose.Size = new System.Drawing.Size(50, 46);
            this.picFangdaClose.TabIndex = 288;
            this.picFangdaClose.TabStop = false;
            this.picFangdaClose.Click += new System.EventHandler(this.picFangdaClose_Click);
            // 
            // picFangda
            // 
            this.picFangda.Location = new System.Drawing.Point(1, 48);
            this.picFangda.Name = "picFangda";
            this.picFangda.Size = new System.Drawing.Size(402, 281);
            this.picFangda.TabIndex = 3;
            this.picFangda.TabStop = false;
            // 
            // FrmPictureLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 332);
            this.Controls.Add(this.picFangda);
            this.Controls.Add(this.palFangdaTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPictureLarge";
            this.Text = "图片放大";
            this.Load += new System.EventHandler(this.FrmPictureLarge_Load);
            this.Shown += new System.EventHandler(this.FrmPictureLarge_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPictureLarge_Paint);
            this.palFangdaTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFangdaClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFangda)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel palFangdaTitle;
        private System.Windows.Forms.PictureBox picFangdaClose;
        private System.Windows.Forms.PictureBox picFangda;

    }
}
