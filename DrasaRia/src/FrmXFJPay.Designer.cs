namespace DrasaRia
{
    partial class FrmXFJPay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXFJPay));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnPay = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.picTextBox2 = new System.Windows.Forms.PictureBox();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnquery = new DrasaRia.TControl.TEscButton();
            this.btncoerce = new DrasaRia.TControl.TEscButton();
            this.lblText = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(548, 52);
            this.panelTitle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微軟正黑體", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(203, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(177, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "陕西信合刷卡";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPay
            // 
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.FunctionName = null;
            this.btnPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnPay.Location = new System.Drawing.Point(281, 3);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(125, 48);
            this.btnPay.TabIndex = 8;
            this.btnPay.Text = "重新支付F1";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(412, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 48);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picTextBox2
            // 
            this.picTextBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox2.Location = new System.Drawing.Point(213, 111);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new System.Drawing.Size(237, 35);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // txtPayValue
            // 
            this.txtPayValue.BackColor = System.Drawing.Color.White;
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.txtPayValue.ForeColor = System.Drawing.Color.Black;
            this.txtPayValue.Location = new System.Drawing.Point(217, 117);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new System.Drawing.Size(221, 25);
            this.txtPayValue.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label2.Location = new System.Drawing.Point(67, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 28);
            this.label2.TabIndex = 7;
            this.label2.Text = "待支付金额：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(219, 223, 229);
            this.pictureBox1.Location = new System.Drawing.Point(0, 207);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(548, 1);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnPay);
            this.flowLayoutPanel1.Controls.Add(this.btnquery);
            this.flowLayoutPanel1.Controls.Add(this.btncoerce);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 225);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(540, 53);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btnquery
            // 
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnquery.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnquery.ForeColor = System.Drawing.Color.White;
            this.btnquery.FunctionName = null;
            this.btnquery.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnquery.Location = new System.Drawing.Point(150, 3);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new System.Drawing.Size(125, 48);
            this.btnquery.TabIndex = 17;
            this.btnquery.Text = "订单查询";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Visible = false;
            this.btnquery.Click += new System.EventHandler(this.btnquery_Click);
            // 
            // btncoerce
            // 
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncoerce.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.btncoerce.ForeColor = System.Drawing.Color.White;
            this.btncoerce.FunctionName = null;
            this.btncoerce.KeyCode = System.Windows.Forms.Keys.F3;
            this.btncoerce.Location = new System.Drawing.Point(9, 3);
            this.btncoerce.Name = "btncoerce";
            this.btncoerce.Size = new System.Drawing.Size(135, 48);
            this.btncoerce.TabIndex = 15;
            this.btncoerce.Text = "确认已支付F3";
            this.btncoerce.UseVisualStyleBackColor = true;
            this.btncoerce.Visible = false;
            this.btncoerce.Click += new System.EventHandler(this.btncoerce_Click);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(2, 184);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(512, 18);
            this.lblText.TabIndex = 16;
            this.lblText.Text = "支付状态未明,可以点击【订单查询】来完成订单或重新支付";
            this.lblText.Visible = false;
            // 
            // FrmXFJPay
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
            this.Controls.Add(this.picTextBox2);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmXFJPay";
            this.ShowInTaskbar = false;
            this.Text = "FrmXFJPay";
            this.Shown += new System.EventHandler(this.FrmXFJPay_Shown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton btnPay;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.PictureBox picTextBox2;
        private System.Windows.Forms.TextBox txtPayValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TEscButton btncoerce;
        private DrasaRia.TControl.TEscButton btnquery;
        private System.Windows.Forms.Label lblText;
    }
}
