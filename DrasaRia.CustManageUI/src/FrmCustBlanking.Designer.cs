namespace DrasaRia.CustManageUI
{
    partial class FrmCustBlanking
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustBlanking));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.btnComfirm = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.lbCustCode = new System.Windows.Forms.Label();
            this.lbCustPoint = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtRemark = new TextBoxWatermark.WatermarkTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.lblAfterPoint = new System.Windows.Forms.Label();
            this.numPointValue = new TextBoxWatermark.WatermarkTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdbReducePoint = new System.Windows.Forms.RadioButton();
            this.rdbAddPoint = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lblStoreName = new System.Windows.Forms.Label();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 48);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(376, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员积分冲减";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtNum);
            this.panel3.Controls.Add(this.lblPrint);
            this.panel3.Controls.Add(this.picPrint);
            this.panel3.Controls.Add(this.btnComfirm);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Location = new System.Drawing.Point(3, 640);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(895, 69);
            this.panel3.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(288, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 53;
            this.label2.Text = "份";
            // 
            // txtNum
            // 
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNum.Location = new System.Drawing.Point(217, 20);
            this.txtNum.MaxLength = 10;
            this.txtNum.Multiline = true;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(66, 30);
            this.txtNum.TabIndex = 52;
            this.txtNum.Text = "1";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(51, 26);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(168, 16);
            this.lblPrint.TabIndex = 51;
            this.lblPrint.Text = "打印冲减积分单据(F6)";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(19, 20);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 50;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // btnComfirm
            // 
            this.btnComfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnComfirm.FlatAppearance.BorderSize = 0;
            this.btnComfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComfirm.Font = new System.Drawing.Font("宋体", 12F);
            this.btnComfirm.ForeColor = System.Drawing.Color.Black;
            this.btnComfirm.FunctionName = null;
            this.btnComfirm.Location = new System.Drawing.Point(612, 9);
            this.btnComfirm.Name = "btnComfirm";
            this.btnComfirm.Size = new System.Drawing.Size(120, 50);
            this.btnComfirm.TabIndex = 5;
            this.btnComfirm.Text = "确认(Enter)";
            this.btnComfirm.UseVisualStyleBackColor = false;
            this.btnComfirm.Click += new System.EventHandler(this.btnComfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(755, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(ESC)";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbCustCode
            // 
            this.lbCustCode.AutoSize = true;
            this.lbCustCode.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbCustCode.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCustCode.ForeColor = System.Drawing.Color.FromArgb(255, 102, 51);
            this.lbCustCode.Location = new System.Drawing.Point(241, 23);
            this.lbCustCode.Name = "lbCustCode";
            this.lbCustCode.Size = new System.Drawing.Size(134, 31);
            this.lbCustCode.TabIndex = 4;
            this.lbCustCode.Text = "会员卡号：";
            // 
            // lbCustPoint
            // 
            this.lbCustPoint.AutoSize = true;
            this.lbCustPoint.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lbCustPoint.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lbCustPoint.ForeColor = System.Drawing.Color.FromArgb(255, 102, 51);
            this.lbCustPoint.Location = new System.Drawing.Point(241, 165);
            this.lbCustPoint.Name = "lbCustPoint";
            this.lbCustPoint.Size = new System.Drawing.Size(134, 31);
            this.lbCustPoint.TabIndex = 5;
            this.lbCustPoint.Text = "当前积分：";
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lblCustName.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.lblCustName.Location = new System.Drawing.Point(242, 94);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(134, 31);
            this.lblCustName.TabIndex = 6;
            this.lblCustName.Text = "会员姓名：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnKeyboard);
            this.panel2.Controls.Add(this.txtRemark);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.tButton7);
            this.panel2.Controls.Add(this.lblAfterPoint);
            this.panel2.Controls.Add(this.numPointValue);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.rdbReducePoint);
            this.panel2.Controls.Add(this.rdbAddPoint);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblStoreName);
            this.panel2.Controls.Add(this.lbCustPoint);
            this.panel2.Controls.Add(this.lblCustName);
            this.panel2.Controls.Add(this.tButton6);
            this.panel2.Controls.Add(this.tButton5);
            this.panel2.Controls.Add(this.tButton4);
            this.panel2.Controls.Add(this.tButton3);
            this.panel2.Controls.Add(this.tButton2);
            this.panel2.Controls.Add(this.tButton1);
            this.panel2.Controls.Add(this.lbCustCode);
            this.panel2.Controls.Add(this.tButton12);
            this.panel2.Location = new System.Drawing.Point(3, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(895, 657);
            this.panel2.TabIndex = 1;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.jp_blue;
            this.btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard.Location = new System.Drawing.Point(650, 385);
            this.btnKeyboard.Margin = new System.Windows.Forms.Padding(1);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(35, 35);
            this.btnKeyboard.TabIndex = 301;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.EmptyTextTip = null;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 18F);
            this.txtRemark.Location = new System.Drawing.Point(336, 531);
            this.txtRemark.MaxLength = 30;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(350, 35);
            this.txtRemark.TabIndex = 299;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label5.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.label5.Location = new System.Drawing.Point(242, 532);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 31);
            this.label5.TabIndex = 298;
            this.label5.Text = "备注：";
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(217, 522);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(488, 53);
            this.tButton7.TabIndex = 300;
            this.tButton7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // lblAfterPoint
            // 
            this.lblAfterPoint.AutoSize = true;
            this.lblAfterPoint.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lblAfterPoint.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterPoint.ForeColor = System.Drawing.Color.FromArgb(255, 102, 51);
            this.lblAfterPoint.Location = new System.Drawing.Point(241, 460);
            this.lblAfterPoint.Name = "lblAfterPoint";
            this.lblAfterPoint.Size = new System.Drawing.Size(158, 31);
            this.lblAfterPoint.TabIndex = 13;
            this.lblAfterPoint.Text = "调整后积分：";
            // 
            // numPointValue
            // 
            this.numPointValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPointValue.EmptyTextTip = null;
            this.numPointValue.Font = new System.Drawing.Font("宋体", 18F);
            this.numPointValue.Location = new System.Drawing.Point(403, 385);
            this.numPointValue.MaxLength = 8;
            this.numPointValue.Name = "numPointValue";
            this.numPointValue.Size = new System.Drawing.Size(246, 35);
            this.numPointValue.TabIndex = 16;
            this.numPointValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPointValue.TextChanged += new System.EventHandler(this.numPointValue_TextChanged);
            this.numPointValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numPointValue_KeyPress);
            this.numPointValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPointValue_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.label4.Location = new System.Drawing.Point(242, 387);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(134, 31);
            this.label4.TabIndex = 12;
            this.label4.Text = "积分调整：";
            // 
            // rdbReducePoint
            // 
            this.rdbReducePoint.AutoSize = true;
            this.rdbReducePoint.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.rdbReducePoint.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.rdbReducePoint.Location = new System.Drawing.Point(550, 310);
            this.rdbReducePoint.Name = "rdbReducePoint";
            this.rdbReducePoint.Size = new System.Drawing.Size(147, 35);
            this.rdbReducePoint.TabIndex = 11;
            this.rdbReducePoint.TabStop = true;
            this.rdbReducePoint.Text = "减积分(F8)";
            this.rdbReducePoint.UseVisualStyleBackColor = false;
            this.rdbReducePoint.Click += new System.EventHandler(this.rdbReducePoint_Click);
            // 
            // rdbAddPoint
            // 
            this.rdbAddPoint.AutoSize = true;
            this.rdbAddPoint.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.rdbAddPoint.Checked = true;
            this.rdbAddPoint.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.rdbAddPoint.Location = new System.Drawing.Point(403, 309);
            this.rdbAddPoint.Name = "rdbAddPoint";
            this.rdbAddPoint.Size = new System.Drawing.Size(147, 35);
            this.rdbAddPoint.TabIndex = 10;
            this.rdbAddPoint.TabStop = true;
            this.rdbAddPoint.Text = "加积分(F7)";
            this.rdbAddPoint.UseVisualStyleBackColor = false;
            this.rdbAddPoint.Click += new System.EventHandler(this.rdbAddPoint_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.label3.Location = new System.Drawing.Point(242, 310);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 31);
            this.label3.TabIndex = 9;
            this.label3.Text = "调整类型：";
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lblStoreName.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.lblStoreName.Location = new System.Drawing.Point(242, 238);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(134, 31);
            this.lblStoreName.TabIndex = 8;
            this.lblStoreName.Text = "所属店铺：";
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(217, 298);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(488, 53);
            this.tButton6.TabIndex = 297;
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(217, 448);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(488, 53);
            this.tButton5.TabIndex = 296;
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(217, 375);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(488, 53);
            this.tButton4.TabIndex = 295;
            this.tButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(217, 227);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(488, 53);
            this.tButton3.TabIndex = 294;
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(217, 154);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(488, 53);
            this.tButton2.TabIndex = 293;
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(217, 82);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(488, 53);
            this.tButton1.TabIndex = 292;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(217, 11);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(488, 53);
            this.tButton12.TabIndex = 291;
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // FrmCustBlanking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 710);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustBlanking";
            this.Text = "会员积分兑换";
            this.Shown += new System.EventHandler(this.FrmCustbtnBlanking_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustbtnBlanking_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustbtnBlanking_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TButton btnComfirm;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Label lbCustCode;
        private System.Windows.Forms.Label lbCustPoint;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblAfterPoint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdbReducePoint;
        private System.Windows.Forms.RadioButton rdbAddPoint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblStoreName;
        private TextBoxWatermark.WatermarkTextBox numPointValue;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton12;
        private System.Windows.Forms.Label label2;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.PictureBox picPrint;
        private TextBoxWatermark.WatermarkTextBox txtRemark;
        private System.Windows.Forms.Label label5;
        private DrasaRia.TControl.TButton tButton7;
        private System.Windows.Forms.PictureBox btnKeyboard;
    }
}
