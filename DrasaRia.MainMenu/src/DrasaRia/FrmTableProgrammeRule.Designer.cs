namespace DrasaRia
{
    partial class FrmTableProgrammeRule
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableProgrammeRule));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.picStartClock = new System.Windows.Forms.PictureBox();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.picIsDisabled = new System.Windows.Forms.PictureBox();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.cmbRuleId = new System.Windows.Forms.ComboBox();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.cmbItemId = new System.Windows.Forms.ComboBox();
            this.txtProgrammeName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.label14 = new System.Windows.Forms.Label();
            this.txtProgrammeCode = new System.Windows.Forms.TextBox();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.label5 = new System.Windows.Forms.Label();
            this.ruleCustGrade = new System.Windows.Forms.BindingSource(this.components);
            this.ruleTime = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStartClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIsDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 507);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 70);
            this.panel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new System.Drawing.Point(643, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消Cancel";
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
            this.btnOK.Location = new System.Drawing.Point(529, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 50);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确认Enter";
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
            this.panel2.Controls.Add(this.tButton10);
            this.panel2.Controls.Add(this.picStartClock);
            this.panel2.Controls.Add(this.tButton12);
            this.panel2.Controls.Add(this.tButton17);
            this.panel2.Controls.Add(this.picIsDisabled);
            this.panel2.Controls.Add(this.tButton18);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtRemark);
            this.panel2.Controls.Add(this.tButton7);
            this.panel2.Controls.Add(this.tButton9);
            this.panel2.Controls.Add(this.cmbRuleId);
            this.panel2.Controls.Add(this.tButton3);
            this.panel2.Controls.Add(this.tButton4);
            this.panel2.Controls.Add(this.cmbItemId);
            this.panel2.Controls.Add(this.txtProgrammeName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tButton8);
            this.panel2.Controls.Add(this.tButton11);
            this.panel2.Controls.Add(this.tButton6);
            this.panel2.Controls.Add(this.tButton5);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtProgrammeCode);
            this.panel2.Controls.Add(this.tButton2);
            this.panel2.Controls.Add(this.tButton1);
            this.panel2.Location = new System.Drawing.Point(1, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(769, 456);
            this.panel2.TabIndex = 1;
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(444, 241);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(91, 40);
            this.tButton10.TabIndex = 344;
            this.tButton10.Text = "自动起钟";
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // picStartClock
            // 
            this.picStartClock.Location = new System.Drawing.Point(406, 247);
            this.picStartClock.Name = "picStartClock";
            this.picStartClock.Size = new System.Drawing.Size(28, 28);
            this.picStartClock.TabIndex = 343;
            this.picStartClock.TabStop = false;
            this.picStartClock.Click += new System.EventHandler(this.picStartClock_Click);
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.White;
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(396, 241);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(49, 40);
            this.tButton12.TabIndex = 5;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(151, 241);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(91, 40);
            this.tButton17.TabIndex = 341;
            this.tButton17.Text = "启用";
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // picIsDisabled
            // 
            this.picIsDisabled.Location = new System.Drawing.Point(114, 247);
            this.picIsDisabled.Name = "picIsDisabled";
            this.picIsDisabled.Size = new System.Drawing.Size(28, 28);
            this.picIsDisabled.TabIndex = 340;
            this.picIsDisabled.TabStop = false;
            this.picIsDisabled.Click += new System.EventHandler(this.picIsDisabled_Click);
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.White;
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(103, 241);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(49, 40);
            this.tButton18.TabIndex = 4;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(468, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 338;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(176, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 337;
            this.label2.Text = "*";
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.White;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new System.Drawing.Point(207, 323);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(452, 83);
            this.txtRemark.TabIndex = 6;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(193, 312);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(482, 105);
            this.tButton7.TabIndex = 333;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(103, 312);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(91, 40);
            this.tButton9.TabIndex = 334;
            this.tButton9.Text = "备注";
            this.tButton9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // cmbRuleId
            // 
            this.cmbRuleId.DropDownHeight = 240;
            this.cmbRuleId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuleId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbRuleId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbRuleId.ForeColor = System.Drawing.Color.Black;
            this.cmbRuleId.FormattingEnabled = true;
            this.cmbRuleId.IntegralHeight = false;
            this.cmbRuleId.Location = new System.Drawing.Point(502, 176);
            this.cmbRuleId.Name = "cmbRuleId";
            this.cmbRuleId.Size = new System.Drawing.Size(154, 23);
            this.cmbRuleId.TabIndex = 3;
            this.cmbRuleId.SelectedIndexChanged += new System.EventHandler(this.cmbRuleId_SelectedIndexChanged);
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.White;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(485, 168);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(190, 40);
            this.tButton3.TabIndex = 331;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(395, 168);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(91, 40);
            this.tButton4.TabIndex = 10;
            this.tButton4.Text = "计时规则";
            this.tButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // cmbItemId
            // 
            this.cmbItemId.DropDownHeight = 240;
            this.cmbItemId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbItemId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbItemId.ForeColor = System.Drawing.Color.Black;
            this.cmbItemId.FormattingEnabled = true;
            this.cmbItemId.IntegralHeight = false;
            this.cmbItemId.Location = new System.Drawing.Point(208, 176);
            this.cmbItemId.Name = "cmbItemId";
            this.cmbItemId.Size = new System.Drawing.Size(164, 23);
            this.cmbItemId.TabIndex = 2;
            // 
            // txtProgrammeName
            // 
            this.txtProgrammeName.BackColor = System.Drawing.Color.White;
            this.txtProgrammeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProgrammeName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProgrammeName.Location = new System.Drawing.Point(207, 111);
            this.txtProgrammeName.MaxLength = 30;
            this.txtProgrammeName.Name = "txtProgrammeName";
            this.txtProgrammeName.Size = new System.Drawing.Size(452, 19);
            this.txtProgrammeName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(176, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 327;
            this.label1.Text = "*";
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.White;
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(193, 100);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(482, 40);
            this.tButton8.TabIndex = 325;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(103, 100);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(91, 40);
            this.tButton11.TabIndex = 8;
            this.tButton11.Text = "方案名称";
            this.tButton11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.White;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(193, 168);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(190, 40);
            this.tButton6.TabIndex = 324;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(103, 168);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(91, 40);
            this.tButton5.TabIndex = 9;
            this.tButton5.Text = "计时商品";
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(176, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 292;
            this.label14.Text = "*";
            // 
            // txtProgrammeCode
            // 
            this.txtProgrammeCode.BackColor = System.Drawing.Color.White;
            this.txtProgrammeCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProgrammeCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProgrammeCode.Location = new System.Drawing.Point(207, 47);
            this.txtProgrammeCode.MaxLength = 20;
            this.txtProgrammeCode.Name = "txtProgrammeCode";
            this.txtProgrammeCode.Size = new System.Drawing.Size(452, 19);
            this.txtProgrammeCode.TabIndex = 0;
            this.txtProgrammeCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAreaCode_KeyPress);
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(193, 35);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(482, 40);
            this.tButton2.TabIndex = 281;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(103, 35);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(91, 40);
            this.tButton1.TabIndex = 11;
            this.tButton1.Text = "方案编码";
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(353, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 15);
            this.label5.TabIndex = 311;
            this.label5.Text = "(8:00-8:00表示一整天)";
            // 
            // ruleCustGrade
            // 
            this.ruleCustGrade.DataSource = typeof(DrasaRia.API.TimeRuleGrade);
            // 
            // ruleTime
            // 
            this.ruleTime.DataSource = typeof(DrasaRia.API.TimeRuleTime);
            // 
            // FrmTableProgrammeRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 578);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTableProgrammeRule";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.FrmTableTimingRules_Load);
            this.Shown += new System.EventHandler(this.FrmTableProgrammeRule_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmZhongbao_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAreaAdd_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStartClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIsDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.TextBox txtProgrammeCode;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource ruleTime;
        private System.Windows.Forms.BindingSource ruleCustGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn startdateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sonLineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn sonCustCateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sonPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sonIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox txtProgrammeName;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton tButton8;
        private DrasaRia.TControl.TButton tButton11;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton5;
        private System.Windows.Forms.ComboBox cmbItemId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton9;
        private System.Windows.Forms.ComboBox cmbRuleId;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton18;
        private System.Windows.Forms.PictureBox picIsDisabled;
        private DrasaRia.TControl.TButton tButton10;
        private System.Windows.Forms.PictureBox picStartClock;
        private DrasaRia.TControl.TButton tButton12;
        private DrasaRia.TControl.TButton tButton17;
    }
}
