namespace DrasaRia.SysManageUI
{
    partial class FrmHOSetting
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbHONo = new System.Windows.Forms.RadioButton();
            this.rbHOYes = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkShowCust = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comElecScaleBaudRate = new System.Windows.Forms.ComboBox();
            this.comBaudRate = new System.Windows.Forms.ComboBox();
            this.comElecScalePort = new System.Windows.Forms.ComboBox();
            this.comLinkBoxType = new System.Windows.Forms.ComboBox();
            this.comCustScreen = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCashBoxInt = new System.Windows.Forms.TextBox();
            this.chkElec = new System.Windows.Forms.CheckBox();
            this.chkCustScreen = new System.Windows.Forms.CheckBox();
            this.chkCashBox = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkPrintItemCode = new System.Windows.Forms.CheckBox();
            this.chkPrintCustName = new System.Windows.Forms.CheckBox();
            this.comRowSpace = new System.Windows.Forms.ComboBox();
            this.txtBlankNum = new System.Windows.Forms.TextBox();
            this.txtTicketNum = new System.Windows.Forms.TextBox();
            this.txtPrintFooter3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPrintFooter2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPrintFooter1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPrintTitle = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.rb88 = new System.Windows.Forms.RadioButton();
            this.rb58 = new System.Windows.Forms.RadioButton();
            this.chkNeedPrint = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbHONo);
            this.groupBox1.Controls.Add(this.rbHOYes);
            this.groupBox1.Location = new System.Drawing.Point(16, 51);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(337, 82);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "交接班";
            // 
            // rbHONo
            // 
            this.rbHONo.AutoSize = true;
            this.rbHONo.Location = new System.Drawing.Point(180, 37);
            this.rbHONo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHONo.Name = "rbHONo";
            this.rbHONo.Size = new System.Drawing.Size(98, 20);
            this.rbHONo.TabIndex = 0;
            this.rbHONo.TabStop = true;
            this.rbHONo.Text = "不需要交接班";
            this.rbHONo.UseVisualStyleBackColor = true;
            // 
            // rbHOYes
            // 
            this.rbHOYes.AutoSize = true;
            this.rbHOYes.Location = new System.Drawing.Point(21, 37);
            this.rbHOYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbHOYes.Name = "rbHOYes";
            this.rbHOYes.Size = new System.Drawing.Size(86, 20);
            this.rbHOYes.TabIndex = 0;
            this.rbHOYes.Text = "需要交接班";
            this.rbHOYes.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkShowCust);
            this.groupBox2.Location = new System.Drawing.Point(373, 51);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(337, 82);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "收银顾客面板";
            // 
            // chkShowCust
            // 
            this.chkShowCust.AutoSize = true;
            this.chkShowCust.Location = new System.Drawing.Point(21, 36);
            this.chkShowCust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowCust.Name = "chkShowCust";
            this.chkShowCust.Size = new System.Drawing.Size(147, 20);
            this.chkShowCust.TabIndex = 0;
            this.chkShowCust.Text = "销售界面显示顾客信息";
            this.chkShowCust.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comElecScaleBaudRate);
            this.groupBox3.Controls.Add(this.comBaudRate);
            this.groupBox3.Controls.Add(this.comElecScalePort);
            this.groupBox3.Controls.Add(this.comLinkBoxType);
            this.groupBox3.Controls.Add(this.comCustScreen);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtCashBoxInt);
            this.groupBox3.Controls.Add(this.chkElec);
            this.groupBox3.Controls.Add(this.chkCustScreen);
            this.groupBox3.Controls.Add(this.chkCashBox);
            this.groupBox3.Location = new System.Drawing.Point(16, 139);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(694, 132);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "硬件设置";
            // 
            // comElecScaleBaudRate
            // 
            this.comElecScaleBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comElecScaleBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comElecScaleBaudRate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comElecScaleBaudRate.FormattingEnabled = true;
            this.comElecScaleBaudRate.Location = new System.Drawing.Point(470, 96);
            this.comElecScaleBaudRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comElecScaleBaudRate.Name = "comElecScaleBaudRate";
            this.comElecScaleBaudRate.Size = new System.Drawing.Size(143, 21);
            this.comElecScaleBaudRate.TabIndex = 11;
            this.comElecScaleBaudRate.SelectedIndexChanged += new System.EventHandler(this.comLinkBoxType_SelectedIndexChanged);
            // 
            // comBaudRate
            // 
            this.comBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBaudRate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comBaudRate.FormattingEnabled = true;
            this.comBaudRate.Location = new System.Drawing.Point(470, 63);
            this.comBaudRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comBaudRate.Name = "comBaudRate";
            this.comBaudRate.Size = new System.Drawing.Size(143, 21);
            this.comBaudRate.TabIndex = 11;
            this.comBaudRate.SelectedIndexChanged += new System.EventHandler(this.comLinkBoxType_SelectedIndexChanged);
            // 
            // comElecScalePort
            // 
            this.comElecScalePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comElecScalePort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comElecScalePort.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comElecScalePort.FormattingEnabled = true;
            this.comElecScalePort.Location = new System.Drawing.Point(194, 96);
            this.comElecScalePort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comElecScalePort.Name = "comElecScalePort";
            this.comElecScalePort.Size = new System.Drawing.Size(154, 21);
            this.comElecScalePort.TabIndex = 11;
            // 
            // comLinkBoxType
            // 
            this.comLinkBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLinkBoxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comLinkBoxType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comLinkBoxType.FormattingEnabled = true;
            this.comLinkBoxType.Location = new System.Drawing.Point(194, 32);
            this.comLinkBoxType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comLinkBoxType.Name = "comLinkBoxType";
            this.comLinkBoxType.Size = new System.Drawing.Size(154, 21);
            this.comLinkBoxType.TabIndex = 11;
            this.comLinkBoxType.SelectedIndexChanged += new System.EventHandler(this.comLinkBoxType_SelectedIndexChanged);
            // 
            // comCustScreen
            // 
            this.comCustScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCustScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comCustScreen.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comCustScreen.FormattingEnabled = true;
            this.comCustScreen.Location = new System.Drawing.Point(194, 63);
            this.comCustScreen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comCustScreen.Name = "comCustScreen";
            this.comCustScreen.Size = new System.Drawing.Size(154, 21);
            this.comCustScreen.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(100, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 16);
            this.label13.TabIndex = 9;
            this.label13.Text = "电子称端口:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(100, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 16);
            this.label10.TabIndex = 9;
            this.label10.Text = "连接钱箱方式:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(382, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 16);
            this.label12.TabIndex = 10;
            this.label12.Text = "波特率:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "客显端口:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(382, 65);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 16);
            this.label11.TabIndex = 10;
            this.label11.Text = "波特率:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(382, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "钱箱指令:";
            // 
            // txtCashBoxInt
            // 
            this.txtCashBoxInt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCashBoxInt.Location = new System.Drawing.Point(470, 30);
            this.txtCashBoxInt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCashBoxInt.MaxLength = 30;
            this.txtCashBoxInt.Name = "txtCashBoxInt";
            this.txtCashBoxInt.Size = new System.Drawing.Size(143, 23);
            this.txtCashBoxInt.TabIndex = 8;
            // 
            // chkElec
            // 
            this.chkElec.AutoSize = true;
            this.chkElec.Location = new System.Drawing.Point(11, 97);
            this.chkElec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkElec.Name = "chkElec";
            this.chkElec.Size = new System.Drawing.Size(87, 20);
            this.chkElec.TabIndex = 6;
            this.chkElec.Text = "启用电子称";
            this.chkElec.UseVisualStyleBackColor = true;
            // 
            // chkCustScreen
            // 
            this.chkCustScreen.AutoSize = true;
            this.chkCustScreen.Location = new System.Drawing.Point(12, 63);
            this.chkCustScreen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCustScreen.Name = "chkCustScreen";
            this.chkCustScreen.Size = new System.Drawing.Size(75, 20);
            this.chkCustScreen.TabIndex = 6;
            this.chkCustScreen.Text = "启用客显";
            this.chkCustScreen.UseVisualStyleBackColor = true;
            // 
            // chkCashBox
            // 
            this.chkCashBox.AutoSize = true;
            this.chkCashBox.Location = new System.Drawing.Point(11, 32);
            this.chkCashBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCashBox.Name = "chkCashBox";
            this.chkCashBox.Size = new System.Drawing.Size(75, 20);
            this.chkCashBox.TabIndex = 7;
            this.chkCashBox.Text = "启用钱箱";
            this.chkCashBox.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkPrintItemCode);
            this.groupBox4.Controls.Add(this.chkPrintCustName);
            this.groupBox4.Controls.Add(this.comRowSpace);
            this.groupBox4.Controls.Add(this.txtBlankNum);
            this.groupBox4.Controls.Add(this.txtTicketNum);
            this.groupBox4.Controls.Add(this.txtPrintFooter3);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtPrintFooter2);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.txtPrintFooter1);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtPrintTitle);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.rb88);
            this.groupBox4.Controls.Add(this.rb58);
            this.groupBox4.Controls.Add(this.chkNeedPrint);
            this.groupBox4.Location = new System.Drawing.Point(16, 279);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(694, 330);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "打印设置";
            // 
            // chkPrintItemCode
            // 
            this.chkPrintItemCode.AutoSize = true;
            this.chkPrintItemCode.Location = new System.Drawing.Point(324, 301);
            this.chkPrintItemCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintItemCode.Name = "chkPrintItemCode";
            this.chkPrintItemCode.Size = new System.Drawing.Size(99, 20);
            this.chkPrintItemCode.TabIndex = 22;
            this.chkPrintItemCode.Text = "打印商品条码";
            this.chkPrintItemCode.UseVisualStyleBackColor = true;
            // 
            // chkPrintCustName
            // 
            this.chkPrintCustName.AutoSize = true;
            this.chkPrintCustName.Location = new System.Drawing.Point(209, 301);
            this.chkPrintCustName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintCustName.Name = "chkPrintCustName";
            this.chkPrintCustName.Size = new System.Drawing.Size(99, 20);
            this.chkPrintCustName.TabIndex = 22;
            this.chkPrintCustName.Text = "打印顾客姓名";
            this.chkPrintCustName.UseVisualStyleBackColor = true;
            // 
            // comRowSpace
            // 
            this.comRowSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRowSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comRowSpace.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comRowSpace.FormattingEnabled = true;
            this.comRowSpace.Location = new System.Drawing.Point(210, 262);
            this.comRowSpace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comRowSpace.Name = "comRowSpace";
            this.comRowSpace.Size = new System.Drawing.Size(69, 21);
            this.comRowSpace.TabIndex = 11;
            // 
            // txtBlankNum
            // 
            this.txtBlankNum.Location = new System.Drawing.Point(393, 230);
            this.txtBlankNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBlankNum.MaxLength = 2;
            this.txtBlankNum.Name = "txtBlankNum";
            this.txtBlankNum.Size = new System.Drawing.Size(67, 23);
            this.txtBlankNum.TabIndex = 20;
            // 
            // txtTicketNum
            // 
            this.txtTicketNum.Location = new System.Drawing.Point(210, 229);
            this.txtTicketNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTicketNum.MaxLength = 1;
            this.txtTicketNum.Name = "txtTicketNum";
            this.txtTicketNum.Size = new System.Drawing.Size(68, 23);
            this.txtTicketNum.TabIndex = 19;
            // 
            // txtPrintFooter3
            // 
            this.txtPrintFooter3.Location = new System.Drawing.Point(210, 192);
            this.txtPrintFooter3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrintFooter3.MaxLength = 30;
            this.txtPrintFooter3.Name = "txtPrintFooter3";
            this.txtPrintFooter3.Size = new System.Drawing.Size(418, 23);
            this.txtPrintFooter3.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(289, 234);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 16);
            this.label6.TabIndex = 15;
            this.label6.Text = "小票尾部空行数:";
            // 
            // txtPrintFooter2
            // 
            this.txtPrintFooter2.Location = new System.Drawing.Point(210, 155);
            this.txtPrintFooter2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrintFooter2.MaxLength = 30;
            this.txtPrintFooter2.Name = "txtPrintFooter2";
            this.txtPrintFooter2.Size = new System.Drawing.Size(418, 23);
            this.txtPrintFooter2.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(106, 264);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 16);
            this.label14.TabIndex = 14;
            this.label14.Text = "打印间距:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(82, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "小票打印份数:";
            // 
            // txtPrintFooter1
            // 
            this.txtPrintFooter1.Location = new System.Drawing.Point(210, 118);
            this.txtPrintFooter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrintFooter1.MaxLength = 30;
            this.txtPrintFooter1.Name = "txtPrintFooter1";
            this.txtPrintFooter1.Size = new System.Drawing.Size(418, 23);
            this.txtPrintFooter1.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(75, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "小票尾部信息3:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(75, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "小票尾部信息2:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(75, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "小票尾部信息1:";
            // 
            // txtPrintTitle
            // 
            this.txtPrintTitle.Location = new System.Drawing.Point(210, 81);
            this.txtPrintTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrintTitle.MaxLength = 30;
            this.txtPrintTitle.Name = "txtPrintTitle";
            this.txtPrintTitle.Size = new System.Drawing.Size(418, 23);
            this.txtPrintTitle.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(106, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 16);
            this.label8.TabIndex = 10;
            this.label8.Text = "小票纸张:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(106, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = "小票标题:";
            // 
            // rb88
            // 
            this.rb88.AutoSize = true;
            this.rb88.Location = new System.Drawing.Point(324, 46);
            this.rb88.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb88.Name = "rb88";
            this.rb88.Size = new System.Drawing.Size(88, 20);
            this.rb88.TabIndex = 8;
            this.rb88.TabStop = true;
            this.rb88.Text = "80MM宽度";
            this.rb88.UseVisualStyleBackColor = true;
            // 
            // rb58
            // 
            this.rb58.AutoSize = true;
            this.rb58.Location = new System.Drawing.Point(212, 46);
            this.rb58.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb58.Name = "rb58";
            this.rb58.Size = new System.Drawing.Size(88, 20);
            this.rb58.TabIndex = 7;
            this.rb58.TabStop = true;
            this.rb58.Text = "58MM宽度";
            this.rb58.UseVisualStyleBackColor = true;
            // 
            // chkNeedPrint
            // 
            this.chkNeedPrint.AutoSize = true;
            this.chkNeedPrint.Location = new System.Drawing.Point(101, 21);
            this.chkNeedPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNeedPrint.Name = "chkNeedPrint";
            this.chkNeedPrint.Size = new System.Drawing.Size(99, 20);
            this.chkNeedPrint.TabIndex = 6;
            this.chkNeedPrint.Text = "开启打印小票";
            this.chkNeedPrint.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(727, 46);
            this.panel1.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(270, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 27);
            this.label15.TabIndex = 0;
            this.label15.Text = "参数设置";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(640, 615);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(565, 615);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 35);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmHOSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 656);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHOSetting";
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.FrmHOSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.RadioButton rbHONo;
        private System.Windows.Forms.RadioButton rbHOYes;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkShowCust;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comCustScreen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCashBoxInt;
        private System.Windows.Forms.CheckBox chkCustScreen;
        private System.Windows.Forms.CheckBox chkCashBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkPrintCustName;
        private System.Windows.Forms.TextBox txtBlankNum;
        private System.Windows.Forms.TextBox txtTicketNum;
        private System.Windows.Forms.TextBox txtPrintFooter3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPrintFooter2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPrintFooter1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPrintTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rb88;
        private System.Windows.Forms.RadioButton rb58;
        private System.Windows.Forms.CheckBox chkNeedPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comLinkBoxType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comBaudRate;
        private System.Windows.Forms.CheckBox chkElec;
        private System.Windows.Forms.ComboBox comElecScaleBaudRate;
        private System.Windows.Forms.ComboBox comElecScalePort;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkPrintItemCode;
        private System.Windows.Forms.ComboBox comRowSpace;
        private System.Windows.Forms.Label label14;
    }
}
