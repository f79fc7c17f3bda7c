namespace DrasaRia.AiManage.AiCheck
{
    partial class FrmAiCheck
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
            this.components = new System.ComponentModel.Container();
            this.palTitle = new System.Windows.Forms.Panel();
            this.LblTitl = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.picCamera = new System.Windows.Forms.PictureBox();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.btnRegz = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tmrCamera = new System.Windows.Forms.Timer(this.components);
            this.palTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).BeginInit();
            this.SuspendLayout();
            // 
            // palTitle
            // 
            this.palTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.palTitle.Controls.Add(this.LblTitl);
            this.palTitle.Controls.Add(this.btnClose);
            this.palTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTitle.Location = new System.Drawing.Point(0, 0);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(800, 50);
            this.palTitle.TabIndex = 0;
            // 
            // LblTitl
            // 
            this.LblTitl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblTitl.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.LblTitl.ForeColor = System.Drawing.Color.White;
            this.LblTitl.Location = new System.Drawing.Point(0, 0);
            this.LblTitl.Name = "LblTitl";
            this.LblTitl.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.LblTitl.Size = new System.Drawing.Size(740, 50);
            this.LblTitl.TabIndex = 0;
            this.LblTitl.Text = "AI校验";
            this.LblTitl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(740, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 50);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // picCamera
            // 
            this.picCamera.BackColor = System.Drawing.Color.Black;
            this.picCamera.Location = new System.Drawing.Point(15, 65);
            this.picCamera.Name = "picCamera";
            this.picCamera.Size = new System.Drawing.Size(480, 360);
            this.picCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCamera.TabIndex = 2;
            this.picCamera.TabStop = false;
            // 
            // lstResult
            // 
            this.lstResult.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lstResult.FormattingEnabled = true;
            this.lstResult.ItemHeight = 21;
            this.lstResult.Location = new System.Drawing.Point(510, 65);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(275, 298);
            this.lstResult.TabIndex = 3;
            // 
            // btnRegz
            // 
            this.btnRegz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnRegz.FlatAppearance.BorderSize = 0;
            this.btnRegz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegz.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnRegz.ForeColor = System.Drawing.Color.White;
            this.btnRegz.Location = new System.Drawing.Point(510, 375);
            this.btnRegz.Name = "btnRegz";
            this.btnRegz.Size = new System.Drawing.Size(275, 50);
            this.btnRegz.TabIndex = 4;
            this.btnRegz.Text = "识别(F1)";
            this.btnRegz.UseVisualStyleBackColor = false;
            this.btnRegz.Click += new System.EventHandler(this.btnRegz_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(15, 435);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(770, 30);
            this.lblMsg.TabIndex = 5;
            this.lblMsg.Text = "请将商品放在秤盘上,点击识别";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmrCamera
            // 
            this.tmrCamera.Interval = 200;
            this.tmrCamera.Tick += new System.EventHandler(this.tmrCamera_Tick);
            // 
            // FrmAiCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnRegz);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.picCamera);
            this.Controls.Add(this.palTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmAiCheck";
            this.ShowInTaskbar = false;
            this.Text = "AI校验";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAiCheck_FormClosed);
            this.Load += new System.EventHandler(this.FrmAiCheck_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAiCheck_KeyDown);
            this.palTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel palTitle;
        protected System.Windows.Forms.Label LblTitl;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picCamera;
        private System.Windows.Forms.ListBox lstResult;
        private System.Windows.Forms.Button btnRegz;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Timer tmrCamera;
    }
}
