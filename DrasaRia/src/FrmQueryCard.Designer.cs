namespace DrasaRia
{
    partial class FrmQueryCard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPayCode = new TextBoxWatermark.WatermarkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.picTextBox = new System.Windows.Forms.PictureBox();
            this.tiReadCard = new System.Windows.Forms.Timer(this.components);
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnl01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.BackColor = System.Drawing.Color.White;
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnl01, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.Padding = new System.Windows.Forms.Padding(1);
            this.tbpHome.RowCount = 2;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Size = new System.Drawing.Size(628, 333);
            this.tbpHome.TabIndex = 0;
            this.tbpHome.Paint += new System.Windows.Forms.PaintEventHandler(this.tbpHome_Paint);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(626, 46);
            this.pnlTitle.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(575, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 21;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(222, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(228, 26);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "云消费机余额查询";
            // 
            // pnl01
            // 
            this.pnl01.BackColor = System.Drawing.Color.White;
            this.pnl01.Controls.Add(this.label5);
            this.pnl01.Controls.Add(this.label4);
            this.pnl01.Controls.Add(this.label3);
            this.pnl01.Controls.Add(this.label2);
            this.pnl01.Controls.Add(this.txtPayCode);
            this.pnl01.Controls.Add(this.label1);
            this.pnl01.Controls.Add(this.picTextBox);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(1, 47);
            this.pnl01.Margin = new System.Windows.Forms.Padding(0);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(626, 285);
            this.pnl01.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label5.Location = new System.Drawing.Point(89, 225);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 28);
            this.label5.TabIndex = 18;
            this.label5.Text = "状态：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(168, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 19);
            this.label4.TabIndex = 17;
            this.label4.Text = "连接设备失败";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label3.Location = new System.Drawing.Point(45, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 28);
            this.label3.TabIndex = 16;
            this.label3.Text = "可用余额：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label2.Location = new System.Drawing.Point(89, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 28);
            this.label2.TabIndex = 15;
            this.label2.Text = "姓名：";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.EmptyTextTip = null;
            this.txtPayCode.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.txtPayCode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtPayCode.Location = new System.Drawing.Point(188, 76);
            this.txtPayCode.MaxLength = 50;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(284, 28);
            this.txtPayCode.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 16F);
            this.label1.Location = new System.Drawing.Point(89, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 28);
            this.label1.TabIndex = 12;
            this.label1.Text = "卡号：";
            // 
            // picTextBox
            // 
            this.picTextBox.BackgroundImage = global::DrasaRia.Properties.Resources.pay_border;
            this.picTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTextBox.Location = new System.Drawing.Point(172, 66);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new System.Drawing.Size(340, 48);
            this.picTextBox.TabIndex = 13;
            this.picTextBox.TabStop = false;
            // 
            // tiReadCard
            // 
            this.tiReadCard.Tick += new System.EventHandler(this.tiReadCard_Tick);
            // 
            // FrmQueryCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 333);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmQueryCard";
            this.Text = "查云消费机余额";
            this.Shown += new System.EventHandler(this.FrmQueryCard_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmQueryCard_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private static readonly object LockReaderCard = new object();
        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picTextBox;
        private System.Windows.Forms.PictureBox btnClose;
        public TextBoxWatermark.WatermarkTextBox txtPayCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer tiReadCard;
        private System.Windows.Forms.Label label5;
    }
}
