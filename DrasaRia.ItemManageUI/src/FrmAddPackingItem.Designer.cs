namespace DrasaRia.ItemManageUI
{
    partial class FrmAddPackingItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddPackingItem));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlhint = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlNew = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.txtVip = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.label8 = new System.Windows.Forms.Label();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton49 = new DrasaRia.TControl.TButton();
            this.txtSelfNum = new System.Windows.Forms.TextBox();
            this.btnSelfNum = new DrasaRia.TControl.TButton();
            this.tButton48 = new DrasaRia.TControl.TButton();
            this.lblItemNameb = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.lblRateValue = new System.Windows.Forms.Label();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.label18 = new System.Windows.Forms.Label();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.cmbUnitId = new System.Windows.Forms.ComboBox();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.label16 = new System.Windows.Forms.Label();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.label15 = new System.Windows.Forms.Label();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.label14 = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.btnAuto = new DrasaRia.TControl.TButton();
            this.chb = new System.Windows.Forms.CheckBox();
            this.tbpHome.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlhint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.panel2, 0, 3);
            this.tbpHome.Controls.Add(this.panel3, 0, 0);
            this.tbpHome.Controls.Add(this.pnlhint, 0, 1);
            this.tbpHome.Controls.Add(this.pnlNew, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.Size = new System.Drawing.Size(797, 425);
            this.tbpHome.TabIndex = 0;
            this.tbpHome.Paint += new System.Windows.Forms.PaintEventHandler(this.tbpHome_Paint);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 370);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(795, 54);
            this.panel2.TabIndex = 351;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(795, 1);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.FunctionName = null;
            this.btnClose.Location = new System.Drawing.Point(667, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 50);
            this.btnClose.TabIndex = 12;
            this.btnClose.Tag = "3";
            this.btnClose.Text = "取消Esc";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(535, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 10;
            this.btnOK.Tag = "1";
            this.btnOK.Text = "保存F2";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(791, 44);
            this.panel3.TabIndex = 350;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(254, -3);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(268, 52);
            this.lblTitle.TabIndex = 45;
            this.lblTitle.Text = "新增大包装商品";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlhint
            // 
            this.pnlhint.Controls.Add(this.pictureBox2);
            this.pnlhint.Controls.Add(this.label2);
            this.pnlhint.Controls.Add(this.lblText3);
            this.pnlhint.Controls.Add(this.lblText1);
            this.pnlhint.Controls.Add(this.label1);
            this.pnlhint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlhint.Location = new System.Drawing.Point(1, 51);
            this.pnlhint.Margin = new System.Windows.Forms.Padding(1);
            this.pnlhint.Name = "pnlhint";
            this.pnlhint.Size = new System.Drawing.Size(795, 88);
            this.pnlhint.TabIndex = 352;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.pictureBox2.Location = new System.Drawing.Point(2, 85);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(787, 1);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(30, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "3.数量,例如:一条香烟包含20包";
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText3.Location = new System.Drawing.Point(30, 46);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(469, 14);
            this.lblText3.TabIndex = 5;
            this.lblText3.Text = "2.每个普通商品可以添加多个商品作为其它包装商品,如一条香烟,一箱香烟";
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText1.Location = new System.Drawing.Point(30, 23);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(399, 14);
            this.lblText1.TabIndex = 4;
            this.lblText1.Text = "1.在此设置完成后，需要在“新增商品”界面中“保存”生效。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10F);
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "提示：";
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.label5);
            this.pnlNew.Controls.Add(this.txtWholePrice1);
            this.pnlNew.Controls.Add(this.txtVip);
            this.pnlNew.Controls.Add(this.label7);
            this.pnlNew.Controls.Add(this.tButton6);
            this.pnlNew.Controls.Add(this.tButton9);
            this.pnlNew.Controls.Add(this.label8);
            this.pnlNew.Controls.Add(this.tButton10);
            this.pnlNew.Controls.Add(this.tButton11);
            this.pnlNew.Controls.Add(this.tButton49);
            this.pnlNew.Controls.Add(this.txtSelfNum);
            this.pnlNew.Controls.Add(this.btnSelfNum);
            this.pnlNew.Controls.Add(this.tButton48);
            this.pnlNew.Controls.Add(this.lblItemNameb);
            this.pnlNew.Controls.Add(this.label4);
            this.pnlNew.Controls.Add(this.txtQty);
            this.pnlNew.Controls.Add(this.tButton5);
            this.pnlNew.Controls.Add(this.label3);
            this.pnlNew.Controls.Add(this.txtRetailPrice);
            this.pnlNew.Controls.Add(this.lblRateValue);
            this.pnlNew.Controls.Add(this.txtPurchasePrice);
            this.pnlNew.Controls.Add(this.lblRate);
            this.pnlNew.Controls.Add(this.label19);
            this.pnlNew.Controls.Add(this.tButton17);
            this.pnlNew.Controls.Add(this.tButton18);
            this.pnlNew.Controls.Add(this.label18);
            this.pnlNew.Controls.Add(this.tButton15);
            this.pnlNew.Controls.Add(this.tButton16);
            this.pnlNew.Controls.Add(this.cmbUnitId);
            this.pnlNew.Controls.Add(this.tButton7);
            this.pnlNew.Controls.Add(this.label16);
            this.pnlNew.Controls.Add(this.tButton8);
            this.pnlNew.Controls.Add(this.txtItemName);
            this.pnlNew.Controls.Add(this.tButton4);
            this.pnlNew.Controls.Add(this.label15);
            this.pnlNew.Controls.Add(this.tButton3);
            this.pnlNew.Controls.Add(this.txtItemCode);
            this.pnlNew.Controls.Add(this.tButton2);
            this.pnlNew.Controls.Add(this.label14);
            this.pnlNew.Controls.Add(this.tButton1);
            this.pnlNew.Controls.Add(this.btnAuto);
            this.pnlNew.Controls.Add(this.chb);
            this.pnlNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNew.Location = new System.Drawing.Point(1, 141);
            this.pnlNew.Margin = new System.Windows.Forms.Padding(1);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(795, 227);
            this.pnlNew.TabIndex = 353;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.Location = new System.Drawing.Point(459, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 371;
            this.label5.Text = "(数量)";
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.BackColor = System.Drawing.Color.White;
            this.txtWholePrice1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWholePrice1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWholePrice1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtWholePrice1.Location = new System.Drawing.Point(511, 197);
            this.txtWholePrice1.MaxLength = 9;
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(168, 19);
            this.txtWholePrice1.TabIndex = 9;
            this.txtWholePrice1.Text = "0.0";
            // 
            // txtVip
            // 
            this.txtVip.BackColor = System.Drawing.Color.White;
            this.txtVip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtVip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtVip.Location = new System.Drawing.Point(111, 198);
            this.txtVip.MaxLength = 9;
            this.txtVip.Name = "txtVip";
            this.txtVip.Size = new System.Drawing.Size(265, 19);
            this.txtVip.TabIndex = 8;
            this.txtVip.Text = "0.0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(463, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 370;
            this.label7.Text = "*";
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.White;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(497, 186);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(296, 40);
            this.tButton6.TabIndex = 369;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(407, 186);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(91, 40);
            this.tButton9.TabIndex = 368;
            this.tButton9.Text = "批发价";
            this.tButton9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(75, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 367;
            this.label8.Text = "*";
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.White;
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(97, 186);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(296, 40);
            this.tButton10.TabIndex = 365;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(7, 186);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(91, 40);
            this.tButton11.TabIndex = 364;
            this.tButton11.Text = "会员价";
            this.tButton11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton49
            // 
            this.tButton49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton49.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton49.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton49.FunctionName = null;
            this.tButton49.Location = new System.Drawing.Point(407, 96);
            this.tButton49.Name = "tButton49";
            this.tButton49.Size = new System.Drawing.Size(91, 40);
            this.tButton49.TabIndex = 359;
            this.tButton49.Text = "商品货号";
            this.tButton49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton49.UseVisualStyleBackColor = false;
            // 
            // txtSelfNum
            // 
            this.txtSelfNum.BackColor = System.Drawing.Color.White;
            this.txtSelfNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSelfNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSelfNum.Location = new System.Drawing.Point(511, 108);
            this.txtSelfNum.MaxLength = 20;
            this.txtSelfNum.Name = "txtSelfNum";
            this.txtSelfNum.Size = new System.Drawing.Size(166, 19);
            this.txtSelfNum.TabIndex = 5;
            // 
            // btnSelfNum
            // 
            this.btnSelfNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSelfNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelfNum.Font = new System.Drawing.Font("黑体", 10F);
            this.btnSelfNum.ForeColor = System.Drawing.Color.White;
            this.btnSelfNum.FunctionName = null;
            this.btnSelfNum.Location = new System.Drawing.Point(698, 97);
            this.btnSelfNum.Name = "btnSelfNum";
            this.btnSelfNum.Size = new System.Drawing.Size(96, 40);
            this.btnSelfNum.TabIndex = 358;
            this.btnSelfNum.Text = "生成货号";
            this.btnSelfNum.UseVisualStyleBackColor = false;
            this.btnSelfNum.Click += new System.EventHandler(this.btnSelfNum_Click);
            // 
            // tButton48
            // 
            this.tButton48.BackColor = System.Drawing.Color.White;
            this.tButton48.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton48.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton48.FunctionName = null;
            this.tButton48.Location = new System.Drawing.Point(497, 96);
            this.tButton48.Name = "tButton48";
            this.tButton48.Size = new System.Drawing.Size(194, 40);
            this.tButton48.TabIndex = 360;
            this.tButton48.UseVisualStyleBackColor = false;
            // 
            // lblItemNameb
            // 
            this.lblItemNameb.AutoSize = true;
            this.lblItemNameb.Font = new System.Drawing.Font("宋体", 12F);
            this.lblItemNameb.Location = new System.Drawing.Point(536, 63);
            this.lblItemNameb.Name = "lblItemNameb";
            this.lblItemNameb.Size = new System.Drawing.Size(48, 16);
            this.lblItemNameb.TabIndex = 334;
            this.lblItemNameb.Text = "商品B";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(512, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 15);
            this.label4.TabIndex = 333;
            this.label4.Text = "×";
            // 
            // txtQty
            // 
            this.txtQty.BackColor = System.Drawing.Color.White;
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(411, 61);
            this.txtQty.MaxLength = 20;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(45, 19);
            this.txtQty.TabIndex = 3;
            this.txtQty.Text = "1";
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(409, 50);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(49, 40);
            this.tButton5.TabIndex = 332;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(393, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 15);
            this.label3.TabIndex = 330;
            this.label3.Text = "=";
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.BackColor = System.Drawing.Color.White;
            this.txtRetailPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRetailPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtRetailPrice.Location = new System.Drawing.Point(511, 153);
            this.txtRetailPrice.MaxLength = 9;
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(168, 19);
            this.txtRetailPrice.TabIndex = 7;
            this.txtRetailPrice.Text = "0.0";
            this.txtRetailPrice.TextChanged += new System.EventHandler(this.txtRetailPrice_TextChanged);
            // 
            // lblRateValue
            // 
            this.lblRateValue.AutoSize = true;
            this.lblRateValue.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRateValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblRateValue.Location = new System.Drawing.Point(729, 153);
            this.lblRateValue.Name = "lblRateValue";
            this.lblRateValue.Size = new System.Drawing.Size(56, 14);
            this.lblRateValue.TabIndex = 325;
            this.lblRateValue.Text = "100.00%";
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.BackColor = System.Drawing.Color.White;
            this.txtPurchasePrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPurchasePrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtPurchasePrice.Location = new System.Drawing.Point(111, 154);
            this.txtPurchasePrice.MaxLength = 9;
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(265, 19);
            this.txtPurchasePrice.TabIndex = 6;
            this.txtPurchasePrice.Text = "0.0";
            this.txtPurchasePrice.TextChanged += new System.EventHandler(this.txtPurchasePrice_TextChanged);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRate.Location = new System.Drawing.Point(680, 153);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(49, 14);
            this.lblRate.TabIndex = 322;
            this.lblRate.Text = "毛利率";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(463, 155);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 329;
            this.label19.Text = "*";
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.White;
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(497, 142);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(296, 40);
            this.tButton17.TabIndex = 328;
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(407, 142);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(91, 40);
            this.tButton18.TabIndex = 327;
            this.tButton18.Text = "销售价";
            this.tButton18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(75, 156);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 326;
            this.label18.Text = "*";
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.White;
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(97, 142);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(296, 40);
            this.tButton15.TabIndex = 324;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(7, 142);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(91, 40);
            this.tButton16.TabIndex = 323;
            this.tButton16.Text = "参考进价";
            this.tButton16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.DropDownHeight = 240;
            this.cmbUnitId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbUnitId.ForeColor = System.Drawing.Color.Black;
            this.cmbUnitId.FormattingEnabled = true;
            this.cmbUnitId.IntegralHeight = false;
            this.cmbUnitId.Location = new System.Drawing.Point(111, 104);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(180, 23);
            this.cmbUnitId.TabIndex = 4;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(97, 96);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(296, 40);
            this.tButton7.TabIndex = 292;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(46, 110);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 291;
            this.label16.Text = "*";
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(7, 96);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 290;
            this.tButton8.Text = "单位";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // txtItemName
            // 
            this.txtItemName.BackColor = System.Drawing.Color.White;
            this.txtItemName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemName.Location = new System.Drawing.Point(111, 62);
            this.txtItemName.MaxLength = 50;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(265, 19);
            this.txtItemName.TabIndex = 2;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(97, 50);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(296, 40);
            this.tButton4.TabIndex = 288;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(77, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 287;
            this.label15.Text = "*";
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(7, 50);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 286;
            this.tButton3.Text = "商品名称";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // txtItemCode
            // 
            this.txtItemCode.BackColor = System.Drawing.Color.White;
            this.txtItemCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemCode.Location = new System.Drawing.Point(111, 16);
            this.txtItemCode.MaxLength = 25;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(166, 19);
            this.txtItemCode.TabIndex = 1;
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            this.txtItemCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(97, 4);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(194, 40);
            this.tButton2.TabIndex = 284;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(77, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 283;
            this.label14.Text = "*";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(7, 4);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(91, 40);
            this.tButton1.TabIndex = 282;
            this.tButton1.Text = "商品条码";
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuto.Font = new System.Drawing.Font("黑体", 10F);
            this.btnAuto.ForeColor = System.Drawing.Color.White;
            this.btnAuto.FunctionName = null;
            this.btnAuto.Location = new System.Drawing.Point(297, 4);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(96, 40);
            this.btnAuto.TabIndex = 280;
            this.btnAuto.Text = "自动编码";
            this.btnAuto.UseVisualStyleBackColor = false;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // chb
            // 
            this.chb.AutoSize = true;
            this.chb.Checked = true;
            this.chb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb.Font = new System.Drawing.Font("黑体", 12F);
            this.chb.Location = new System.Drawing.Point(408, 14);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(91, 20);
            this.chb.TabIndex = 281;
            this.chb.Text = "云商品库";
            this.chb.UseVisualStyleBackColor = true;
            // 
            // FrmAddPackingItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(797, 425);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAddPackingItem";
            this.Text = "新增大包装商品";
            this.Shown += new System.EventHandler(this.FrmAddPackingItem_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddPackingItem_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmAddPackingItem_KeyPress);
            this.tbpHome.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.pnlhint.ResumeLayout(false);
            this.pnlhint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlNew.ResumeLayout(false);
            this.pnlNew.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TControl.TButton btnClose;
        private TControl.TButton btnOK;
        private System.Windows.Forms.Panel pnlhint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlNew;
        private System.Windows.Forms.TextBox txtItemCode;
        private TControl.TButton tButton2;
        private System.Windows.Forms.Label label14;
        private TControl.TButton tButton1;
        private TControl.TButton btnAuto;
        private System.Windows.Forms.CheckBox chb;
        private System.Windows.Forms.TextBox txtItemName;
        private TControl.TButton tButton4;
        private System.Windows.Forms.Label label15;
        private TControl.TButton tButton3;
        private System.Windows.Forms.ComboBox cmbUnitId;
        private TControl.TButton tButton7;
        private System.Windows.Forms.Label label16;
        private TControl.TButton tButton8;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.Label lblRateValue;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label label19;
        private TControl.TButton tButton17;
        private TControl.TButton tButton18;
        private System.Windows.Forms.Label label18;
        private TControl.TButton tButton15;
        private TControl.TButton tButton16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtQty;
        private TControl.TButton tButton5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblItemNameb;
        private TControl.TButton tButton49;
        private System.Windows.Forms.TextBox txtSelfNum;
        private TControl.TButton btnSelfNum;
        private TControl.TButton tButton48;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.TextBox txtVip;
        private System.Windows.Forms.Label label7;
        private TControl.TButton tButton6;
        private TControl.TButton tButton9;
        private System.Windows.Forms.Label label8;
        private TControl.TButton tButton10;
        private TControl.TButton tButton11;
        private System.Windows.Forms.Label label5;

    }
}
