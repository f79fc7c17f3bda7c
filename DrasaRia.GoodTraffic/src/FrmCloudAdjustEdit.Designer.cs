namespace DrasaRia.GoodTraffic
{
    partial class FrmCloudAdjustEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fulldgv = new System.Windows.Forms.Panel();
            this.dgvPromItem = new DrasaRia.TControl.TDataGridView();
            this.adjustPriceDetailMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnImport = new DrasaRia.TControl.TButton();
            this.chb02 = new System.Windows.Forms.CheckBox();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnreceipts = new DrasaRia.TControl.TButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmbOldPrice = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmbNewPrice = new System.Windows.Forms.ComboBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.dtpExpertSendGoodsDate = new System.Windows.Forms.DateTimePicker();
            this.txtAdjPNo = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblPurchaseCode = new System.Windows.Forms.Label();
            this.lblExpertSendGoodsDate = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckbIsModifyPriceItems = new System.Windows.Forms.CheckBox();
            this.chk01 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbAdjPType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cateNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrgPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgPrice2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewPrice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgPrice3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewPrice3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgPrice4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewPrice4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrossRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adjPIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeleteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WholePrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fulldgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustPriceDetailMasterBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fulldgv
            // 
            this.fulldgv.Controls.Add(this.dgvPromItem);
            this.fulldgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fulldgv.Location = new System.Drawing.Point(3, 223);
            this.fulldgv.Name = "fulldgv";
            this.fulldgv.Size = new System.Drawing.Size(1094, 364);
            this.fulldgv.TabIndex = 12;
            // 
            // dgvPromItem
            // 
            this.dgvPromItem.AllowUserToAddRows = false;
            this.dgvPromItem.AllowUserToDeleteRows = false;
            this.dgvPromItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvPromItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPromItem.AutoGenerateColumns = false;
            this.dgvPromItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvPromItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPromItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPromItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPromItem.ColumnHeadersHeight = 40;
            this.dgvPromItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPromItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineNoDataGridViewTextBoxColumn,
            this.Operation,
            this.ItemCode,
            this.ItemName,
            this.SelfNum,
            this.UnitName,
            this.cateNameDataGridViewTextBoxColumn,
            this.PurchasePrice,
            this.OrgPrice1,
            this.NewPrice1,
            this.orgPrice2DataGridViewTextBoxColumn,
            this.NewPrice2,
            this.orgPrice3DataGridViewTextBoxColumn,
            this.NewPrice3,
            this.orgPrice4DataGridViewTextBoxColumn,
            this.NewPrice4,
            this.GrossRate,
            this.remarkDataGridViewTextBoxColumn,
            this.itemIdDataGridViewTextBoxColumn,
            this.adjPIdDataGridViewTextBoxColumn,
            this.isDeleteDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn,
            this.RetailPrice,
            this.VipPrice1,
            this.WholePrice1,
            this.colorDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn,
            this.objectStateDataGridViewTextBoxColumn,
            this.Column1});
            this.dgvPromItem.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvPromItem.CustomGridColumns = null;
            this.dgvPromItem.DataSource = this.adjustPriceDetailMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPromItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPromItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPromItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPromItem.EnableHeadersVisualStyles = false;
            this.dgvPromItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvPromItem.Location = new System.Drawing.Point(0, 0);
            this.dgvPromItem.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPromItem.Name = "dgvPromItem";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPromItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvPromItem.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            this.dgvPromItem.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPromItem.RowTemplate.Height = 40;
            this.dgvPromItem.Size = new System.Drawing.Size(1094, 364);
            this.dgvPromItem.TabIndex = 18;
            this.dgvPromItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPromItem_CellClick);
            this.dgvPromItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPromItem_CellValidating);
            this.dgvPromItem.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPromItem_ColumnHeaderMouseClick);
            this.dgvPromItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPromItem_DataError);
            this.dgvPromItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPromItem_KeyPress);
            // 
            // adjustPriceDetailMasterBindingSource
            // 
            this.adjustPriceDetailMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.AdjustPriceDetailMaster);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_select;
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("黑体", 12F);
            this.btnImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnImport.FunctionName = null;
            this.btnImport.Location = new System.Drawing.Point(809, 15);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(120, 40);
            this.btnImport.TabIndex = 135;
            this.btnImport.Tag = "135";
            this.btnImport.Text = "导入商品F8";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // chb02
            // 
            this.chb02.AutoSize = true;
            this.chb02.BackColor = System.Drawing.Color.Transparent;
            this.chb02.Checked = true;
            this.chb02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb02.Font = new System.Drawing.Font("黑体", 12F);
            this.chb02.Location = new System.Drawing.Point(10, 20);
            this.chb02.Name = "chb02";
            this.chb02.Size = new System.Drawing.Size(91, 20);
            this.chb02.TabIndex = 130;
            this.chb02.Text = "连续扫码";
            this.chb02.UseVisualStyleBackColor = false;
            // 
            // txtcode
            // 
            this.txtcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtcode.EmptyTextTip = null;
            this.txtcode.Font = new System.Drawing.Font("宋体", 14F);
            this.txtcode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtcode.Location = new System.Drawing.Point(7, 18);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(250, 22);
            this.txtcode.TabIndex = 0;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // btnOption
            // 
            this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOption.BackColor = System.Drawing.Color.Transparent;
            this.btnOption.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_select;
            this.btnOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOption.FlatAppearance.BorderSize = 0;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("黑体", 12F);
            this.btnOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(684, 15);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(120, 40);
            this.btnOption.TabIndex = 47;
            this.btnOption.Tag = "1";
            this.btnOption.Text = "选择商品F2";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel1.Controls.Add(this.btnreceipts);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnOption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 590);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1098, 69);
            this.panel1.TabIndex = 60;
            // 
            // btnreceipts
            // 
            this.btnreceipts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnreceipts.BackColor = System.Drawing.Color.Transparent;
            this.btnreceipts.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_select;
            this.btnreceipts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnreceipts.FlatAppearance.BorderSize = 0;
            this.btnreceipts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnreceipts.Font = new System.Drawing.Font("黑体", 12F);
            this.btnreceipts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnreceipts.FunctionName = null;
            this.btnreceipts.Location = new System.Drawing.Point(559, 15);
            this.btnreceipts.Name = "btnreceipts";
            this.btnreceipts.Size = new System.Drawing.Size(120, 40);
            this.btnreceipts.TabIndex = 271;
            this.btnreceipts.Tag = "1";
            this.btnreceipts.Text = "引入进货单F3";
            this.btnreceipts.UseVisualStyleBackColor = false;
            this.btnreceipts.Click += new System.EventHandler(this.btnreceipts_Click);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel6.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_show;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Controls.Add(this.chb02);
            this.panel6.Location = new System.Drawing.Point(275, 7);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(106, 57);
            this.panel6.TabIndex = 270;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel5.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_search;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtcode);
            this.panel5.Location = new System.Drawing.Point(5, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(268, 57);
            this.panel5.TabIndex = 269;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_tijiao;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 20F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(933, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(160, 60);
            this.btnOK.TabIndex = 90;
            this.btnOK.Text = "确定F1";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel8.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel8.Controls.Add(this.cmbOldPrice);
            this.panel8.Location = new System.Drawing.Point(178, 101);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(125, 32);
            this.panel8.TabIndex = 277;
            // 
            // cmbOldPrice
            // 
            this.cmbOldPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOldPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbOldPrice.Font = new System.Drawing.Font("黑体", 11F);
            this.cmbOldPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbOldPrice.FormattingEnabled = true;
            this.cmbOldPrice.IntegralHeight = false;
            this.cmbOldPrice.ItemHeight = 15;
            this.cmbOldPrice.Location = new System.Drawing.Point(4, 4);
            this.cmbOldPrice.Name = "cmbOldPrice";
            this.cmbOldPrice.Size = new System.Drawing.Size(113, 23);
            this.cmbOldPrice.TabIndex = 271;
            this.cmbOldPrice.SelectedIndexChanged += new System.EventHandler(this.cmbOldPrice_SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel7.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Controls.Add(this.cmbNewPrice);
            this.panel7.Location = new System.Drawing.Point(5, 102);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(125, 32);
            this.panel7.TabIndex = 275;
            // 
            // cmbNewPrice
            // 
            this.cmbNewPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbNewPrice.Font = new System.Drawing.Font("黑体", 11F);
            this.cmbNewPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbNewPrice.FormattingEnabled = true;
            this.cmbNewPrice.IntegralHeight = false;
            this.cmbNewPrice.ItemHeight = 15;
            this.cmbNewPrice.Location = new System.Drawing.Point(4, 4);
            this.cmbNewPrice.Name = "cmbNewPrice";
            this.cmbNewPrice.Size = new System.Drawing.Size(112, 23);
            this.cmbNewPrice.TabIndex = 271;
            this.cmbNewPrice.SelectedIndexChanged += new System.EventHandler(this.cmbNewPrice_SelectedIndexChanged);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.label6);
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1100, 80);
            this.pnlTitle.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("黑体", 16F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(103)))), ((int)(((byte)(44)))));
            this.label6.Location = new System.Drawing.Point(787, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(307, 22);
            this.label6.TabIndex = 104;
            this.label6.Text = "(*未完成的订单关闭自动挂单)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_close2;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(100, 80);
            this.pictureBox3.TabIndex = 102;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(442, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 33);
            this.lblTitle.TabIndex = 80;
            this.lblTitle.Text = "商品调价单";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("黑体", 12F);
            this.lblRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRemark.Location = new System.Drawing.Point(432, 61);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(56, 16);
            this.lblRemark.TabIndex = 7;
            this.lblRemark.Text = "备注：";
            // 
            // dtpExpertSendGoodsDate
            // 
            this.dtpExpertSendGoodsDate.CalendarFont = new System.Drawing.Font("宋体", 12F);
            this.dtpExpertSendGoodsDate.CalendarForeColor = System.Drawing.Color.Transparent;
            this.dtpExpertSendGoodsDate.CalendarTrailingForeColor = System.Drawing.Color.White;
            this.dtpExpertSendGoodsDate.CustomFormat = "yyyy-MM-dd";
            this.dtpExpertSendGoodsDate.Font = new System.Drawing.Font("宋体", 16F);
            this.dtpExpertSendGoodsDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpertSendGoodsDate.Location = new System.Drawing.Point(131, 54);
            this.dtpExpertSendGoodsDate.Name = "dtpExpertSendGoodsDate";
            this.dtpExpertSendGoodsDate.Size = new System.Drawing.Size(208, 32);
            this.dtpExpertSendGoodsDate.TabIndex = 6;
            // 
            // txtAdjPNo
            // 
            this.txtAdjPNo.BackColor = System.Drawing.Color.White;
            this.txtAdjPNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAdjPNo.Enabled = false;
            this.txtAdjPNo.Font = new System.Drawing.Font("宋体", 14F);
            this.txtAdjPNo.Location = new System.Drawing.Point(7, 7);
            this.txtAdjPNo.Name = "txtAdjPNo";
            this.txtAdjPNo.ReadOnly = true;
            this.txtAdjPNo.Size = new System.Drawing.Size(209, 22);
            this.txtAdjPNo.TabIndex = 10;
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 13F);
            this.txtRemark.Location = new System.Drawing.Point(501, 58);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRemark.Size = new System.Drawing.Size(543, 19);
            this.txtRemark.TabIndex = 23;
            // 
            // lblPurchaseCode
            // 
            this.lblPurchaseCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchaseCode.AutoSize = true;
            this.lblPurchaseCode.Font = new System.Drawing.Font("黑体", 12F);
            this.lblPurchaseCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPurchaseCode.Location = new System.Drawing.Point(738, 22);
            this.lblPurchaseCode.Name = "lblPurchaseCode";
            this.lblPurchaseCode.Size = new System.Drawing.Size(88, 16);
            this.lblPurchaseCode.TabIndex = 133;
            this.lblPurchaseCode.Text = "调价单号：";
            this.lblPurchaseCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExpertSendGoodsDate
            // 
            this.lblExpertSendGoodsDate.AutoSize = true;
            this.lblExpertSendGoodsDate.Font = new System.Drawing.Font("黑体", 12F);
            this.lblExpertSendGoodsDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblExpertSendGoodsDate.Location = new System.Drawing.Point(42, 60);
            this.lblExpertSendGoodsDate.Name = "lblExpertSendGoodsDate";
            this.lblExpertSendGoodsDate.Size = new System.Drawing.Size(88, 16);
            this.lblExpertSendGoodsDate.TabIndex = 212;
            this.lblExpertSendGoodsDate.Text = "调价日期：";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox4.Location = new System.Drawing.Point(494, 51);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(563, 36);
            this.pictureBox4.TabIndex = 63;
            this.pictureBox4.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fulldgv, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 660);
            this.tableLayoutPanel1.TabIndex = 64;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ckbIsModifyPriceItems);
            this.panel2.Controls.Add(this.chk01);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtDiscount);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtRemark);
            this.panel2.Controls.Add(this.dtpExpertSendGoodsDate);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.lblRemark);
            this.panel2.Controls.Add(this.lblExpertSendGoodsDate);
            this.panel2.Controls.Add(this.lblPurchaseCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 83);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1094, 134);
            this.panel2.TabIndex = 61;
            // 
            // ckbIsModifyPriceItems
            // 
            this.ckbIsModifyPriceItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ckbIsModifyPriceItems.AutoSize = true;
            this.ckbIsModifyPriceItems.Location = new System.Drawing.Point(494, 22);
            this.ckbIsModifyPriceItems.Name = "ckbIsModifyPriceItems";
            this.ckbIsModifyPriceItems.Size = new System.Drawing.Size(216, 16);
            this.ckbIsModifyPriceItems.TabIndex = 284;
            this.ckbIsModifyPriceItems.Text = "编辑销售价自动填充会员价、批发价";
            this.ckbIsModifyPriceItems.UseVisualStyleBackColor = true;
            this.ckbIsModifyPriceItems.Visible = false;
            this.ckbIsModifyPriceItems.CheckedChanged += new System.EventHandler(this.ckbIsModifyPriceItems_CheckedChanged);
            // 
            // chk01
            // 
            this.chk01.AutoSize = true;
            this.chk01.Checked = true;
            this.chk01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk01.Font = new System.Drawing.Font("宋体", 12F);
            this.chk01.Location = new System.Drawing.Point(159, 112);
            this.chk01.Name = "chk01";
            this.chk01.Size = new System.Drawing.Size(15, 14);
            this.chk01.TabIndex = 283;
            this.chk01.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label5.Location = new System.Drawing.Point(411, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(623, 14);
            this.label5.TabIndex = 282;
            this.label5.Text = "(批量设置调价价格,新价=原零售价/进货价/会员价*调价比率(勾选),新价=原价*调价比率(未勾选))";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(387, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 19);
            this.label3.TabIndex = 281;
            this.label3.Text = "%";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Font = new System.Drawing.Font("宋体", 14F);
            this.txtDiscount.Location = new System.Drawing.Point(338, 103);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(45, 29);
            this.txtDiscount.TabIndex = 280;
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 14F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(310, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 19);
            this.label4.TabIndex = 279;
            this.label4.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(135, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 19);
            this.label2.TabIndex = 278;
            this.label2.Text = "=";
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.cmbAdjPType);
            this.panel4.Location = new System.Drawing.Point(131, 9);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(208, 36);
            this.panel4.TabIndex = 274;
            // 
            // cmbAdjPType
            // 
            this.cmbAdjPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdjPType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAdjPType.Font = new System.Drawing.Font("黑体", 12F);
            this.cmbAdjPType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbAdjPType.FormattingEnabled = true;
            this.cmbAdjPType.IntegralHeight = false;
            this.cmbAdjPType.ItemHeight = 16;
            this.cmbAdjPType.Location = new System.Drawing.Point(5, 5);
            this.cmbAdjPType.Name = "cmbAdjPType";
            this.cmbAdjPType.Size = new System.Drawing.Size(200, 24);
            this.cmbAdjPType.TabIndex = 271;
            this.cmbAdjPType.SelectedIndexChanged += new System.EventHandler(this.cmbAdjPType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(42, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 273;
            this.label1.Text = "单据类型：";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.txtAdjPNo);
            this.panel3.Location = new System.Drawing.Point(832, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(223, 36);
            this.panel3.TabIndex = 269;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lineNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Width = 55;
            // 
            // Operation
            // 
            this.Operation.ActiveLinkColor = System.Drawing.Color.Empty;
            this.Operation.DataPropertyName = "Operation";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Operation.DefaultCellStyle = dataGridViewCellStyle7;
            this.Operation.HeaderText = "操作";
            this.Operation.LinkColor = System.Drawing.Color.Empty;
            this.Operation.Name = "Operation";
            this.Operation.Text = "删除";
            this.Operation.UseColumnTextForLinkValue = true;
            this.Operation.VisitedLinkColor = System.Drawing.Color.Empty;
            this.Operation.Width = 55;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 140;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 288;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UnitName.DefaultCellStyle = dataGridViewCellStyle8;
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 55;
            // 
            // cateNameDataGridViewTextBoxColumn
            // 
            this.cateNameDataGridViewTextBoxColumn.DataPropertyName = "CateName";
            this.cateNameDataGridViewTextBoxColumn.HeaderText = "类别";
            this.cateNameDataGridViewTextBoxColumn.Name = "cateNameDataGridViewTextBoxColumn";
            this.cateNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            // 
            // OrgPrice1
            // 
            this.OrgPrice1.DataPropertyName = "OrgPrice1";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OrgPrice1.DefaultCellStyle = dataGridViewCellStyle10;
            this.OrgPrice1.HeaderText = "旧价";
            this.OrgPrice1.Name = "OrgPrice1";
            this.OrgPrice1.ReadOnly = true;
            // 
            // NewPrice1
            // 
            this.NewPrice1.DataPropertyName = "NewPrice1";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NewPrice1.DefaultCellStyle = dataGridViewCellStyle11;
            this.NewPrice1.HeaderText = "新价";
            this.NewPrice1.MaxInputLength = 10;
            this.NewPrice1.Name = "NewPrice1";
            // 
            // orgPrice2DataGridViewTextBoxColumn
            // 
            this.orgPrice2DataGridViewTextBoxColumn.DataPropertyName = "OrgPrice2";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.orgPrice2DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.orgPrice2DataGridViewTextBoxColumn.HeaderText = "原进货价";
            this.orgPrice2DataGridViewTextBoxColumn.Name = "orgPrice2DataGridViewTextBoxColumn";
            this.orgPrice2DataGridViewTextBoxColumn.ReadOnly = true;
            this.orgPrice2DataGridViewTextBoxColumn.Visible = false;
            // 
            // NewPrice2
            // 
            this.NewPrice2.DataPropertyName = "NewPrice2";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NewPrice2.DefaultCellStyle = dataGridViewCellStyle13;
            this.NewPrice2.HeaderText = "新进货价";
            this.NewPrice2.MaxInputLength = 10;
            this.NewPrice2.Name = "NewPrice2";
            this.NewPrice2.Visible = false;
            // 
            // orgPrice3DataGridViewTextBoxColumn
            // 
            this.orgPrice3DataGridViewTextBoxColumn.DataPropertyName = "OrgPrice3";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.orgPrice3DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.orgPrice3DataGridViewTextBoxColumn.HeaderText = "原会员价";
            this.orgPrice3DataGridViewTextBoxColumn.Name = "orgPrice3DataGridViewTextBoxColumn";
            this.orgPrice3DataGridViewTextBoxColumn.ReadOnly = true;
            this.orgPrice3DataGridViewTextBoxColumn.Visible = false;
            // 
            // NewPrice3
            // 
            this.NewPrice3.DataPropertyName = "NewPrice3";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NewPrice3.DefaultCellStyle = dataGridViewCellStyle15;
            this.NewPrice3.HeaderText = "新会员价";
            this.NewPrice3.MaxInputLength = 10;
            this.NewPrice3.Name = "NewPrice3";
            this.NewPrice3.Visible = false;
            // 
            // orgPrice4DataGridViewTextBoxColumn
            // 
            this.orgPrice4DataGridViewTextBoxColumn.DataPropertyName = "OrgPrice4";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.orgPrice4DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.orgPrice4DataGridViewTextBoxColumn.HeaderText = "原批发价";
            this.orgPrice4DataGridViewTextBoxColumn.Name = "orgPrice4DataGridViewTextBoxColumn";
            this.orgPrice4DataGridViewTextBoxColumn.ReadOnly = true;
            this.orgPrice4DataGridViewTextBoxColumn.Visible = false;
            // 
            // NewPrice4
            // 
            this.NewPrice4.DataPropertyName = "NewPrice4";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NewPrice4.DefaultCellStyle = dataGridViewCellStyle17;
            this.NewPrice4.HeaderText = "新批发价";
            this.NewPrice4.MaxInputLength = 10;
            this.NewPrice4.Name = "NewPrice4";
            this.NewPrice4.Visible = false;
            // 
            // GrossRate
            // 
            this.GrossRate.DataPropertyName = "GrossRate";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GrossRate.DefaultCellStyle = dataGridViewCellStyle18;
            this.GrossRate.HeaderText = "毛利率";
            this.GrossRate.Name = "GrossRate";
            this.GrossRate.ReadOnly = true;
            this.GrossRate.Visible = false;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "Remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "备注";
            this.remarkDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "ItemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // adjPIdDataGridViewTextBoxColumn
            // 
            this.adjPIdDataGridViewTextBoxColumn.DataPropertyName = "AdjPId";
            this.adjPIdDataGridViewTextBoxColumn.HeaderText = "AdjPId";
            this.adjPIdDataGridViewTextBoxColumn.Name = "adjPIdDataGridViewTextBoxColumn";
            this.adjPIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // isDeleteDataGridViewTextBoxColumn
            // 
            this.isDeleteDataGridViewTextBoxColumn.DataPropertyName = "IsDelete";
            this.isDeleteDataGridViewTextBoxColumn.HeaderText = "IsDelete";
            this.isDeleteDataGridViewTextBoxColumn.Name = "isDeleteDataGridViewTextBoxColumn";
            this.isDeleteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "RetailPrice";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.Visible = false;
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            this.VipPrice1.HeaderText = "VipPrice1";
            this.VipPrice1.Name = "VipPrice1";
            this.VipPrice1.Visible = false;
            // 
            // WholePrice1
            // 
            this.WholePrice1.DataPropertyName = "WholePrice1";
            this.WholePrice1.HeaderText = "WholePrice1";
            this.WholePrice1.Name = "WholePrice1";
            this.WholePrice1.Visible = false;
            // 
            // colorDataGridViewTextBoxColumn
            // 
            this.colorDataGridViewTextBoxColumn.DataPropertyName = "Color";
            this.colorDataGridViewTextBoxColumn.HeaderText = "Color";
            this.colorDataGridViewTextBoxColumn.Name = "colorDataGridViewTextBoxColumn";
            this.colorDataGridViewTextBoxColumn.Visible = false;
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            this.sizeDataGridViewTextBoxColumn.HeaderText = "Size";
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            this.sizeDataGridViewTextBoxColumn.Visible = false;
            // 
            // objectStateDataGridViewTextBoxColumn
            // 
            this.objectStateDataGridViewTextBoxColumn.DataPropertyName = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.HeaderText = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.Name = "objectStateDataGridViewTextBoxColumn";
            this.objectStateDataGridViewTextBoxColumn.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // FrmCloudAdjustEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.goodBorder;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1100, 660);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCloudAdjustEdit";
            this.ShowInTaskbar = false;
            this.Text = "商品调价单";
            this.Shown += new System.EventHandler(this.FrmCloudAdjustEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCloudAdjustEdit_KeyDown);
            this.fulldgv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPromItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustPriceDetailMasterBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtAdjPNo;
        private System.Windows.Forms.Label lblPurchaseCode;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblExpertSendGoodsDate;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.DateTimePicker dtpExpertSendGoodsDate;
        private System.Windows.Forms.Panel fulldgv;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private DrasaRia.TControl.TButton btnOption;
        private DrasaRia.TControl.TDataGridView dgvPromItem;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.CheckBox chb02;
        private DrasaRia.TControl.TButton btnImport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbAdjPType;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.BindingSource adjustPriceDetailMasterBindingSource;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox cmbNewPrice;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ComboBox cmbOldPrice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.CheckBox chk01;
        private System.Windows.Forms.Label label6;
        private DrasaRia.TControl.TButton btnreceipts;
        private System.Windows.Forms.CheckBox ckbIsModifyPriceItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cateNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrgPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgPrice2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewPrice2;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgPrice3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewPrice3;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgPrice4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewPrice4;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrossRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn adjPIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDeleteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholePrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
