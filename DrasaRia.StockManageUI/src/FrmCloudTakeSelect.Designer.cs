namespace DrasaRia.StockManageUI
{
    partial class FrmCloudTakeSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCloudTakeSelect));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnl = new System.Windows.Forms.Panel();
            this.dgvSheetItem = new DrasaRia.TControl.TDataGridView();
            this.sortNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysUpdateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsPickItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubMit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.stkItemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkSheetIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkRefQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkItemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkCountQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeSysCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkSheetDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnl01 = new System.Windows.Forms.Panel();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.pnl02 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnColse = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSheetItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stkSheetDetailBindingSource)).BeginInit();
            this.pnl01.SuspendLayout();
            this.pnl02.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnl, 0, 1);
            this.tbpHome.Controls.Add(this.pnl01, 0, 2);
            this.tbpHome.Controls.Add(this.pnl02, 0, 3);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.Size = new System.Drawing.Size(860, 521);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.picExit);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(860, 48);
            this.pnlTitle.TabIndex = 1;
            // 
            // picExit
            // 
            this.picExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(826, 13);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(25, 25);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 6;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.lblTitle.Font = new System.Drawing.Font("黑体", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(359, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(223, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "商品盘点明细";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.dgvSheetItem);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(1, 49);
            this.pnl.Margin = new System.Windows.Forms.Padding(1);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(858, 411);
            this.pnl.TabIndex = 37;
            // 
            // dgvSheetItem
            // 
            this.dgvSheetItem.AllowUserToAddRows = false;
            this.dgvSheetItem.AllowUserToDeleteRows = false;
            this.dgvSheetItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSheetItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSheetItem.AutoGenerateColumns = false;
            this.dgvSheetItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvSheetItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSheetItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSheetItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSheetItem.ColumnHeadersHeight = 35;
            this.dgvSheetItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSheetItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortNoDataGridViewTextBoxColumn,
            this.sysUpdateTimeDataGridViewTextBoxColumn,
            this.itemIdDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.IsPickItem,
            this.selfNumDataGridViewTextBoxColumn,
            this.PurchasePrice,
            this.countQty,
            this.SubMit,
            this.stkItemIdDataGridViewTextBoxColumn,
            this.stkSheetIdDataGridViewTextBoxColumn,
            this.stkRefQtyDataGridViewTextBoxColumn,
            this.itemTypeDataGridViewTextBoxColumn,
            this.stkIdDataGridViewTextBoxColumn,
            this.stkItemCodeDataGridViewTextBoxColumn,
            this.stkCountQtyDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn,
            this.storeIdDataGridViewTextBoxColumn,
            this.storeSysCodeDataGridViewTextBoxColumn});
            this.dgvSheetItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvSheetItem.CustomGridColumns = null;
            this.dgvSheetItem.DataSource = this.stkSheetDetailBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSheetItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSheetItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSheetItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSheetItem.EnableHeadersVisualStyles = false;
            this.dgvSheetItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSheetItem.Location = new System.Drawing.Point(0, 0);
            this.dgvSheetItem.Name = "dgvSheetItem";
            this.dgvSheetItem.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvSheetItem.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSheetItem.RowTemplate.Height = 35;
            this.dgvSheetItem.Size = new System.Drawing.Size(858, 411);
            this.dgvSheetItem.TabIndex = 32;
            this.dgvSheetItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSheetItemContentClick);
            this.dgvSheetItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSheetItem_CellValidating);
            this.dgvSheetItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSheetItem_DataError);
            this.dgvSheetItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvSheetItem_KeyPress);
            // 
            // sortNoDataGridViewTextBoxColumn
            // 
            this.sortNoDataGridViewTextBoxColumn.DataPropertyName = "sortNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sortNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.sortNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.sortNoDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.sortNoDataGridViewTextBoxColumn.Name = "sortNoDataGridViewTextBoxColumn";
            this.sortNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sortNoDataGridViewTextBoxColumn.Width = 50;
            // 
            // sysUpdateTimeDataGridViewTextBoxColumn
            // 
            this.sysUpdateTimeDataGridViewTextBoxColumn.DataPropertyName = "sysUpdateTime";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.sysUpdateTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.sysUpdateTimeDataGridViewTextBoxColumn.HeaderText = "盘点单号";
            this.sysUpdateTimeDataGridViewTextBoxColumn.MinimumWidth = 140;
            this.sysUpdateTimeDataGridViewTextBoxColumn.Name = "sysUpdateTimeDataGridViewTextBoxColumn";
            this.sysUpdateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.sysUpdateTimeDataGridViewTextBoxColumn.Width = 140;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "itemCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.MinimumWidth = 140;
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 140;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "itemName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 140;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // IsPickItem
            // 
            this.IsPickItem.DataPropertyName = "IsPickItem";
            this.IsPickItem.HeaderText = "商品类型";
            this.IsPickItem.MinimumWidth = 80;
            this.IsPickItem.Name = "IsPickItem";
            this.IsPickItem.ReadOnly = true;
            this.IsPickItem.Width = 80;
            // 
            // selfNumDataGridViewTextBoxColumn
            // 
            this.selfNumDataGridViewTextBoxColumn.DataPropertyName = "SelfNum";
            this.selfNumDataGridViewTextBoxColumn.HeaderText = "货号";
            this.selfNumDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.selfNumDataGridViewTextBoxColumn.Name = "selfNumDataGridViewTextBoxColumn";
            this.selfNumDataGridViewTextBoxColumn.ReadOnly = true;
            this.selfNumDataGridViewTextBoxColumn.Width = 80;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "purchasePrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.MinimumWidth = 80;
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            this.PurchasePrice.Width = 80;
            // 
            // countQty
            // 
            this.countQty.DataPropertyName = "countQty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.countQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.countQty.HeaderText = "盘点数量";
            this.countQty.MinimumWidth = 80;
            this.countQty.Name = "countQty";
            this.countQty.Width = 80;
            // 
            // SubMit
            // 
            this.SubMit.DataPropertyName = "SubMit";
            this.SubMit.HeaderText = "操作";
            this.SubMit.MinimumWidth = 80;
            this.SubMit.Name = "SubMit";
            this.SubMit.ReadOnly = true;
            this.SubMit.Text = "操作";
            this.SubMit.ToolTipText = "保存对应的更改";
            this.SubMit.Visible = false;
            this.SubMit.Width = 80;
            // 
            // stkItemIdDataGridViewTextBoxColumn
            // 
            this.stkItemIdDataGridViewTextBoxColumn.DataPropertyName = "stkItemId";
            this.stkItemIdDataGridViewTextBoxColumn.HeaderText = "stkItemId";
            this.stkItemIdDataGridViewTextBoxColumn.Name = "stkItemIdDataGridViewTextBoxColumn";
            this.stkItemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // stkSheetIdDataGridViewTextBoxColumn
            // 
            this.stkSheetIdDataGridViewTextBoxColumn.DataPropertyName = "stkSheetId";
            this.stkSheetIdDataGridViewTextBoxColumn.HeaderText = "stkSheetId";
            this.stkSheetIdDataGridViewTextBoxColumn.Name = "stkSheetIdDataGridViewTextBoxColumn";
            this.stkSheetIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // stkRefQtyDataGridViewTextBoxColumn
            // 
            this.stkRefQtyDataGridViewTextBoxColumn.DataPropertyName = "stkRefQty";
            this.stkRefQtyDataGridViewTextBoxColumn.HeaderText = "stkRefQty";
            this.stkRefQtyDataGridViewTextBoxColumn.Name = "stkRefQtyDataGridViewTextBoxColumn";
            this.stkRefQtyDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemTypeDataGridViewTextBoxColumn
            // 
            this.itemTypeDataGridViewTextBoxColumn.DataPropertyName = "itemType";
            this.itemTypeDataGridViewTextBoxColumn.HeaderText = "itemType";
            this.itemTypeDataGridViewTextBoxColumn.Name = "itemTypeDataGridViewTextBoxColumn";
            this.itemTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // stkIdDataGridViewTextBoxColumn
            // 
            this.stkIdDataGridViewTextBoxColumn.DataPropertyName = "stkId";
            this.stkIdDataGridViewTextBoxColumn.HeaderText = "stkId";
            this.stkIdDataGridViewTextBoxColumn.Name = "stkIdDataGridViewTextBoxColumn";
            this.stkIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // stkItemCodeDataGridViewTextBoxColumn
            // 
            this.stkItemCodeDataGridViewTextBoxColumn.DataPropertyName = "stkItemCode";
            this.stkItemCodeDataGridViewTextBoxColumn.HeaderText = "stkItemCode";
            this.stkItemCodeDataGridViewTextBoxColumn.Name = "stkItemCodeDataGridViewTextBoxColumn";
            this.stkItemCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // stkCountQtyDataGridViewTextBoxColumn
            // 
            this.stkCountQtyDataGridViewTextBoxColumn.DataPropertyName = "stkCountQty";
            this.stkCountQtyDataGridViewTextBoxColumn.HeaderText = "stkCountQty";
            this.stkCountQtyDataGridViewTextBoxColumn.Name = "stkCountQtyDataGridViewTextBoxColumn";
            this.stkCountQtyDataGridViewTextBoxColumn.Visible = false;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "retailPrice";
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "retailPrice";
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // storeIdDataGridViewTextBoxColumn
            // 
            this.storeIdDataGridViewTextBoxColumn.DataPropertyName = "storeId";
            this.storeIdDataGridViewTextBoxColumn.HeaderText = "storeId";
            this.storeIdDataGridViewTextBoxColumn.Name = "storeIdDataGridViewTextBoxColumn";
            this.storeIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // storeSysCodeDataGridViewTextBoxColumn
            // 
            this.storeSysCodeDataGridViewTextBoxColumn.DataPropertyName = "storeSysCode";
            this.storeSysCodeDataGridViewTextBoxColumn.HeaderText = "storeSysCode";
            this.storeSysCodeDataGridViewTextBoxColumn.Name = "storeSysCodeDataGridViewTextBoxColumn";
            this.storeSysCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // stkSheetDetailBindingSource
            // 
            this.stkSheetDetailBindingSource.DataSource = typeof(DrasaRia.API.StkSheetDetail);
            // 
            // pnl01
            // 
            this.pnl01.Controls.Add(this.lblText2);
            this.pnl01.Controls.Add(this.lblText);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(1, 462);
            this.pnl01.Margin = new System.Windows.Forms.Padding(1);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(858, 18);
            this.pnl01.TabIndex = 38;
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(165, 2);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(53, 12);
            this.lblText2.TabIndex = 1;
            this.lblText2.Text = "总盘点数";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(4, 2);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(53, 12);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "盘点单数";
            // 
            // pnl02
            // 
            this.pnl02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl02.Controls.Add(this.textBox1);
            this.pnl02.Controls.Add(this.panel1);
            this.pnl02.Controls.Add(this.btnColse);
            this.pnl02.Controls.Add(this.btnSave);
            this.pnl02.Location = new System.Drawing.Point(0, 481);
            this.pnl02.Margin = new System.Windows.Forms.Padding(0);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(860, 40);
            this.pnl02.TabIndex = 39;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("宋体", 7F);
            this.textBox1.Location = new System.Drawing.Point(3, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1, 18);
            this.textBox1.TabIndex = 33;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 1);
            this.panel1.TabIndex = 32;
            // 
            // btnColse
            // 
            this.btnColse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnColse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnColse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColse.Font = new System.Drawing.Font("黑体", 12F);
            this.btnColse.ForeColor = System.Drawing.Color.White;
            this.btnColse.FunctionName = null;
            this.btnColse.Location = new System.Drawing.Point(428, 2);
            this.btnColse.Name = "btnColse";
            this.btnColse.Size = new System.Drawing.Size(100, 36);
            this.btnColse.TabIndex = 31;
            this.btnColse.Text = "取消Esc";
            this.btnColse.UseVisualStyleBackColor = false;
            this.btnColse.Click += new System.EventHandler(this.btnColse_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(129)))), ((int)(((byte)(13)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(293, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 36);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "保存Enter";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmCloudTakeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 521);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCloudTakeSelect";
            this.Text = "商品盘点明细";
            this.Shown += new System.EventHandler(this.FrmCloudTakeSelect_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCloudTakeSelect_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSheetItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stkSheetDetailBindingSource)).EndInit();
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            this.pnl02.ResumeLayout(false);
            this.pnl02.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnl;
        private DrasaRia.TControl.TDataGridView dgvSheetItem;
        private System.Windows.Forms.BindingSource stkSheetDetailBindingSource;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysUpdateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsPickItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn countQty;
        private System.Windows.Forms.DataGridViewButtonColumn SubMit;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkSheetIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkRefQtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkItemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stkCountQtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeSysCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel pnl02;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnColse;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
    }
}
