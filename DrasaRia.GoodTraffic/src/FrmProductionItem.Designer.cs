namespace DrasaRia.GoodTraffic
{
    partial class FrmProductionItem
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbp1 = new System.Windows.Forms.TableLayoutPanel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pn1 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtCondition = new TextBoxWatermark.WatermarkTextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboCategory = new System.Windows.Forms.ComboBox();
            this.btnQuery = new DrasaRia.TControl.TButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ch01 = new System.Windows.Forms.CheckBox();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.formulaListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblText2 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cateNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pycodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbp1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pn1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formulaListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tbp1
            // 
            this.tbp1.ColumnCount = 1;
            this.tbp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp1.Controls.Add(this.pagerControl1, 0, 3);
            this.tbp1.Controls.Add(this.pnlTitle, 0, 0);
            this.tbp1.Controls.Add(this.pn1, 0, 1);
            this.tbp1.Controls.Add(this.panel1, 0, 2);
            this.tbp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbp1.Location = new System.Drawing.Point(0, 0);
            this.tbp1.Margin = new System.Windows.Forms.Padding(1);
            this.tbp1.Name = "tbp1";
            this.tbp1.RowCount = 4;
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbp1.Size = new System.Drawing.Size(880, 634);
            this.tbp1.TabIndex = 0;
            this.tbp1.Paint += new System.Windows.Forms.PaintEventHandler(this.tbp1_Paint);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 593);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(880, 41);
            this.pagerControl1.TabIndex = 51;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.label2);
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(880, 50);
            this.pnlTitle.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(596, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "*双击单元格可以直接添加配方";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(827, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 50);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(410, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "选择配方";
            // 
            // pn1
            // 
            this.pn1.Controls.Add(this.txtQty);
            this.pn1.Controls.Add(this.lblText2);
            this.pn1.Controls.Add(this.btnOK);
            this.pn1.Controls.Add(this.panel5);
            this.pn1.Controls.Add(this.lblText);
            this.pn1.Controls.Add(this.panel2);
            this.pn1.Controls.Add(this.btnQuery);
            this.pn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn1.Location = new System.Drawing.Point(1, 51);
            this.pn1.Margin = new System.Windows.Forms.Padding(1);
            this.pn1.Name = "pn1";
            this.pn1.Size = new System.Drawing.Size(878, 53);
            this.pn1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Gray;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 15.75F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(771, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.TabIndex = 275;
            this.btnOK.Text = "确认F1";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtCondition);
            this.panel5.Location = new System.Drawing.Point(10, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(203, 40);
            this.panel5.TabIndex = 272;
            // 
            // txtCondition
            // 
            this.txtCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCondition.EmptyTextTip = null;
            this.txtCondition.Font = new System.Drawing.Font("宋体", 14F);
            this.txtCondition.Location = new System.Drawing.Point(5, 9);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(190, 22);
            this.txtCondition.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText.Location = new System.Drawing.Point(396, 21);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(70, 14);
            this.lblText.TabIndex = 274;
            this.lblText.Text = "已选中0条";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.comboCategory);
            this.panel2.Location = new System.Drawing.Point(220, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(176, 40);
            this.panel2.TabIndex = 273;
            // 
            // comboCategory
            // 
            this.comboCategory.DisplayMember = "InOutCateId";
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboCategory.Font = new System.Drawing.Font("宋体", 14F);
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(5, 5);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(165, 27);
            this.comboCategory.TabIndex = 24;
            this.comboCategory.ValueMember = "InOutCateId";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Gray;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("黑体", 15.75F);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.FunctionName = null;
            this.btnQuery.Location = new System.Drawing.Point(663, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 40);
            this.btnQuery.TabIndex = 271;
            this.btnQuery.Text = "查询F2";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ch01);
            this.panel1.Controls.Add(this.dgvItem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 105);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 488);
            this.panel1.TabIndex = 52;
            // 
            // ch01
            // 
            this.ch01.AutoSize = true;
            this.ch01.Location = new System.Drawing.Point(22, 12);
            this.ch01.Name = "ch01";
            this.ch01.Size = new System.Drawing.Size(15, 14);
            this.ch01.TabIndex = 28;
            this.ch01.UseVisualStyleBackColor = true;
            this.ch01.CheckedChanged += new System.EventHandler(this.ch01_CheckedChanged);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.sortNo,
            this.idDataGridViewTextBoxColumn,
            this.itemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.cateNameDataGridViewTextBoxColumn,
            this.itemQty,
            this.unitIdDataGridViewTextBoxColumn,
            this.selfNumDataGridViewTextBoxColumn,
            this.pycodeDataGridViewTextBoxColumn,
            this.categoryIdDataGridViewTextBoxColumn});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.formulaListBindingSource;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.dgvItem.Name = "dgvItem";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvItem.RowHeadersVisible = false;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvItem.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvItem.RowTemplate.Height = 40;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(880, 488);
            this.dgvItem.TabIndex = 27;
            this.dgvItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentClick);
            this.dgvItem.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentDoubleClick);
            this.dgvItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellDoubleClick);
            this.dgvItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItem_KeyPress);
            // 
            // formulaListBindingSource
            // 
            this.formulaListBindingSource.DataSource = typeof(DrasaRia.API.FormulaList);
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText2.Location = new System.Drawing.Point(519, 21);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(98, 14);
            this.lblText2.TabIndex = 276;
            this.lblText2.Text = "批量设置数量:";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(620, 18);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(32, 21);
            this.txtQty.TabIndex = 277;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.DataPropertyName = "dgvCheckBox";
            this.dgvCheckBox.FillWeight = 45F;
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.MinimumWidth = 45;
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sortNo
            // 
            this.sortNo.DataPropertyName = "sortNo";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sortNo.DefaultCellStyle = dataGridViewCellStyle15;
            this.sortNo.FillWeight = 55F;
            this.sortNo.HeaderText = "序号";
            this.sortNo.MinimumWidth = 55;
            this.sortNo.Name = "sortNo";
            this.sortNo.ReadOnly = true;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemCode.DefaultCellStyle = dataGridViewCellStyle16;
            this.itemCode.HeaderText = "配方编号";
            this.itemCode.MinimumWidth = 150;
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "itemName";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "配方名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 270;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "retailPrice";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.retailPriceDataGridViewTextBoxColumn.FillWeight = 85F;
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "单价";
            this.retailPriceDataGridViewTextBoxColumn.MinimumWidth = 85;
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "unitName";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.unitNameDataGridViewTextBoxColumn.FillWeight = 55F;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cateNameDataGridViewTextBoxColumn
            // 
            this.cateNameDataGridViewTextBoxColumn.DataPropertyName = "cateName";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cateNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.cateNameDataGridViewTextBoxColumn.HeaderText = "类别";
            this.cateNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.cateNameDataGridViewTextBoxColumn.Name = "cateNameDataGridViewTextBoxColumn";
            this.cateNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemQty
            // 
            this.itemQty.DataPropertyName = "itemQty";
            this.itemQty.FillWeight = 95F;
            this.itemQty.HeaderText = "制作数量";
            this.itemQty.MinimumWidth = 95;
            this.itemQty.Name = "itemQty";
            // 
            // unitIdDataGridViewTextBoxColumn
            // 
            this.unitIdDataGridViewTextBoxColumn.DataPropertyName = "unitId";
            this.unitIdDataGridViewTextBoxColumn.HeaderText = "unitId";
            this.unitIdDataGridViewTextBoxColumn.Name = "unitIdDataGridViewTextBoxColumn";
            this.unitIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // selfNumDataGridViewTextBoxColumn
            // 
            this.selfNumDataGridViewTextBoxColumn.DataPropertyName = "selfNum";
            this.selfNumDataGridViewTextBoxColumn.HeaderText = "selfNum";
            this.selfNumDataGridViewTextBoxColumn.Name = "selfNumDataGridViewTextBoxColumn";
            this.selfNumDataGridViewTextBoxColumn.Visible = false;
            // 
            // pycodeDataGridViewTextBoxColumn
            // 
            this.pycodeDataGridViewTextBoxColumn.DataPropertyName = "pycode";
            this.pycodeDataGridViewTextBoxColumn.HeaderText = "pycode";
            this.pycodeDataGridViewTextBoxColumn.Name = "pycodeDataGridViewTextBoxColumn";
            this.pycodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // categoryIdDataGridViewTextBoxColumn
            // 
            this.categoryIdDataGridViewTextBoxColumn.DataPropertyName = "categoryId";
            this.categoryIdDataGridViewTextBoxColumn.HeaderText = "categoryId";
            this.categoryIdDataGridViewTextBoxColumn.Name = "categoryIdDataGridViewTextBoxColumn";
            this.categoryIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // FrmProductionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 634);
            this.Controls.Add(this.tbp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProductionItem";
            this.Text = "选择配方";
            this.Load += new System.EventHandler(this.FrmProductionItem_Load);
            this.Shown += new System.EventHandler(this.FrmProductionItem_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmProductionItem_KeyDown);
            this.tbp1.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pn1.ResumeLayout(false);
            this.pn1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formulaListBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbp1;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pn1;
        private System.Windows.Forms.Panel panel5;
        private TextBoxWatermark.WatermarkTextBox txtCondition;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboCategory;
        private DrasaRia.TControl.TButton btnQuery;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.BindingSource formulaListBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox ch01;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cateNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pycodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryIdDataGridViewTextBoxColumn;
    }
}
