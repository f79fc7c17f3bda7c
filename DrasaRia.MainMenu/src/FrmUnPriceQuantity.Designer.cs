namespace DrasaRia.MainMenu
{
    partial class FrmUnPriceQuantity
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUnPriceQuantity));
            this.txtPrice = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.txtWeight = new TextBoxWatermark.WatermarkTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAmt = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnShouQuanPrice = new DrasaRia.TControl.TButton();
            this.lblUnType = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.picSyncPrice = new System.Windows.Forms.PictureBox();
            this.lblSyncPirce = new System.Windows.Forms.Label();
            this.ucNumKey1 = new UcNumKey();
            this.panelTitle = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncPrice)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.White;
            this.txtPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrice.EmptyTextTip = null;
            this.txtPrice.Enabled = false;
            this.txtPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtPrice.Location = new System.Drawing.Point(76, 133);
            this.txtPrice.MaxLength = 8;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(150, 36);
            this.txtPrice.TabIndex = 2;
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(13, 124);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(218, 53);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(372, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(206, 60);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.button_cancel_default;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(586, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 58);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(263, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(124, 27);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "商品取重";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label4.Location = new System.Drawing.Point(18, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 24);
            this.label4.TabIndex = 12;
            this.label4.Text = "价格:";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.lblItem.Location = new System.Drawing.Point(18, 85);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(52, 24);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "商品:";
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeight.EmptyTextTip = null;
            this.txtWeight.Font = new System.Drawing.Font("Impact", 30F);
            this.txtWeight.ForeColor = System.Drawing.Color.Black;
            this.txtWeight.Location = new System.Drawing.Point(76, 253);
            this.txtWeight.MaxLength = 8;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(150, 49);
            this.txtWeight.TabIndex = 3;
            this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
            this.txtWeight.Enter += new System.EventHandler(this.txtWeight_Enter);
            this.txtWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyDown);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label3.Location = new System.Drawing.Point(18, 266);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "数量:";
            // 
            // txtAmt
            // 
            this.txtAmt.BackColor = System.Drawing.Color.White;
            this.txtAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmt.EmptyTextTip = null;
            this.txtAmt.Enabled = false;
            this.txtAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtAmt.Location = new System.Drawing.Point(76, 192);
            this.txtAmt.MaxLength = 8;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(150, 36);
            this.txtAmt.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label2.Location = new System.Drawing.Point(18, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "金额:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(13, 183);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(218, 53);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ResourceMain.Input218_70;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(12, 242);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(218, 71);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnShouQuanPrice);
            this.panel1.Controls.Add(this.lblUnType);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ucSplitHLine1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.ucNumKey1);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.lblItem);
            this.panel1.Controls.Add(this.txtWeight);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtAmt);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panelTitle);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 400);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnShouQuanPrice
            // 
            this.btnShouQuanPrice.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.btn_num_blue;
            this.btnShouQuanPrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShouQuanPrice.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnShouQuanPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShouQuanPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnShouQuanPrice.ForeColor = System.Drawing.Color.White;
            this.btnShouQuanPrice.FunctionName = null;
            this.btnShouQuanPrice.Location = new System.Drawing.Point(237, 128);
            this.btnShouQuanPrice.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnShouQuanPrice.Name = "btnShouQuanPrice";
            this.btnShouQuanPrice.Size = new System.Drawing.Size(113, 48);
            this.btnShouQuanPrice.TabIndex = 28;
            this.btnShouQuanPrice.Tag = "";
            this.btnShouQuanPrice.Text = "授权改价";
            this.btnShouQuanPrice.UseVisualStyleBackColor = true;
            this.btnShouQuanPrice.Click += new System.EventHandler(this.btnShouQuanPrice_Click);
            // 
            // lblUnType
            // 
            this.lblUnType.AutoSize = true;
            this.lblUnType.Font = new System.Drawing.Font("宋体", 12F);
            this.lblUnType.ForeColor = System.Drawing.Color.Red;
            this.lblUnType.Location = new System.Drawing.Point(19, 55);
            this.lblUnType.Name = "lblUnType";
            this.lblUnType.Size = new System.Drawing.Size(160, 16);
            this.lblUnType.TabIndex = 27;
            this.lblUnType.Text = "(不定价|不定量商品)";
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 325);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(700, 1);
            this.ucSplitHLine1.TabIndex = 26;
            this.ucSplitHLine1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panel2.Controls.Add(this.lblTip);
            this.panel2.Controls.Add(this.picSyncPrice);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.lblSyncPirce);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 327);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 73);
            this.panel2.TabIndex = 25;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 14F);
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(234, 30);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(104, 19);
            this.lblTip.TabIndex = 29;
            this.lblTip.Text = "无改价权限";
            this.lblTip.Visible = false;
            // 
            // picSyncPrice
            // 
            this.picSyncPrice.BackgroundImage = ResourceMain.UnSync;
            this.picSyncPrice.Location = new System.Drawing.Point(17, 29);
            this.picSyncPrice.Name = "picSyncPrice";
            this.picSyncPrice.Size = new System.Drawing.Size(22, 22);
            this.picSyncPrice.TabIndex = 315;
            this.picSyncPrice.TabStop = false;
            this.picSyncPrice.Visible = false;
            this.picSyncPrice.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // lblSyncPirce
            // 
            this.lblSyncPirce.AutoSize = true;
            this.lblSyncPirce.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSyncPirce.Location = new System.Drawing.Point(46, 33);
            this.lblSyncPirce.Name = "lblSyncPirce";
            this.lblSyncPirce.Size = new System.Drawing.Size(104, 16);
            this.lblSyncPirce.TabIndex = 316;
            this.lblSyncPirce.Text = "同步商品价格";
            this.lblSyncPirce.Visible = false;
            this.lblSyncPirce.Click += new System.EventHandler(this.PicSyncPriceClick);
            // 
            // ucNumKey1
            // 
            this.ucNumKey1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKey1.Location = new System.Drawing.Point(374, 55);
            this.ucNumKey1.Name = "ucNumKey1";
            this.ucNumKey1.Size = new System.Drawing.Size(304, 257);
            this.ucNumKey1.TabIndex = 24;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(700, 45);
            this.panelTitle.TabIndex = 0;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // FrmUnPriceQuantity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUnPriceQuantity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "不定价商品更改价格";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncPrice)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TextBoxWatermark.WatermarkTextBox txtPrice;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblItem;
        private TextBoxWatermark.WatermarkTextBox txtWeight;
        private System.Windows.Forms.Label label3;
        private TextBoxWatermark.WatermarkTextBox txtAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelTitle;
        private UcNumKey ucNumKey1;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Label lblUnType;
        private System.Windows.Forms.Label lblSyncPirce;
        private System.Windows.Forms.PictureBox picSyncPrice;
        private DrasaRia.TControl.TButton btnShouQuanPrice;
        private System.Windows.Forms.Label lblTip;
    }
}
