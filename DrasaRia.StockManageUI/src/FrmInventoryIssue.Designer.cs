namespace DrasaRia.StockManageUI
{
    partial class FrmInventoryIssue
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.buttn = new System.Windows.Forms.Button();
            this.cmbTemplateType = new System.Windows.Forms.ComboBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.ckbAll = new System.Windows.Forms.CheckBox();
            this.txtSeach = new TextBoxWatermark.WatermarkTextBox();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dataGridView1 = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePriceShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPriceShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1Show = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1Show = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinPriceShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brandIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDiscountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.packFactorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pointValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shortNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNameColorSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbChoose = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.txtSeach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1078, 41);
            this.panel2.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Controls.Add(this.buttn);
            this.flowLayoutPanel1.Controls.Add(this.cmbTemplateType);
            this.flowLayoutPanel1.Controls.Add(this.tButton1);
            this.flowLayoutPanel1.Controls.Add(this.ckbAll);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(227, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(706, 34);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.FunctionName = null;
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 26);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // buttn
            // 
            this.buttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttn.Location = new System.Drawing.Point(69, 3);
            this.buttn.Name = "buttn";
            this.buttn.Size = new System.Drawing.Size(75, 26);
            this.buttn.TabIndex = 29;
            this.buttn.Text = "下发数据";
            this.buttn.UseVisualStyleBackColor = true;
            this.buttn.Click += new System.EventHandler(this.buttn_Click);
            // 
            // cmbTemplateType
            // 
            this.cmbTemplateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTemplateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplateType.FormattingEnabled = true;
            this.cmbTemplateType.Location = new System.Drawing.Point(150, 3);
            this.cmbTemplateType.Name = "cmbTemplateType";
            this.cmbTemplateType.Size = new System.Drawing.Size(121, 20);
            this.cmbTemplateType.TabIndex = 28;
            this.cmbTemplateType.Visible = false;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.FunctionName = null;
            this.tButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tButton1.Location = new System.Drawing.Point(277, 3);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(60, 26);
            this.tButton1.TabIndex = 19;
            this.tButton1.Text = "下发";
            this.tButton1.UseVisualStyleBackColor = false;
            this.tButton1.Visible = false;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // ckbAll
            // 
            this.ckbAll.AutoSize = true;
            this.ckbAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbAll.Location = new System.Drawing.Point(343, 3);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.Size = new System.Drawing.Size(96, 26);
            this.ckbAll.TabIndex = 27;
            this.ckbAll.Text = "下传所有数据";
            this.ckbAll.UseVisualStyleBackColor = true;
            this.ckbAll.Visible = false;
            this.ckbAll.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // txtSeach
            // 
            this.txtSeach.EmptyTextTip = null;
            this.txtSeach.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSeach.Location = new System.Drawing.Point(3, 6);
            this.txtSeach.MaxLength = 50;
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.Size = new System.Drawing.Size(222, 25);
            this.txtSeach.TabIndex = 17;
            this.txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyDown);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Location = new System.Drawing.Point(0, 633);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1078, 40);
            this.pagerControl1.TabIndex = 19;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 35;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.LineNo,
            this.idDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.CateName,
            this.specificationDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.Qty,
            this.PurchasePriceShow,
            this.purchasePriceDataGridViewTextBoxColumn,
            this.RetailPriceShow,
            this.retailPriceDataGridViewTextBoxColumn,
            this.VipPrice1Show,
            this.vipPrice1DataGridViewTextBoxColumn,
            this.WholePrice1,
            this.WholePrice1Show,
            this.MinPrice,
            this.MinPriceShow,
            this.brandIdDataGridViewTextBoxColumn,
            this.isDiscountDataGridViewTextBoxColumn,
            this.itemTypeDataGridViewTextBoxColumn,
            this.packFactorDataGridViewTextBoxColumn,
            this.isPointDataGridViewTextBoxColumn,
            this.pointValueDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.shortNameDataGridViewTextBoxColumn,
            this.SelfNum,
            this.ProductionDate,
            this.ItemNameColorSize});
            this.dataGridView1.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dataGridView1.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridView1.Location = new System.Drawing.Point(0, 41);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 35;
            this.dataGridView1.Size = new System.Drawing.Size(1078, 592);
            this.dataGridView1.TabIndex = 20;
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckBox.Width = 45;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 45;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            this.CateName.HeaderText = "类别";
            this.CateName.Name = "CateName";
            this.CateName.ReadOnly = true;
            this.CateName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CateName.Width = 120;
            // 
            // specificationDataGridViewTextBoxColumn
            // 
            this.specificationDataGridViewTextBoxColumn.DataPropertyName = "Specification";
            this.specificationDataGridViewTextBoxColumn.HeaderText = "规格";
            this.specificationDataGridViewTextBoxColumn.Name = "specificationDataGridViewTextBoxColumn";
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            this.Qty.HeaderText = "库存";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Visible = false;
            // 
            // PurchasePriceShow
            // 
            this.PurchasePriceShow.DataPropertyName = "PurchasePriceShow";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PurchasePriceShow.DefaultCellStyle = dataGridViewCellStyle5;
            this.PurchasePriceShow.HeaderText = "进货价";
            this.PurchasePriceShow.Name = "PurchasePriceShow";
            this.PurchasePriceShow.Width = 80;
            // 
            // purchasePriceDataGridViewTextBoxColumn
            // 
            this.purchasePriceDataGridViewTextBoxColumn.DataPropertyName = "PurchasePrice";
            this.purchasePriceDataGridViewTextBoxColumn.HeaderText = "进货价";
            this.purchasePriceDataGridViewTextBoxColumn.Name = "purchasePriceDataGridViewTextBoxColumn";
            // 
            // RetailPriceShow
            // 
            this.RetailPriceShow.DataPropertyName = "RetailPriceShow";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RetailPriceShow.DefaultCellStyle = dataGridViewCellStyle6;
            this.RetailPriceShow.HeaderText = "销售价";
            this.RetailPriceShow.Name = "RetailPriceShow";
            this.RetailPriceShow.Width = 80;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "销售价";
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            // 
            // VipPrice1Show
            // 
            this.VipPrice1Show.DataPropertyName = "VipPrice1Show";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.VipPrice1Show.DefaultCellStyle = dataGridViewCellStyle7;
            this.VipPrice1Show.HeaderText = "会员价";
            this.VipPrice1Show.Name = "VipPrice1Show";
            this.VipPrice1Show.Width = 80;
            // 
            // vipPrice1DataGridViewTextBoxColumn
            // 
            this.vipPrice1DataGridViewTextBoxColumn.DataPropertyName = "VipPrice1";
            this.vipPrice1DataGridViewTextBoxColumn.HeaderText = "会员价";
            this.vipPrice1DataGridViewTextBoxColumn.Name = "vipPrice1DataGridViewTextBoxColumn";
            // 
            // WholePrice1
            // 
            this.WholePrice1.DataPropertyName = "WholePrice1";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.NullValue = null;
            this.WholePrice1.DefaultCellStyle = dataGridViewCellStyle8;
            this.WholePrice1.HeaderText = "批发价";
            this.WholePrice1.Name = "WholePrice1";
            this.WholePrice1.ReadOnly = true;
            this.WholePrice1.Width = 80;
            // 
            // WholePrice1Show
            // 
            this.WholePrice1Show.DataPropertyName = "WholePrice1Show";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.WholePrice1Show.DefaultCellStyle = dataGridViewCellStyle9;
            this.WholePrice1Show.HeaderText = "批发价";
            this.WholePrice1Show.Name = "WholePrice1Show";
            this.WholePrice1Show.ReadOnly = true;
            this.WholePrice1Show.Width = 80;
            // 
            // MinPrice
            // 
            this.MinPrice.DataPropertyName = "MinPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.NullValue = null;
            this.MinPrice.DefaultCellStyle = dataGridViewCellStyle10;
            this.MinPrice.HeaderText = "网店价";
            this.MinPrice.Name = "MinPrice";
            this.MinPrice.ReadOnly = true;
            this.MinPrice.Width = 80;
            // 
            // MinPriceShow
            // 
            this.MinPriceShow.DataPropertyName = "MinPriceShow";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MinPriceShow.DefaultCellStyle = dataGridViewCellStyle11;
            this.MinPriceShow.HeaderText = "网店价";
            this.MinPriceShow.Name = "MinPriceShow";
            this.MinPriceShow.ReadOnly = true;
            this.MinPriceShow.Width = 80;
            // 
            // brandIdDataGridViewTextBoxColumn
            // 
            this.brandIdDataGridViewTextBoxColumn.DataPropertyName = "BrandId";
            this.brandIdDataGridViewTextBoxColumn.HeaderText = "品牌";
            this.brandIdDataGridViewTextBoxColumn.Name = "brandIdDataGridViewTextBoxColumn";
            // 
            // isDiscountDataGridViewTextBoxColumn
            // 
            this.isDiscountDataGridViewTextBoxColumn.DataPropertyName = "IsDiscount";
            this.isDiscountDataGridViewTextBoxColumn.HeaderText = "是否改价";
            this.isDiscountDataGridViewTextBoxColumn.Name = "isDiscountDataGridViewTextBoxColumn";
            // 
            // itemTypeDataGridViewTextBoxColumn
            // 
            this.itemTypeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            this.itemTypeDataGridViewTextBoxColumn.HeaderText = "商品类型";
            this.itemTypeDataGridViewTextBoxColumn.Name = "itemTypeDataGridViewTextBoxColumn";
            // 
            // packFactorDataGridViewTextBoxColumn
            // 
            this.packFactorDataGridViewTextBoxColumn.DataPropertyName = "PackFactor";
            this.packFactorDataGridViewTextBoxColumn.HeaderText = "进货规格";
            this.packFactorDataGridViewTextBoxColumn.Name = "packFactorDataGridViewTextBoxColumn";
            // 
            // isPointDataGridViewTextBoxColumn
            // 
            this.isPointDataGridViewTextBoxColumn.DataPropertyName = "IsPointName";
            this.isPointDataGridViewTextBoxColumn.HeaderText = "是否积分";
            this.isPointDataGridViewTextBoxColumn.Name = "isPointDataGridViewTextBoxColumn";
            // 
            // pointValueDataGridViewTextBoxColumn
            // 
            this.pointValueDataGridViewTextBoxColumn.DataPropertyName = "PointValue";
            this.pointValueDataGridViewTextBoxColumn.HeaderText = "积分值";
            this.pointValueDataGridViewTextBoxColumn.Name = "pointValueDataGridViewTextBoxColumn";
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "ItemStatus";
            this.statusDataGridViewTextBoxColumn.HeaderText = "商品状态";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            // 
            // shortNameDataGridViewTextBoxColumn
            // 
            this.shortNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
            this.shortNameDataGridViewTextBoxColumn.HeaderText = "商品全名";
            this.shortNameDataGridViewTextBoxColumn.Name = "shortNameDataGridViewTextBoxColumn";
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.SelfNum.DefaultCellStyle = dataGridViewCellStyle12;
            this.SelfNum.HeaderText = "商品货号";
            this.SelfNum.Name = "SelfNum";
            // 
            // ProductionDate
            // 
            this.ProductionDate.DataPropertyName = "ProductionDate";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "yyyy-MM-dd";
            dataGridViewCellStyle13.NullValue = null;
            this.ProductionDate.DefaultCellStyle = dataGridViewCellStyle13;
            this.ProductionDate.HeaderText = "生产日期";
            this.ProductionDate.Name = "ProductionDate";
            this.ProductionDate.Width = 80;
            // 
            // ItemNameColorSize
            // 
            this.ItemNameColorSize.DataPropertyName = "ItemNameColorSize";
            this.ItemNameColorSize.HeaderText = "名称颜色尺码";
            this.ItemNameColorSize.Name = "ItemNameColorSize";
            this.ItemNameColorSize.ReadOnly = true;
            this.ItemNameColorSize.Visible = false;
            // 
            // chbChoose
            // 
            this.chbChoose.AutoSize = true;
            this.chbChoose.Location = new System.Drawing.Point(17, 51);
            this.chbChoose.Name = "chbChoose";
            this.chbChoose.Size = new System.Drawing.Size(15, 14);
            this.chbChoose.TabIndex = 26;
            this.chbChoose.UseVisualStyleBackColor = true;
            this.chbChoose.CheckedChanged += new System.EventHandler(this.chbChoose_CheckedChanged);
            // 
            // FrmInventoryIssue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 673);
            this.Controls.Add(this.chbChoose);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pagerControl1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmInventoryIssue";
            this.Text = "下传商品信息";
            this.Load += new System.EventHandler(this.FrmInventoryIssue_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton tButton1;
        private TextBoxWatermark.WatermarkTextBox txtSeach;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dataGridView1;
        private System.Windows.Forms.CheckBox chbChoose;
        private System.Windows.Forms.CheckBox ckbAll;
        private System.Windows.Forms.ComboBox cmbTemplateType;
        private System.Windows.Forms.Button buttn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePriceShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPriceShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1Show;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice1Show;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinPriceShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn brandIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDiscountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn packFactorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isPointDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pointValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shortNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNameColorSize;
    }
}
