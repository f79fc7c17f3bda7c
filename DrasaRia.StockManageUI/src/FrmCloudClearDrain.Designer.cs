namespace DrasaRia.StockManageUI
{
    partial class FrmCloudClearDrain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCloudClearDrain));
            this.tabpnl = new System.Windows.Forms.TableLayoutPanel();
            this.pnl04 = new System.Windows.Forms.Panel();
            this.lblNumber2 = new System.Windows.Forms.Label();
            this.lblNumber1 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.chk01 = new System.Windows.Forms.CheckBox();
            this.dgvRainItem = new DrasaRia.TControl.TDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dvgChck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seqDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stkSheetdetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnl02 = new System.Windows.Forms.Panel();
            this.bntNochek = new DrasaRia.TControl.TButton();
            this.txtContext = new TextBoxWatermark.WatermarkTextBox();
            this.txtStkQty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btndrain = new DrasaRia.TControl.TButton();
            this.btnGo = new DrasaRia.TControl.TButton();
            this.btnExt = new DrasaRia.TControl.TButton();
            this.btnQury = new DrasaRia.TControl.TButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabpnl.SuspendLayout();
            this.pnl04.SuspendLayout();
            this.pnl03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRainItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stkSheetdetailsBindingSource)).BeginInit();
            this.pnl02.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabpnl
            // 
            this.tabpnl.ColumnCount = 1;
            this.tabpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabpnl.Controls.Add(this.pnl04, 0, 3);
            this.tabpnl.Controls.Add(this.pnl03, 0, 2);
            this.tabpnl.Controls.Add(this.pnl02, 0, 1);
            this.tabpnl.Controls.Add(this.panel1, 0, 0);
            this.tabpnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabpnl.Location = new System.Drawing.Point(1, 1);
            this.tabpnl.Name = "tabpnl";
            this.tabpnl.RowCount = 4;
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabpnl.Size = new System.Drawing.Size(998, 598);
            this.tabpnl.TabIndex = 0;
            // 
            // pnl04
            // 
            this.pnl04.Controls.Add(this.lblNumber2);
            this.pnl04.Controls.Add(this.lblNumber1);
            this.pnl04.Controls.Add(this.lblText2);
            this.pnl04.Controls.Add(this.lblText);
            this.pnl04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl04.Location = new System.Drawing.Point(1, 569);
            this.pnl04.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnl04.Name = "pnl04";
            this.pnl04.Size = new System.Drawing.Size(996, 28);
            this.pnl04.TabIndex = 3;
            // 
            // lblNumber2
            // 
            this.lblNumber2.AutoSize = true;
            this.lblNumber2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblNumber2.Location = new System.Drawing.Point(241, 9);
            this.lblNumber2.Name = "lblNumber2";
            this.lblNumber2.Size = new System.Drawing.Size(11, 12);
            this.lblNumber2.TabIndex = 3;
            this.lblNumber2.Text = "0";
            // 
            // lblNumber1
            // 
            this.lblNumber1.AutoSize = true;
            this.lblNumber1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblNumber1.Location = new System.Drawing.Point(64, 8);
            this.lblNumber1.Name = "lblNumber1";
            this.lblNumber1.Size = new System.Drawing.Size(11, 12);
            this.lblNumber1.TabIndex = 2;
            this.lblNumber1.Text = "0";
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(181, 8);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(65, 12);
            this.lblText2.TabIndex = 1;
            this.lblText2.Text = "总盘点数：";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 9F);
            this.lblText.Location = new System.Drawing.Point(5, 7);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(65, 12);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "商品总数：";
            // 
            // pnl03
            // 
            this.pnl03.Controls.Add(this.chk01);
            this.pnl03.Controls.Add(this.dgvRainItem);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl03.Location = new System.Drawing.Point(1, 96);
            this.pnl03.Margin = new System.Windows.Forms.Padding(1);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(996, 471);
            this.pnl03.TabIndex = 2;
            // 
            // chk01
            // 
            this.chk01.AutoSize = true;
            this.chk01.Location = new System.Drawing.Point(16, 14);
            this.chk01.Name = "chk01";
            this.chk01.Size = new System.Drawing.Size(15, 14);
            this.chk01.TabIndex = 1;
            this.chk01.UseVisualStyleBackColor = true;
            this.chk01.Visible = false;
            // 
            // dgvRainItem
            // 
            this.dgvRainItem.AllowUserToAddRows = false;
            this.dgvRainItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvRainItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRainItem.AutoGenerateColumns = false;
            this.dgvRainItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvRainItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRainItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvRainItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRainItem.ColumnHeadersHeight = 40;
            this.dgvRainItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRainItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.dvgChck,
            this.itemIdDataGridViewTextBoxColumn,
            this.seqDataGridViewTextBoxColumn,
            this.itemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.selfNumDataGridViewTextBoxColumn,
            this.PurchasePrice,
            this.retailPriceDataGridViewTextBoxColumn,
            this.itemqty,
            this.CateName,
            this.countQty});
            this.dgvRainItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNN2";
            this.dgvRainItem.CustomGridColumns = null;
            this.dgvRainItem.DataSource = this.stkSheetdetailsBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 11F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRainItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRainItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRainItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRainItem.EnableHeadersVisualStyles = false;
            this.dgvRainItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvRainItem.Location = new System.Drawing.Point(0, 0);
            this.dgvRainItem.Name = "dgvRainItem";
            this.dgvRainItem.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRainItem.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRainItem.RowTemplate.Height = 35;
            this.dgvRainItem.Size = new System.Drawing.Size(996, 471);
            this.dgvRainItem.TabIndex = 0;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // dvgChck
            // 
            this.dvgChck.DataPropertyName = "dvgChck";
            this.dvgChck.HeaderText = "";
            this.dvgChck.MinimumWidth = 45;
            this.dvgChck.Name = "dvgChck";
            this.dvgChck.Visible = false;
            this.dvgChck.Width = 45;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // seqDataGridViewTextBoxColumn
            // 
            this.seqDataGridViewTextBoxColumn.DataPropertyName = "Seq";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.seqDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.seqDataGridViewTextBoxColumn.HeaderText = "序号";
            this.seqDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.seqDataGridViewTextBoxColumn.Name = "seqDataGridViewTextBoxColumn";
            this.seqDataGridViewTextBoxColumn.ReadOnly = true;
            this.seqDataGridViewTextBoxColumn.Width = 55;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "商品条码";
            this.itemCode.MinimumWidth = 120;
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            this.itemCode.Width = 120;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "itemName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // selfNumDataGridViewTextBoxColumn
            // 
            this.selfNumDataGridViewTextBoxColumn.DataPropertyName = "selfNum";
            this.selfNumDataGridViewTextBoxColumn.HeaderText = "货号";
            this.selfNumDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.selfNumDataGridViewTextBoxColumn.Name = "selfNumDataGridViewTextBoxColumn";
            this.selfNumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.MinimumWidth = 80;
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            this.PurchasePrice.Width = 80;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N3";
            dataGridViewCellStyle8.NullValue = null;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "零售价";
            this.retailPriceDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // itemqty
            // 
            this.itemqty.DataPropertyName = "itemqty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N3";
            dataGridViewCellStyle9.NullValue = null;
            this.itemqty.DefaultCellStyle = dataGridViewCellStyle9;
            this.itemqty.HeaderText = "当前库存";
            this.itemqty.MinimumWidth = 80;
            this.itemqty.Name = "itemqty";
            this.itemqty.ReadOnly = true;
            this.itemqty.Width = 80;
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            this.CateName.HeaderText = "类别名称";
            this.CateName.Name = "CateName";
            this.CateName.ReadOnly = true;
            // 
            // countQty
            // 
            this.countQty.DataPropertyName = "countQty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.countQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.countQty.HeaderText = "盘点数量";
            this.countQty.MinimumWidth = 80;
            this.countQty.Name = "countQty";
            this.countQty.Visible = false;
            this.countQty.Width = 80;
            // 
            // stkSheetdetailsBindingSource
            // 
            this.stkSheetdetailsBindingSource.DataSource = typeof(DrasaRia.API.stkSheetdetails);
            // 
            // pnl02
            // 
            this.pnl02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl02.Controls.Add(this.bntNochek);
            this.pnl02.Controls.Add(this.txtContext);
            this.pnl02.Controls.Add(this.txtStkQty);
            this.pnl02.Controls.Add(this.label4);
            this.pnl02.Controls.Add(this.btndrain);
            this.pnl02.Controls.Add(this.btnGo);
            this.pnl02.Controls.Add(this.btnExt);
            this.pnl02.Controls.Add(this.btnQury);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(1, 51);
            this.pnl02.Margin = new System.Windows.Forms.Padding(1);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(996, 43);
            this.pnl02.TabIndex = 1;
            // 
            // bntNochek
            // 
            this.bntNochek.BackColor = System.Drawing.Color.Transparent;
            this.bntNochek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntNochek.Font = new System.Drawing.Font("宋体", 10F);
            this.bntNochek.ForeColor = System.Drawing.Color.White;
            this.bntNochek.FunctionName = null;
            this.bntNochek.Location = new System.Drawing.Point(397, 2);
            this.bntNochek.Name = "bntNochek";
            this.bntNochek.Size = new System.Drawing.Size(75, 36);
            this.bntNochek.TabIndex = 65;
            this.bntNochek.Text = "先不审核";
            this.bntNochek.UseVisualStyleBackColor = false;
            this.bntNochek.Click += new System.EventHandler(this.bntNochek_Click);
            // 
            // txtContext
            // 
            this.txtContext.EmptyTextTip = null;
            this.txtContext.Font = new System.Drawing.Font("宋体", 11F);
            this.txtContext.Location = new System.Drawing.Point(4, 9);
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new System.Drawing.Size(141, 24);
            this.txtContext.TabIndex = 58;
            // 
            // txtStkQty
            // 
            this.txtStkQty.Font = new System.Drawing.Font("宋体", 10F);
            this.txtStkQty.Location = new System.Drawing.Point(949, 13);
            this.txtStkQty.Name = "txtStkQty";
            this.txtStkQty.Size = new System.Drawing.Size(35, 23);
            this.txtStkQty.TabIndex = 64;
            this.txtStkQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStkQty.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(819, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 14);
            this.label4.TabIndex = 63;
            this.label4.Text = "批量设置盘点数量：";
            this.label4.Visible = false;
            // 
            // btndrain
            // 
            this.btndrain.BackColor = System.Drawing.Color.Transparent;
            this.btndrain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndrain.Font = new System.Drawing.Font("宋体", 10F);
            this.btndrain.ForeColor = System.Drawing.Color.White;
            this.btndrain.FunctionName = null;
            this.btndrain.Location = new System.Drawing.Point(479, 2);
            this.btndrain.Name = "btndrain";
            this.btndrain.Size = new System.Drawing.Size(75, 36);
            this.btndrain.TabIndex = 62;
            this.btndrain.Text = "导入漏盘";
            this.btndrain.UseVisualStyleBackColor = false;
            this.btndrain.Visible = false;
            this.btndrain.Click += new System.EventHandler(this.btndrain_Click);
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.Color.Transparent;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("宋体", 10F);
            this.btnGo.ForeColor = System.Drawing.Color.White;
            this.btnGo.FunctionName = null;
            this.btnGo.Location = new System.Drawing.Point(315, 2);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(75, 36);
            this.btnGo.TabIndex = 61;
            this.btnGo.Text = "继续审核";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnExt
            // 
            this.btnExt.BackColor = System.Drawing.Color.Transparent;
            this.btnExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExt.Font = new System.Drawing.Font("宋体", 9F);
            this.btnExt.ForeColor = System.Drawing.Color.White;
            this.btnExt.FunctionName = null;
            this.btnExt.Location = new System.Drawing.Point(233, 2);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new System.Drawing.Size(75, 36);
            this.btnExt.TabIndex = 60;
            this.btnExt.Text = "导出Excel";
            this.btnExt.UseVisualStyleBackColor = false;
            this.btnExt.Click += new System.EventHandler(this.btnExt_Click);
            // 
            // btnQury
            // 
            this.btnQury.BackColor = System.Drawing.Color.Transparent;
            this.btnQury.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQury.Font = new System.Drawing.Font("宋体", 11F);
            this.btnQury.ForeColor = System.Drawing.Color.White;
            this.btnQury.FunctionName = null;
            this.btnQury.Location = new System.Drawing.Point(151, 2);
            this.btnQury.Name = "btnQury";
            this.btnQury.Size = new System.Drawing.Size(75, 36);
            this.btnQury.TabIndex = 59;
            this.btnQury.Text = "查询";
            this.btnQury.UseVisualStyleBackColor = false;
            this.btnQury.Click += new System.EventHandler(this.btnQury_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 50);
            this.panel1.TabIndex = 4;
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
            this.lblTitle.Location = new System.Drawing.Point(399, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(202, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "出清漏盘商品信息";
            // 
            // FrmCloudClearDrain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tabpnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCloudClearDrain";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "漏盘商品数据信息";
            this.Shown += new System.EventHandler(this.FrmCloudClearDrain_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCloudClearDrain_Paint);
            this.tabpnl.ResumeLayout(false);
            this.pnl04.ResumeLayout(false);
            this.pnl04.PerformLayout();
            this.pnl03.ResumeLayout(false);
            this.pnl03.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRainItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stkSheetdetailsBindingSource)).EndInit();
            this.pnl02.ResumeLayout(false);
            this.pnl02.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tabpnl;
        private System.Windows.Forms.Panel pnl04;
        private System.Windows.Forms.Panel pnl03;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblText;
        private DrasaRia.TControl.TDataGridView dgvRainItem;
        private TextBoxWatermark.WatermarkTextBox txtContext;
        private System.Windows.Forms.TextBox txtStkQty;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.TButton btndrain;
        private DrasaRia.TControl.TButton btnGo;
        private DrasaRia.TControl.TButton btnExt;
        private DrasaRia.TControl.TButton btnQury;
        private System.Windows.Forms.BindingSource stkSheetdetailsBindingSource;
        private System.Windows.Forms.Label lblNumber2;
        private System.Windows.Forms.Label lblNumber1;
        private System.Windows.Forms.CheckBox chk01;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TButton bntNochek;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dvgChck;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn seqDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemqty;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn countQty;
    }
}
