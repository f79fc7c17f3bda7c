namespace DrasaRia.CustManageUI
{
    partial class FrmCustAddHead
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

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.vidPlay = new AForge.Controls.VideoSourcePlayer();
            this.btnTake = new DrasaRia.TControl.TButton();
            this.btnLocal = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(117)))), ((int)(((byte)(182)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vidPlay
            // 
            this.vidPlay.Location = new System.Drawing.Point(10, 50);
            this.vidPlay.Name = "vidPlay";
            this.vidPlay.Size = new System.Drawing.Size(480, 360);
            this.vidPlay.TabIndex = 1;
            this.vidPlay.VideoSource = null;
            // 
            // btnTake
            // 
            this.btnTake.Font = new System.Drawing.Font("宋体", 11F);
            this.btnTake.Location = new System.Drawing.Point(40, 425);
            this.btnTake.Name = "btnTake";
            this.btnTake.Size = new System.Drawing.Size(120, 40);
            this.btnTake.TabIndex = 2;
            this.btnTake.Text = "拍照";
            this.btnTake.Click += new System.EventHandler(this.btnTake_Click);
            // 
            // btnLocal
            // 
            this.btnLocal.Font = new System.Drawing.Font("宋体", 11F);
            this.btnLocal.Location = new System.Drawing.Point(190, 425);
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.Size = new System.Drawing.Size(120, 40);
            this.btnLocal.TabIndex = 3;
            this.btnLocal.Text = "本地图片";
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCancel.Location = new System.Drawing.Point(340, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCustAddHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 480);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLocal);
            this.Controls.Add(this.btnTake);
            this.Controls.Add(this.vidPlay);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCustAddHead";
            this.ShowInTaskbar = false;
            this.Text = "上传头像";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCustAddHead_FormClosing);
            this.Load += new System.EventHandler(this.FrmCustAddHead_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitle;
        private AForge.Controls.VideoSourcePlayer vidPlay;
        private DrasaRia.TControl.TButton btnTake;
        private DrasaRia.TControl.TButton btnLocal;
        private DrasaRia.TControl.TEscButton btnCancel;
    }
}
