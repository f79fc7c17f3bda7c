namespace DrasaRia.MainMenu
{
    partial class FrmExchangeGoods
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExchangeGoods));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PanelTitle = new System.Windows.Forms.Panel();
            this.PicBusinessOrder = new System.Windows.Forms.PictureBox();
            this.LblTitl = new System.Windows.Forms.Label();
            this.PanelClise = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckbExSelectMan = new System.Windows.Forms.CheckBox();
            this.CbExchangeOriginal = new System.Windows.Forms.CheckBox();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.TxtOriginalQuery = new DrasaRia.TControl.UCTextBox();
            this.BtnOriginalQuery = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucSplitHLine3 = new DrasaRia.TControl.UCSplitHLine();
            this.TxtNewQuery = new DrasaRia.TControl.UCTextBox();
            this.BtnNewQuery = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.DgvOriginalGoods = new DrasaRia.TControl.DataGridViewx();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.OperateImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalespersonNameOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.DgvNewGoods = new DrasaRia.TControl.DataGridViewx();
            this.LineNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LinkTipColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ItemCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesQtyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesAmtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalespersonName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.RemarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucSplitHLine4 = new DrasaRia.TControl.UCSplitHLine();
            this.panel6 = new System.Windows.Forms.Panel();
            this.BtnPay = new DrasaRia.TControl.UCButton();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.PanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBusinessOrder)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvOriginalGoods)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvNewGoods)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.PanelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1366, 768);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // PanelTitle
            // 
            this.PanelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.PanelTitle.Controls.Add(this.PicBusinessOrder);
            this.PanelTitle.Controls.Add(this.LblTitl);
            this.PanelTitle.Controls.Add(this.PanelClise);
            this.PanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTitle.Location = new System.Drawing.Point(0, 0);
            this.PanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.Size = new System.Drawing.Size(1366, 60);
            this.PanelTitle.TabIndex = 0;
            // 
            // PicBusinessOrder
            // 
            this.PicBusinessOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicBusinessOrder.BackColor = System.Drawing.Color.Transparent;
            this.PicBusinessOrder.BackgroundImage = ResourceMain.Abnormal;
            this.PicBusinessOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicBusinessOrder.Location = new System.Drawing.Point(1320, 18);
            this.PicBusinessOrder.Name = "PicBusinessOrder";
            this.PicBusinessOrder.Size = new System.Drawing.Size(30, 30);
            this.PicBusinessOrder.TabIndex = 330;
            this.PicBusinessOrder.TabStop = false;
            this.PicBusinessOrder.Click += new System.EventHandler(this.PicBusinessOrderClick);
            // 
            // LblTitl
            // 
            this.LblTitl.AutoSize = true;
            this.LblTitl.Font = new System.Drawing.Font("宋体", 20F);
            this.LblTitl.ForeColor = System.Drawing.Color.White;
            this.LblTitl.Location = new System.Drawing.Point(580, 18);
            this.LblTitl.Name = "LblTitl";
            this.LblTitl.Size = new System.Drawing.Size(120, 27);
            this.LblTitl.TabIndex = 4;
            this.LblTitl.Text = "换货商品";
            // 
            // PanelClise
            // 
            this.PanelClise.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_close;
            this.PanelClise.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelClise.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelClise.Location = new System.Drawing.Point(0, 0);
            this.PanelClise.Margin = new System.Windows.Forms.Padding(0);
            this.PanelClise.Name = "PanelClise";
            this.PanelClise.Size = new System.Drawing.Size(60, 60);
            this.PanelClise.TabIndex = 3;
            this.PanelClise.Click += new System.EventHandler(this.PanelCliseClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.ckbExSelectMan);
            this.panel3.Controls.Add(this.CbExchangeOriginal);
            this.panel3.Controls.Add(this.ucSplitHLine2);
            this.panel3.Controls.Add(this.TxtOriginalQuery);
            this.panel3.Controls.Add(this.BtnOriginalQuery);
            this.panel3.Controls.Add(this.tButton1);
            this.panel3.Controls.Add(this.tButton2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 60);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1366, 50);
            this.panel3.TabIndex = 1;
            // 
            // ckbExSelectMan
            // 
            this.ckbExSelectMan.AutoSize = true;
            this.ckbExSelectMan.Location = new System.Drawing.Point(558, 18);
            this.ckbExSelectMan.Name = "ckbExSelectMan";
            this.ckbExSelectMan.Size = new System.Drawing.Size(108, 16);
            this.ckbExSelectMan.TabIndex = 23;
            this.ckbExSelectMan.Text = "跟随销售导购员";
            this.ckbExSelectMan.UseVisualStyleBackColor = true;
            this.ckbExSelectMan.CheckedChanged += new System.EventHandler(this.CkbExSelectManCheckedChanged);
            // 
            // CbExchangeOriginal
            // 
            this.CbExchangeOriginal.AutoSize = true;
            this.CbExchangeOriginal.Location = new System.Drawing.Point(457, 18);
            this.CbExchangeOriginal.Name = "CbExchangeOriginal";
            this.CbExchangeOriginal.Size = new System.Drawing.Size(84, 16);
            this.CbExchangeOriginal.TabIndex = 22;
            this.CbExchangeOriginal.Text = "更换原商品";
            this.CbExchangeOriginal.UseVisualStyleBackColor = true;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine2.Location = new System.Drawing.Point(0, 49);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(1366, 1);
            this.ucSplitHLine2.TabIndex = 21;
            this.ucSplitHLine2.TabStop = false;
            // 
            // TxtOriginalQuery
            // 
            this.TxtOriginalQuery.BackColor = System.Drawing.Color.White;
            this.TxtOriginalQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtOriginalQuery.DecLength = 2;
            this.TxtOriginalQuery.Font = new System.Drawing.Font("宋体", 15F);
            this.TxtOriginalQuery.InputType = CommonHelper.TxtInputType.NumDecimalNegative;
            this.TxtOriginalQuery.Location = new System.Drawing.Point(103, 14);
            this.TxtOriginalQuery.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.TxtOriginalQuery.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.TxtOriginalQuery.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.TxtOriginalQuery.Name = "TxtOriginalQuery";
            this.TxtOriginalQuery.OldText = null;
            this.TxtOriginalQuery.PromptColor = System.Drawing.Color.Gray;
            this.TxtOriginalQuery.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TxtOriginalQuery.PromptText = "条码/商品名称";
            this.TxtOriginalQuery.RegexPattern = "";
            this.TxtOriginalQuery.Size = new System.Drawing.Size(253, 23);
            this.TxtOriginalQuery.TabIndex = 20;
            this.TxtOriginalQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtOriginalQueryKeyDown);
            // 
            // BtnOriginalQuery
            // 
            this.BtnOriginalQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.BtnOriginalQuery.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.BtnOriginalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOriginalQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.BtnOriginalQuery.FunctionName = null;
            this.BtnOriginalQuery.Location = new System.Drawing.Point(361, 5);
            this.BtnOriginalQuery.Name = "BtnOriginalQuery";
            this.BtnOriginalQuery.Size = new System.Drawing.Size(89, 40);
            this.BtnOriginalQuery.TabIndex = 19;
            this.BtnOriginalQuery.Text = "查询";
            this.BtnOriginalQuery.UseVisualStyleBackColor = false;
            this.BtnOriginalQuery.Click += new System.EventHandler(this.BtnOriginalQueryClick);
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.Enabled = false;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(96, 5);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(261, 40);
            this.tButton1.TabIndex = 18;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton2.Enabled = false;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(8, 5);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(89, 40);
            this.tButton2.TabIndex = 17;
            this.tButton2.Text = "待换商品";
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucSplitHLine3);
            this.panel2.Controls.Add(this.TxtNewQuery);
            this.panel2.Controls.Add(this.BtnNewQuery);
            this.panel2.Controls.Add(this.tButton5);
            this.panel2.Controls.Add(this.tButton6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 384);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1366, 50);
            this.panel2.TabIndex = 2;
            // 
            // ucSplitHLine3
            // 
            this.ucSplitHLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine3.Location = new System.Drawing.Point(0, 49);
            this.ucSplitHLine3.Name = "ucSplitHLine3";
            this.ucSplitHLine3.Size = new System.Drawing.Size(1366, 1);
            this.ucSplitHLine3.TabIndex = 25;
            this.ucSplitHLine3.TabStop = false;
            // 
            // TxtNewQuery
            // 
            this.TxtNewQuery.BackColor = System.Drawing.Color.White;
            this.TxtNewQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtNewQuery.DecLength = 2;
            this.TxtNewQuery.Font = new System.Drawing.Font("宋体", 15F);
            this.TxtNewQuery.InputType = CommonHelper.TxtInputType.NumDecimalNegative;
            this.TxtNewQuery.Location = new System.Drawing.Point(103, 14);
            this.TxtNewQuery.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.TxtNewQuery.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.TxtNewQuery.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.TxtNewQuery.Name = "TxtNewQuery";
            this.TxtNewQuery.OldText = null;
            this.TxtNewQuery.PromptColor = System.Drawing.Color.Gray;
            this.TxtNewQuery.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TxtNewQuery.PromptText = "条码/商品名称";
            this.TxtNewQuery.RegexPattern = "";
            this.TxtNewQuery.Size = new System.Drawing.Size(253, 23);
            this.TxtNewQuery.TabIndex = 24;
            this.TxtNewQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtNewQueryKeyDown);
            // 
            // BtnNewQuery
            // 
            this.BtnNewQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.BtnNewQuery.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.BtnNewQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNewQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.BtnNewQuery.FunctionName = null;
            this.BtnNewQuery.Location = new System.Drawing.Point(361, 5);
            this.BtnNewQuery.Name = "BtnNewQuery";
            this.BtnNewQuery.Size = new System.Drawing.Size(89, 40);
            this.BtnNewQuery.TabIndex = 23;
            this.BtnNewQuery.Text = "查询";
            this.BtnNewQuery.UseVisualStyleBackColor = false;
            this.BtnNewQuery.Click += new System.EventHandler(this.BtnNewQueryClick);
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.Enabled = false;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(96, 5);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(261, 40);
            this.tButton5.TabIndex = 22;
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton6.Enabled = false;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(8, 5);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(89, 40);
            this.tButton6.TabIndex = 21;
            this.tButton6.Text = "已换商品";
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSplitHLine1);
            this.panel4.Controls.Add(this.DgvOriginalGoods);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 110);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1366, 274);
            this.panel4.TabIndex = 3;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 273);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(1366, 1);
            this.ucSplitHLine1.TabIndex = 25;
            this.ucSplitHLine1.TabStop = false;
            // 
            // DgvOriginalGoods
            // 
            this.DgvOriginalGoods.AllowUserToAddRows = false;
            this.DgvOriginalGoods.AllowUserToDeleteRows = false;
            this.DgvOriginalGoods.AllowUserToResizeColumns = false;
            this.DgvOriginalGoods.AllowUserToResizeRows = false;
            this.DgvOriginalGoods.BackgroundColor = System.Drawing.Color.White;
            this.DgvOriginalGoods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvOriginalGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvOriginalGoods.ColumnHeadersHeight = 35;
            this.DgvOriginalGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvOriginalGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.Del,
            this.OperateImage,
            this.ItemCode,
            this.ItemName,
            this.SalesQty,
            this.SalesPrice,
            this.SalesAmt,
            this.SalespersonNameOrg,
            this.Remark});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(3)))), ((int)(((byte)(2)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvOriginalGoods.DefaultCellStyle = dataGridViewCellStyle2;
            this.DgvOriginalGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvOriginalGoods.EnableHeadersVisualStyles = false;
            this.DgvOriginalGoods.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DgvOriginalGoods.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.DgvOriginalGoods.Location = new System.Drawing.Point(0, 0);
            this.DgvOriginalGoods.Name = "DgvOriginalGoods";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvOriginalGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgvOriginalGoods.RowHeadersVisible = false;
            this.DgvOriginalGoods.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvOriginalGoods.RowTemplate.Height = 40;
            this.DgvOriginalGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvOriginalGoods.Size = new System.Drawing.Size(1366, 274);
            this.DgvOriginalGoods.TabIndex = 3;
            this.DgvOriginalGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvOriginalGoodsCellClick);
            this.DgvOriginalGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvOriginalGoodsCellEndEdit);
            this.DgvOriginalGoods.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvOriginalGoodsCellValidating);
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.MinimumWidth = 60;
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // Del
            // 
            this.Del.DataPropertyName = "LinkTip";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Del.DefaultCellStyle = dataGridViewCellStyle5;
            this.Del.HeaderText = "删除";
            this.Del.MinimumWidth = 50;
            this.Del.Name = "Del";
            this.Del.ReadOnly = true;
            this.Del.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Del.Text = "删除";
            this.Del.ToolTipText = "删除此行";
            this.Del.Width = 55;
            // 
            // OperateImage
            // 
            this.OperateImage.HeaderText = "操作";
            this.OperateImage.Image = global::DrasaRia.MainMenu.Properties.Resources.combo__jia;
            this.OperateImage.MinimumWidth = 50;
            this.OperateImage.Name = "OperateImage";
            this.OperateImage.ReadOnly = true;
            this.OperateImage.ToolTipText = "更换此商品";
            this.OperateImage.Width = 50;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.MinimumWidth = 150;
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 150;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.MinimumWidth = 300;
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 300;
            // 
            // SalesQty
            // 
            this.SalesQty.DataPropertyName = "SalesQty";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesQty.DefaultCellStyle = dataGridViewCellStyle6;
            this.SalesQty.HeaderText = "商品数量";
            this.SalesQty.MinimumWidth = 100;
            this.SalesQty.Name = "SalesQty";
            // 
            // SalesPrice
            // 
            this.SalesPrice.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.SalesPrice.HeaderText = "商品价格";
            this.SalesPrice.MinimumWidth = 100;
            this.SalesPrice.Name = "SalesPrice";
            // 
            // SalesAmt
            // 
            this.SalesAmt.DataPropertyName = "SalesAmt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.SalesAmt.HeaderText = "商品金额";
            this.SalesAmt.MinimumWidth = 100;
            this.SalesAmt.Name = "SalesAmt";
            this.SalesAmt.ReadOnly = true;
            // 
            // SalespersonNameOrg
            // 
            this.SalespersonNameOrg.DataPropertyName = "SalespersonName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SalespersonNameOrg.DefaultCellStyle = dataGridViewCellStyle9;
            this.SalespersonNameOrg.HeaderText = "导购员";
            this.SalespersonNameOrg.Name = "SalespersonNameOrg";
            this.SalespersonNameOrg.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.DataPropertyName = "Define3";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.DgvNewGoods);
            this.panel5.Controls.Add(this.ucSplitHLine4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 434);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1366, 274);
            this.panel5.TabIndex = 4;
            // 
            // DgvNewGoods
            // 
            this.DgvNewGoods.AllowUserToAddRows = false;
            this.DgvNewGoods.AllowUserToDeleteRows = false;
            this.DgvNewGoods.AllowUserToResizeColumns = false;
            this.DgvNewGoods.AllowUserToResizeRows = false;
            this.DgvNewGoods.BackgroundColor = System.Drawing.Color.White;
            this.DgvNewGoods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvNewGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.DgvNewGoods.ColumnHeadersHeight = 35;
            this.DgvNewGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvNewGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNoColumn,
            this.LinkTipColumn,
            this.ItemCodeColumn,
            this.ItemNameColumn,
            this.SalesQtyColumn,
            this.SalesPriceColumn,
            this.SalesAmtColumn,
            this.SalespersonName,
            this.RemarkColumn});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(3)))), ((int)(((byte)(2)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvNewGoods.DefaultCellStyle = dataGridViewCellStyle11;
            this.DgvNewGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvNewGoods.EnableHeadersVisualStyles = false;
            this.DgvNewGoods.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DgvNewGoods.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.DgvNewGoods.Location = new System.Drawing.Point(0, 0);
            this.DgvNewGoods.Name = "DgvNewGoods";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvNewGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.DgvNewGoods.RowHeadersVisible = false;
            this.DgvNewGoods.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvNewGoods.RowTemplate.Height = 40;
            this.DgvNewGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvNewGoods.Size = new System.Drawing.Size(1366, 273);
            this.DgvNewGoods.TabIndex = 4;
            this.DgvNewGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNewGoodsCellClick);
            this.DgvNewGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNewGoodsCellEndEdit);
            this.DgvNewGoods.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvNewGoodsCellValidating);
            // 
            // LineNoColumn
            // 
            this.LineNoColumn.DataPropertyName = "LineNo";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNoColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.LineNoColumn.HeaderText = "序号";
            this.LineNoColumn.MinimumWidth = 50;
            this.LineNoColumn.Name = "LineNoColumn";
            this.LineNoColumn.ReadOnly = true;
            this.LineNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LineNoColumn.Width = 55;
            // 
            // LinkTipColumn
            // 
            this.LinkTipColumn.DataPropertyName = "LinkTip";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LinkTipColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.LinkTipColumn.HeaderText = "删除";
            this.LinkTipColumn.MinimumWidth = 60;
            this.LinkTipColumn.Name = "LinkTipColumn";
            this.LinkTipColumn.ReadOnly = true;
            this.LinkTipColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LinkTipColumn.Text = "删除";
            this.LinkTipColumn.ToolTipText = "删除此行";
            this.LinkTipColumn.Width = 60;
            // 
            // ItemCodeColumn
            // 
            this.ItemCodeColumn.DataPropertyName = "ItemCode";
            this.ItemCodeColumn.HeaderText = "商品条码";
            this.ItemCodeColumn.MinimumWidth = 150;
            this.ItemCodeColumn.Name = "ItemCodeColumn";
            this.ItemCodeColumn.ReadOnly = true;
            this.ItemCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemCodeColumn.Width = 150;
            // 
            // ItemNameColumn
            // 
            this.ItemNameColumn.DataPropertyName = "ItemName";
            this.ItemNameColumn.HeaderText = "商品名称";
            this.ItemNameColumn.MinimumWidth = 300;
            this.ItemNameColumn.Name = "ItemNameColumn";
            this.ItemNameColumn.ReadOnly = true;
            this.ItemNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemNameColumn.Width = 300;
            // 
            // SalesQtyColumn
            // 
            this.SalesQtyColumn.DataPropertyName = "SalesQty";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesQtyColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.SalesQtyColumn.HeaderText = "商品数量";
            this.SalesQtyColumn.MinimumWidth = 100;
            this.SalesQtyColumn.Name = "SalesQtyColumn";
            this.SalesQtyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SalesPriceColumn
            // 
            this.SalesPriceColumn.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesPriceColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.SalesPriceColumn.HeaderText = "商品价格";
            this.SalesPriceColumn.MinimumWidth = 100;
            this.SalesPriceColumn.Name = "SalesPriceColumn";
            this.SalesPriceColumn.ReadOnly = true;
            this.SalesPriceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SalesAmtColumn
            // 
            this.SalesAmtColumn.DataPropertyName = "SalesAmt";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesAmtColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.SalesAmtColumn.HeaderText = "商品金额";
            this.SalesAmtColumn.MinimumWidth = 100;
            this.SalesAmtColumn.Name = "SalesAmtColumn";
            this.SalesAmtColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SalespersonName
            // 
            this.SalespersonName.DataPropertyName = "SalespersonName";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SalespersonName.DefaultCellStyle = dataGridViewCellStyle18;
            this.SalespersonName.HeaderText = "导购员";
            this.SalespersonName.Name = "SalespersonName";
            this.SalespersonName.ReadOnly = true;
            this.SalespersonName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SalespersonName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SalespersonName.ToolTipText = "请选择导购员";
            // 
            // RemarkColumn
            // 
            this.RemarkColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RemarkColumn.DataPropertyName = "Define3";
            this.RemarkColumn.HeaderText = "备注";
            this.RemarkColumn.Name = "RemarkColumn";
            this.RemarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ucSplitHLine4
            // 
            this.ucSplitHLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine4.Location = new System.Drawing.Point(0, 273);
            this.ucSplitHLine4.Name = "ucSplitHLine4";
            this.ucSplitHLine4.Size = new System.Drawing.Size(1366, 1);
            this.ucSplitHLine4.TabIndex = 0;
            this.ucSplitHLine4.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.BtnPay);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 708);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1366, 60);
            this.panel6.TabIndex = 5;
            // 
            // BtnPay
            // 
            this.BtnPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPay.BackColor = System.Drawing.Color.White;
            this.BtnPay.BtnBackColor = System.Drawing.Color.White;
            this.BtnPay.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnPay.BtnForeColor = System.Drawing.Color.White;
            this.BtnPay.BtnText = "支付    0.00";
            this.BtnPay.ConerRadius = 5;
            this.BtnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPay.EnabledMouseEffect = false;
            this.BtnPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.BtnPay.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnPay.IsRadius = true;
            this.BtnPay.IsShowRect = true;
            this.BtnPay.IsShowTips = false;
            this.BtnPay.Location = new System.Drawing.Point(1146, 5);
            this.BtnPay.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPay.Name = "BtnPay";
            this.BtnPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnPay.RectWidth = 1;
            this.BtnPay.Size = new System.Drawing.Size(187, 50);
            this.BtnPay.TabIndex = 0;
            this.BtnPay.TabStop = false;
            this.BtnPay.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnPay.TipsText = "";
            this.BtnPay.BtnClick += new System.EventHandler(this.BtnPayClick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "操作";
            this.dataGridViewImageColumn1.Image = global::DrasaRia.MainMenu.Properties.Resources.combo__jia;
            this.dataGridViewImageColumn1.MinimumWidth = 50;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.ToolTipText = "更换此商品";
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // FrmExchangeGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmExchangeGoods";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBusinessOrder)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvOriginalGoods)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvNewGoods)).EndInit();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel PanelTitle;
        private System.Windows.Forms.Panel PanelClise;
        private System.Windows.Forms.Label LblTitl;
        private System.Windows.Forms.Panel panel3;
        private TControl.TButton tButton2;
        private TControl.TButton tButton1;
        private TControl.TButton BtnOriginalQuery;
        private TControl.UCTextBox TxtOriginalQuery;
        private System.Windows.Forms.Panel panel2;
        private TControl.UCTextBox TxtNewQuery;
        private TControl.TButton BtnNewQuery;
        private TControl.TButton tButton5;
        private TControl.TButton tButton6;
        private TControl.UCSplitHLine ucSplitHLine2;
        private TControl.UCSplitHLine ucSplitHLine3;
        private System.Windows.Forms.Panel panel4;
        private TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Panel panel5;
        private TControl.UCSplitHLine ucSplitHLine4;
        private TControl.DataGridViewx DgvNewGoods;
        private System.Windows.Forms.Panel panel6;
        private TControl.UCButton BtnPay;
        private System.Windows.Forms.CheckBox CbExchangeOriginal;
        private TControl.DataGridViewx DgvOriginalGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNoColumn;
        private System.Windows.Forms.DataGridViewLinkColumn LinkTipColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesQtyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesAmtColumn;
        private System.Windows.Forms.DataGridViewLinkColumn SalespersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn Del;
        private System.Windows.Forms.DataGridViewImageColumn OperateImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalespersonNameOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.PictureBox PicBusinessOrder;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.CheckBox ckbExSelectMan;
    }
}
