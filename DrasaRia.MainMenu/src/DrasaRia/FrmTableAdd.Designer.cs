namespace DrasaRia
{
    partial class FrmTableAdd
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableAdd));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnAreaAdd = new DrasaRia.TControl.TButton();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.picEnable = new System.Windows.Forms.PictureBox();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.txtTableRemark = new System.Windows.Forms.TextBox();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.txtTeaAmt = new System.Windows.Forms.TextBox();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.label3 = new System.Windows.Forms.Label();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTableAddress = new System.Windows.Forms.TextBox();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.txtTableLineNo = new System.Windows.Forms.TextBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTableCode = new System.Windows.Forms.TextBox();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnable)).BeginInit();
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
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(197)))));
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
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.BtnAreaAdd);
            this.panel2.Controls.Add(this.cmbArea);
            this.panel2.Controls.Add(this.picEnable);
            this.panel2.Controls.Add(this.tButton18);
            this.panel2.Controls.Add(this.tButton17);
            this.panel2.Controls.Add(this.txtTableRemark);
            this.panel2.Controls.Add(this.tButton15);
            this.panel2.Controls.Add(this.tButton16);
            this.panel2.Controls.Add(this.txtTeaAmt);
            this.panel2.Controls.Add(this.tButton13);
            this.panel2.Controls.Add(this.tButton14);
            this.panel2.Controls.Add(this.txtPersonNum);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.tButton11);
            this.panel2.Controls.Add(this.tButton12);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tButton9);
            this.panel2.Controls.Add(this.tButton10);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtTableAddress);
            this.panel2.Controls.Add(this.tButton7);
            this.panel2.Controls.Add(this.tButton8);
            this.panel2.Controls.Add(this.txtTableLineNo);
            this.panel2.Controls.Add(this.tButton5);
            this.panel2.Controls.Add(this.tButton6);
            this.panel2.Controls.Add(this.txtTableName);
            this.panel2.Controls.Add(this.tButton4);
            this.panel2.Controls.Add(this.tButton3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtTableCode);
            this.panel2.Controls.Add(this.tButton2);
            this.panel2.Controls.Add(this.tButton1);
            this.panel2.Location = new System.Drawing.Point(1, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(769, 394);
            this.panel2.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(102, 370);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(172, 15);
            this.label5.TabIndex = 315;
            this.label5.Text = "地址项非旗舰版不可编辑";
            this.label5.Visible = false;
            // 
            // BtnAreaAdd
            // 
            this.BtnAreaAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(197)))));
            this.BtnAreaAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAreaAdd.Font = new System.Drawing.Font("宋体", 10F);
            this.BtnAreaAdd.ForeColor = System.Drawing.Color.White;
            this.BtnAreaAdd.FunctionName = null;
            this.BtnAreaAdd.Location = new System.Drawing.Point(275, 151);
            this.BtnAreaAdd.Name = "BtnAreaAdd";
            this.BtnAreaAdd.Size = new System.Drawing.Size(96, 40);
            this.BtnAreaAdd.TabIndex = 314;
            this.BtnAreaAdd.Text = "新增区域";
            this.BtnAreaAdd.UseVisualStyleBackColor = false;
            this.BtnAreaAdd.Click += new System.EventHandler(this.BtnAreaAddClick);
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownHeight = 240;
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbArea.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbArea.ForeColor = System.Drawing.Color.Black;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.IntegralHeight = false;
            this.cmbArea.Location = new System.Drawing.Point(121, 159);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(138, 23);
            this.cmbArea.TabIndex = 313;
            // 
            // picEnable
            // 
            this.picEnable.Location = new System.Drawing.Point(406, 27);
            this.picEnable.Name = "picEnable";
            this.picEnable.Size = new System.Drawing.Size(28, 28);
            this.picEnable.TabIndex = 312;
            this.picEnable.TabStop = false;
            this.picEnable.Click += new System.EventHandler(this.picEnableClick);
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.White;
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(386, 21);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(69, 40);
            this.tButton18.TabIndex = 311;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(296, 21);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(91, 40);
            this.tButton17.TabIndex = 310;
            this.tButton17.Text = "启用";
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // txtTableRemark
            // 
            this.txtTableRemark.BackColor = System.Drawing.Color.White;
            this.txtTableRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableRemark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableRemark.Location = new System.Drawing.Point(506, 274);
            this.txtTableRemark.MaxLength = 50;
            this.txtTableRemark.Multiline = true;
            this.txtTableRemark.Name = "txtTableRemark";
            this.txtTableRemark.Size = new System.Drawing.Size(228, 84);
            this.txtTableRemark.TabIndex = 7;
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.White;
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(492, 268);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(256, 95);
            this.tButton15.TabIndex = 309;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(402, 268);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(91, 40);
            this.tButton16.TabIndex = 308;
            this.tButton16.Text = "备注";
            this.tButton16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // txtTeaAmt
            // 
            this.txtTeaAmt.BackColor = System.Drawing.Color.White;
            this.txtTeaAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTeaAmt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTeaAmt.Location = new System.Drawing.Point(121, 221);
            this.txtTeaAmt.MaxLength = 20;
            this.txtTeaAmt.Name = "txtTeaAmt";
            this.txtTeaAmt.Size = new System.Drawing.Size(236, 19);
            this.txtTeaAmt.TabIndex = 4;
            this.txtTeaAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPeaAmt_KeyPress);
            // 
            // tButton13
            // 
            this.tButton13.BackColor = System.Drawing.Color.White;
            this.tButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton13.FunctionName = null;
            this.tButton13.Location = new System.Drawing.Point(107, 209);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(264, 40);
            this.tButton13.TabIndex = 304;
            this.tButton13.UseVisualStyleBackColor = false;
            // 
            // tButton14
            // 
            this.tButton14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton14.FunctionName = null;
            this.tButton14.Location = new System.Drawing.Point(17, 209);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(91, 40);
            this.tButton14.TabIndex = 303;
            this.tButton14.Text = "茶位费";
            this.tButton14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton14.UseVisualStyleBackColor = false;
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.BackColor = System.Drawing.Color.White;
            this.txtPersonNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPersonNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPersonNum.Location = new System.Drawing.Point(506, 161);
            this.txtPersonNum.MaxLength = 20;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(228, 19);
            this.txtPersonNum.TabIndex = 3;
            this.txtPersonNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPersonNum_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(475, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 301;
            this.label4.Text = "*";
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.White;
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(492, 149);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(256, 40);
            this.tButton11.TabIndex = 300;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(402, 149);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(91, 40);
            this.tButton12.TabIndex = 299;
            this.tButton12.Text = "座位数";
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(90, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 297;
            this.label3.Text = "*";
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.White;
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(107, 150);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(162, 40);
            this.tButton9.TabIndex = 2;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(17, 150);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(91, 40);
            this.tButton10.TabIndex = 295;
            this.tButton10.Text = "桌台区域";
            this.tButton10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(475, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 293;
            this.label2.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(90, 101);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 292;
            this.label14.Text = "*";
            // 
            // txtTableAddress
            // 
            this.txtTableAddress.BackColor = System.Drawing.Color.White;
            this.txtTableAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableAddress.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableAddress.Location = new System.Drawing.Point(121, 274);
            this.txtTableAddress.MaxLength = 50;
            this.txtTableAddress.Multiline = true;
            this.txtTableAddress.Name = "txtTableAddress";
            this.txtTableAddress.Size = new System.Drawing.Size(236, 84);
            this.txtTableAddress.TabIndex = 6;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(107, 268);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(264, 95);
            this.tButton7.TabIndex = 291;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(17, 268);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 290;
            this.tButton8.Text = "地址";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // txtTableLineNo
            // 
            this.txtTableLineNo.BackColor = System.Drawing.Color.White;
            this.txtTableLineNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableLineNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableLineNo.Location = new System.Drawing.Point(506, 221);
            this.txtTableLineNo.MaxLength = 50;
            this.txtTableLineNo.Name = "txtTableLineNo";
            this.txtTableLineNo.Size = new System.Drawing.Size(228, 19);
            this.txtTableLineNo.TabIndex = 5;
            this.txtTableLineNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTableLineNo_KeyPress);
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(492, 209);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(256, 40);
            this.tButton5.TabIndex = 288;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(402, 209);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(332, 40);
            this.tButton6.TabIndex = 287;
            this.tButton6.Text = "排序";
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // txtTableName
            // 
            this.txtTableName.BackColor = System.Drawing.Color.White;
            this.txtTableName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableName.Location = new System.Drawing.Point(506, 98);
            this.txtTableName.MaxLength = 50;
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(228, 19);
            this.txtTableName.TabIndex = 1;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(492, 86);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(256, 40);
            this.tButton4.TabIndex = 285;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(402, 86);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 284;
            this.tButton3.Text = "桌台名称";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(203, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 15);
            this.label1.TabIndex = 282;
            this.label1.Text = "(只可输入数字,最多6位)";
            // 
            // txtTableCode
            // 
            this.txtTableCode.BackColor = System.Drawing.Color.White;
            this.txtTableCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTableCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTableCode.Location = new System.Drawing.Point(121, 98);
            this.txtTableCode.MaxLength = 6;
            this.txtTableCode.Name = "txtTableCode";
            this.txtTableCode.Size = new System.Drawing.Size(76, 19);
            this.txtTableCode.TabIndex = 0;
            this.txtTableCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAreaCode_KeyPress);
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(107, 86);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(96, 40);
            this.tButton2.TabIndex = 281;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(17, 86);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(91, 40);
            this.tButton1.TabIndex = 12;
            this.tButton1.Text = "桌台编号";
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // FrmTableAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 516);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTableAdd";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.FrmZhongbao_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmZhongbao_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAreaAdd_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTableCode;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.TextBox txtTableAddress;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private System.Windows.Forms.TextBox txtTableLineNo;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton6;
        private System.Windows.Forms.TextBox txtTableName;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private DrasaRia.TControl.TButton tButton18;
        private DrasaRia.TControl.TButton tButton17;
        private System.Windows.Forms.TextBox txtTableRemark;
        private DrasaRia.TControl.TButton tButton15;
        private DrasaRia.TControl.TButton tButton16;
        private System.Windows.Forms.TextBox txtTeaAmt;
        private DrasaRia.TControl.TButton tButton13;
        private DrasaRia.TControl.TButton tButton14;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.TButton tButton11;
        private DrasaRia.TControl.TButton tButton12;
        private System.Windows.Forms.Label label3;
        private DrasaRia.TControl.TButton tButton9;
        private DrasaRia.TControl.TButton tButton10;
        private System.Windows.Forms.PictureBox picEnable;
        private System.Windows.Forms.ComboBox cmbArea;
        private DrasaRia.TControl.TButton BtnAreaAdd;
        private System.Windows.Forms.Label label5;
    }
}
