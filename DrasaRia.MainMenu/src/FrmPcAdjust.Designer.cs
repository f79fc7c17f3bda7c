namespace DrasaRia.MainMenu
{
    partial class FrmPcAdjust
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPcAdjust));
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnNum6 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNumDot = new System.Windows.Forms.Button();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtDigit = new System.Windows.Forms.TextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExitSys = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.BtnDeductionPoint = new System.Windows.Forms.Button();
            this.BtnDeductionCash = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTip1 = new System.Windows.Forms.Label();
            this.lblPointCash = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNum1
            // 
            this.btnNum1.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum1.ForeColor = System.Drawing.Color.White;
            this.btnNum1.Location = new System.Drawing.Point(0, 119);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(110, 60);
            this.btnNum1.TabIndex = 1;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = false;
            // 
            // btnNum2
            // 
            this.btnNum2.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum2.ForeColor = System.Drawing.Color.White;
            this.btnNum2.Location = new System.Drawing.Point(109, 119);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(110, 60);
            this.btnNum2.TabIndex = 1;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = false;
            // 
            // btnNum3
            // 
            this.btnNum3.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum3.ForeColor = System.Drawing.Color.White;
            this.btnNum3.Location = new System.Drawing.Point(218, 119);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(110, 60);
            this.btnNum3.TabIndex = 1;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = false;
            // 
            // btnNum4
            // 
            this.btnNum4.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum4.ForeColor = System.Drawing.Color.White;
            this.btnNum4.Location = new System.Drawing.Point(0, 60);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(110, 60);
            this.btnNum4.TabIndex = 1;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = false;
            // 
            // btnNum6
            // 
            this.btnNum6.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum6.ForeColor = System.Drawing.Color.White;
            this.btnNum6.Location = new System.Drawing.Point(218, 60);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(110, 60);
            this.btnNum6.TabIndex = 1;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = false;
            // 
            // btnNum7
            // 
            this.btnNum7.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum7.ForeColor = System.Drawing.Color.White;
            this.btnNum7.Location = new System.Drawing.Point(0, 1);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(110, 60);
            this.btnNum7.TabIndex = 1;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = false;
            // 
            // btnNum8
            // 
            this.btnNum8.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum8.ForeColor = System.Drawing.Color.White;
            this.btnNum8.Location = new System.Drawing.Point(109, 1);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(110, 60);
            this.btnNum8.TabIndex = 1;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = false;
            // 
            // btnNum9
            // 
            this.btnNum9.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum9.ForeColor = System.Drawing.Color.White;
            this.btnNum9.Location = new System.Drawing.Point(218, 1);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(110, 60);
            this.btnNum9.TabIndex = 1;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = false;
            // 
            // btnNum0
            // 
            this.btnNum0.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum0.ForeColor = System.Drawing.Color.White;
            this.btnNum0.Location = new System.Drawing.Point(0, 178);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(110, 60);
            this.btnNum0.TabIndex = 1;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNumDot);
            this.panel1.Controls.Add(this.btnNum7);
            this.panel1.Controls.Add(this.btnNum5);
            this.panel1.Controls.Add(this.btnNum4);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnNum0);
            this.panel1.Controls.Add(this.btnNum1);
            this.panel1.Controls.Add(this.btnNum2);
            this.panel1.Controls.Add(this.btnNum8);
            this.panel1.Controls.Add(this.btnNum6);
            this.panel1.Controls.Add(this.btnNum9);
            this.panel1.Controls.Add(this.btnNum3);
            this.panel1.Location = new System.Drawing.Point(369, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 238);
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnNumDot
            // 
            this.btnNumDot.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNumDot.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.btnNumDot;
            this.btnNumDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNumDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNumDot.ForeColor = System.Drawing.Color.White;
            this.btnNumDot.Location = new System.Drawing.Point(109, 178);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(110, 60);
            this.btnNumDot.TabIndex = 1;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.UseVisualStyleBackColor = false;
            // 
            // btnNum5
            // 
            this.btnNum5.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnNum5.ForeColor = System.Drawing.Color.White;
            this.btnNum5.Location = new System.Drawing.Point(109, 60);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(110, 60);
            this.btnNum5.TabIndex = 2;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
            this.btnCancel.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.btn_clear;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(218, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 60);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(710, 45);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "积分抵现";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // txtDigit
            // 
            this.txtDigit.BackColor = System.Drawing.Color.White;
            this.txtDigit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDigit.Font = new System.Drawing.Font("Impact", 30F);
            this.txtDigit.ForeColor = System.Drawing.Color.Black;
            this.txtDigit.Location = new System.Drawing.Point(33, 225);
            this.txtDigit.MaxLength = 8;
            this.txtDigit.Name = "txtDigit";
            this.txtDigit.Size = new System.Drawing.Size(310, 49);
            this.txtDigit.TabIndex = 12;
            this.txtDigit.Text = "123456789";
            this.txtDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDigit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDigit_KeyDown);
            this.txtDigit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(25, 161);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(80, 16);
            this.lblTip.TabIndex = 14;
            this.lblTip.Text = "温馨提示:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.btnExitSys);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 315);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(710, 68);
            this.panel3.TabIndex = 30;
            // 
            // btnExitSys
            // 
            this.btnExitSys.BackColor = System.Drawing.Color.Transparent;
            this.btnExitSys.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.button_cancel_default;
            this.btnExitSys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExitSys.FlatAppearance.BorderSize = 0;
            this.btnExitSys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExitSys.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnExitSys.ForeColor = System.Drawing.Color.Black;
            this.btnExitSys.FunctionName = null;
            this.btnExitSys.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnExitSys.Location = new System.Drawing.Point(543, 11);
            this.btnExitSys.Name = "btnExitSys";
            this.btnExitSys.Size = new System.Drawing.Size(120, 46);
            this.btnExitSys.TabIndex = 10;
            this.btnExitSys.Text = "取消(ESC)";
            this.btnExitSys.UseVisualStyleBackColor = false;
            this.btnExitSys.Click += new System.EventHandler(this.BtnExitSysClick);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.btn_num_blue;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(401, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 46);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // BtnDeductionPoint
            // 
            this.BtnDeductionPoint.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.BtnDeductionPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnDeductionPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDeductionPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDeductionPoint.ForeColor = System.Drawing.Color.White;
            this.BtnDeductionPoint.Location = new System.Drawing.Point(28, 57);
            this.BtnDeductionPoint.Name = "BtnDeductionPoint";
            this.BtnDeductionPoint.Size = new System.Drawing.Size(156, 60);
            this.BtnDeductionPoint.TabIndex = 31;
            this.BtnDeductionPoint.Tag = "";
            this.BtnDeductionPoint.Text = "积分换算\r\n F1";
            this.BtnDeductionPoint.UseVisualStyleBackColor = false;
            this.BtnDeductionPoint.Click += new System.EventHandler(this.BtnDeductionPointClick);
            // 
            // BtnDeductionCash
            // 
            this.BtnDeductionCash.BackColor = System.Drawing.Color.Gray;
            this.BtnDeductionCash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnDeductionCash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDeductionCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDeductionCash.ForeColor = System.Drawing.Color.White;
            this.BtnDeductionCash.Location = new System.Drawing.Point(189, 57);
            this.BtnDeductionCash.Name = "BtnDeductionCash";
            this.BtnDeductionCash.Size = new System.Drawing.Size(156, 60);
            this.BtnDeductionCash.TabIndex = 31;
            this.BtnDeductionCash.Tag = "";
            this.BtnDeductionCash.Text = "金额换算\r\n F2";
            this.BtnDeductionCash.UseVisualStyleBackColor = false;
            this.BtnDeductionCash.Click += new System.EventHandler(this.BtnDeductionCashClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(663, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 15;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.CloseClick);
            // 
            // lblTip1
            // 
            this.lblTip1.AutoSize = true;
            this.lblTip1.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTip1.ForeColor = System.Drawing.Color.Red;
            this.lblTip1.Location = new System.Drawing.Point(25, 131);
            this.lblTip1.Name = "lblTip1";
            this.lblTip1.Size = new System.Drawing.Size(80, 16);
            this.lblTip1.TabIndex = 14;
            this.lblTip1.Text = "温馨提示:";
            // 
            // lblPointCash
            // 
            this.lblPointCash.AutoSize = true;
            this.lblPointCash.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPointCash.ForeColor = System.Drawing.Color.Red;
            this.lblPointCash.Location = new System.Drawing.Point(30, 288);
            this.lblPointCash.Name = "lblPointCash";
            this.lblPointCash.Size = new System.Drawing.Size(14, 14);
            this.lblPointCash.TabIndex = 14;
            this.lblPointCash.Text = ":";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.Enabled = false;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(28, 218);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(319, 63);
            this.tButton1.TabIndex = 32;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // FrmPcAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(710, 383);
            this.Controls.Add(this.txtDigit);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.lblTip1);
            this.Controls.Add(this.lblPointCash);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.BtnDeductionCash);
            this.Controls.Add(this.BtnDeductionPoint);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPcAdjust";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.FrmPcAdjustLoad);
            this.Shown += new System.EventHandler(this.FrmPcAdjustShown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DigitForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPcAdjustKeyDown);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum6;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnNumDot;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNum5;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtDigit;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TButton btnExitSys;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Button BtnDeductionPoint;
        private System.Windows.Forms.Button BtnDeductionCash;
        private System.Windows.Forms.Label lblTip1;
        private System.Windows.Forms.Label lblPointCash;
        private DrasaRia.TControl.TButton tButton1;
    }
}
