namespace DrasaRia
{
    partial class FrmTableBilling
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableBilling));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbJiZhang = new System.Windows.Forms.ComboBox();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.txtPreAmt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.txtSalesman = new System.Windows.Forms.TextBox();
            this.btnSalesman = new DrasaRia.TControl.TButton();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.txtTableRemark = new System.Windows.Forms.TextBox();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.txtTableCode = new System.Windows.Forms.TextBox();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.txtAreaName = new System.Windows.Forms.TextBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 445);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 70);
            this.panel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnCancel.Location = new System.Drawing.Point(658, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DimGray;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(553, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 50);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(60, 108, 197);
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(769, 50);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbJiZhang);
            this.panel2.Controls.Add(this.tButton17);
            this.panel2.Controls.Add(this.tButton18);
            this.panel2.Controls.Add(this.txtPreAmt);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tButton7);
            this.panel2.Controls.Add(this.tButton8);
            this.panel2.Controls.Add(this.txtAreaCode);
            this.panel2.Controls.Add(this.tButton5);
            this.panel2.Controls.Add(this.tButton6);
            this.panel2.Controls.Add(this.txtSalesman);
            this.panel2.Controls.Add(this.btnSalesman);
            this.panel2.Controls.Add(this.tButton9);
            this.panel2.Controls.Add(this.tButton10);
            this.panel2.Controls.Add(this.txtTableName);
            this.panel2.Controls.Add(this.tButton1);
            this.panel2.Controls.Add(this.tButton2);
            this.panel2.Controls.Add(this.txtTableRemark);
            this.panel2.Controls.Add(this.tButton15);
            this.panel2.Controls.Add(this.tButton16);
            this.panel2.Controls.Add(this.txtTableCode);
            this.panel2.Controls.Add(this.tButton13);
            this.panel2.Controls.Add(this.tButton14);
            this.panel2.Controls.Add(this.txtPersonNum);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.tButton11);
            this.panel2.Controls.Add(this.tButton12);
            this.panel2.Controls.Add(this.txtAreaName);
            this.panel2.Controls.Add(this.tButton4);
            this.panel2.Controls.Add(this.tButton3);
            this.panel2.Location = new System.Drawing.Point(1, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(769, 394);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(641, 223);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 30);
            this.label2.TabIndex = 329;
            this.label2.Text = "此支付方式为\r\n记账方式";
            // 
            // cmbJiZhang
            // 
            this.cmbJiZhang.DropDownHeight = 240;
            this.cmbJiZhang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbJiZhang.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbJiZhang.ForeColor = System.Drawing.Color.Black;
            this.cmbJiZhang.FormattingEnabled = true;
            this.cmbJiZhang.IntegralHeight = false;
            this.cmbJiZhang.Location = new System.Drawing.Point(495, 225);
            this.cmbJiZhang.Name = "cmbJiZhang";
            this.cmbJiZhang.Size = new System.Drawing.Size(126, 24);
            this.cmbJiZhang.TabIndex = 328;
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.White;
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(481, 217);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(154, 40);
            this.tButton17.TabIndex = 327;
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(391, 217);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(91, 40);
            this.tButton18.TabIndex = 326;
            this.tButton18.Text = "支付方式";
            this.tButton18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // txtPreAmt
            // 
            this.txtPreAmt.BackColor = System.Drawing.Color.White;
            this.txtPreAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPreAmt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPreAmt.Location = new System.Drawing.Point(134, 229);
            this.txtPreAmt.MaxLength = 10000000;
            this.txtPreAmt.Name = "txtPreAmt";
            this.txtPreAmt.Size = new System.Drawing.Size(228, 19);
            this.txtPreAmt.TabIndex = 321;
            this.txtPreAmt.Text = "0";
            this.txtPreAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreAmt_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(103, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 324;
            this.label1.Text = "*";
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(120, 217);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(256, 40);
            this.tButton7.TabIndex = 323;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(30, 217);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 322;
            this.tButton8.Text = "押金";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.BackColor = System.Drawing.Color.White;
            this.txtAreaCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAreaCode.Enabled = false;
            this.txtAreaCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAreaCode.Location = new System.Drawing.Point(134, 29);
            this.txtAreaCode.MaxLength = 20;
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(228, 19);
            this.txtAreaCode.TabIndex = 318;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(120, 17);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(256, 40);
            this.tButton5.TabIndex = 320;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(30, 17);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(91, 40);
            this.tButton6.TabIndex = 319;
            this.tButton6.Text = "区域编号";
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // txtSalesman
            // 
            this.txtSalesman.BackColor = System.Drawing.Color.White;
            this.txtSalesman.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSalesman.Enabled = false;
            this.txtSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSalesman.Location = new System.Drawing.Point(495, 161);
            this.txtSalesman.MaxLength = 20;
            this.txtSalesman.Name = "txtSalesman";
            this.txtSalesman.Size = new System.Drawing.Size(126, 19);
            this.txtSalesman.TabIndex = 317;
            // 
            // btnSalesman
            // 
            this.btnSalesman.BackColor = System.Drawing.Color.FromArgb(60, 108, 197);
            this.btnSalesman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalesman.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSalesman.ForeColor = System.Drawing.Color.White;
            this.btnSalesman.FunctionName = null;
            this.btnSalesman.Location = new System.Drawing.Point(641, 150);
            this.btnSalesman.Name = "btnSalesman";
            this.btnSalesman.Size = new System.Drawing.Size(96, 40);
            this.btnSalesman.TabIndex = 316;
            this.btnSalesman.Text = "导购员";
            this.btnSalesman.UseVisualStyleBackColor = false;
            this.btnSalesman.Click += new System.EventHandler(this.btnSalesman_Click);
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.White;
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(481, 150);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(154, 40);
            this.tButton9.TabIndex = 314;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(391, 150);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(91, 40);
            this.tButton10.TabIndex = 315;
            this.tButton10.Text = "导购员";
            this.tButton10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // txtTableName
            // 
            this.txtTableName.BackColor = System.Drawing.Color.White;
            this.txtTableName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableName.Enabled = false;
            this.txtTableName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableName.Location = new System.Drawing.Point(495, 97);
            this.txtTableName.MaxLength = 20;
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(228, 19);
            this.txtTableName.TabIndex = 310;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(481, 85);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(256, 40);
            this.tButton1.TabIndex = 312;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(391, 85);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(91, 40);
            this.tButton2.TabIndex = 311;
            this.tButton2.Text = "桌台名称";
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // txtTableRemark
            // 
            this.txtTableRemark.BackColor = System.Drawing.Color.White;
            this.txtTableRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableRemark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableRemark.Location = new System.Drawing.Point(134, 292);
            this.txtTableRemark.MaxLength = 50;
            this.txtTableRemark.Multiline = true;
            this.txtTableRemark.Name = "txtTableRemark";
            this.txtTableRemark.Size = new System.Drawing.Size(589, 79);
            this.txtTableRemark.TabIndex = 2;
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.White;
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(120, 284);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(617, 94);
            this.tButton15.TabIndex = 309;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(30, 284);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(91, 40);
            this.tButton16.TabIndex = 308;
            this.tButton16.Text = "备注";
            this.tButton16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // txtTableCode
            // 
            this.txtTableCode.BackColor = System.Drawing.Color.White;
            this.txtTableCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableCode.Enabled = false;
            this.txtTableCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableCode.Location = new System.Drawing.Point(134, 97);
            this.txtTableCode.MaxLength = 20;
            this.txtTableCode.Name = "txtTableCode";
            this.txtTableCode.Size = new System.Drawing.Size(228, 19);
            this.txtTableCode.TabIndex = 4;
            this.txtTableCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPeaAmt_KeyPress);
            // 
            // tButton13
            // 
            this.tButton13.BackColor = System.Drawing.Color.White;
            this.tButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton13.FunctionName = null;
            this.tButton13.Location = new System.Drawing.Point(120, 85);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(256, 40);
            this.tButton13.TabIndex = 304;
            this.tButton13.UseVisualStyleBackColor = false;
            // 
            // tButton14
            // 
            this.tButton14.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton14.FunctionName = null;
            this.tButton14.Location = new System.Drawing.Point(30, 85);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(91, 40);
            this.tButton14.TabIndex = 303;
            this.tButton14.Text = "桌台编号";
            this.tButton14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton14.UseVisualStyleBackColor = false;
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.BackColor = System.Drawing.Color.White;
            this.txtPersonNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPersonNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPersonNum.Location = new System.Drawing.Point(134, 162);
            this.txtPersonNum.MaxLength = 2;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(228, 19);
            this.txtPersonNum.TabIndex = 0;
            this.txtPersonNum.Text = "1";
            this.txtPersonNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPersonNum_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(103, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 301;
            this.label4.Text = "*";
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.White;
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(120, 150);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(256, 40);
            this.tButton11.TabIndex = 300;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(30, 150);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(91, 40);
            this.tButton12.TabIndex = 299;
            this.tButton12.Text = "人数";
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // txtAreaName
            // 
            this.txtAreaName.BackColor = System.Drawing.Color.White;
            this.txtAreaName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAreaName.Enabled = false;
            this.txtAreaName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAreaName.Location = new System.Drawing.Point(495, 29);
            this.txtAreaName.MaxLength = 50;
            this.txtAreaName.Name = "txtAreaName";
            this.txtAreaName.Size = new System.Drawing.Size(228, 19);
            this.txtAreaName.TabIndex = 1;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(481, 17);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(256, 40);
            this.tButton4.TabIndex = 285;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(391, 17);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 284;
            this.tButton3.Text = "区域名称";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // FrmTableBilling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 516);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTableBilling";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.FrmZhongbao_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmZhongbao_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAreaAdd_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.TextBox txtAreaName;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox txtTableRemark;
        private DrasaRia.TControl.TButton tButton15;
        private DrasaRia.TControl.TButton tButton16;
        private System.Windows.Forms.TextBox txtTableCode;
        private DrasaRia.TControl.TButton tButton13;
        private DrasaRia.TControl.TButton tButton14;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.TButton tButton11;
        private DrasaRia.TControl.TButton tButton12;
        private System.Windows.Forms.TextBox txtTableName;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton9;
        private DrasaRia.TControl.TButton tButton10;
        private System.Windows.Forms.TextBox txtSalesman;
        private DrasaRia.TControl.TButton btnSalesman;
        private System.Windows.Forms.TextBox txtAreaCode;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton6;
        private System.Windows.Forms.TextBox txtPreAmt;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private DrasaRia.TControl.TButton tButton17;
        private DrasaRia.TControl.TButton tButton18;
        private System.Windows.Forms.ComboBox cmbJiZhang;
        private System.Windows.Forms.Label label2;
    }
}
