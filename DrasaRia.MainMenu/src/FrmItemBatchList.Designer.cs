namespace DrasaRia.MainMenu
{
    partial class FrmItemBatchList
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
        /// 设计器支持所需的方法 - 不要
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemBatchList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.LbitemName = new System.Windows.Forms.Label();
            this.PicClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnClose = new DrasaRia.TControl.UCButton();
            this.BtnOK = new DrasaRia.TControl.UCButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.dgvAllItem = new DrasaRia.TControl.TDataGridView();
            this.Chkimage = new System.Windows.Forms.DataGridViewImageColumn();
            this.batchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curValidDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validityDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainderQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EditQty = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.LbitemName);
            this.panel1.Controls.Add(this.PicClose);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 48);
            this.panel1.TabIndex = 0;
            // 
            // LbitemName
            // 
            this.LbitemName.AutoSize = true;
            this.LbitemName.Font = new System.Drawing.Font("宋体", 15F);
            this.LbitemName.Location = new System.Drawing.Point(178, 14);
            this.LbitemName.Name = "LbitemName";
            this.LbitemName.Size = new System.Drawing.Size(89, 20);
            this.LbitemName.TabIndex = 11;
            this.LbitemName.Text = "ItemName";
            // 
            // PicClose
            // 
            this.PicClose.BackColor = System.Drawing.Color.Transparent;
            this.PicClose.Location = new System.Drawing.Point(815, 6);
            this.PicClose.Name = "PicClose";
            this.PicClose.Size = new System.Drawing.Size(36, 36);
            this.PicClose.TabIndex = 10;
            this.PicClose.TabStop = false;
            this.PicClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择批次商品:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.BtnClose);
            this.panel3.Controls.Add(this.BtnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(1, 533);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(860, 50);
            this.panel3.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(22, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(339, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "请上下键选择商品,F1快捷键编辑数量";
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.White;
            this.BtnClose.BtnBackColor = System.Drawing.Color.White;
            this.BtnClose.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnClose.BtnForeColor = System.Drawing.Color.White;
            this.BtnClose.BtnText = "取消";
            this.BtnClose.ConerRadius = 10;
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.EnabledMouseEffect = true;
            this.BtnClose.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnClose.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnClose.IsRadius = true;
            this.BtnClose.IsShowRect = true;
            this.BtnClose.IsShowTips = false;
            this.BtnClose.Location = new System.Drawing.Point(773, 6);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnClose.RectWidth = 1;
            this.BtnClose.Size = new System.Drawing.Size(74, 40);
            this.BtnClose.TabIndex = 16;
            this.BtnClose.TabStop = false;
            this.BtnClose.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnClose.TipsText = "";
            this.BtnClose.BtnClick += new System.EventHandler(this.BtnCloseClick);
            // 
            // BtnOK
            // 
            this.BtnOK.BackColor = System.Drawing.Color.White;
            this.BtnOK.BtnBackColor = System.Drawing.Color.White;
            this.BtnOK.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.BtnForeColor = System.Drawing.Color.White;
            this.BtnOK.BtnText = "确定";
            this.BtnOK.ConerRadius = 10;
            this.BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOK.EnabledMouseEffect = true;
            this.BtnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnOK.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOK.IsRadius = true;
            this.BtnOK.IsShowRect = true;
            this.BtnOK.IsShowTips = false;
            this.BtnOK.Location = new System.Drawing.Point(680, 6);
            this.BtnOK.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnOK.RectWidth = 1;
            this.BtnOK.Size = new System.Drawing.Size(74, 40);
            this.BtnOK.TabIndex = 16;
            this.BtnOK.TabStop = false;
            this.BtnOK.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnOK.TipsText = "";
            this.BtnOK.BtnClick += new System.EventHandler(this.BtnOKClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.dgvAllItem, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(862, 583);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 532);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(860, 1);
            this.ucSplitHLine1.TabIndex = 2;
            this.ucSplitHLine1.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine2.Location = new System.Drawing.Point(1, 48);
            this.ucSplitHLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(860, 1);
            this.ucSplitHLine2.TabIndex = 7;
            this.ucSplitHLine2.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 48);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine1, 3);
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 485);
            this.ucSplitVLine1.TabIndex = 8;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Location = new System.Drawing.Point(861, 48);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine2, 3);
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 485);
            this.ucSplitVLine2.TabIndex = 9;
            this.ucSplitVLine2.TabStop = false;
            // 
            // dgvAllItem
            // 
            this.dgvAllItem.AllowUserToAddRows = false;
            this.dgvAllItem.AllowUserToDeleteRows = false;
            this.dgvAllItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAllItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAllItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvAllItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAllItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11F);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAllItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAllItem.ColumnHeadersHeight = 40;
            this.dgvAllItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAllItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chkimage,
            this.batchNo,
            this.productionDate,
            this.curValidDays,
            this.validityDays,
            this.供应商,
            this.curQty,
            this.RemainderQty,
            this.SalesNum,
            this.CurrentQty,
            this.EditQty});
            this.dgvAllItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2" +
    "";
            this.dgvAllItem.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAllItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAllItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAllItem.EnableHeadersVisualStyles = false;
            this.dgvAllItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAllItem.Location = new System.Drawing.Point(1, 49);
            this.dgvAllItem.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAllItem.Name = "dgvAllItem";
            this.dgvAllItem.ReadOnly = true;
            this.dgvAllItem.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAllItem.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAllItem.RowTemplate.Height = 40;
            this.dgvAllItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllItem.Size = new System.Drawing.Size(860, 483);
            this.dgvAllItem.TabIndex = 4;
            this.dgvAllItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAllItemCellClick);
            this.dgvAllItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvAllItemCellContentClick);
            this.dgvAllItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvAllItemCellValidating);
            this.dgvAllItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvAllItemKeyDown);
            this.dgvAllItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DgvAllItemKeyPress);
            // 
            // Chkimage
            // 
            this.Chkimage.DataPropertyName = "image";
            this.Chkimage.HeaderText = "选择";
            this.Chkimage.Name = "Chkimage";
            this.Chkimage.ReadOnly = true;
            this.Chkimage.Width = 50;
            // 
            // batchNo
            // 
            this.batchNo.DataPropertyName = "batchNo";
            this.batchNo.HeaderText = "批号";
            this.batchNo.MinimumWidth = 258;
            this.batchNo.Name = "batchNo";
            this.batchNo.ReadOnly = true;
            this.batchNo.Width = 258;
            // 
            // productionDate
            // 
            this.productionDate.DataPropertyName = "productionDate";
            this.productionDate.HeaderText = "生产日期";
            this.productionDate.Name = "productionDate";
            this.productionDate.ReadOnly = true;
            this.productionDate.Width = 110;
            // 
            // curValidDays
            // 
            this.curValidDays.DataPropertyName = "curValidDays";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.curValidDays.DefaultCellStyle = dataGridViewCellStyle5;
            this.curValidDays.HeaderText = "有效期";
            this.curValidDays.Name = "curValidDays";
            this.curValidDays.ReadOnly = true;
            this.curValidDays.Width = 80;
            // 
            // validityDays
            // 
            this.validityDays.DataPropertyName = "validityDays";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.validityDays.DefaultCellStyle = dataGridViewCellStyle6;
            this.validityDays.HeaderText = "保质期";
            this.validityDays.Name = "validityDays";
            this.validityDays.ReadOnly = true;
            this.validityDays.Width = 80;
            // 
            // 供应商
            // 
            this.供应商.HeaderText = "供应商";
            this.供应商.MinimumWidth = 100;
            this.供应商.Name = "供应商";
            this.供应商.ReadOnly = true;
            this.供应商.Visible = false;
            // 
            // curQty
            // 
            this.curQty.DataPropertyName = "curQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.curQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.curQty.HeaderText = "库存";
            this.curQty.Name = "curQty";
            this.curQty.ReadOnly = true;
            this.curQty.Width = 80;
            // 
            // RemainderQty
            // 
            this.RemainderQty.DataPropertyName = "RemainderQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RemainderQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.RemainderQty.HeaderText = "可用数量";
            this.RemainderQty.Name = "RemainderQty";
            this.RemainderQty.ReadOnly = true;
            this.RemainderQty.Visible = false;
            this.RemainderQty.Width = 90;
            // 
            // SalesNum
            // 
            this.SalesNum.DataPropertyName = "salesNum";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesNum.DefaultCellStyle = dataGridViewCellStyle9;
            this.SalesNum.HeaderText = "已用数量";
            this.SalesNum.Name = "SalesNum";
            this.SalesNum.ReadOnly = true;
            this.SalesNum.Width = 90;
            // 
            // CurrentQty
            // 
            this.CurrentQty.DataPropertyName = "CurrentQty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CurrentQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.CurrentQty.HeaderText = "当前数量";
            this.CurrentQty.MinimumWidth = 90;
            this.CurrentQty.Name = "CurrentQty";
            this.CurrentQty.ReadOnly = true;
            this.CurrentQty.Visible = false;
            this.CurrentQty.Width = 90;
            // 
            // EditQty
            // 
            this.EditQty.DataPropertyName = "EditQty";
            this.EditQty.HeaderText = "编辑数量";
            this.EditQty.MinimumWidth = 100;
            this.EditQty.Name = "EditQty";
            this.EditQty.ReadOnly = true;
            this.EditQty.Width = 110;
            // 
            // FrmItemBatchList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(862, 583);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmItemBatchList";
            this.Text = "FrmItemBatchList";
            this.Load += new System.EventHandler(this.FrmItemBatchListLoad);
            this.Shown += new System.EventHandler(this.FrmItemBatchList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItemBatchListKeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private TControl.TDataGridView dgvAllItem;
        private System.Windows.Forms.Panel panel3;
        private TControl.UCButton BtnClose;
        private TControl.UCButton BtnOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TControl.UCSplitHLine ucSplitHLine1;
        private TControl.UCSplitHLine ucSplitHLine2;
        private TControl.UCSplitVLine ucSplitVLine1;
        private TControl.UCSplitVLine ucSplitVLine2;
        private System.Windows.Forms.DataGridViewImageColumn Chkimage;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn productionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn curValidDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn validityDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn curQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemainderQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentQty;
        private System.Windows.Forms.DataGridViewButtonColumn EditQty;
        private System.Windows.Forms.PictureBox PicClose;
        private System.Windows.Forms.Label LbitemName;
        private System.Windows.Forms.Label label2;
    }
}
