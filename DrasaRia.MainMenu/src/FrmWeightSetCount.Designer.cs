namespace DrasaRia.MainMenu
{
    partial class FrmWeightSetCount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWeightSetCount));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnKeyboardPrice = new System.Windows.Forms.PictureBox();
            this.btnKeyboardPrintNum = new System.Windows.Forms.PictureBox();
            this.btnKeyboardQty = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPriceAuthority = new System.Windows.Forms.Label();
            this.ucNumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.txtPrintNum = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.ptbQty = new System.Windows.Forms.PictureBox();
            this.txtXianjia = new System.Windows.Forms.TextBox();
            this.ptbXianjia = new System.Windows.Forms.PictureBox();
            this.btnPriceAuthority = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPrint = new DrasaRia.TControl.TButton();            
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboardPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboardPrintNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboardQty)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbXianjia)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(154)))), ((int)(((byte)(225)))));
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.btnKeyboardPrice);
            this.pnlTitle.Controls.Add(this.btnKeyboardPrintNum);
            this.pnlTitle.Controls.Add(this.btnKeyboardQty);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(700, 45);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(-1, -2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(50, 48);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("宋体", 20F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(210, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(278, 33);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "计数商品";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKeyboardPrice
            // 
            this.btnKeyboardPrice.Location = new System.Drawing.Point(77, 10);
            this.btnKeyboardPrice.Name = "btnKeyboardPrice";
            this.btnKeyboardPrice.Size = new System.Drawing.Size(36, 28);
            this.btnKeyboardPrice.TabIndex = 15;
            this.btnKeyboardPrice.TabStop = false;
            this.btnKeyboardPrice.Visible = false;
            this.btnKeyboardPrice.Click += new System.EventHandler(this.btnKeyboardPrice_Click);
            // 
            // btnKeyboardPrintNum
            // 
            this.btnKeyboardPrintNum.Location = new System.Drawing.Point(161, 10);
            this.btnKeyboardPrintNum.Name = "btnKeyboardPrintNum";
            this.btnKeyboardPrintNum.Size = new System.Drawing.Size(36, 28);
            this.btnKeyboardPrintNum.TabIndex = 25;
            this.btnKeyboardPrintNum.TabStop = false;
            this.btnKeyboardPrintNum.Visible = false;
            // 
            // btnKeyboardQty
            // 
            this.btnKeyboardQty.Location = new System.Drawing.Point(119, 10);
            this.btnKeyboardQty.Name = "btnKeyboardQty";
            this.btnKeyboardQty.Size = new System.Drawing.Size(36, 28);
            this.btnKeyboardQty.TabIndex = 16;
            this.btnKeyboardQty.TabStop = false;
            this.btnKeyboardQty.Visible = false;
            this.btnKeyboardQty.Click += new System.EventHandler(this.btnKeyboardQty_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblPriceAuthority);
            this.panel1.Controls.Add(this.ucNumKey1);
            this.panel1.Controls.Add(this.txtPrintNum);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.ptbQty);
            this.panel1.Controls.Add(this.txtXianjia);
            this.panel1.Controls.Add(this.ptbXianjia);
            this.panel1.Location = new System.Drawing.Point(1, 46);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(698, 267);
            this.panel1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label3.Location = new System.Drawing.Point(22, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 24);
            this.label3.TabIndex = 22;
            this.label3.Text = "打印:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label2.Location = new System.Drawing.Point(22, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "数量:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label1.Location = new System.Drawing.Point(22, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "单价:";
            // 
            // lblPriceAuthority
            // 
            this.lblPriceAuthority.AutoSize = true;
            this.lblPriceAuthority.Font = new System.Drawing.Font("宋体", 15F);
            this.lblPriceAuthority.ForeColor = System.Drawing.Color.Red;
            this.lblPriceAuthority.Location = new System.Drawing.Point(269, 49);
            this.lblPriceAuthority.Name = "lblPriceAuthority";
            this.lblPriceAuthority.Size = new System.Drawing.Size(109, 20);
            this.lblPriceAuthority.TabIndex = 28;
            this.lblPriceAuthority.Text = "无改价权限";
            this.lblPriceAuthority.Visible = false;
            // 
            // ucNumKey1
            // 
            this.ucNumKey1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKey1.Location = new System.Drawing.Point(384, 4);
            this.ucNumKey1.Name = "ucNumKey1";
            this.ucNumKey1.Size = new System.Drawing.Size(304, 257);
            this.ucNumKey1.TabIndex = 26;
            // 
            // txtPrintNum
            // 
            this.txtPrintNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrintNum.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtPrintNum.Location = new System.Drawing.Point(99, 184);
            this.txtPrintNum.MaxLength = 2;
            this.txtPrintNum.Name = "txtPrintNum";
            this.txtPrintNum.Size = new System.Drawing.Size(150, 36);
            this.txtPrintNum.TabIndex = 23;
            this.txtPrintNum.Text = "1";
            this.txtPrintNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrintNum.Click += new System.EventHandler(this.txtPrintNum_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(15, 176);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(244, 53);
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // txtQty
            // 
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtQty.Location = new System.Drawing.Point(99, 113);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(150, 36);
            this.txtQty.TabIndex = 13;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.Click += new System.EventHandler(this.txtQty_Click);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // ptbQty
            // 
            this.ptbQty.BackColor = System.Drawing.Color.White;
            this.ptbQty.BackgroundImage = ResourceMain.Input218_50;
            this.ptbQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbQty.Location = new System.Drawing.Point(15, 105);
            this.ptbQty.Name = "ptbQty";
            this.ptbQty.Size = new System.Drawing.Size(244, 53);
            this.ptbQty.TabIndex = 14;
            this.ptbQty.TabStop = false;
            // 
            // txtXianjia
            // 
            this.txtXianjia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXianjia.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtXianjia.Location = new System.Drawing.Point(99, 42);
            this.txtXianjia.MaxLength = 8;
            this.txtXianjia.Name = "txtXianjia";
            this.txtXianjia.Size = new System.Drawing.Size(150, 36);
            this.txtXianjia.TabIndex = 11;
            this.txtXianjia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXianjia.Click += new System.EventHandler(this.txtXianjia_Click);
            this.txtXianjia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXianjia_KeyPress);
            // 
            // ptbXianjia
            // 
            this.ptbXianjia.BackColor = System.Drawing.Color.White;
            this.ptbXianjia.BackgroundImage = ResourceMain.Input218_50;
            this.ptbXianjia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbXianjia.Location = new System.Drawing.Point(15, 33);
            this.ptbXianjia.Name = "ptbXianjia";
            this.ptbXianjia.Size = new System.Drawing.Size(244, 53);
            this.ptbXianjia.TabIndex = 12;
            this.ptbXianjia.TabStop = false;
            // 
            // btnPriceAuthority
            // 
            this.btnPriceAuthority.BackColor = System.Drawing.Color.Transparent;
            this.btnPriceAuthority.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPriceAuthority.FlatAppearance.BorderSize = 0;
            this.btnPriceAuthority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPriceAuthority.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnPriceAuthority.ForeColor = System.Drawing.Color.Black;
            this.btnPriceAuthority.FunctionName = null;
            this.btnPriceAuthority.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnPriceAuthority.Location = new System.Drawing.Point(15, 5);
            this.btnPriceAuthority.Name = "btnPriceAuthority";
            this.btnPriceAuthority.Size = new System.Drawing.Size(130, 60);
            this.btnPriceAuthority.TabIndex = 27;
            this.btnPriceAuthority.Text = "授权改价";
            this.btnPriceAuthority.UseVisualStyleBackColor = false;
            this.btnPriceAuthority.Visible = false;
            this.btnPriceAuthority.Click += new System.EventHandler(this.btnPriceAuthority_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panel2.Controls.Add(this.btnPrint);            
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnPriceAuthority);
            this.panel2.Location = new System.Drawing.Point(1, 315);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(695, 72);
            this.panel2.TabIndex = 6;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.FunctionName = null;
            this.btnPrint.Location = new System.Drawing.Point(239, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(130, 60);
            this.btnPrint.TabIndex = 25;
            this.btnPrint.Text = "预包装";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.button_cancel_default;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(598, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 58);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(380, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(206, 60);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmWeightSetCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 390);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWeightSetCount";
            this.Text = "进货模式选择";
            this.Load += new System.EventHandler(this.FrmWeightSetCount_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmWeightSetCount_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmWeightSetCount_KeyDown);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboardPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboardPrintNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboardQty)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbXianjia)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel panel2;
        private TControl.TButton btnCancel;
        private TControl.TButton btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtXianjia;
        private System.Windows.Forms.PictureBox ptbXianjia;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.PictureBox ptbQty;
        private System.Windows.Forms.PictureBox btnKeyboardQty;
        private System.Windows.Forms.PictureBox btnKeyboardPrice;
        private System.Windows.Forms.PictureBox btnKeyboardPrintNum;
        private System.Windows.Forms.TextBox txtPrintNum;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private UcNumKey ucNumKey1;
        private TControl.TButton btnPriceAuthority; //授权改价
        private System.Windows.Forms.Label lblPriceAuthority; //授权改价

        private TControl.TButton btnPrint;
    }
}
