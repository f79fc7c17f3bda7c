namespace DrasaRia.SysManageUI
{
    partial class FrmAddCookPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddCookPrint));
            this.txtPrinterName = new System.Windows.Forms.TextBox();
            this.cmbPrinterFace = new DrasaRia.TControl.ComboBoxEx();
            this.cmbPrinterDI = new DrasaRia.TControl.ComboBoxEx();
            this.cmbPrinterType = new DrasaRia.TControl.ComboBoxEx();
            this.txtPrintQty = new System.Windows.Forms.TextBox();
            this.cmbPaperWidth = new DrasaRia.TControl.ComboBoxEx();
            this.rdbBeepEnableYes = new System.Windows.Forms.RadioButton();
            this.rdbBeepEnableNo = new System.Windows.Forms.RadioButton();
            this.rdbAutoCutNo = new System.Windows.Forms.RadioButton();
            this.rdbAutoCutYes = new System.Windows.Forms.RadioButton();
            this.palAutoCut = new System.Windows.Forms.Panel();
            this.cmbPrintMode = new DrasaRia.TControl.ComboBoxEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.palTitle = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbPrinterSpec = new DrasaRia.TControl.ComboBoxEx();
            this.comTagList = new DrasaRia.TControl.ComboBoxEx();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.tButton19 = new DrasaRia.TControl.TButton();
            this.tButton20 = new DrasaRia.TControl.TButton();
            this.tButton21 = new DrasaRia.TControl.TButton();
            this.tButton22 = new DrasaRia.TControl.TButton();
            this.panel2.SuspendLayout();
            this.palTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPrinterName
            // 
            this.txtPrinterName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrinterName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPrinterName.Location = new System.Drawing.Point(124, 77);
            this.txtPrinterName.Name = "txtPrinterName";
            this.txtPrinterName.Size = new System.Drawing.Size(168, 19);
            this.txtPrinterName.TabIndex = 1;
            // 
            // cmbPrinterFace
            // 
            this.cmbPrinterFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrinterFace.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPrinterFace.FormattingEnabled = true;
            this.cmbPrinterFace.ItemHeight = 16;
            this.cmbPrinterFace.Location = new System.Drawing.Point(436, 72);
            this.cmbPrinterFace.Name = "cmbPrinterFace";
            this.cmbPrinterFace.Size = new System.Drawing.Size(168, 24);
            this.cmbPrinterFace.TabIndex = 12;
            this.cmbPrinterFace.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterFace_SelectedIndexChanged);
            // 
            // cmbPrinterDI
            // 
            this.cmbPrinterDI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrinterDI.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPrinterDI.FormattingEnabled = true;
            this.cmbPrinterDI.ItemHeight = 16;
            this.cmbPrinterDI.Location = new System.Drawing.Point(124, 125);
            this.cmbPrinterDI.Name = "cmbPrinterDI";
            this.cmbPrinterDI.Size = new System.Drawing.Size(168, 24);
            this.cmbPrinterDI.TabIndex = 14;
            // 
            // cmbPrinterType
            // 
            this.cmbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrinterType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPrinterType.FormattingEnabled = true;
            this.cmbPrinterType.ItemHeight = 16;
            this.cmbPrinterType.Location = new System.Drawing.Point(436, 125);
            this.cmbPrinterType.Name = "cmbPrinterType";
            this.cmbPrinterType.Size = new System.Drawing.Size(168, 24);
            this.cmbPrinterType.TabIndex = 16;
            this.cmbPrinterType.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterType_SelectedIndexChanged);
            // 
            // txtPrintQty
            // 
            this.txtPrintQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrintQty.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPrintQty.Location = new System.Drawing.Point(124, 182);
            this.txtPrintQty.MaxLength = 1;
            this.txtPrintQty.Name = "txtPrintQty";
            this.txtPrintQty.Size = new System.Drawing.Size(169, 19);
            this.txtPrintQty.TabIndex = 18;
            this.txtPrintQty.Text = "1";
            this.txtPrintQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrintQty_KeyPress);
            // 
            // cmbPaperWidth
            // 
            this.cmbPaperWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperWidth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPaperWidth.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPaperWidth.FormattingEnabled = true;
            this.cmbPaperWidth.ItemHeight = 16;
            this.cmbPaperWidth.Location = new System.Drawing.Point(436, 179);
            this.cmbPaperWidth.Name = "cmbPaperWidth";
            this.cmbPaperWidth.Size = new System.Drawing.Size(168, 24);
            this.cmbPaperWidth.TabIndex = 20;
            // 
            // rdbBeepEnableYes
            // 
            this.rdbBeepEnableYes.AutoSize = true;
            this.rdbBeepEnableYes.BackColor = System.Drawing.Color.White;
            this.rdbBeepEnableYes.Checked = true;
            this.rdbBeepEnableYes.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbBeepEnableYes.Location = new System.Drawing.Point(128, 236);
            this.rdbBeepEnableYes.Name = "rdbBeepEnableYes";
            this.rdbBeepEnableYes.Size = new System.Drawing.Size(42, 20);
            this.rdbBeepEnableYes.TabIndex = 22;
            this.rdbBeepEnableYes.TabStop = true;
            this.rdbBeepEnableYes.Text = "响";
            this.rdbBeepEnableYes.UseVisualStyleBackColor = false;
            // 
            // rdbBeepEnableNo
            // 
            this.rdbBeepEnableNo.AutoSize = true;
            this.rdbBeepEnableNo.BackColor = System.Drawing.Color.White;
            this.rdbBeepEnableNo.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbBeepEnableNo.Location = new System.Drawing.Point(189, 236);
            this.rdbBeepEnableNo.Name = "rdbBeepEnableNo";
            this.rdbBeepEnableNo.Size = new System.Drawing.Size(58, 20);
            this.rdbBeepEnableNo.TabIndex = 23;
            this.rdbBeepEnableNo.Text = "不响";
            this.rdbBeepEnableNo.UseVisualStyleBackColor = false;
            // 
            // rdbAutoCutNo
            // 
            this.rdbAutoCutNo.AutoSize = true;
            this.rdbAutoCutNo.BackColor = System.Drawing.Color.White;
            this.rdbAutoCutNo.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbAutoCutNo.Location = new System.Drawing.Point(67, 6);
            this.rdbAutoCutNo.Name = "rdbAutoCutNo";
            this.rdbAutoCutNo.Size = new System.Drawing.Size(58, 20);
            this.rdbAutoCutNo.TabIndex = 26;
            this.rdbAutoCutNo.Text = "不切";
            this.rdbAutoCutNo.UseVisualStyleBackColor = false;
            // 
            // rdbAutoCutYes
            // 
            this.rdbAutoCutYes.AutoSize = true;
            this.rdbAutoCutYes.BackColor = System.Drawing.Color.White;
            this.rdbAutoCutYes.Checked = true;
            this.rdbAutoCutYes.Font = new System.Drawing.Font("宋体", 12F);
            this.rdbAutoCutYes.Location = new System.Drawing.Point(6, 6);
            this.rdbAutoCutYes.Name = "rdbAutoCutYes";
            this.rdbAutoCutYes.Size = new System.Drawing.Size(42, 20);
            this.rdbAutoCutYes.TabIndex = 25;
            this.rdbAutoCutYes.TabStop = true;
            this.rdbAutoCutYes.Text = "切";
            this.rdbAutoCutYes.UseVisualStyleBackColor = false;
            // 
            // palAutoCut
            // 
            this.palAutoCut.BackColor = System.Drawing.Color.White;
            this.palAutoCut.Controls.Add(this.rdbAutoCutNo);
            this.palAutoCut.Controls.Add(this.rdbAutoCutYes);
            this.palAutoCut.Location = new System.Drawing.Point(430, 230);
            this.palAutoCut.Name = "palAutoCut";
            this.palAutoCut.Size = new System.Drawing.Size(150, 32);
            this.palAutoCut.TabIndex = 24;
            // 
            // cmbPrintMode
            // 
            this.cmbPrintMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrintMode.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPrintMode.FormattingEnabled = true;
            this.cmbPrintMode.ItemHeight = 16;
            this.cmbPrintMode.Location = new System.Drawing.Point(124, 285);
            this.cmbPrintMode.Name = "cmbPrintMode";
            this.cmbPrintMode.Size = new System.Drawing.Size(169, 24);
            this.cmbPrintMode.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Location = new System.Drawing.Point(1, 385);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(643, 70);
            this.panel2.TabIndex = 29;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.Location = new System.Drawing.Point(545, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(446, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 50);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // palTitle
            // 
            this.palTitle.BackColor = System.Drawing.Color.White;
            this.palTitle.Controls.Add(this.label2);
            this.palTitle.Location = new System.Drawing.Point(-1, -1);
            this.palTitle.Margin = new System.Windows.Forms.Padding(0);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(647, 45);
            this.palTitle.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(273, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "新增厨打";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(99, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(410, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 34;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(410, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(410, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(410, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 37;
            this.label14.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(99, 131);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 38;
            this.label15.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(99, 186);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 39;
            this.label16.Text = "*";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(99, 290);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 40;
            this.label17.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(99, 240);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 41;
            this.label18.Text = "*";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(102, 344);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 44;
            this.label19.Text = "*";
            // 
            // cmbPrinterSpec
            // 
            this.cmbPrinterSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterSpec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrinterSpec.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbPrinterSpec.FormattingEnabled = true;
            this.cmbPrinterSpec.ItemHeight = 16;
            this.cmbPrinterSpec.Location = new System.Drawing.Point(124, 339);
            this.cmbPrinterSpec.Name = "cmbPrinterSpec";
            this.cmbPrinterSpec.Size = new System.Drawing.Size(170, 24);
            this.cmbPrinterSpec.TabIndex = 43;
            // 
            // comTagList
            // 
            this.comTagList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comTagList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comTagList.Font = new System.Drawing.Font("宋体", 12F);
            this.comTagList.FormattingEnabled = true;
            this.comTagList.ItemHeight = 16;
            this.comTagList.Location = new System.Drawing.Point(435, 285);
            this.comTagList.Name = "comTagList";
            this.comTagList.Size = new System.Drawing.Size(168, 24);
            this.comTagList.TabIndex = 28;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(26, 65);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(91, 40);
            this.tButton1.TabIndex = 277;
            this.tButton1.Text = "设备名称";
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(116, 65);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(194, 40);
            this.tButton2.TabIndex = 279;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(337, 65);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 280;
            this.tButton3.Text = "接口类型";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.White;
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(427, 65);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(194, 40);
            this.tButton9.TabIndex = 289;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(26, 118);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(91, 40);
            this.tButton4.TabIndex = 290;
            this.tButton4.Text = "驱动名称";
            this.tButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(116, 118);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(194, 40);
            this.tButton5.TabIndex = 291;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(337, 118);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(91, 40);
            this.tButton6.TabIndex = 292;
            this.tButton6.Text = "打印类型";
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(427, 118);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(194, 40);
            this.tButton7.TabIndex = 293;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(26, 171);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 294;
            this.tButton8.Text = "打印份数";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.White;
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(116, 171);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(194, 40);
            this.tButton10.TabIndex = 295;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(337, 171);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(91, 40);
            this.tButton11.TabIndex = 296;
            this.tButton11.Text = "纸张大小";
            this.tButton11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.White;
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(427, 171);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(194, 40);
            this.tButton12.TabIndex = 297;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // tButton13
            // 
            this.tButton13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton13.FunctionName = null;
            this.tButton13.Location = new System.Drawing.Point(26, 226);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(91, 40);
            this.tButton13.TabIndex = 298;
            this.tButton13.Text = "蜂鸣器";
            this.tButton13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton13.UseVisualStyleBackColor = false;
            // 
            // tButton14
            // 
            this.tButton14.BackColor = System.Drawing.Color.White;
            this.tButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton14.FunctionName = null;
            this.tButton14.Location = new System.Drawing.Point(116, 226);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(194, 40);
            this.tButton14.TabIndex = 299;
            this.tButton14.UseVisualStyleBackColor = false;
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(337, 226);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(91, 40);
            this.tButton15.TabIndex = 300;
            this.tButton15.Text = "自动切纸";
            this.tButton15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.White;
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(427, 226);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(194, 40);
            this.tButton16.TabIndex = 301;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(26, 278);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(91, 40);
            this.tButton17.TabIndex = 302;
            this.tButton17.Text = "切纸类型";
            this.tButton17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.White;
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(116, 278);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(194, 40);
            this.tButton18.TabIndex = 303;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // tButton19
            // 
            this.tButton19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton19.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton19.Font = new System.Drawing.Font("宋体", 10F);
            this.tButton19.FunctionName = null;
            this.tButton19.Location = new System.Drawing.Point(26, 332);
            this.tButton19.Name = "tButton19";
            this.tButton19.Size = new System.Drawing.Size(91, 40);
            this.tButton19.TabIndex = 304;
            this.tButton19.Text = "打印机型号";
            this.tButton19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton19.UseVisualStyleBackColor = false;
            // 
            // tButton20
            // 
            this.tButton20.BackColor = System.Drawing.Color.White;
            this.tButton20.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton20.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton20.FunctionName = null;
            this.tButton20.Location = new System.Drawing.Point(116, 332);
            this.tButton20.Name = "tButton20";
            this.tButton20.Size = new System.Drawing.Size(194, 40);
            this.tButton20.TabIndex = 305;
            this.tButton20.UseVisualStyleBackColor = false;
            // 
            // tButton21
            // 
            this.tButton21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton21.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton21.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton21.FunctionName = null;
            this.tButton21.Location = new System.Drawing.Point(337, 278);
            this.tButton21.Name = "tButton21";
            this.tButton21.Size = new System.Drawing.Size(91, 40);
            this.tButton21.TabIndex = 306;
            this.tButton21.Text = "标签模板";
            this.tButton21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton21.UseVisualStyleBackColor = false;
            // 
            // tButton22
            // 
            this.tButton22.BackColor = System.Drawing.Color.White;
            this.tButton22.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton22.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton22.FunctionName = null;
            this.tButton22.Location = new System.Drawing.Point(427, 278);
            this.tButton22.Name = "tButton22";
            this.tButton22.Size = new System.Drawing.Size(194, 40);
            this.tButton22.TabIndex = 307;
            this.tButton22.UseVisualStyleBackColor = false;
            // 
            // FrmAddCookPrint
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(645, 456);
            this.Controls.Add(this.comTagList);
            this.Controls.Add(this.tButton22);
            this.Controls.Add(this.tButton21);
            this.Controls.Add(this.cmbPrinterSpec);
            this.Controls.Add(this.tButton20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tButton19);
            this.Controls.Add(this.cmbPrintMode);
            this.Controls.Add(this.tButton18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tButton17);
            this.Controls.Add(this.palAutoCut);
            this.Controls.Add(this.tButton16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tButton15);
            this.Controls.Add(this.rdbBeepEnableNo);
            this.Controls.Add(this.rdbBeepEnableYes);
            this.Controls.Add(this.tButton14);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tButton13);
            this.Controls.Add(this.cmbPaperWidth);
            this.Controls.Add(this.tButton12);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tButton11);
            this.Controls.Add(this.txtPrintQty);
            this.Controls.Add(this.tButton10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tButton8);
            this.Controls.Add(this.cmbPrinterType);
            this.Controls.Add(this.tButton7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tButton6);
            this.Controls.Add(this.cmbPrinterDI);
            this.Controls.Add(this.tButton5);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tButton4);
            this.Controls.Add(this.cmbPrinterFace);
            this.Controls.Add(this.tButton9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tButton3);
            this.Controls.Add(this.txtPrinterName);
            this.Controls.Add(this.tButton2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.palTitle);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAddCookPrint";
            this.Text = "新增厨打设置";
            this.Load += new System.EventHandler(this.FrmAddCookPrint_Load);
            this.Shown += new System.EventHandler(this.FrmAddCookPrint_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAddCookPrint_Paint);
            this.panel2.ResumeLayout(false);
            this.palTitle.ResumeLayout(false);
            this.palTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtPrinterName;
        private DrasaRia.TControl.ComboBoxEx cmbPrinterFace;
        private DrasaRia.TControl.ComboBoxEx cmbPrinterDI;
        private DrasaRia.TControl.ComboBoxEx cmbPrinterType;
        private System.Windows.Forms.TextBox txtPrintQty;
        private DrasaRia.TControl.ComboBoxEx cmbPaperWidth;
        private System.Windows.Forms.RadioButton rdbBeepEnableYes;
        private System.Windows.Forms.RadioButton rdbBeepEnableNo;
        private System.Windows.Forms.RadioButton rdbAutoCutNo;
        private System.Windows.Forms.RadioButton rdbAutoCutYes;
        private System.Windows.Forms.Panel palAutoCut;
        private DrasaRia.TControl.ComboBoxEx cmbPrintMode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private DrasaRia.TControl.ComboBoxEx cmbPrinterSpec;
        private DrasaRia.TControl.ComboBoxEx comTagList;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.TButton tButton9;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private DrasaRia.TControl.TButton tButton10;
        private DrasaRia.TControl.TButton tButton11;
        private DrasaRia.TControl.TButton tButton12;
        private DrasaRia.TControl.TButton tButton13;
        private DrasaRia.TControl.TButton tButton14;
        private DrasaRia.TControl.TButton tButton15;
        private DrasaRia.TControl.TButton tButton16;
        private DrasaRia.TControl.TButton tButton17;
        private DrasaRia.TControl.TButton tButton18;
        private DrasaRia.TControl.TButton tButton19;
        private DrasaRia.TControl.TButton tButton20;
        private DrasaRia.TControl.TButton tButton21;
        private DrasaRia.TControl.TButton tButton22;
    }
}
