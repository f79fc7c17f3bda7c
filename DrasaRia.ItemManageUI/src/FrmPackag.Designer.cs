namespace DrasaRia.ItemManageUI
{
    partial class FrmPackag
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPackag));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblText4 = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtVipPrice1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.chb = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRetail = new System.Windows.Forms.Label();
            this.cmbUnitId = new System.Windows.Forms.ComboBox();
            this.lblUnitId = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblPurchase = new System.Windows.Forms.Label();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.btnCode = new DrasaRia.TControl.TButton();
            this.txtItemCode = new TextBoxWatermark.WatermarkTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnaffirm = new DrasaRia.TControl.TButton();
            this.btncall = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.dgvItems = new DrasaRia.TControl.TDataGridView();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.lblText4);
            this.panel1.Controls.Add(this.lblText3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblText2);
            this.panel1.Controls.Add(this.lblText1);
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(717, 86);
            this.panel1.TabIndex = 1;
            // 
            // lblText4
            // 
            this.lblText4.AutoSize = true;
            this.lblText4.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            this.lblText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText4.Location = new System.Drawing.Point(14, 66);
            this.lblText4.Name = "lblText4";
            this.lblText4.Size = new System.Drawing.Size(55, 14);
            this.lblText4.TabIndex = 4;
            this.lblText4.Text = "label1";
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText3.Location = new System.Drawing.Point(14, 51);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(41, 12);
            this.lblText3.TabIndex = 3;
            this.lblText3.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "提示:";
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText2.Location = new System.Drawing.Point(14, 36);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(41, 12);
            this.lblText2.TabIndex = 1;
            this.lblText2.Text = "label1";
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblText1.Location = new System.Drawing.Point(14, 20);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(41, 12);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWholePrice1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtVipPrice1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.chb);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblItem);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtRetailPrice);
            this.groupBox1.Controls.Add(this.lblRetailPrice);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblRetail);
            this.groupBox1.Controls.Add(this.cmbUnitId);
            this.groupBox1.Controls.Add(this.lblUnitId);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lblPurchase);
            this.groupBox1.Controls.Add(this.txtPurchasePrice);
            this.groupBox1.Controls.Add(this.lblPurchasePrice);
            this.groupBox1.Controls.Add(this.lblItemCode);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.btnOption);
            this.groupBox1.Controls.Add(this.btnCode);
            this.groupBox1.Controls.Add(this.txtItemCode);
            this.groupBox1.Controls.Add(this.lblCode);
            this.groupBox1.Controls.Add(this.txtItemName);
            this.groupBox1.Controls.Add(this.lblItemName);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(1, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(717, 148);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "商品信息";
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtWholePrice1.Location = new System.Drawing.Point(554, 115);
            this.txtWholePrice1.MaxLength = 8;
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(158, 25);
            this.txtWholePrice1.TabIndex = 91;
            this.txtWholePrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWholePrice1.Enter += new System.EventHandler(this.txtWholePrice1_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10F);
            this.label8.Location = new System.Drawing.Point(478, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 90;
            this.label8.Text = "批发价1：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 11F);
            this.label9.ForeColor = System.Drawing.Color.DarkRed;
            this.label9.Location = new System.Drawing.Point(462, 119);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 15);
            this.label9.TabIndex = 89;
            this.label9.Text = "*";
            // 
            // txtVipPrice1
            // 
            this.txtVipPrice1.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtVipPrice1.Location = new System.Drawing.Point(93, 115);
            this.txtVipPrice1.MaxLength = 8;
            this.txtVipPrice1.Name = "txtVipPrice1";
            this.txtVipPrice1.Size = new System.Drawing.Size(158, 25);
            this.txtVipPrice1.TabIndex = 88;
            this.txtVipPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVipPrice1.Enter += new System.EventHandler(this.txtVipPrice1_Enter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F);
            this.label7.Location = new System.Drawing.Point(23, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 87;
            this.label7.Text = "会员价1：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.ForeColor = System.Drawing.Color.DarkRed;
            this.label6.Location = new System.Drawing.Point(4, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 15);
            this.label6.TabIndex = 86;
            this.label6.Text = "*";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(494, 17);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(66, 26);
            this.btnAdd.TabIndex = 85;
            this.btnAdd.Text = "添加商品";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // chb
            // 
            this.chb.AutoSize = true;
            this.chb.Checked = true;
            this.chb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb.Location = new System.Drawing.Point(257, 22);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(91, 20);
            this.chb.TabIndex = 84;
            this.chb.Text = "云商品库";
            this.chb.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(381, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 79;
            this.label5.Text = "(商品)";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("宋体", 10F);
            this.lblItem.ForeColor = System.Drawing.Color.DarkRed;
            this.lblItem.Location = new System.Drawing.Point(424, 55);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(42, 14);
            this.lblItem.TabIndex = 78;
            this.lblItem.Text = "商品B";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(366, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 12);
            this.label4.TabIndex = 77;
            this.label4.Text = "×";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(316, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 12);
            this.label3.TabIndex = 76;
            this.label3.Text = "(数量)";
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtRetailPrice.Location = new System.Drawing.Point(554, 84);
            this.txtRetailPrice.MaxLength = 8;
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(158, 25);
            this.txtRetailPrice.TabIndex = 71;
            this.txtRetailPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetailPrice.Enter += new System.EventHandler(this.txtRetailPrice_Enter);
            this.txtRetailPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRetailPrice_KeyPress);
            this.txtRetailPrice.Leave += new System.EventHandler(this.txtRetailPrice_Leave);
            this.txtRetailPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtRetailPrice_Validating);
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.AutoSize = true;
            this.lblRetailPrice.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRetailPrice.Location = new System.Drawing.Point(485, 90);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(63, 14);
            this.lblRetailPrice.TabIndex = 70;
            this.lblRetailPrice.Text = "销售价：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(254, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "＝";
            // 
            // lblRetail
            // 
            this.lblRetail.AutoSize = true;
            this.lblRetail.Font = new System.Drawing.Font("宋体", 11F);
            this.lblRetail.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRetail.Location = new System.Drawing.Point(469, 90);
            this.lblRetail.Name = "lblRetail";
            this.lblRetail.Size = new System.Drawing.Size(15, 15);
            this.lblRetail.TabIndex = 73;
            this.lblRetail.Text = "*";
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitId.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbUnitId.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold);
            this.cmbUnitId.FormattingEnabled = true;
            this.cmbUnitId.Location = new System.Drawing.Point(614, 22);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(98, 23);
            this.cmbUnitId.TabIndex = 66;
            // 
            // lblUnitId
            // 
            this.lblUnitId.AutoSize = true;
            this.lblUnitId.Font = new System.Drawing.Font("宋体", 10F);
            this.lblUnitId.Location = new System.Drawing.Point(562, 26);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(49, 14);
            this.lblUnitId.TabIndex = 65;
            this.lblUnitId.Text = "单位：";
            // 
            // txtNum
            // 
            this.txtNum.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtNum.Location = new System.Drawing.Point(276, 51);
            this.txtNum.MaxLength = 4;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(36, 25);
            this.txtNum.TabIndex = 74;
            this.txtNum.Text = "1";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNum.Enter += new System.EventHandler(this.txtNum_Enter);
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            this.txtNum.Leave += new System.EventHandler(this.txtNum_Leave);
            // 
            // lblPurchase
            // 
            this.lblPurchase.AutoSize = true;
            this.lblPurchase.Font = new System.Drawing.Font("宋体", 11F);
            this.lblPurchase.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPurchase.Location = new System.Drawing.Point(3, 86);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(15, 15);
            this.lblPurchase.TabIndex = 72;
            this.lblPurchase.Text = "*";
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtPurchasePrice.Location = new System.Drawing.Point(93, 84);
            this.txtPurchasePrice.MaxLength = 8;
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(158, 25);
            this.txtPurchasePrice.TabIndex = 69;
            this.txtPurchasePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPurchasePrice.Enter += new System.EventHandler(this.txtPurchasePrice_Enter);
            this.txtPurchasePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPurchasePrice_KeyPress);
            this.txtPurchasePrice.Leave += new System.EventHandler(this.txtPurchasePrice_Leave);
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.AutoSize = true;
            this.lblPurchasePrice.Font = new System.Drawing.Font("宋体", 10F);
            this.lblPurchasePrice.Location = new System.Drawing.Point(17, 87);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(77, 14);
            this.lblPurchasePrice.TabIndex = 68;
            this.lblPurchasePrice.Text = "参考进价：";
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Font = new System.Drawing.Font("宋体", 11F);
            this.lblItemCode.ForeColor = System.Drawing.Color.DarkRed;
            this.lblItemCode.Location = new System.Drawing.Point(6, 25);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(15, 15);
            this.lblItemCode.TabIndex = 50;
            this.lblItemCode.Text = "*";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 11F);
            this.lblName.ForeColor = System.Drawing.Color.DarkRed;
            this.lblName.Location = new System.Drawing.Point(4, 57);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(15, 15);
            this.lblName.TabIndex = 49;
            this.lblName.Text = "*";
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(352, 17);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(66, 26);
            this.btnOption.TabIndex = 64;
            this.btnOption.Text = "选择商品";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnCode
            // 
            this.btnCode.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCode.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCode.FunctionName = null;
            this.btnCode.Location = new System.Drawing.Point(423, 17);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(66, 26);
            this.btnCode.TabIndex = 48;
            this.btnCode.Text = "自动编码";
            this.btnCode.UseVisualStyleBackColor = false;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // txtItemCode
            // 
            this.txtItemCode.EmptyTextTip = null;
            this.txtItemCode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtItemCode.Location = new System.Drawing.Point(93, 20);
            this.txtItemCode.MaxLength = 25;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(158, 25);
            this.txtItemCode.TabIndex = 0;
            this.txtItemCode.Tag = "";
            this.txtItemCode.TextChanged += new System.EventHandler(this.txtItemCode_TextChanged);
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("宋体", 10F);
            this.lblCode.Location = new System.Drawing.Point(17, 24);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(77, 14);
            this.lblCode.TabIndex = 46;
            this.lblCode.Text = "商品条码：";
            // 
            // txtItemName
            // 
            this.txtItemName.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtItemName.Location = new System.Drawing.Point(93, 52);
            this.txtItemName.MaxLength = 50;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(158, 25);
            this.txtItemName.TabIndex = 45;
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 10F);
            this.lblItemName.Location = new System.Drawing.Point(17, 57);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(77, 14);
            this.lblItemName.TabIndex = 44;
            this.lblItemName.Text = "商品名称：";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel4.Controls.Add(this.btnDelete);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.btnaffirm);
            this.panel4.Controls.Add(this.btncall);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Location = new System.Drawing.Point(2, 433);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(716, 40);
            this.panel4.TabIndex = 43;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.FunctionName = null;
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDelete.Location = new System.Drawing.Point(497, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 26);
            this.btnDelete.TabIndex = 66;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FunctionName = null;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(643, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 26);
            this.btnCancel.TabIndex = 65;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnaffirm
            // 
            this.btnaffirm.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnaffirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnaffirm.FunctionName = null;
            this.btnaffirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnaffirm.Location = new System.Drawing.Point(563, 9);
            this.btnaffirm.Name = "btnaffirm";
            this.btnaffirm.Size = new System.Drawing.Size(70, 26);
            this.btnaffirm.TabIndex = 64;
            this.btnaffirm.Text = "确定F1";
            this.btnaffirm.UseVisualStyleBackColor = false;
            this.btnaffirm.Click += new System.EventHandler(this.btnaffirm_Click);
            // 
            // btncall
            // 
            this.btncall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncall.FunctionName = null;
            this.btncall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncall.Location = new System.Drawing.Point(985, 5);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(75, 32);
            this.btncall.TabIndex = 41;
            this.btncall.Text = "取消";
            this.btncall.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(904, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItems.AutoGenerateColumns = false;
            this.dgvItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operation,
            this.idDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.PurchasePrice,
            this.RetailPrice,
            this.VipPrice1,
            this.WholePrice1,
            this.Qty});
            this.dgvItems.CustomFormats = "NNNNNNNNNNNNNNNNNNN2";
            this.dgvItems.CustomGridColumns = null;
            this.dgvItems.DataSource = this.itemMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItems.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItems.EnableHeadersVisualStyles = false;
            this.dgvItems.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItems.Location = new System.Drawing.Point(7, 249);
            this.dgvItems.Name = "dgvItems";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItems.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.RowTemplate.Height = 35;
            this.dgvItems.Size = new System.Drawing.Size(707, 180);
            this.dgvItems.TabIndex = 44;
            this.dgvItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItems_CellClick);
            this.dgvItems.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItems_CellValidating);
            this.dgvItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItems_DataError);
            // 
            // operation
            // 
            this.operation.ActiveLinkColor = System.Drawing.Color.Empty;
            this.operation.DataPropertyName = "operation";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.operation.DefaultCellStyle = dataGridViewCellStyle5;
            this.operation.HeaderText = "操作";
            this.operation.LinkColor = System.Drawing.Color.Empty;
            this.operation.MinimumWidth = 45;
            this.operation.Name = "operation";
            this.operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.operation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.operation.Text = "删除";
            this.operation.UseColumnTextForLinkValue = true;
            this.operation.VisitedLinkColor = System.Drawing.Color.Empty;
            this.operation.Width = 45;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "包装条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "包装名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 145;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.Width = 145;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 50;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.MinimumWidth = 70;
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.Width = 70;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.RetailPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.MinimumWidth = 70;
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.Width = 70;
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.VipPrice1.DefaultCellStyle = dataGridViewCellStyle9;
            this.VipPrice1.HeaderText = "会员价1";
            this.VipPrice1.MinimumWidth = 70;
            this.VipPrice1.Name = "VipPrice1";
            this.VipPrice1.Width = 70;
            // 
            // WholePrice1
            // 
            this.WholePrice1.DataPropertyName = "WholePrice1";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.WholePrice1.DefaultCellStyle = dataGridViewCellStyle10;
            this.WholePrice1.HeaderText = "批发价1";
            this.WholePrice1.MinimumWidth = 70;
            this.WholePrice1.Name = "WholePrice1";
            this.WholePrice1.Width = 70;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Qty.DefaultCellStyle = dataGridViewCellStyle11;
            this.Qty.HeaderText = "小包装数量";
            this.Qty.MinimumWidth = 90;
            this.Qty.Name = "Qty";
            this.Qty.Width = 90;
            // 
            // itemMasterBindingSource
            // 
            this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // FrmPackag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 475);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPackag";
            this.Text = "其他包装价格";
            this.Load += new System.EventHandler(this.FrmPackag_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPackag_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DrasaRia.TControl.TButton btnOption;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.Label lblName;
        private DrasaRia.TControl.TButton btnCode;
        private TextBoxWatermark.WatermarkTextBox txtItemCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblText4;
        private System.Windows.Forms.Label lblUnitId;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label lblRetail;
        private System.Windows.Forms.Label lblPurchase;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.Label lblRetailPrice;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.Label lblPurchasePrice;
        private System.Windows.Forms.Panel panel4;
        private DrasaRia.TControl.TButton btncall;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnaffirm;
        private DrasaRia.TControl.TButton btnDelete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbUnitId;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chb;
        private DrasaRia.TControl.TDataGridView dgvItems;
        private DrasaRia.TControl.TButton btnAdd;
        private System.Windows.Forms.BindingSource itemMasterBindingSource;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtVipPrice1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewLinkColumn operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
    }
}
