namespace DrasaRia.ItemManageUI
{
    partial class FrmSpecificationItemList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecificationItemList));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlUpRight = new System.Windows.Forms.Panel();
            this.ckbNo = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnBatch = new DrasaRia.TControl.TButton();
            this.btndel = new DrasaRia.TControl.TButton();
            this.tBtnExport = new DrasaRia.TControl.TButton();
            this.tBtnExportAll = new DrasaRia.TControl.TButton();
            this.tBtnImport = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.txtSeach = new TextBoxWatermark.WatermarkTextBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.trv = new System.Windows.Forms.TreeView();
            this.pnlLowRight = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.chbChoose = new System.Windows.Forms.CheckBox();
            this.dgvSpeItem = new DrasaRia.TControl.TDataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cateNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholePrice1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTypeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPointNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemSpuMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbpHome.SuspendLayout();
            this.pnlUpRight.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlLowRight.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSpuMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 2;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlUpRight, 1, 0);
            this.tbpHome.Controls.Add(this.pnlLeft, 0, 0);
            this.tbpHome.Controls.Add(this.pnlLowRight, 1, 2);
            this.tbpHome.Controls.Add(this.pnlCenter, 1, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(2);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.Size = new System.Drawing.Size(1084, 661);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlUpRight
            // 
            this.pnlUpRight.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlUpRight.Controls.Add(this.ckbNo);
            this.pnlUpRight.Controls.Add(this.flowLayoutPanel1);
            this.pnlUpRight.Controls.Add(this.txtSeach);
            this.pnlUpRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUpRight.Location = new System.Drawing.Point(150, 0);
            this.pnlUpRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlUpRight.Name = "pnlUpRight";
            this.pnlUpRight.Size = new System.Drawing.Size(934, 37);
            this.pnlUpRight.TabIndex = 1;
            // 
            // ckbNo
            // 
            this.ckbNo.AutoSize = true;
            this.ckbNo.Location = new System.Drawing.Point(230, 12);
            this.ckbNo.Name = "ckbNo";
            this.ckbNo.Size = new System.Drawing.Size(72, 16);
            this.ckbNo.TabIndex = 25;
            this.ckbNo.Text = "停售商品";
            this.ckbNo.UseVisualStyleBackColor = true;
            this.ckbNo.Click += new System.EventHandler(this.ckbNo_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Controls.Add(this.btnAdd);
            this.flowLayoutPanel1.Controls.Add(this.btnBatch);
            this.flowLayoutPanel1.Controls.Add(this.btndel);
            this.flowLayoutPanel1.Controls.Add(this.tBtnExport);
            this.flowLayoutPanel1.Controls.Add(this.tBtnExportAll);
            this.flowLayoutPanel1.Controls.Add(this.tBtnImport);
            this.flowLayoutPanel1.Controls.Add(this.tButton1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(306, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(619, 32);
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
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.FunctionName = null;
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(69, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 26);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatch.FunctionName = null;
            this.btnBatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBatch.Location = new System.Drawing.Point(135, 3);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(71, 26);
            this.btnBatch.TabIndex = 23;
            this.btnBatch.Text = "批量操作";
            this.btnBatch.UseVisualStyleBackColor = false;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // btndel
            // 
            this.btndel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btndel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndel.FunctionName = null;
            this.btndel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btndel.Location = new System.Drawing.Point(212, 3);
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(60, 26);
            this.btndel.TabIndex = 16;
            this.btndel.Text = "删除";
            this.btndel.UseVisualStyleBackColor = false;
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            // 
            // tBtnExport
            // 
            this.tBtnExport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tBtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnExport.FunctionName = null;
            this.tBtnExport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tBtnExport.Location = new System.Drawing.Point(278, 3);
            this.tBtnExport.Name = "tBtnExport";
            this.tBtnExport.Size = new System.Drawing.Size(80, 26);
            this.tBtnExport.TabIndex = 19;
            this.tBtnExport.Text = "导出当前页";
            this.tBtnExport.UseVisualStyleBackColor = false;
            this.tBtnExport.Click += new System.EventHandler(this.tBtnExport_Click);
            // 
            // tBtnExportAll
            // 
            this.tBtnExportAll.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tBtnExportAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnExportAll.FunctionName = null;
            this.tBtnExportAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tBtnExportAll.Location = new System.Drawing.Point(364, 3);
            this.tBtnExportAll.Name = "tBtnExportAll";
            this.tBtnExportAll.Size = new System.Drawing.Size(80, 26);
            this.tBtnExportAll.TabIndex = 20;
            this.tBtnExportAll.Text = "导出所有页";
            this.tBtnExportAll.UseVisualStyleBackColor = false;
            this.tBtnExportAll.Click += new System.EventHandler(this.tBtnExportAll_Click);
            // 
            // tBtnImport
            // 
            this.tBtnImport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tBtnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnImport.FunctionName = null;
            this.tBtnImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tBtnImport.Location = new System.Drawing.Point(450, 3);
            this.tBtnImport.Name = "tBtnImport";
            this.tBtnImport.Size = new System.Drawing.Size(71, 26);
            this.tBtnImport.TabIndex = 21;
            this.tBtnImport.Text = "导入商品";
            this.tBtnImport.UseVisualStyleBackColor = false;
            this.tBtnImport.Visible = false;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.FunctionName = null;
            this.tButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tButton1.Location = new System.Drawing.Point(527, 3);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(80, 26);
            this.tButton1.TabIndex = 22;
            this.tButton1.Text = "导入商品库";
            this.tButton1.UseVisualStyleBackColor = false;
            this.tButton1.Visible = false;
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
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.trv);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.tbpHome.SetRowSpan(this.pnlLeft, 3);
            this.pnlLeft.Size = new System.Drawing.Size(150, 661);
            this.pnlLeft.TabIndex = 0;
            // 
            // trv
            // 
            this.trv.Dock = System.Windows.Forms.DockStyle.Left;
            this.trv.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.trv.HideSelection = false;
            this.trv.Location = new System.Drawing.Point(0, 0);
            this.trv.Name = "trv";
            this.trv.Size = new System.Drawing.Size(150, 661);
            this.trv.TabIndex = 3;
            this.trv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_AfterSelect);
            // 
            // pnlLowRight
            // 
            this.pnlLowRight.Controls.Add(this.pagerControl1);
            this.pnlLowRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLowRight.Location = new System.Drawing.Point(150, 621);
            this.pnlLowRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLowRight.Name = "pnlLowRight";
            this.pnlLowRight.Size = new System.Drawing.Size(934, 40);
            this.pnlLowRight.TabIndex = 2;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(934, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.chbChoose);
            this.pnlCenter.Controls.Add(this.dgvSpeItem);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(150, 40);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(934, 581);
            this.pnlCenter.TabIndex = 3;
            // 
            // chbChoose
            // 
            this.chbChoose.AutoSize = true;
            this.chbChoose.Location = new System.Drawing.Point(16, 9);
            this.chbChoose.Name = "chbChoose";
            this.chbChoose.Size = new System.Drawing.Size(15, 14);
            this.chbChoose.TabIndex = 26;
            this.chbChoose.UseVisualStyleBackColor = true;
            this.chbChoose.Click += new System.EventHandler(this.chbChoose_Click);
            // 
            // dgvSpeItem
            // 
            this.dgvSpeItem.AllowUserToAddRows = false;
            this.dgvSpeItem.AllowUserToDeleteRows = false;
            this.dgvSpeItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvSpeItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSpeItem.AutoGenerateColumns = false;
            this.dgvSpeItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvSpeItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSpeItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvSpeItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSpeItem.ColumnHeadersHeight = 35;
            this.dgvSpeItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSpeItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.LineNo,
            this.dgvBtnUpdate,
            this.idDataGridViewTextBoxColumn,
            this.spuCodeDataGridViewTextBoxColumn,
            this.spuNameDataGridViewTextBoxColumn,
            this.cateNameDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.specificationDataGridViewTextBoxColumn,
            this.purchasePriceDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.vipPrice1DataGridViewTextBoxColumn,
            this.wholePrice1DataGridViewTextBoxColumn,
            this.itemTypeNameDataGridViewTextBoxColumn,
            this.isPointNameDataGridViewTextBoxColumn,
            this.statusNameDataGridViewTextBoxColumn});
            this.dgvSpeItem.CustomFormats = "NN2";
            this.dgvSpeItem.CustomGridColumns = null;
            this.dgvSpeItem.DataSource = this.itemSpuMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSpeItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSpeItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSpeItem.EnableHeadersVisualStyles = false;
            this.dgvSpeItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvSpeItem.Location = new System.Drawing.Point(0, 0);
            this.dgvSpeItem.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSpeItem.Name = "dgvSpeItem";
            this.dgvSpeItem.RowHeadersVisible = false;
            this.dgvSpeItem.RowTemplate.Height = 35;
            this.dgvSpeItem.Size = new System.Drawing.Size(934, 581);
            this.dgvSpeItem.TabIndex = 0;
            this.dgvSpeItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSpeItem_CellClick);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.MinimumWidth = 45;
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Width = 45;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.MinimumWidth = 40;
            this.LineNo.Name = "LineNo";
            this.LineNo.Width = 40;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.DataPropertyName = "dgvBtnUpdate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.MinimumWidth = 45;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 45;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // spuCodeDataGridViewTextBoxColumn
            // 
            this.spuCodeDataGridViewTextBoxColumn.DataPropertyName = "SpuCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.spuCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.spuCodeDataGridViewTextBoxColumn.HeaderText = "商品编号";
            this.spuCodeDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.spuCodeDataGridViewTextBoxColumn.Name = "spuCodeDataGridViewTextBoxColumn";
            // 
            // spuNameDataGridViewTextBoxColumn
            // 
            this.spuNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.spuNameDataGridViewTextBoxColumn.DataPropertyName = "SpuName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.spuNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.spuNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.spuNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.spuNameDataGridViewTextBoxColumn.Name = "spuNameDataGridViewTextBoxColumn";
            // 
            // cateNameDataGridViewTextBoxColumn
            // 
            this.cateNameDataGridViewTextBoxColumn.DataPropertyName = "CateName";
            this.cateNameDataGridViewTextBoxColumn.HeaderText = "分类";
            this.cateNameDataGridViewTextBoxColumn.Name = "cateNameDataGridViewTextBoxColumn";
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.Width = 50;
            // 
            // specificationDataGridViewTextBoxColumn
            // 
            this.specificationDataGridViewTextBoxColumn.DataPropertyName = "Specification";
            this.specificationDataGridViewTextBoxColumn.HeaderText = "规格";
            this.specificationDataGridViewTextBoxColumn.Name = "specificationDataGridViewTextBoxColumn";
            // 
            // purchasePriceDataGridViewTextBoxColumn
            // 
            this.purchasePriceDataGridViewTextBoxColumn.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.purchasePriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.purchasePriceDataGridViewTextBoxColumn.HeaderText = "进货价";
            this.purchasePriceDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.purchasePriceDataGridViewTextBoxColumn.Name = "purchasePriceDataGridViewTextBoxColumn";
            this.purchasePriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // vipPrice1DataGridViewTextBoxColumn
            // 
            this.vipPrice1DataGridViewTextBoxColumn.DataPropertyName = "VipPrice1";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vipPrice1DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.vipPrice1DataGridViewTextBoxColumn.HeaderText = "会员价";
            this.vipPrice1DataGridViewTextBoxColumn.MinimumWidth = 80;
            this.vipPrice1DataGridViewTextBoxColumn.Name = "vipPrice1DataGridViewTextBoxColumn";
            this.vipPrice1DataGridViewTextBoxColumn.Width = 80;
            // 
            // wholePrice1DataGridViewTextBoxColumn
            // 
            this.wholePrice1DataGridViewTextBoxColumn.DataPropertyName = "WholePrice1";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.wholePrice1DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.wholePrice1DataGridViewTextBoxColumn.HeaderText = "批发价";
            this.wholePrice1DataGridViewTextBoxColumn.MinimumWidth = 80;
            this.wholePrice1DataGridViewTextBoxColumn.Name = "wholePrice1DataGridViewTextBoxColumn";
            this.wholePrice1DataGridViewTextBoxColumn.Width = 80;
            // 
            // itemTypeNameDataGridViewTextBoxColumn
            // 
            this.itemTypeNameDataGridViewTextBoxColumn.DataPropertyName = "ItemTypeName";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.itemTypeNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.itemTypeNameDataGridViewTextBoxColumn.HeaderText = "商品类型";
            this.itemTypeNameDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.itemTypeNameDataGridViewTextBoxColumn.Name = "itemTypeNameDataGridViewTextBoxColumn";
            this.itemTypeNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // isPointNameDataGridViewTextBoxColumn
            // 
            this.isPointNameDataGridViewTextBoxColumn.DataPropertyName = "IsPointName";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isPointNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.isPointNameDataGridViewTextBoxColumn.HeaderText = "是否积分";
            this.isPointNameDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.isPointNameDataGridViewTextBoxColumn.Name = "isPointNameDataGridViewTextBoxColumn";
            this.isPointNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // statusNameDataGridViewTextBoxColumn
            // 
            this.statusNameDataGridViewTextBoxColumn.DataPropertyName = "StatusName";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.statusNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.statusNameDataGridViewTextBoxColumn.HeaderText = "商品状态";
            this.statusNameDataGridViewTextBoxColumn.Name = "statusNameDataGridViewTextBoxColumn";
            // 
            // itemSpuMasterBindingSource
            // 
            this.itemSpuMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemSpuMaster);
            // 
            // FrmSpecificationItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.tbpHome);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSpecificationItemList";
            this.Text = "商品资料";
            this.Shown += new System.EventHandler(this.FrmSpecificationItemList_Shown);
            this.tbpHome.ResumeLayout(false);
            this.pnlUpRight.ResumeLayout(false);
            this.pnlUpRight.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLowRight.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSpuMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TreeView trv;
        private System.Windows.Forms.Panel pnlUpRight;
        private System.Windows.Forms.CheckBox ckbNo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnBatch;
        private DrasaRia.TControl.TButton btndel;
        private DrasaRia.TControl.TButton tBtnExport;
        private DrasaRia.TControl.TButton tBtnExportAll;
        private DrasaRia.TControl.TButton tBtnImport;
        private DrasaRia.TControl.TButton tButton1;
        private TextBoxWatermark.WatermarkTextBox txtSeach;
        private System.Windows.Forms.Panel pnlLowRight;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel pnlCenter;
        private DrasaRia.TControl.TDataGridView dgvSpeItem;
        private System.Windows.Forms.BindingSource itemSpuMasterBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cateNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholePrice1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isPointNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.CheckBox chbChoose;
    }
}
