namespace DrasaRia.CustManageUI
{
    partial class FrmPickUpPart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPickUpPart));
            this.lblTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPickUpPartRemark = new System.Windows.Forms.Label();
            this.picPickUpPartRemark = new System.Windows.Forms.PictureBox();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.btnAllTicket = new DrasaRia.TControl.TButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTiao = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblOneNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTotalNum = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnPageDown = new System.Windows.Forms.Label();
            this.btnPageUp = new System.Windows.Forms.Label();
            this.btnMaiLingJilu = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeSysCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveTtlQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remainQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Exchangeshopping = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ExchangeshoppingItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExchangeshoppingItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPartTicket = new DrasaRia.TControl.TButton();
            this.salesPromListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bsDetail = new System.Windows.Forms.BindingSource(this.components);
            this.salesPromListBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ucOtherAllkeyboard1 = new UCOtherAllkeyboard();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPickUpPartRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPromListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPromListBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Controls.Add(this.picClose);
            this.lblTitle.Controls.Add(this.label15);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 46);
            this.lblTitle.TabIndex = 2;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(850, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(50, 46);
            this.picClose.TabIndex = 9;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(412, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 27);
            this.label15.TabIndex = 0;
            this.label15.Text = "取件";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lblLine3);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.btnPageDown);
            this.panel3.Controls.Add(this.btnPageUp);
            this.panel3.Controls.Add(this.btnMaiLingJilu);
            this.panel3.Controls.Add(this.dgvItem);
            this.panel3.Controls.Add(this.btnPartTicket);
            this.panel3.Location = new System.Drawing.Point(5, 46);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(893, 672);
            this.panel3.TabIndex = 6;
            // 
            // lblLine3
            // 
            this.lblLine3.ForeColor = System.Drawing.Color.Black;
            this.lblLine3.Location = new System.Drawing.Point(3, 50);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(970, 1);
            this.lblLine3.TabIndex = 288;
            this.lblLine3.Text = "lblLine3";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblPickUpPartRemark);
            this.panel2.Controls.Add(this.picPickUpPartRemark);
            this.panel2.Controls.Add(this.lblPrint);
            this.panel2.Controls.Add(this.picPrint);
            this.panel2.Controls.Add(this.btnKeyboard);
            this.panel2.Controls.Add(this.txtKeyword);
            this.panel2.Controls.Add(this.picSKUbg);
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.btnAllTicket);
            this.panel2.Location = new System.Drawing.Point(5, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(890, 50);
            this.panel2.TabIndex = 287;
            // 
            // lblPickUpPartRemark
            // 
            this.lblPickUpPartRemark.AutoSize = true;
            this.lblPickUpPartRemark.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPickUpPartRemark.Location = new System.Drawing.Point(597, 16);
            this.lblPickUpPartRemark.Name = "lblPickUpPartRemark";
            this.lblPickUpPartRemark.Size = new System.Drawing.Size(152, 16);
            this.lblPickUpPartRemark.TabIndex = 42;
            this.lblPickUpPartRemark.Text = "弹出取件备注框(F7)";
            this.lblPickUpPartRemark.Click += new System.EventHandler(this.lblPickUpPartRemark_Click);
            // 
            // picPickUpPartRemark
            // 
            this.picPickUpPartRemark.Location = new System.Drawing.Point(565, 10);
            this.picPickUpPartRemark.Name = "picPickUpPartRemark";
            this.picPickUpPartRemark.Size = new System.Drawing.Size(28, 28);
            this.picPickUpPartRemark.TabIndex = 41;
            this.picPickUpPartRemark.TabStop = false;
            this.picPickUpPartRemark.Click += new System.EventHandler(this.picPickUpPartRemark_Click);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(410, 16);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(136, 16);
            this.lblPrint.TabIndex = 40;
            this.lblPrint.Text = "打印取件单据(F6)";
            this.lblPrint.Click += new System.EventHandler(this.lblPrint_Click);
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(378, 10);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 39;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Location = new System.Drawing.Point(203, 10);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(40, 28);
            this.btnKeyboard.TabIndex = 12;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKeyword.ForeColor = System.Drawing.Color.Black;
            this.txtKeyword.Location = new System.Drawing.Point(8, 13);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(191, 24);
            this.txtKeyword.TabIndex = 13;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(6, 4);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(241, 40);
            this.picSKUbg.TabIndex = 11;
            this.picSKUbg.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelect.FunctionName = null;
            this.btnSelect.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnSelect.Location = new System.Drawing.Point(252, 4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 40);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnAllTicket
            // 
            this.btnAllTicket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnAllTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllTicket.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnAllTicket.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAllTicket.FunctionName = null;
            this.btnAllTicket.Location = new System.Drawing.Point(764, 4);
            this.btnAllTicket.Name = "btnAllTicket";
            this.btnAllTicket.Size = new System.Drawing.Size(119, 40);
            this.btnAllTicket.TabIndex = 3;
            this.btnAllTicket.Text = "取所有数量";
            this.btnAllTicket.UseVisualStyleBackColor = false;
            this.btnAllTicket.Click += new System.EventHandler(this.btnAllTicket_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label10);
            this.panel9.Controls.Add(this.lblTiao);
            this.panel9.Controls.Add(this.label17);
            this.panel9.Controls.Add(this.lblOneNum);
            this.panel9.Controls.Add(this.label1);
            this.panel9.Controls.Add(this.label14);
            this.panel9.Controls.Add(this.lblTotalNum);
            this.panel9.Controls.Add(this.label12);
            this.panel9.Location = new System.Drawing.Point(90, 627);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(432, 36);
            this.panel9.TabIndex = 286;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 14.25F);
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Location = new System.Drawing.Point(195, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 19);
            this.label10.TabIndex = 7;
            this.label10.Text = "条记录";
            // 
            // lblTiao
            // 
            this.lblTiao.AutoSize = true;
            this.lblTiao.Font = new System.Drawing.Font("宋体", 14.25F);
            this.lblTiao.ForeColor = System.Drawing.Color.DimGray;
            this.lblTiao.Location = new System.Drawing.Point(155, 9);
            this.lblTiao.Name = "lblTiao";
            this.lblTiao.Size = new System.Drawing.Size(19, 19);
            this.lblTiao.TabIndex = 6;
            this.lblTiao.Text = "2";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 14.25F);
            this.label17.ForeColor = System.Drawing.Color.DimGray;
            this.label17.Location = new System.Drawing.Point(391, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 19);
            this.label17.TabIndex = 5;
            this.label17.Text = "页";
            // 
            // lblOneNum
            // 
            this.lblOneNum.AutoSize = true;
            this.lblOneNum.Font = new System.Drawing.Font("宋体", 14.25F);
            this.lblOneNum.ForeColor = System.Drawing.Color.DimGray;
            this.lblOneNum.Location = new System.Drawing.Point(345, 9);
            this.lblOneNum.Name = "lblOneNum";
            this.lblOneNum.Size = new System.Drawing.Size(19, 19);
            this.lblOneNum.TabIndex = 4;
            this.lblOneNum.Text = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F);
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(269, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "当前第";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 14.25F);
            this.label14.ForeColor = System.Drawing.Color.DimGray;
            this.label14.Location = new System.Drawing.Point(112, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 19);
            this.label14.TabIndex = 2;
            this.label14.Text = "页";
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.AutoSize = true;
            this.lblTotalNum.Font = new System.Drawing.Font("宋体", 14.25F);
            this.lblTotalNum.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalNum.Location = new System.Drawing.Point(78, 9);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(19, 19);
            this.lblTotalNum.TabIndex = 1;
            this.lblTotalNum.Text = "2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 14.25F);
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Location = new System.Drawing.Point(21, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 19);
            this.label12.TabIndex = 0;
            this.label12.Text = "共";
            // 
            // btnPageDown
            // 
            this.btnPageDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageDown.BackColor = System.Drawing.Color.Transparent;
            this.btnPageDown.Font = new System.Drawing.Font("宋体", 14.25F);
            this.btnPageDown.Location = new System.Drawing.Point(545, 629);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(68, 35);
            this.btnPageDown.TabIndex = 283;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = System.Drawing.Color.Transparent;
            this.btnPageUp.Font = new System.Drawing.Font("宋体", 14.25F);
            this.btnPageUp.Location = new System.Drawing.Point(16, 629);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(68, 35);
            this.btnPageUp.TabIndex = 282;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnMaiLingJilu
            // 
            this.btnMaiLingJilu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnMaiLingJilu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaiLingJilu.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnMaiLingJilu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMaiLingJilu.FunctionName = null;
            this.btnMaiLingJilu.Location = new System.Drawing.Point(635, 619);
            this.btnMaiLingJilu.Name = "btnMaiLingJilu";
            this.btnMaiLingJilu.Size = new System.Drawing.Size(114, 50);
            this.btnMaiLingJilu.TabIndex = 6;
            this.btnMaiLingJilu.Text = "寄取记录";
            this.btnMaiLingJilu.UseVisualStyleBackColor = false;
            this.btnMaiLingJilu.Click += new System.EventHandler(this.btnMaiLingJilu_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 35;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.transNo,
            this.custId,
            this.custName,
            this.custCode,
            this.custPhone,
            this.storeId,
            this.storeSysCode,
            this.itemId,
            this.LineNo,
            this.itemCode,
            this.ItemName,
            this.StoreName,
            this.saveTtlQty,
            this.remainQty,
            this.endDate,
            this.ReturnQty,
            this.Exchangeshopping,
            this.ExchangeshoppingItemName,
            this.reMark,
            this.retailPrice,
            this.ExchangeshoppingItemId});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(7, 55);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowHeadersWidth = 25;
            this.dgvItem.RowTemplate.Height = 40;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(882, 558);
            this.dgvItem.TabIndex = 5;
            this.dgvItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentClick);
            this.dgvItem.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellValidated);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvItem_RowPrePaint);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "id";
            this.Id.HeaderText = "寄存Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            this.Id.Width = 120;
            // 
            // transNo
            // 
            this.transNo.DataPropertyName = "transNo";
            this.transNo.HeaderText = "流水号";
            this.transNo.Name = "transNo";
            this.transNo.Visible = false;
            // 
            // custId
            // 
            this.custId.DataPropertyName = "custId";
            this.custId.HeaderText = "会员Id";
            this.custId.Name = "custId";
            this.custId.Visible = false;
            // 
            // custName
            // 
            this.custName.DataPropertyName = "custName";
            this.custName.HeaderText = "会员名称";
            this.custName.Name = "custName";
            this.custName.Visible = false;
            // 
            // custCode
            // 
            this.custCode.DataPropertyName = "custCode";
            this.custCode.HeaderText = "会员编号";
            this.custCode.Name = "custCode";
            this.custCode.Visible = false;
            // 
            // custPhone
            // 
            this.custPhone.DataPropertyName = "custPhone";
            this.custPhone.HeaderText = "会员电话";
            this.custPhone.Name = "custPhone";
            this.custPhone.Visible = false;
            // 
            // storeId
            // 
            this.storeId.DataPropertyName = "storeId";
            this.storeId.HeaderText = "店铺Id";
            this.storeId.Name = "storeId";
            this.storeId.Visible = false;
            // 
            // storeSysCode
            // 
            this.storeSysCode.DataPropertyName = "storeSysCode";
            this.storeSysCode.HeaderText = "店铺编号";
            this.storeSysCode.Name = "storeSysCode";
            this.storeSysCode.Visible = false;
            // 
            // itemId
            // 
            this.itemId.DataPropertyName = "itemId";
            this.itemId.HeaderText = "商品Id";
            this.itemId.Name = "itemId";
            this.itemId.Visible = false;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.Width = 50;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.itemCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.itemCode.HeaderText = "商品条码";
            this.itemCode.Name = "itemCode";
            // 
            // ItemName
            // 
            this.ItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ItemName.DataPropertyName = "itemName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemName.DefaultCellStyle = dataGridViewCellStyle6;
            this.ItemName.HeaderText = "品名";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            // 
            // StoreName
            // 
            this.StoreName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.StoreName.DataPropertyName = "storeName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StoreName.DefaultCellStyle = dataGridViewCellStyle7;
            this.StoreName.HeaderText = "寄存门店";
            this.StoreName.Name = "StoreName";
            this.StoreName.ReadOnly = true;
            this.StoreName.Width = 88;
            // 
            // saveTtlQty
            // 
            this.saveTtlQty.DataPropertyName = "saveTtlQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.saveTtlQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.saveTtlQty.HeaderText = "总数量";
            this.saveTtlQty.Name = "saveTtlQty";
            this.saveTtlQty.ReadOnly = true;
            this.saveTtlQty.Width = 70;
            // 
            // remainQty
            // 
            this.remainQty.DataPropertyName = "remainQty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.remainQty.DefaultCellStyle = dataGridViewCellStyle9;
            this.remainQty.HeaderText = "剩余数量";
            this.remainQty.Name = "remainQty";
            this.remainQty.ReadOnly = true;
            this.remainQty.Width = 70;
            // 
            // endDate
            // 
            this.endDate.DataPropertyName = "endDate";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.endDate.HeaderText = "到期日期";
            this.endDate.Name = "endDate";
            this.endDate.ReadOnly = true;
            this.endDate.Width = 70;
            // 
            // ReturnQty
            // 
            this.ReturnQty.DataPropertyName = "ReturnQty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.ReturnQty.DefaultCellStyle = dataGridViewCellStyle11;
            this.ReturnQty.HeaderText = "取件数量";
            this.ReturnQty.Name = "ReturnQty";
            this.ReturnQty.Width = 70;
            // 
            // Exchangeshopping
            // 
            this.Exchangeshopping.DataPropertyName = "Exchangeshopping";
            this.Exchangeshopping.HeaderText = "换购商品";
            this.Exchangeshopping.Name = "Exchangeshopping";
            this.Exchangeshopping.Width = 70;
            // 
            // ExchangeshoppingItemName
            // 
            this.ExchangeshoppingItemName.DataPropertyName = "ExchangeshoppingItemName";
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ExchangeshoppingItemName.DefaultCellStyle = dataGridViewCellStyle12;
            this.ExchangeshoppingItemName.HeaderText = "换购商品";
            this.ExchangeshoppingItemName.Name = "ExchangeshoppingItemName";
            this.ExchangeshoppingItemName.ReadOnly = true;
            this.ExchangeshoppingItemName.Width = 80;
            // 
            // reMark
            // 
            this.reMark.DataPropertyName = "reMark";
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.reMark.DefaultCellStyle = dataGridViewCellStyle13;
            this.reMark.HeaderText = "备注";
            this.reMark.Name = "reMark";
            this.reMark.ReadOnly = true;
            // 
            // retailPrice
            // 
            this.retailPrice.DataPropertyName = "retailPrice";
            this.retailPrice.HeaderText = "商品单价";
            this.retailPrice.Name = "retailPrice";
            this.retailPrice.ReadOnly = true;
            this.retailPrice.Visible = false;
            // 
            // ExchangeshoppingItemId
            // 
            this.ExchangeshoppingItemId.DataPropertyName = "ExchangeshoppingItemId";
            this.ExchangeshoppingItemId.HeaderText = "换购商品ID";
            this.ExchangeshoppingItemId.Name = "ExchangeshoppingItemId";
            this.ExchangeshoppingItemId.Visible = false;
            // 
            // btnPartTicket
            // 
            this.btnPartTicket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnPartTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPartTicket.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnPartTicket.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPartTicket.FunctionName = null;
            this.btnPartTicket.Location = new System.Drawing.Point(761, 619);
            this.btnPartTicket.Name = "btnPartTicket";
            this.btnPartTicket.Size = new System.Drawing.Size(114, 50);
            this.btnPartTicket.TabIndex = 3;
            this.btnPartTicket.Text = "取件";
            this.btnPartTicket.UseVisualStyleBackColor = false;
            this.btnPartTicket.Click += new System.EventHandler(this.btnPartTicket_Click);
            // 
            // salesPromListBindingSource
            // 
            this.salesPromListBindingSource.DataMember = "SalesPromList";
            this.salesPromListBindingSource.DataSource = this.bsDetail;
            // 
            // bsDetail
            // 
            this.bsDetail.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesDetailMaster);
            // 
            // salesPromListBindingSource1
            // 
            this.salesPromListBindingSource1.DataMember = "SalesPromList";
            this.salesPromListBindingSource1.DataSource = this.bsDetail;
            // 
            // ucOtherAllkeyboard1
            // 
            this.ucOtherAllkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherAllkeyboard1.Location = new System.Drawing.Point(15, 90);
            this.ucOtherAllkeyboard1.Name = "ucOtherAllkeyboard1";
            this.ucOtherAllkeyboard1.Size = new System.Drawing.Size(503, 220);
            this.ucOtherAllkeyboard1.TabIndex = 12;
            this.ucOtherAllkeyboard1.Visible = false;
            // 
            // FrmPickUpPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 720);
            this.Controls.Add(this.ucOtherAllkeyboard1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPickUpPart";
            this.ShowInTaskbar = false;
            this.Text = "有单退货";
            this.Load += new System.EventHandler(this.FrmReturnTicket_Load);
            this.Shown += new System.EventHandler(this.FrmReturnTicket_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPickUpPart_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPickUpPart_KeyDown);
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPickUpPartRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPromListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPromListBindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel lblTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel3;
        private DrasaRia.TControl.TButton btnAllTicket;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.BindingSource bsDetail;
        private DrasaRia.TControl.TButton btnMaiLingJilu;
        private System.Windows.Forms.BindingSource salesPromListBindingSource;
        private System.Windows.Forms.BindingSource salesPromListBindingSource1;
        private System.Windows.Forms.Label btnPageUp;
        private System.Windows.Forms.Label btnPageDown;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTiao;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblOneNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTotalNum;
        private System.Windows.Forms.Label label12;
        private UCOtherAllkeyboard ucOtherAllkeyboard1;
        public DrasaRia.TControl.TButton btnPartTicket;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox picSKUbg;
        private DrasaRia.TControl.TButton btnSelect;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label lblPickUpPartRemark;
        private System.Windows.Forms.PictureBox picPickUpPartRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn transNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn custId;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn custPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeSysCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn saveTtlQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn remainQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnQty;
        private System.Windows.Forms.DataGridViewButtonColumn Exchangeshopping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExchangeshoppingItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn reMark;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExchangeshoppingItemId;
    }
}
