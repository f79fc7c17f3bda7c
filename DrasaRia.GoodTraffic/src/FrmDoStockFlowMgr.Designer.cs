namespace DrasaRia.GoodTraffic
{
    public partial class FrmDoStockFlowMgr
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lklblAllocatingList = new System.Windows.Forms.LinkLabel();
            this.linkSetup = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.comPringType = new System.Windows.Forms.ComboBox();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.picWireless = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.dtpProductionDate = new System.Windows.Forms.DateTimePicker();
            this.lblValidityDays = new System.Windows.Forms.Label();
            this.txtValidityDays = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comInventory = new System.Windows.Forms.ComboBox();
            this.btnInventory = new DrasaRia.TControl.TButton();
            this.btnConfigure = new DrasaRia.TControl.TButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbVendor = new System.Windows.Forms.ComboBox();
            this.lblInStoreId = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.txtCode = new TextBoxWatermark.WatermarkTextBox();
            this.MergeSameBarCodeCheck = new System.Windows.Forms.CheckBox();
            this.SkipFocusCheck = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblColumn = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblNumbr = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblttlAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPut = new DrasaRia.TControl.TButton();
            this.btnCloubOrder = new DrasaRia.TControl.TButton();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.btnImport = new DrasaRia.TControl.TButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.sortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.VendorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purStsQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purStsUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validityDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgVipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.label10);
            this.pnlTitle.Controls.Add(this.picWireless);
            this.pnlTitle.Controls.Add(this.picPrint);
            this.pnlTitle.Controls.Add(this.comPringType);
            this.pnlTitle.Controls.Add(this.label5);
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
            this.lblTitle.Text = "进货流水单";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            // 
            // lklblAllocatingList
            // 
            this.lklblAllocatingList.Location = new System.Drawing.Point(230, 20);
            this.lklblAllocatingList.Size = new System.Drawing.Size(80, 20);
            this.lklblAllocatingList.Name = "lklblAllocatingList";
            this.lklblAllocatingList.Text = "进货单列表";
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
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(600, 20);
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.Name = "label5";
            this.label5.Text = "打印纸张";
            this.label5.AutoSize = true;
            // 
            // comPringType
            // 
            this.comPringType.Location = new System.Drawing.Point(665, 16);
            this.comPringType.Size = new System.Drawing.Size(100, 20);
            this.comPringType.Name = "comPringType";
            this.comPringType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPringType.SelectedIndexChanged += new System.EventHandler(this.comPringType_SelectedIndexChanged);
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(775, 14);
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.Name = "picPrint";
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // picWireless
            // 
            this.picWireless.Location = new System.Drawing.Point(815, 14);
            this.picWireless.Size = new System.Drawing.Size(28, 28);
            this.picWireless.Name = "picWireless";
            this.picWireless.Click += new System.EventHandler(this.picWireless_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(850, 20);
            this.label10.Size = new System.Drawing.Size(60, 20);
            this.label10.Name = "label10";
            this.label10.Text = "盘点机";
            this.label10.AutoSize = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(930, 14);
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(980, 14);
            this.btnClose.Size = new System.Drawing.Size(28, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pictureBox5);
            this.panel7.Controls.Add(this.pictureBox4);
            this.panel7.Controls.Add(this.lblRemark);
            this.panel7.Controls.Add(this.txtRemark);
            this.panel7.Controls.Add(this.lblInStoreId);
            this.panel7.Controls.Add(this.cmbVendor);
            this.panel7.Controls.Add(this.groupBox1);
            this.panel7.Controls.Add(this.label1);
            this.panel7.Controls.Add(this.txtValidityDays);
            this.panel7.Controls.Add(this.lblValidityDays);
            this.panel7.Controls.Add(this.dtpProductionDate);
            this.panel7.Controls.Add(this.lblProductionDate);
            this.panel7.Controls.Add(this.pictureBox2);
            this.panel7.Controls.Add(this.textBox1);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.pictureBox1);
            this.panel7.Controls.Add(this.comboBox1);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Name = "panel7";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 14);
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.Name = "label4";
            this.label4.Text = "供应商";
            this.label4.AutoSize = true;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(65, 10);
            this.comboBox1.Size = new System.Drawing.Size(160, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TextUpdate += new System.EventHandler(this.comboBox1_TextUpdate);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(230, 10);
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.Name = "pictureBox1";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(260, 14);
            this.label6.Size = new System.Drawing.Size(40, 20);
            this.label6.Name = "label6";
            this.label6.Text = "备注";
            this.label6.AutoSize = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(300, 10);
            this.textBox1.Size = new System.Drawing.Size(160, 21);
            this.textBox1.Name = "textBox1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(465, 10);
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.Name = "pictureBox2";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.Location = new System.Drawing.Point(495, 14);
            this.lblProductionDate.Size = new System.Drawing.Size(60, 20);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Text = "生产日期";
            this.lblProductionDate.AutoSize = true;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Location = new System.Drawing.Point(560, 10);
            this.dtpProductionDate.Size = new System.Drawing.Size(120, 21);
            this.dtpProductionDate.Name = "dtpProductionDate";
            // 
            // lblValidityDays
            // 
            this.lblValidityDays.Location = new System.Drawing.Point(690, 14);
            this.lblValidityDays.Size = new System.Drawing.Size(50, 20);
            this.lblValidityDays.Name = "lblValidityDays";
            this.lblValidityDays.Text = "保质期";
            this.lblValidityDays.AutoSize = true;
            // 
            // txtValidityDays
            // 
            this.txtValidityDays.Location = new System.Drawing.Point(745, 10);
            this.txtValidityDays.Size = new System.Drawing.Size(60, 21);
            this.txtValidityDays.Name = "txtValidityDays";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(810, 14);
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.Name = "label1";
            this.label1.Text = "天";
            this.label1.AutoSize = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnConfigure);
            this.groupBox1.Controls.Add(this.btnInventory);
            this.groupBox1.Controls.Add(this.comInventory);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(12, 40);
            this.groupBox1.Size = new System.Drawing.Size(1000, 60);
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
            this.btnConfigure.Location = new System.Drawing.Point(360, 16);
            this.btnConfigure.Size = new System.Drawing.Size(80, 30);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Text = "配置";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(450, 14);
            this.label8.Size = new System.Drawing.Size(400, 16);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(450, 34);
            this.label9.Size = new System.Drawing.Size(400, 16);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            // 
            // cmbVendor
            // 
            this.cmbVendor.Location = new System.Drawing.Point(850, 10);
            this.cmbVendor.Size = new System.Drawing.Size(10, 20);
            this.cmbVendor.Name = "cmbVendor";
            this.cmbVendor.Visible = false;
            // 
            // lblInStoreId
            // 
            this.lblInStoreId.Location = new System.Drawing.Point(865, 14);
            this.lblInStoreId.Size = new System.Drawing.Size(10, 20);
            this.lblInStoreId.Name = "lblInStoreId";
            this.lblInStoreId.Visible = false;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(880, 10);
            this.txtRemark.Size = new System.Drawing.Size(10, 21);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Visible = false;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(895, 14);
            this.lblRemark.Size = new System.Drawing.Size(10, 20);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(910, 10);
            this.pictureBox4.Size = new System.Drawing.Size(10, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(925, 10);
            this.pictureBox5.Size = new System.Drawing.Size(10, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.lblColumn);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.SkipFocusCheck);
            this.panel1.Controls.Add(this.MergeSameBarCodeCheck);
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
            // MergeSameBarCodeCheck
            // 
            this.MergeSameBarCodeCheck.Location = new System.Drawing.Point(360, 12);
            this.MergeSameBarCodeCheck.Size = new System.Drawing.Size(120, 20);
            this.MergeSameBarCodeCheck.Name = "MergeSameBarCodeCheck";
            this.MergeSameBarCodeCheck.Text = "合并相同条码";
            this.MergeSameBarCodeCheck.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // SkipFocusCheck
            // 
            this.SkipFocusCheck.Location = new System.Drawing.Point(490, 12);
            this.SkipFocusCheck.Size = new System.Drawing.Size(120, 20);
            this.SkipFocusCheck.Name = "SkipFocusCheck";
            this.SkipFocusCheck.Text = "连续扫码(F9)";
            this.SkipFocusCheck.CheckedChanged += new System.EventHandler(this.chb02_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(620, 12);
            this.checkBox1.Size = new System.Drawing.Size(80, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(700, 12);
            this.checkBox2.Size = new System.Drawing.Size(80, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(780, 14);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            // 
            // lblColumn
            // 
            this.lblColumn.Location = new System.Drawing.Point(840, 14);
            this.lblColumn.Size = new System.Drawing.Size(60, 20);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.AutoSize = true;
            // 
            // tButton1
            // 
            this.tButton1.Location = new System.Drawing.Point(920, 6);
            this.tButton1.Size = new System.Drawing.Size(90, 30);
            this.tButton1.Name = "tButton1";
            this.tButton1.Text = "导出";
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.panel5);
            this.pnlDown.Controls.Add(this.tableLayoutPanel1);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(1024, 130);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.panel4);
            this.tableLayoutPanel1.Controls.Add(this.panel3);
            this.tableLayoutPanel1.Controls.Add(this.panel2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblLine2);
            this.panel2.Controls.Add(this.lblSalesPrice);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblttlAmt);
            this.panel2.Controls.Add(this.lblText1);
            this.panel2.Controls.Add(this.lblNumbr);
            this.panel2.Controls.Add(this.lblText2);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Size = new System.Drawing.Size(480, 96);
            this.panel2.Name = "panel2";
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
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(200, 12);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Name = "label2";
            this.label2.Text = "零售金额";
            this.label2.AutoSize = true;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.Location = new System.Drawing.Point(270, 12);
            this.lblSalesPrice.Size = new System.Drawing.Size(100, 20);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Text = "0";
            this.lblSalesPrice.AutoSize = true;
            // 
            // lblLine2
            // 
            this.lblLine2.Location = new System.Drawing.Point(0, 0);
            this.lblLine2.Size = new System.Drawing.Size(480, 1);
            this.lblLine2.Name = "lblLine2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnImport);
            this.panel3.Controls.Add(this.btnOption);
            this.panel3.Controls.Add(this.btnCloubOrder);
            this.panel3.Controls.Add(this.btnPut);
            this.panel3.Location = new System.Drawing.Point(480, 0);
            this.panel3.Size = new System.Drawing.Size(284, 96);
            this.panel3.Name = "panel3";
            // 
            // btnPut
            // 
            this.btnPut.Location = new System.Drawing.Point(61, 8);
            this.btnPut.Size = new System.Drawing.Size(110, 38);
            this.btnPut.Name = "btnPut";
            this.btnPut.Text = "挂单";
            this.btnPut.Click += new System.EventHandler(this.btnPut_Click);
            // 
            // btnCloubOrder
            // 
            this.btnCloubOrder.Location = new System.Drawing.Point(61, 53);
            this.btnCloubOrder.Size = new System.Drawing.Size(110, 38);
            this.btnCloubOrder.Name = "btnCloubOrder";
            this.btnCloubOrder.Text = "云端订单";
            this.btnCloubOrder.Click += new System.EventHandler(this.btnCloubOrder_Click);
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(180, 8);
            this.btnOption.Size = new System.Drawing.Size(100, 38);
            this.btnOption.Name = "btnOption";
            this.btnOption.Text = "选项";
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(180, 53);
            this.btnImport.Size = new System.Drawing.Size(100, 38);
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnOK);
            this.panel4.Location = new System.Drawing.Point(770, 11);
            this.panel4.Size = new System.Drawing.Size(240, 80);
            this.panel4.Name = "panel4";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(10, 10);
            this.btnOK.Size = new System.Drawing.Size(200, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确认进货";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1024, 30);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(540, 11);
            this.panel6.Size = new System.Drawing.Size(10, 10);
            this.panel6.Name = "panel6";
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(560, 11);
            this.panel8.Size = new System.Drawing.Size(10, 10);
            this.panel8.Name = "panel8";
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortNo,
            this.Operation,
            this.VendorId,
            this.ItemCode,
            this.ItemName,
            this.purStsQty,
            this.purStsUnitName,
            this.ItemQty,
            this.freeQty,
            this.PurchasePrice,
            this.RetailPrice,
            this.vipPrice,
            this.orgSalesPrice,
            this.itemSource,
            this.SelfNum,
            this.Specification,
            this.UnitName,
            this.qty,
            this.totalAmt,
            this.batchNo,
            this.productionDate,
            this.validityDays,
            this.Column2,
            this.Column1,
            this.orgVipPrice1});
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvItem_ColumnHeaderMouseClick);
            this.dgvItem.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvItem_ColumnWidthChanged);
            this.dgvItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItem_DataError);
            this.dgvItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvItem_KeyPress);
            // 
            // itemMasterBindingSource
            // 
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
            // VendorId
            // 
            this.VendorId.DataPropertyName = "VendorId";
            this.VendorId.HeaderText = "供应商";
            this.VendorId.Name = "VendorId";
            this.VendorId.Visible = false;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品条码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            // 
            // purStsQty
            // 
            this.purStsQty.DataPropertyName = "purStsQty";
            this.purStsQty.HeaderText = "采购数量";
            this.purStsQty.Name = "purStsQty";
            // 
            // purStsUnitName
            // 
            this.purStsUnitName.DataPropertyName = "purStsUnitName";
            this.purStsUnitName.HeaderText = "采购单位";
            this.purStsUnitName.Name = "purStsUnitName";
            this.purStsUnitName.ReadOnly = true;
            // 
            // ItemQty
            // 
            this.ItemQty.DataPropertyName = "ItemQty";
            this.ItemQty.HeaderText = "进货数量";
            this.ItemQty.Name = "ItemQty";
            // 
            // freeQty
            // 
            this.freeQty.DataPropertyName = "FreeQty";
            this.freeQty.HeaderText = "赠送数量";
            this.freeQty.Name = "freeQty";
            // 
            // PurchasePrice
            // 
            this.PurchasePrice.DataPropertyName = "PurchasePrice";
            this.PurchasePrice.HeaderText = "进货价";
            this.PurchasePrice.Name = "PurchasePrice";
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "零售价";
            this.RetailPrice.Name = "RetailPrice";
            // 
            // vipPrice
            // 
            this.vipPrice.DataPropertyName = "vipPrice";
            this.vipPrice.HeaderText = "会员价";
            this.vipPrice.Name = "vipPrice";
            // 
            // orgSalesPrice
            // 
            this.orgSalesPrice.DataPropertyName = "OrgSalesPrice";
            this.orgSalesPrice.HeaderText = "原零售价";
            this.orgSalesPrice.Name = "orgSalesPrice";
            this.orgSalesPrice.Visible = false;
            // 
            // itemSource
            // 
            this.itemSource.DataPropertyName = "itemSource";
            this.itemSource.HeaderText = "批发价";
            this.itemSource.Name = "itemSource";
            // 
            // SelfNum
            // 
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "自编码";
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
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "Qty";
            this.qty.HeaderText = "库存";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            // 
            // totalAmt
            // 
            this.totalAmt.DataPropertyName = "TotalAmt";
            this.totalAmt.HeaderText = "金额";
            this.totalAmt.Name = "totalAmt";
            // 
            // batchNo
            // 
            this.batchNo.DataPropertyName = "batchNo";
            this.batchNo.HeaderText = "批次号";
            this.batchNo.Name = "batchNo";
            // 
            // productionDate
            // 
            this.productionDate.DataPropertyName = "ProductionDate";
            this.productionDate.HeaderText = "生产日期";
            this.productionDate.Name = "productionDate";
            // 
            // validityDays
            // 
            this.validityDays.DataPropertyName = "validityDays";
            this.validityDays.HeaderText = "保质期(天)";
            this.validityDays.Name = "validityDays";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            // 
            // orgVipPrice1
            // 
            this.orgVipPrice1.DataPropertyName = "orgVipPrice1";
            this.orgVipPrice1.HeaderText = "原会员价";
            this.orgVipPrice1.Name = "orgVipPrice1";
            this.orgVipPrice1.Visible = false;
            // 
            // FrmDoStockFlowMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "FrmDoStockFlowMgr";
            this.Text = "进货流水单";
            this.Load += new System.EventHandler(this.FrmDoStockFlowMgr_Load);
            this.Shown += new System.EventHandler(this.FrmDoStockFlowMgr_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDoStockFlowMgr_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDoStockFlowMgr_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        private TextBoxWatermark.WatermarkTextBox txtCode;
        private DrasaRia.TControl.TDataGridView dgvItem;

     
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn purStsQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn purStsUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgVipPrice1;

        #endregion
    }
}
