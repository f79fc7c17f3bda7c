namespace DrasaRia.TControl
{
    partial class FrmOnlinePay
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

        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPayCode = new System.Windows.Forms.TextBox();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnPay = new DrasaRia.TControl.TButton();
            this.btnquery = new DrasaRia.TControl.TEscButton();
            this.btncoerce = new DrasaRia.TControl.TEscButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picTextBox2 = new System.Windows.Forms.PictureBox();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(96, 70, 141);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(548, 46);
            this.panelTitle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(228, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(81, 37);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "支付";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.label1.Location = new System.Drawing.Point(83, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 25);
            this.label1.TabIndex = 5;
            this.label1.Text = "付款二维码：";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayCode.Location = new System.Drawing.Point(232, 150);
            this.txtPayCode.MaxLength = 30;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(221, 22);
            this.txtPayCode.TabIndex = 5;
            this.txtPayCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayCode_KeyPress);
            // 
            // txtPayValue
            // 
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayValue.Location = new System.Drawing.Point(232, 98);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new System.Drawing.Size(221, 22);
            this.txtPayValue.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.label2.Location = new System.Drawing.Point(83, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 25);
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
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 231);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(535, 53);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(412, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 48);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPay
            // 
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.FunctionName = null;
            this.btnPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnPay.Location = new System.Drawing.Point(286, 3);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(120, 48);
            this.btnPay.TabIndex = 8;
            this.btnPay.Text = "确认支付F1";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnquery
            // 
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnquery.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.btnquery.ForeColor = System.Drawing.Color.White;
            this.btnquery.FunctionName = null;
            this.btnquery.KeyCode = System.Windows.Forms.Keys.F2;
            this.btnquery.Location = new System.Drawing.Point(150, 3);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new System.Drawing.Size(130, 48);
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
            this.btncoerce.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.btncoerce.ForeColor = System.Drawing.Color.White;
            this.btncoerce.FunctionName = null;
            this.btncoerce.KeyCode = System.Windows.Forms.Keys.F3;
            this.btncoerce.Location = new System.Drawing.Point(4, 3);
            this.btncoerce.Name = "btncoerce";
            this.btncoerce.Size = new System.Drawing.Size(140, 48);
            this.btncoerce.TabIndex = 15;
            this.btncoerce.Text = "确认顾客已支付F3";
            this.btncoerce.UseVisualStyleBackColor = true;
            this.btncoerce.Visible = false;
            this.btncoerce.Click += new System.EventHandler(this.btncoerce_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox1.Location = new System.Drawing.Point(0, 220);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(548, 1);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // picTextBox2
            // 
            this.picTextBox2.Location = new System.Drawing.Point(225, 91);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new System.Drawing.Size(237, 35);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // picTextBox
            // 
            this.picTextBox.Location = new System.Drawing.Point(225, 143);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(237, 35);
            this.picTextBox.TabIndex = 10;
            this.picTextBox.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(2, 198);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(527, 16);
            this.lblText.TabIndex = 15;
            this.lblText.Text = "支付状态未明,可以点击【查询支付结果】来完成订单或重新扫码支付";
            this.lblText.Visible = false;
            // 
            // FrmOnlinePay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(548, 296);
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
            this.KeyPreview = true;
            this.Name = "FrmOnlinePay";
            this.ShowInTaskbar = false;
            this.Text = "在线支付";
            this.Shown += new System.EventHandler(this.FrmOnlinePay_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmOnlinePay_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOnlinePay_KeyDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPayCode;
        private TButton btnPay;
        private System.Windows.Forms.PictureBox picTextBox;
        private TEscButton btnCancel;
        private System.Windows.Forms.PictureBox picTextBox2;
        private System.Windows.Forms.TextBox txtPayValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TEscButton btncoerce;
        private TEscButton btnquery;
        private System.Windows.Forms.Label lblText;
    }
}
