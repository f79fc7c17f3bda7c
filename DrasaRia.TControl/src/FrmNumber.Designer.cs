namespace DrasaRia.TControl
{
    partial class FrmNumber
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
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.lblLine9 = new System.Windows.Forms.Label();
            this.palTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.NumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.panel2.SuspendLayout();
            this.palTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Bold);
            this.txtNumber.Location = new System.Drawing.Point(0, 56);
            this.txtNumber.MaxLength = 12;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(304, 53);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.Text = "0";
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(198, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 50);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定 Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(64, -1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(241, 56);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "窗体信息";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.lblLine9);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Location = new System.Drawing.Point(1, 361);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(302, 65);
            this.panel2.TabIndex = 299;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(3, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 50);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消 ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblLine9
            // 
            this.lblLine9.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.lblLine9.Location = new System.Drawing.Point(-2, 0);
            this.lblLine9.Name = "lblLine9";
            this.lblLine9.Size = new System.Drawing.Size(306, 1);
            this.lblLine9.TabIndex = 232;
            // 
            // palTitle
            // 
            this.palTitle.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.palTitle.Controls.Add(this.picClose);
            this.palTitle.Controls.Add(this.lblTitle);
            this.palTitle.Location = new System.Drawing.Point(-1, 1);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(306, 56);
            this.palTitle.TabIndex = 302;
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.TControl.Properties.Resources._return;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(2, -2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(60, 56);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(0, 103);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(304, 257);
            this.NumKey1.TabIndex = 301;
            // 
            // FrmNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.ClientSize = new System.Drawing.Size(304, 428);
            this.Controls.Add(this.palTitle);
            this.Controls.Add(this.NumKey1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNumber";
            this.Text = "输入数量";
            this.Load += new System.EventHandler(this.FrmNumber_Load);
            this.Shown += new System.EventHandler(this.FrmNumber_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmNumber_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumber_KeyDown);
            this.panel2.ResumeLayout(false);
            this.palTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.TextBox txtNumber;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.Label lblLine9;
        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.PictureBox picClose;
        protected DrasaRia.MainMenu.UcNumKey NumKey1;
    }
}
