namespace DrasaRia.StockManageUI
{
    partial class FrmCloubTakeRainItem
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCloubTakeRainItem));
            this.tabpnl = new System.Windows.Forms.TableLayoutPanel();
            this.pnl04 = new System.Windows.Forms.Panel();
            this.lblNumber2 = new System.Windows.Forms.Label();
            this.lblNumber1 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.chk01 = new System.Windows.Forms.CheckBox();
            this.dgvRainItem = new DrasaRia.TControl.TDataGridView();
            this.stkSheetdetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnl02 = new System.Windows.Forms.Panel();
            this.chkZeroStock = new System.Windows.Forms.CheckBox();
            this.chkinstk = new System.Windows.Forms.CheckBox();
            this.txtContext = new TextBoxWatermark.WatermarkTextBox();
            this.txtStkQty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btndrain = new DrasaRia.TControl.TButton();
            this.btnCall = new DrasaRia.TControl.TButton();
            this.btnExt = new DrasaRia.TControl.TButton();
            this.btnQury = new DrasaRia.TControl.TButton();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvCate = new System.Windows.Forms.TreeView();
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
            this.tabpnl.SuspendLayout();
            this.pnl04.SuspendLayout();
            this.pnl03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRainItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stkSheetdetailsBindingSource)).BeginInit();
            this.pnl02.SuspendLayout();
            this.pnl01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabpnl
            // 
            this.tabpnl.ColumnCount = 2;
            this.tabpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tabpnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabpnl.Controls.Add(this.pnl04, 1, 3);
            this.tabpnl.Controls.Add(this.pnl03, 1, 2);
            this.tabpnl.Controls.Add(this.pnl02, 1, 1);
            this.tabpnl.Controls.Add(this.pnl01, 0, 0);
            this.tabpnl.Controls.Add(this.panel1, 0, 1);
            this.tabpnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabpnl.Location = new System.Drawing.Point(0, 0);
            this.tabpnl.Name = "tabpnl";
            this.tabpnl.RowCount = 4;
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabpnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabpnl.Size = new System.Drawing.Size(1100, 600);
            this.tabpnl.TabIndex = 0;
            // 
            // pnl04
            // 
            this.pnl04.Controls.Add(this.lblNumber2);
            this.pnl04.Controls.Add(this.lblNumber1);
            this.pnl04.Controls.Add(this.lblText2);
            this.pnl04.Controls.Add(this.lblText);
            this.pnl04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl04.Location = new System.Drawing.Point(161, 571);
            this.pnl04.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnl04.Name = "pnl04";
            this.pnl04.Size = new System.Drawing.Size(938, 28);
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
            this.pnl03.Location = new System.Drawing.Point(161, 105);
            this.pnl03.Margin = new System.Windows.Forms.Padding(1);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(938, 464);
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
            this.chk01.CheckedChanged += new System.EventHandler(this.chk01_CheckedChanged);
            this.chk01.Click += new System.EventHandler(this.chk01_Click);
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvRainItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRainItem.ColumnHeadersHeight = 35;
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
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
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
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRainItem.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRainItem.RowTemplate.Height = 35;
            this.dgvRainItem.Size = new System.Drawing.Size(938, 464);
            this.dgvRainItem.TabIndex = 0;
            this.dgvRainItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRainItem_CellContentClick);
            this.dgvRainItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvRainItem_CellValidating);
            this.dgvRainItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRainItem_DataError);
            // 
            // stkSheetdetailsBindingSource
            // 
            this.stkSheetdetailsBindingSource.DataSource = typeof(DrasaRia.API.stkSheetdetails);
            // 
            // pnl02
            // 
            this.pnl02.BackColor = System.Drawing.Color.White;
            this.pnl02.Controls.Add(this.chkZeroStock);
            this.pnl02.Controls.Add(this.chkinstk);
            this.pnl02.Controls.Add(this.txtContext);
            this.pnl02.Controls.Add(this.txtStkQty);
            this.pnl02.Controls.Add(this.label4);
            this.pnl02.Controls.Add(this.btndrain);
            this.pnl02.Controls.Add(this.btnCall);
            this.pnl02.Controls.Add(this.btnExt);
            this.pnl02.Controls.Add(this.btnQury);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(161, 49);
            this.pnl02.Margin = new System.Windows.Forms.Padding(1);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(938, 54);
            this.pnl02.TabIndex = 1;
            // 
            // chkZeroStock
            // 
            this.chkZeroStock.AutoSize = true;
            this.chkZeroStock.Font = new System.Drawing.Font("宋体", 9F);
            this.chkZeroStock.Location = new System.Drawing.Point(151, 29);
            this.chkZeroStock.Name = "chkZeroStock";
            this.chkZeroStock.Size = new System.Drawing.Size(108, 16);
            this.chkZeroStock.TabIndex = 67;
            this.chkZeroStock.Text = "排除零库存商品";
            this.chkZeroStock.UseVisualStyleBackColor = true;
            this.chkZeroStock.CheckedChanged += new System.EventHandler(this.chkZeroStock_CheckedChanged);
            this.chkZeroStock.Click += new System.EventHandler(this.chkZeroStock_Click);
            // 
            // chkinstk
            // 
            this.chkinstk.AutoSize = true;
            this.chkinstk.Font = new System.Drawing.Font("宋体", 9F);
            this.chkinstk.Location = new System.Drawing.Point(151, 8);
            this.chkinstk.Name = "chkinstk";
            this.chkinstk.Size = new System.Drawing.Size(108, 16);
            this.chkinstk.TabIndex = 66;
            this.chkinstk.Text = "包含负库存商品";
            this.chkinstk.UseVisualStyleBackColor = true;
            this.chkinstk.CheckedChanged += new System.EventHandler(this.chkinstk_CheckedChanged);
            this.chkinstk.Click += new System.EventHandler(this.chkinstk_Click);
            // 
            // txtContext
            // 
            this.txtContext.EmptyTextTip = null;
            this.txtContext.Font = new System.Drawing.Font("宋体", 11F);
            this.txtContext.Location = new System.Drawing.Point(4, 14);
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new System.Drawing.Size(141, 24);
            this.txtContext.TabIndex = 58;
            // 
            // txtStkQty
            // 
            this.txtStkQty.Font = new System.Drawing.Font("宋体", 10F);
            this.txtStkQty.Location = new System.Drawing.Point(816, 10);
            this.txtStkQty.Name = "txtStkQty";
            this.txtStkQty.Size = new System.Drawing.Size(35, 23);
            this.txtStkQty.TabIndex = 64;
            this.txtStkQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStkQty.TextChanged += new System.EventHandler(this.txtStkQty_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(686, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 14);
            this.label4.TabIndex = 63;
            this.label4.Text = "批量设置盘点数量：";
            // 
            // btndrain
            // 
            this.btndrain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btndrain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndrain.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btndrain.ForeColor = System.Drawing.Color.White;
            this.btndrain.FunctionName = null;
            this.btndrain.Location = new System.Drawing.Point(373, 11);
            this.btndrain.Name = "btndrain";
            this.btndrain.Size = new System.Drawing.Size(90, 36);
            this.btndrain.TabIndex = 62;
            this.btndrain.Text = "导入漏盘";
            this.btndrain.UseVisualStyleBackColor = false;
            this.btndrain.Click += new System.EventHandler(this.btndrain_Click);
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCall.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnCall.ForeColor = System.Drawing.Color.White;
            this.btnCall.FunctionName = null;
            this.btnCall.Location = new System.Drawing.Point(575, 11);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(90, 36);
            this.btnCall.TabIndex = 61;
            this.btnCall.Text = "取消";
            this.btnCall.UseVisualStyleBackColor = false;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnExt
            // 
            this.btnExt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnExt.ForeColor = System.Drawing.Color.White;
            this.btnExt.FunctionName = null;
            this.btnExt.Location = new System.Drawing.Point(474, 11);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new System.Drawing.Size(90, 36);
            this.btnExt.TabIndex = 60;
            this.btnExt.Text = "导出Excel";
            this.btnExt.UseVisualStyleBackColor = false;
            this.btnExt.Click += new System.EventHandler(this.btnExt_Click);
            // 
            // btnQury
            // 
            this.btnQury.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(129)))), ((int)(((byte)(13)))));
            this.btnQury.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQury.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQury.ForeColor = System.Drawing.Color.White;
            this.btnQury.FunctionName = null;
            this.btnQury.Location = new System.Drawing.Point(272, 11);
            this.btnQury.Name = "btnQury";
            this.btnQury.Size = new System.Drawing.Size(90, 36);
            this.btnQury.TabIndex = 59;
            this.btnQury.Text = "查询";
            this.btnQury.UseVisualStyleBackColor = false;
            this.btnQury.Click += new System.EventHandler(this.btnQury_Click);
            // 
            // pnl01
            // 
            this.pnl01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.tabpnl.SetColumnSpan(this.pnl01, 2);
            this.pnl01.Controls.Add(this.pictureBox3);
            this.pnl01.Controls.Add(this.lblTitle);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(0, 0);
            this.pnl01.Margin = new System.Windows.Forms.Padding(0);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(1100, 48);
            this.pnl01.TabIndex = 0;
            this.pnl01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl01_MouseDown);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::DrasaRia.StockManageUI.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(1048, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 48);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(413, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(202, 24);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "漏盘商品数据信息";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvCate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 49);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.tabpnl.SetRowSpan(this.panel1, 3);
            this.panel1.Size = new System.Drawing.Size(158, 550);
            this.panel1.TabIndex = 4;
            // 
            // tvCate
            // 
            this.tvCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCate.Font = new System.Drawing.Font("宋体", 11F);
            this.tvCate.Location = new System.Drawing.Point(0, 0);
            this.tvCate.Name = "tvCate";
            this.tvCate.Size = new System.Drawing.Size(158, 550);
            this.tvCate.TabIndex = 1;
            this.tvCate.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCate_BeforeSelect);
            this.tvCate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCate_AfterSelect);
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
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "itemName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 150;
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
            this.CateName.MinimumWidth = 90;
            this.CateName.Name = "CateName";
            // 
            // countQty
            // 
            this.countQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.countQty.DataPropertyName = "countQty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.countQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.countQty.HeaderText = "盘点数量";
            this.countQty.MinimumWidth = 90;
            this.countQty.Name = "countQty";
            // 
            // FrmCloubTakeRainItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tabpnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCloubTakeRainItem";
            this.Text = "漏盘商品数据信息";
            this.Shown += new System.EventHandler(this.FrmCloubTakeRainItem_Shown);
            this.tabpnl.ResumeLayout(false);
            this.pnl04.ResumeLayout(false);
            this.pnl04.PerformLayout();
            this.pnl03.ResumeLayout(false);
            this.pnl03.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRainItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stkSheetdetailsBindingSource)).EndInit();
            this.pnl02.ResumeLayout(false);
            this.pnl02.PerformLayout();
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tabpnl;
        private System.Windows.Forms.Panel pnl04;
        private System.Windows.Forms.Panel pnl03;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblText;
        private DrasaRia.TControl.TDataGridView dgvRainItem;
        private TextBoxWatermark.WatermarkTextBox txtContext;
        private System.Windows.Forms.TextBox txtStkQty;
        private System.Windows.Forms.Label label4;
        private TControl.TButton btndrain;
        private TControl.TButton btnCall;
        private TControl.TButton btnExt;
        private TControl.TButton btnQury;
        private System.Windows.Forms.BindingSource stkSheetdetailsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label lblNumber2;
        private System.Windows.Forms.Label lblNumber1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn seqDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.CheckBox chkinstk;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemqty;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn countQty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dvgChck;
        private System.Windows.Forms.CheckBox chk01;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tvCate;
        private System.Windows.Forms.CheckBox chkZeroStock;
    }
}
