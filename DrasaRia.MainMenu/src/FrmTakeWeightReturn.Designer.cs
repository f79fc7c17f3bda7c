namespace DrasaRia.MainMenu
{
    partial class FrmTakeWeightReturn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTakeWeightReturn));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFWeight = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.btnReset = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.label9 = new System.Windows.Forms.Label();
            this.lblHand = new System.Windows.Forms.Label();
            this.picHand = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NumKey = new UcNumKey();
            this.txtPrice = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.txtWeight = new TextBoxWatermark.WatermarkTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAmt = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.picSetUp = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtFWeight);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblHand);
            this.panel1.Controls.Add(this.picHand);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.NumKey);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.lblPrice);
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
            this.panel1.Size = new System.Drawing.Size(972, 637);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label5.Location = new System.Drawing.Point(340, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 24);
            this.label5.TabIndex = 323;
            this.label5.Text = "标重:";
            // 
            // txtFWeight
            // 
            this.txtFWeight.BackColor = System.Drawing.Color.White;
            this.txtFWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFWeight.EmptyTextTip = null;
            this.txtFWeight.Enabled = false;
            this.txtFWeight.Font = new System.Drawing.Font("Microsoft JhengHei", 30F);
            this.txtFWeight.Location = new System.Drawing.Point(398, 201);
            this.txtFWeight.MaxLength = 8;
            this.txtFWeight.Name = "txtFWeight";
            this.txtFWeight.Size = new System.Drawing.Size(150, 54);
            this.txtFWeight.TabIndex = 324;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(335, 185);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(218, 73);
            this.pictureBox3.TabIndex = 325;
            this.pictureBox3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panel2.Controls.Add(this.panelLeft);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 564);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 73);
            this.panel2.TabIndex = 310;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.btnReset);
            this.panelLeft.Location = new System.Drawing.Point(12, 4);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(116, 67);
            this.panelLeft.TabIndex = 17;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.White;
            this.btnReset.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.btn_num_blue;
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnReset.ForeColor = System.Drawing.Color.Black;
            this.btnReset.FunctionName = null;
            this.btnReset.Location = new System.Drawing.Point(12, 4);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 60);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "归零";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.button_cancel_default;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(867, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 58);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnOK.Location = new System.Drawing.Point(655, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(206, 60);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label9.Location = new System.Drawing.Point(0, 419);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(700, 1);
            this.label9.TabIndex = 322;
            this.label9.Text = "label9";
            // 
            // lblHand
            // 
            this.lblHand.AutoSize = true;
            this.lblHand.Font = new System.Drawing.Font("宋体", 12F);
            this.lblHand.Location = new System.Drawing.Point(361, 298);
            this.lblHand.Name = "lblHand";
            this.lblHand.Size = new System.Drawing.Size(72, 16);
            this.lblHand.TabIndex = 312;
            this.lblHand.Text = "手动取重";
            this.lblHand.Click += new System.EventHandler(this.PicHandClick);
            // 
            // picHand
            // 
            this.picHand.BackgroundImage = ResourceMain.UnSync;
            this.picHand.Location = new System.Drawing.Point(335, 296);
            this.picHand.Name = "picHand";
            this.picHand.Size = new System.Drawing.Size(22, 22);
            this.picHand.TabIndex = 311;
            this.picHand.TabStop = false;
            this.picHand.Click += new System.EventHandler(this.PicHandClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label4.Location = new System.Drawing.Point(36, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 24);
            this.label4.TabIndex = 12;
            this.label4.Text = "总价:";
            // 
            // NumKey
            // 
            this.NumKey.BackColor = System.Drawing.Color.Transparent;
            this.NumKey.Location = new System.Drawing.Point(635, 163);
            this.NumKey.Name = "NumKey";
            this.NumKey.Size = new System.Drawing.Size(305, 257);
            this.NumKey.TabIndex = 25;
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.White;
            this.txtPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrice.EmptyTextTip = null;
            this.txtPrice.Enabled = false;
            this.txtPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 30F);
            this.txtPrice.Location = new System.Drawing.Point(94, 201);
            this.txtPrice.MaxLength = 8;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(150, 54);
            this.txtPrice.TabIndex = 20;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(31, 185);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(218, 73);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.lblPrice.Location = new System.Drawing.Point(286, 62);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 24);
            this.lblPrice.TabIndex = 13;
            this.lblPrice.Visible = false;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Bold);
            this.lblItem.Location = new System.Drawing.Point(25, 82);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(76, 35);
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
            this.txtWeight.Location = new System.Drawing.Point(400, 347);
            this.txtWeight.MaxLength = 8;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(150, 49);
            this.txtWeight.TabIndex = 4;
            this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
            this.txtWeight.Enter += new System.EventHandler(this.txtWeight_Enter);
            this.txtWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyDown);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label3.Location = new System.Drawing.Point(342, 360);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "重量:";
            // 
            // txtAmt
            // 
            this.txtAmt.BackColor = System.Drawing.Color.White;
            this.txtAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmt.EmptyTextTip = null;
            this.txtAmt.Enabled = false;
            this.txtAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 30F);
            this.txtAmt.Location = new System.Drawing.Point(94, 350);
            this.txtAmt.MaxLength = 8;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(150, 54);
            this.txtAmt.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label2.Location = new System.Drawing.Point(36, 348);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 48);
            this.label2.TabIndex = 1;
            this.label2.Text = "退款\r\n金额";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(154)))), ((int)(((byte)(225)))));
            this.panelTitle.Controls.Add(this.picSetUp);
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(972, 45);
            this.panelTitle.TabIndex = 0;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // picSetUp
            // 
            this.picSetUp.BackColor = System.Drawing.Color.Transparent;
            this.picSetUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSetUp.BackgroundImage")));
            this.picSetUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSetUp.Location = new System.Drawing.Point(920, 0);
            this.picSetUp.Name = "picSetUp";
            this.picSetUp.Size = new System.Drawing.Size(50, 48);
            this.picSetUp.TabIndex = 329;
            this.picSetUp.TabStop = false;
            this.picSetUp.Click += new System.EventHandler(this.picSetUp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "商品取重";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(31, 334);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(218, 73);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ResourceMain.Input218_70;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(337, 336);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(218, 71);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // FrmTakeWeightReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 637);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTakeWeightReturn";
            this.Text = "商品取重";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TakeWeightFormClosing);
            this.Shown += new System.EventHandler(this.FrmTakeWeightShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTakeWeight_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private TextBoxWatermark.WatermarkTextBox txtAmt;
        private System.Windows.Forms.Label label2;
        private TextBoxWatermark.WatermarkTextBox txtWeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.TButton btnReset;
        private System.Windows.Forms.Panel panelLeft;
        private TextBoxWatermark.WatermarkTextBox txtPrice;
        private System.Windows.Forms.PictureBox pictureBox4;
        private UcNumKey NumKey;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picHand;
        private System.Windows.Forms.Label lblHand;
        private System.Windows.Forms.PictureBox picSetUp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private TextBoxWatermark.WatermarkTextBox txtFWeight;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
