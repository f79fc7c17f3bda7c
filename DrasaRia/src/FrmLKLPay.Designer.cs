namespace DrasaRia
{
    partial class FrmLKLPay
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
            this.btnPay = new DrasaRia.TControl.TButton();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.picTextBox2 = new System.Windows.Forms.PictureBox();
            this.txtPayValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnquery = new DrasaRia.TControl.TEscButton();
            this.btncoerce = new DrasaRia.TControl.TEscButton();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(548, 46);
            this.panelTitle.TabIndex = 4;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(179, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(150, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "拉卡拉支付";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(83, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 25);
            this.label1.TabIndex = 5;
            this.label1.Text = "付款二维码：";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayCode.Location = new System.Drawing.Point(232, 157);
            this.txtPayCode.MaxLength = 30;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(221, 22);
            this.txtPayCode.TabIndex = 5;
            this.txtPayCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayCode_KeyDown);
            this.txtPayCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayCode_KeyPress);
            // 
            // btnPay
            // 
            this.btnPay.FlatAppearance.BorderSize = 0;
            this.btnPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPay.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPay.ForeColor = System.Drawing.Color.White;
            this.btnPay.FunctionName = null;
            this.btnPay.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnPay.Location = new System.Drawing.Point(271, 3);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(125, 48);
            this.btnPay.TabIndex = 8;
            this.btnPay.Text = "确认支付F1";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // picTextBox
            // 
            this.picTextBox.Location = new System.Drawing.Point(225, 150);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(237, 35);
            this.picTextBox.TabIndex = 10;
            this.picTextBox.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(402, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 48);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picTextBox2
            // 
            this.picTextBox2.Location = new System.Drawing.Point(225, 105);
            this.picTextBox2.Name = "picTextBox2";
            this.picTextBox2.Size = new System.Drawing.Size(237, 35);
            this.picTextBox2.TabIndex = 10;
            this.picTextBox2.TabStop = false;
            // 
            // txtPayValue
            // 
            this.txtPayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayValue.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayValue.Location = new System.Drawing.Point(232, 112);
            this.txtPayValue.MaxLength = 8;
            this.txtPayValue.Name = "txtPayValue";
            this.txtPayValue.Size = new System.Drawing.Size(221, 22);
            this.txtPayValue.TabIndex = 6;
            this.txtPayValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayValue_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(83, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 25);
            this.label2.TabIndex = 7;
            this.label2.Text = "待支付金额：";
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnPay);
            this.flowLayoutPanel1.Controls.Add(this.btnquery);
            this.flowLayoutPanel1.Controls.Add(this.btncoerce);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 231);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(530, 53);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btnquery
            // 
            this.btnquery.FlatAppearance.BorderSize = 0;
            this.btnquery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnquery.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnquery.ForeColor = System.Drawing.Color.White;
            this.btnquery.FunctionName = null;
            this.btnquery.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnquery.Location = new System.Drawing.Point(140, 3);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new System.Drawing.Size(125, 48);
            this.btnquery.TabIndex = 16;
            this.btnquery.Text = "订单查询";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Visible = false;
            this.btnquery.Click += new System.EventHandler(this.btnquery_Click);
            // 
            // btncoerce
            // 
            this.btncoerce.FlatAppearance.BorderSize = 0;
            this.btncoerce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncoerce.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncoerce.ForeColor = System.Drawing.Color.White;
            this.btncoerce.FunctionName = null;
            this.btncoerce.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btncoerce.Location = new System.Drawing.Point(9, 3);
            this.btncoerce.Name = "btncoerce";
            this.btncoerce.Size = new System.Drawing.Size(125, 48);
            this.btncoerce.TabIndex = 15;
            this.btncoerce.Text = "强制完成";
            this.btncoerce.UseVisualStyleBackColor = true;
            this.btncoerce.Visible = false;
            this.btncoerce.Click += new System.EventHandler(this.btncoerce_Click);
            // 
            // FrmLKLPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 296);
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
            this.Name = "FrmLKLPay";
            this.ShowInTaskbar = false;
            this.Text = "FrmLKLPay";
            this.Shown += new System.EventHandler(this.FrmLKLPay_Shown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
    }
}
