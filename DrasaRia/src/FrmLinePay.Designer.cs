namespace DrasaRia
{
    partial class FrmLinePay
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 公共变量

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPayCode;
        private DrasaRia.TControl.TButton btnPay;
        private System.Windows.Forms.PictureBox picTextBox;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.PictureBox picTextBox2;
        private System.Windows.Forms.TextBox txtPayValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TEscButton btncoerce;
        private DrasaRia.TControl.TEscButton btnquery;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblSwitch;
        private System.Windows.Forms.Label lblRemark;
        #endregion 公共变量
        private System.Windows.Forms.PictureBox ptbScanWXPay;
        private DrasaRia.TControl.TButton btnScanWXPay;
        private System.Windows.Forms.PictureBox ptbZFBScanPay;
        private DrasaRia.TControl.TButton btnZFBScanPay;
        private TControl.UCButton btnPayment;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinePay));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblSwitch = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPayCode = new System.Windows.Forms.TextBox();
            this.btnPay = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnquery = new DrasaRia.TControl.TEscButton();
            this.btncoerce = new DrasaRia.TControl.TEscButton();
            this.lblText = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.ptbZFBScanPay = new System.Windows.Forms.PictureBox();
            this.btnZFBScanPay = new DrasaRia.TControl.TButton();
            this.ptbScanWXPay = new System.Windows.Forms.PictureBox();
            this.btnScanWXPay = new DrasaRia.TControl.TButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picTextBox2 = new System.Windows.Forms.PictureBox();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.btnPayment = new TControl.UCButton();
            this.panelTitle.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbZFBScanPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbScanWXPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.panelTitle.Controls.Add(this.lblSwitch);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(660, 54);
            this.panelTitle.TabIndex = 4;
            // 
            // lblSwitch
            // 
            this.lblSwitch.AutoSize = true;
            this.lblSwitch.Font = new System.Drawing.Font("宋体", 11F);
            this.lblSwitch.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblSwitch.Location = new System.Drawing.Point(619, 4);
            this.lblSwitch.Name = "lblSwitch";
            this.lblSwitch.Size = new System.Drawing.Size(37, 15);
            this.lblSwitch.TabIndex = 2;
            this.lblSwitch.Text = "切换";
            this.lblSwitch.Visible = false;
            this.lblSwitch.Click += new System.EventHandler(this.lblSwitch_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微軟正黑體", 22F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(277, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(77, 38);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "支付";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label1.Location = new System.Drawing.Point(24, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 28);
            this.label1.TabIndex = 5;
            this.label1.Text = "付款二维码：";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.Font = new System.Drawing.Font("微軟正黑體", 18F);
            this.txtPayCode.Location = new System.Drawing.Point(182, 191);
            this.txtPayCode.MaxLength = 26;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(271, 32);
            this.txtPayCode.TabIndex = 5;
            this.txtPayCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayCode_KeyDown);
            this.txtPayCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayCode_KeyPress);
            // 
            // btnPay
            // 
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.FunctionName = null;
            this.btnPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnPay.Location = new System.Drawing.Point(348, 3);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(150, 54);
            this.btnPay.TabIndex = 8;
            this.btnPay.Text = "确认支付F1";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(504, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 54);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPayValue
            // 
            this.txtPayValue.BackColor = System.Drawing.Color.White;
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("微軟正黑體", 18F);
            this.txtPayValue.Location = new System.Drawing.Point(182, 109);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new System.Drawing.Size(271, 32);
            this.txtPayValue.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label2.Location = new System.Drawing.Point(24, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 28);
            this.label2.TabIndex = 7;
            this.label2.Text = "待支付金额：";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnPay);
            this.flowLayoutPanel1.Controls.Add(this.btnquery);
            this.flowLayoutPanel1.Controls.Add(this.btncoerce);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 297);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(647, 58);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btnquery
            // 
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnquery.Font = new System.Drawing.Font("微軟正黑體", 13F);
            this.btnquery.ForeColor = System.Drawing.Color.White;
            this.btnquery.FunctionName = null;
            this.btnquery.KeyCode = System.Windows.Forms.Keys.F2;
            this.btnquery.Location = new System.Drawing.Point(192, 3);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new System.Drawing.Size(150, 54);
            this.btnquery.TabIndex = 16;
            this.btnquery.Text = "查询支付结果F2";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Visible = false;
            this.btnquery.Click += new System.EventHandler(this.btnquery_Click);
            // 
            // btncoerce
            // 
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncoerce.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.btncoerce.ForeColor = System.Drawing.Color.White;
            this.btncoerce.FunctionName = null;
            this.btncoerce.KeyCode = System.Windows.Forms.Keys.F3;
            this.btncoerce.Location = new System.Drawing.Point(36, 3);
            this.btncoerce.Name = "btncoerce";
            this.btncoerce.Size = new System.Drawing.Size(150, 54);
            this.btncoerce.TabIndex = 15;
            this.btncoerce.Text = "确认顾客已支付F3";
            this.btncoerce.UseVisualStyleBackColor = true;
            this.btncoerce.Visible = false;
            this.btncoerce.Click += new System.EventHandler(this.btncoerce_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(2, 253);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(650, 19);
            this.lblText.TabIndex = 15;
            this.lblText.Text = "支付状态未明,可以点击【查询支付结果】来完成订单或重新扫码支付";
            this.lblText.Visible = false;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("黑体", 14F);
            this.lblRemark.ForeColor = System.Drawing.Color.Red;
            this.lblRemark.Location = new System.Drawing.Point(4, 65);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(449, 19);
            this.lblRemark.TabIndex = 16;
            this.lblRemark.Text = "*请勿手动点击【停止】按钮,结束正在交易的订单";
            this.lblRemark.Visible = false;
            // 
            // ptbZFBScanPay
            // 
            this.ptbZFBScanPay.BackColor = System.Drawing.Color.FromArgb(240,247,255);
            this.ptbZFBScanPay.BackgroundImage = global::DrasaRia.Properties.Resources.zfbScanPay;
            this.ptbZFBScanPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbZFBScanPay.Location = new System.Drawing.Point(521, 188);
            this.ptbZFBScanPay.Margin = new System.Windows.Forms.Padding(0);
            this.ptbZFBScanPay.Name = "ptbZFBScanPay";
            this.ptbZFBScanPay.Size = new System.Drawing.Size(36, 36);
            this.ptbZFBScanPay.TabIndex = 19;
            this.ptbZFBScanPay.TabStop = false;
            this.ptbZFBScanPay.Visible = false;
            this.ptbZFBScanPay.Click += new System.EventHandler(this.ptbZFBScanPay_Click);
            // 
            // btnZFBScanPay
            // 
            this.btnZFBScanPay.BackgroundImage = global::DrasaRia.Properties.Resources.payCode_border;
            this.btnZFBScanPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZFBScanPay.FlatAppearance.BorderSize = 0;
            this.btnZFBScanPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZFBScanPay.Font = new System.Drawing.Font("微軟正黑體", 13F);
            this.btnZFBScanPay.ForeColor = System.Drawing.Color.FromArgb(0, 154, 203);
            this.btnZFBScanPay.FunctionName = null;
            this.btnZFBScanPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnZFBScanPay.Location = new System.Drawing.Point(518, 181);
            this.btnZFBScanPay.Name = "btnZFBScanPay";
            this.btnZFBScanPay.Size = new System.Drawing.Size(130, 50);
            this.btnZFBScanPay.TabIndex = 20;
            this.btnZFBScanPay.Text = "收款码F5";
            this.btnZFBScanPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZFBScanPay.UseVisualStyleBackColor = true;
            this.btnZFBScanPay.Visible = false;
            this.btnZFBScanPay.Click += new System.EventHandler(this.btnZFBScanPay_Click);
            // 
            // ptbScanWXPay
            // 
            this.ptbScanWXPay.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.ptbScanWXPay.BackgroundImage = global::DrasaRia.Properties.Resources.wxScanPay;
            this.ptbScanWXPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbScanWXPay.Location = new System.Drawing.Point(521, 107);
            this.ptbScanWXPay.Margin = new System.Windows.Forms.Padding(0);
            this.ptbScanWXPay.Name = "ptbScanWXPay";
            this.ptbScanWXPay.Size = new System.Drawing.Size(36, 36);
            this.ptbScanWXPay.TabIndex = 2;
            this.ptbScanWXPay.TabStop = false;
            this.ptbScanWXPay.Visible = false;
            this.ptbScanWXPay.Click += new System.EventHandler(this.ptbScanWXPay_Click);
            // 
            // btnScanWXPay
            // 
            this.btnScanWXPay.BackgroundImage = global::DrasaRia.Properties.Resources.payCode_border;
            this.btnScanWXPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnScanWXPay.FlatAppearance.BorderSize = 0;
            this.btnScanWXPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanWXPay.Font = new System.Drawing.Font("微軟正黑體", 13F);
            this.btnScanWXPay.ForeColor = System.Drawing.Color.FromArgb(0, 154, 203);
            this.btnScanWXPay.FunctionName = null;
            this.btnScanWXPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnScanWXPay.Location = new System.Drawing.Point(518, 100);
            this.btnScanWXPay.Name = "btnScanWXPay";
            this.btnScanWXPay.Size = new System.Drawing.Size(130, 50);
            this.btnScanWXPay.TabIndex = 18;
            this.btnScanWXPay.Text = "收款码F4";
            this.btnScanWXPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScanWXPay.UseVisualStyleBackColor = true;
            this.btnScanWXPay.Visible = false;
            this.btnScanWXPay.Click += new System.EventHandler(this.btnScanWXPay_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(219, 223, 229);
            this.pictureBox1.Location = new System.Drawing.Point(0, 279);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(660, 1);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // picTextBox2
            // 
            this.picTextBox2.BackgroundImage = global::DrasaRia.Properties.Resources.pay_border;
            this.picTextBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox2.Location = new System.Drawing.Point(171, 101);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new System.Drawing.Size(340, 48);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // picTextBox
            // 
            this.picTextBox.BackgroundImage = global::DrasaRia.Properties.Resources.pay_border;
            this.picTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox.Location = new System.Drawing.Point(171, 182);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(340, 48);
            this.picTextBox.TabIndex = 10;
            this.picTextBox.TabStop = false;
            // 
            // btnPayment
            // 
            this.btnPayment.BackColor = System.Drawing.Color.White;
            this.btnPayment.BtnBackColor = System.Drawing.Color.White;
            this.btnPayment.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnPayment.BtnForeColor = System.Drawing.Color.White;
            this.btnPayment.BtnText = "付款码F6";
            this.btnPayment.ConerRadius = 5;
            this.btnPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayment.EnabledMouseEffect = false;
            this.btnPayment.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnPayment.Font = new System.Drawing.Font("微軟正黑體", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPayment.IsRadius = true;
            this.btnPayment.IsShowRect = true;
            this.btnPayment.IsShowTips = false;
            this.btnPayment.Location = new System.Drawing.Point(519, 107);
            this.btnPayment.Margin = new System.Windows.Forms.Padding(0);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnPayment.RectWidth = 1;
            this.btnPayment.Size = new System.Drawing.Size(120, 117);
            this.btnPayment.TabIndex = 21;
            this.btnPayment.TabStop = false;
            this.btnPayment.TipsColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnPayment.TipsText = "";
            this.btnPayment.Visible = false;
            this.btnPayment.BtnClick += new System.EventHandler(this.btnPayment_BtnClick);
            // 
            // FrmLinePay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(660, 370);
            this.Controls.Add(this.btnPayment);
            this.Controls.Add(this.ptbZFBScanPay);
            this.Controls.Add(this.btnZFBScanPay);
            this.Controls.Add(this.ptbScanWXPay);
            this.Controls.Add(this.btnScanWXPay);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPayValue);
            this.Controls.Add(this.txtPayCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picTextBox2);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.picTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLinePay";
            this.ShowInTaskbar = false;
            this.Text = "FrmPay";
            this.Shown += new System.EventHandler(this.FrmLinePay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLinePay_KeyDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbZFBScanPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbScanWXPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
