namespace DrasaRia.GoodTraffic
{
    partial class FrmAllocating
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lklblAllocatingList = new System.Windows.Forms.LinkLabel();
            this.linkSetup = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPrice = new System.Windows.Forms.ComboBox();
            this.btncacheOrder = new DrasaRia.TControl.TButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.txtCode = new TextBoxWatermark.WatermarkTextBox();
            this.addToListCheckBox = new System.Windows.Forms.CheckBox();
            this.continuousSweepCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comPringType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.picOutQty = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.picWireless = new System.Windows.Forms.PictureBox();
            this.grbTicketSetting = new System.Windows.Forms.GroupBox();
            this.rditemName = new System.Windows.Forms.RadioButton();
            this.rdselfNum = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comInventory = new System.Windows.Forms.ComboBox();
            this.btnInventory = new DrasaRia.TControl.TButton();
            this.btnConfigure = new DrasaRia.TControl.TButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblNumbr = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblttlAmt = new System.Windows.Forms.Label();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.btnImport = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.sortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.grbTicketSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.btncacheOrder);
            this.pnlTitle.Controls.Add(this.cmbPrice);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Controls.Add(this.linkSetup);
            this.pnlTitle.Controls.Add(this.lklblAllocatingList);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(200, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "调货单";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            // 
            // lklblAllocatingList
            // 
            this.lklblAllocatingList.Location = new System.Drawing.Point(230, 20);
            this.lklblAllocatingList.Size = new System.Drawing.Size(80, 20);
            this.lklblAllocatingList.Name = "lklblAllocatingList";
            this.lklblAllocatingList.Text = "调货单列表";
            this.lklblAllocatingList.AutoSize = true;
            this.lklblAllocatingList.Click += new System.EventHandler(this.lklblAllocatingList_Click);
            // 
            // linkSetup
            // 
            this.linkSetup.Location = new System.Drawing.Point(320, 20);
            this.linkSetup.Size = new System.Drawing.Size(60, 20);
            this.linkSetup.Name = "linkSetup";
            this.linkSetup.Text = "设置";
            this.linkSetup.AutoSize = true;
            this.linkSetup.Click += new System.EventHandler(this.linkSetup_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(620, 20);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Name = "label1";
            this.label1.Text = "调货价格";
            this.label1.AutoSize = true;
            // 
            // cmbPrice
            // 
            this.cmbPrice.Location = new System.Drawing.Point(685, 16);
            this.cmbPrice.Size = new System.Drawing.Size(120, 20);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btncacheOrder
            // 
            this.btncacheOrder.Location = new System.Drawing.Point(820, 10);
            this.btncacheOrder.Size = new System.Drawing.Size(100, 36);
            this.btncacheOrder.Name = "btncacheOrder";
            this.btncacheOrder.Text = "草稿单据";
            this.btncacheOrder.Click += new System.EventHandler(this.btncacheOrder_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(980, 14);
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.continuousSweepCheckBox);
            this.panel1.Controls.Add(this.addToListCheckBox);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.lblText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 14);
            this.lblText.Size = new System.Drawing.Size(60, 20);
            this.lblText.Name = "lblText";
            this.lblText.Text = "商品条码";
            this.lblText.AutoSize = true;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(80, 10);
            this.txtCode.Size = new System.Drawing.Size(260, 21);
            this.txtCode.Name = "txtCode";
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // addToListCheckBox
            // 
            this.addToListCheckBox.Location = new System.Drawing.Point(360, 12);
            this.addToListCheckBox.Size = new System.Drawing.Size(120, 20);
            this.addToListCheckBox.Name = "addToListCheckBox";
            this.addToListCheckBox.Text = "合并相同条码";
            this.addToListCheckBox.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // continuousSweepCheckBox
            // 
            this.continuousSweepCheckBox.Location = new System.Drawing.Point(490, 12);
            this.continuousSweepCheckBox.Size = new System.Drawing.Size(120, 20);
            this.continuousSweepCheckBox.Name = "continuousSweepCheckBox";
            this.continuousSweepCheckBox.Text = "连续扫码(F9)";
            this.continuousSweepCheckBox.CheckedChanged += new System.EventHandler(this.chb02_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(620, 6);
            this.pictureBox1.Size = new System.Drawing.Size(80, 30);
            this.pictureBox1.Name = "pictureBox1";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.groupBox1);
            this.panel8.Controls.Add(this.grbTicketSetting);
            this.panel8.Controls.Add(this.picWireless);
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.picOutQty);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.picPrint);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Controls.Add(this.comPringType);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Controls.Add(this.btnClose);
            this.panel8.Location = new System.Drawing.Point(0, 100);
            this.panel8.Size = new System.Drawing.Size(420, 330);
            this.panel8.Name = "panel8";
            this.panel8.Visible = false;
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(388, 6);
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Name = "label2";
            this.label2.Text = "打印纸张";
            this.label2.AutoSize = true;
            // 
            // comPringType
            // 
            this.comPringType.Location = new System.Drawing.Point(80, 10);
            this.comPringType.Size = new System.Drawing.Size(120, 20);
            this.comPringType.Name = "comPringType";
            this.comPringType.SelectedIndexChanged += new System.EventHandler(this.comPringType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 44);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.Name = "label3";
            this.label3.Text = "打印";
            this.label3.AutoSize = true;
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(80, 40);
            this.picPrint.Size = new System.Drawing.Size(40, 22);
            this.picPrint.Name = "picPrint";
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 74);
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.Name = "label4";
            this.label4.Text = "出货扣库存";
            this.label4.AutoSize = true;
            // 
            // picOutQty
            // 
            this.picOutQty.Location = new System.Drawing.Point(80, 70);
            this.picOutQty.Size = new System.Drawing.Size(40, 22);
            this.picOutQty.Name = "picOutQty";
            this.picOutQty.Click += new System.EventHandler(this.picPring_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 104);
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.Name = "label5";
            this.label5.Text = "无线盘点机";
            this.label5.AutoSize = true;
            // 
            // picWireless
            // 
            this.picWireless.Location = new System.Drawing.Point(80, 100);
            this.picWireless.Size = new System.Drawing.Size(40, 22);
            this.picWireless.Name = "picWireless";
            this.picWireless.Click += new System.EventHandler(this.picWireless_Click);
            // 
            // grbTicketSetting
            // 
            this.grbTicketSetting.Controls.Add(this.rdselfNum);
            this.grbTicketSetting.Controls.Add(this.rditemName);
            this.grbTicketSetting.Location = new System.Drawing.Point(12, 130);
            this.grbTicketSetting.Size = new System.Drawing.Size(396, 56);
            this.grbTicketSetting.Name = "grbTicketSetting";
            this.grbTicketSetting.Text = "小票商品显示";
            // 
            // rditemName
            // 
            this.rditemName.Location = new System.Drawing.Point(12, 22);
            this.rditemName.Size = new System.Drawing.Size(100, 20);
            this.rditemName.Name = "rditemName";
            this.rditemName.Text = "商品名称";
            this.rditemName.Click += new System.EventHandler(this.rditemName_Click);
            // 
            // rdselfNum
            // 
            this.rdselfNum.Location = new System.Drawing.Point(130, 22);
            this.rdselfNum.Size = new System.Drawing.Size(100, 20);
            this.rdselfNum.Name = "rdselfNum";
            this.rdselfNum.Text = "货号";
            this.rdselfNum.CheckedChanged += new System.EventHandler(this.rdselfNum_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnConfigure);
            this.groupBox1.Controls.Add(this.btnInventory);
            this.groupBox1.Controls.Add(this.comInventory);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(12, 192);
            this.groupBox1.Size = new System.Drawing.Size(396, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "盘点机";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 24);
            this.label7.Size = new System.Drawing.Size(60, 20);
            this.label7.Name = "label7";
            this.label7.Text = "盘点机型号";
            this.label7.AutoSize = true;
            // 
            // comInventory
            // 
            this.comInventory.Location = new System.Drawing.Point(80, 20);
            this.comInventory.Size = new System.Drawing.Size(140, 20);
            this.comInventory.Name = "comInventory";
            this.comInventory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comInventory.SelectedValueChanged += new System.EventHandler(this.comInventory_SelectedValueChanged);
            // 
            // btnInventory
            // 
            this.btnInventory.Location = new System.Drawing.Point(230, 16);
            this.btnInventory.Size = new System.Drawing.Size(120, 30);
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Text = "读取盘点机数据";
            this.btnInventory.Click += new System.EventHandler(this.btnInventory_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new System.Drawing.Point(230, 52);
            this.btnConfigure.Size = new System.Drawing.Size(120, 30);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Text = "配置";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 90);
            this.label8.Size = new System.Drawing.Size(380, 16);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 108);
            this.label9.Size = new System.Drawing.Size(380, 16);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.btnOK);
            this.pnlDown.Controls.Add(this.btnImport);
            this.pnlDown.Controls.Add(this.btnOption);
            this.pnlDown.Controls.Add(this.lblttlAmt);
            this.pnlDown.Controls.Add(this.lblText1);
            this.pnlDown.Controls.Add(this.lblNumbr);
            this.pnlDown.Controls.Add(this.lblText2);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Name = "pnlDown";
            // 
            // lblText2
            // 
            this.lblText2.Location = new System.Drawing.Point(12, 12);
            this.lblText2.Size = new System.Drawing.Size(60, 20);
            this.lblText2.Name = "lblText2";
            this.lblText2.Text = "合计数量";
            this.lblText2.AutoSize = true;
            // 
            // lblNumbr
            // 
            this.lblNumbr.Location = new System.Drawing.Point(80, 12);
            this.lblNumbr.Size = new System.Drawing.Size(100, 20);
            this.lblNumbr.Name = "lblNumbr";
            this.lblNumbr.Text = "0";
            this.lblNumbr.AutoSize = true;
            // 
            // lblText1
            // 
            this.lblText1.Location = new System.Drawing.Point(12, 40);
            this.lblText1.Size = new System.Drawing.Size(60, 20);
            this.lblText1.Name = "lblText1";
            this.lblText1.Text = "合计金额";
            this.lblText1.AutoSize = true;
            // 
            // lblttlAmt
            // 
            this.lblttlAmt.Location = new System.Drawing.Point(80, 40);
            this.lblttlAmt.Size = new System.Drawing.Size(100, 20);
            this.lblttlAmt.Name = "lblttlAmt";
            this.lblttlAmt.Text = "0";
            this.lblttlAmt.AutoSize = true;
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(560, 8);
            this.btnOption.Size = new System.Drawing.Size(100, 38);
            this.btnOption.Name = "btnOption";
            this.btnOption.Text = "选项";
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(560, 53);
            this.btnImport.Size = new System.Drawing.Size(100, 38);
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(780, 16);
            this.btnOK.Size = new System.Drawing.Size(200, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确认调货";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortNo,
            this.Operation,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.SelfNum,
            this.Specification,
            this.unitNameDataGridViewTextBoxColumn,
            this.Qty,
            this.ItemQty,
            this.PurchasePrice,
            this.RetailPrice,
            this.transPrice,
            this.totalAmt,
            this.batchNo,
            this.Remarks});
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItem_DataError);
            this.dgvItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItem_KeyPress);
            // 
            // serialPort1
            // 
            // 
            // sortNo
            // 
            this.sortNo.DataPropertyName = "sortNo";
            this.sortNo.HeaderText = "序号";
            this.sortNo.Name = "sortNo";
            this.sortNo.ReadOnly = true;
            // 
            // Operation
            // 
            this.Operation.DataPropertyName = "operation";
            this.Operation.HeaderText = "操作";
            this.Operation.Name = "Operation";
            this.Operation.Text = "删除";
            this.Operation.UseColumnTextForLinkValue = true;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.SelfNum.ReadOnly = true;
            // 
            // Specification
            // 
            this.Specification.DataPropertyName = "Specification";
            this.Specification.HeaderText = "规格";
            this.Specification.Name = "Specification";
            this.Specification.ReadOnly = true;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            this.Qty.HeaderText = "库存";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            // 
            // ItemQty
            // 
            this.ItemQty.DataPropertyName = "ItemQty";
            this.ItemQty.HeaderText = "出货数量";
            this.ItemQty.Name = "ItemQty";
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            this.PurchasePrice.HeaderText = "进价";
            this.PurchasePrice.Name = "PurchasePrice";
            this.PurchasePrice.ReadOnly = true;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            // 
            // transPrice
            // 
            this.transPrice.DataPropertyName = "transPrice";
            this.transPrice.HeaderText = "调货价";
            this.transPrice.Name = "transPrice";
            // 
            // totalAmt
            // 
            this.totalAmt.DataPropertyName = "TotalAmt";
            this.totalAmt.HeaderText = "金额";
            this.totalAmt.Name = "totalAmt";
            this.totalAmt.ReadOnly = true;
            // 
            // batchNo
            // 
            this.batchNo.DataPropertyName = "batchNo";
            this.batchNo.HeaderText = "批次号";
            this.batchNo.Name = "batchNo";
            // 
            // Remarks
            // 
            this.Remarks.DataPropertyName = "remark";
            this.Remarks.HeaderText = "备注";
            this.Remarks.Name = "Remarks";
            // 
            // FrmAllocating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "FrmAllocating";
            this.Text = "调货单";
            this.Load += new System.EventHandler(this.FrmAllocating_Load);
            this.Shown += new System.EventHandler(this.FrmAllocating_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAllocating_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAllocating_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.grbTicketSetting.ResumeLayout(false);
            this.grbTicketSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.LinkLabel lklblAllocatingList;
        private System.Windows.Forms.LinkLabel linkSetup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPrice;
        private DrasaRia.TControl.TButton btncacheOrder;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblText;
        private TextBoxWatermark.WatermarkTextBox txtCode;
        private System.Windows.Forms.CheckBox addToListCheckBox;
        private System.Windows.Forms.CheckBox continuousSweepCheckBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comPringType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picOutQty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picWireless;
        private System.Windows.Forms.GroupBox grbTicketSetting;
        private System.Windows.Forms.RadioButton rditemName;
        private System.Windows.Forms.RadioButton rdselfNum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comInventory;
        private DrasaRia.TControl.TButton btnInventory;
        private DrasaRia.TControl.TButton btnConfigure;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblNumbr;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblttlAmt;
        private DrasaRia.TControl.TButton btnOption;
        private DrasaRia.TControl.TButton btnImport;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortNo;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn transPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
    }
}
