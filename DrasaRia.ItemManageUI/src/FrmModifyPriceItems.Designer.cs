namespace DrasaRia.ItemManageUI
{
    partial class FrmModifyPriceItems
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pitColose = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.ckbIsModifyPriceItems = new System.Windows.Forms.CheckBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblPurchase = new System.Windows.Forms.Label();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.btnPurchasePrice = new DrasaRia.TControl.TButton();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.lblJHJMsg = new System.Windows.Forms.Label();
            this.lblOld = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.txtSalesPriceOld = new System.Windows.Forms.TextBox();
            this.txtSalesPrice = new System.Windows.Forms.TextBox();
            this.lblCustPrice1 = new System.Windows.Forms.Label();
            this.txtCustPrice1Old = new System.Windows.Forms.TextBox();
            this.txtCustPrice1 = new System.Windows.Forms.TextBox();
            this.lblCustPrice2 = new System.Windows.Forms.Label();
            this.txtCustPrice2Old = new System.Windows.Forms.TextBox();
            this.txtCustPrice2 = new System.Windows.Forms.TextBox();
            this.lblCustPrice3 = new System.Windows.Forms.Label();
            this.txtCustPrice3Old = new System.Windows.Forms.TextBox();
            this.txtCustPrice3 = new System.Windows.Forms.TextBox();
            this.lblCustPrice4 = new System.Windows.Forms.Label();
            this.txtCustPrice4Old = new System.Windows.Forms.TextBox();
            this.txtCustPrice4 = new System.Windows.Forms.TextBox();
            this.lblCustPrice5 = new System.Windows.Forms.Label();
            this.txtCustPrice5Old = new System.Windows.Forms.TextBox();
            this.txtCustPrice5 = new System.Windows.Forms.TextBox();
            this.lblWholePrice1 = new System.Windows.Forms.Label();
            this.txtWholePrice1Old = new System.Windows.Forms.TextBox();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.lblWholePrice2 = new System.Windows.Forms.Label();
            this.txtWholePrice2Old = new System.Windows.Forms.TextBox();
            this.txtWholePrice2 = new System.Windows.Forms.TextBox();
            this.lblWholePrice3 = new System.Windows.Forms.Label();
            this.txtWholePrice3Old = new System.Windows.Forms.TextBox();
            this.txtWholePrice3 = new System.Windows.Forms.TextBox();
            this.lblWholePrice4 = new System.Windows.Forms.Label();
            this.txtWholePrice4Old = new System.Windows.Forms.TextBox();
            this.txtWholePrice4 = new System.Windows.Forms.TextBox();
            this.lblWholePrice5 = new System.Windows.Forms.Label();
            this.txtWholePrice5Old = new System.Windows.Forms.TextBox();
            this.txtWholePrice5 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblPLU = new System.Windows.Forms.Label();
            this.txtPLU = new System.Windows.Forms.TextBox();
            this.btnVegetablesPLU = new DrasaRia.TControl.TButton();
            this.btnFruitsPLU = new DrasaRia.TControl.TButton();
            this.ucNumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.btnClearance = new DrasaRia.TControl.TButton();
            this.btnEnter = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnOkContinue = new DrasaRia.TControl.TButton();
            this.BtnLsChangePrice = new DrasaRia.TControl.TButton();
            this.BtnLsUpPrice = new DrasaRia.TControl.TButton();
            this.btnOpenUpItemDownBarCode = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.pnlTitle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pitColose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.pitColose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(980, 40);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Text = "商品改价";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(80, 16);
            this.lblTitle.TabIndex = 1;
            // 
            // pitColose
            // 
            this.pitColose.Location = new System.Drawing.Point(945, 8);
            this.pitColose.Name = "pitColose";
            this.pitColose.Size = new System.Drawing.Size(24, 24);
            this.pitColose.TabIndex = 2;
            this.pitColose.Click += new System.EventHandler(this.pitColose_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblItemCode);
            this.pnlMain.Controls.Add(this.txtItemCode);
            this.pnlMain.Controls.Add(this.ckbIsModifyPriceItems);
            this.pnlMain.Controls.Add(this.lblItemName);
            this.pnlMain.Controls.Add(this.txtItemName);
            this.pnlMain.Controls.Add(this.lblPurchase);
            this.pnlMain.Controls.Add(this.lblPurchasePrice);
            this.pnlMain.Controls.Add(this.btnPurchasePrice);
            this.pnlMain.Controls.Add(this.txtPurchasePrice);
            this.pnlMain.Controls.Add(this.lblJHJMsg);
            this.pnlMain.Controls.Add(this.lblOld);
            this.pnlMain.Controls.Add(this.lblNew);
            this.pnlMain.Controls.Add(this.lblSalesPrice);
            this.pnlMain.Controls.Add(this.txtSalesPriceOld);
            this.pnlMain.Controls.Add(this.txtSalesPrice);
            this.pnlMain.Controls.Add(this.lblCustPrice1);
            this.pnlMain.Controls.Add(this.txtCustPrice1Old);
            this.pnlMain.Controls.Add(this.txtCustPrice1);
            this.pnlMain.Controls.Add(this.lblCustPrice2);
            this.pnlMain.Controls.Add(this.txtCustPrice2Old);
            this.pnlMain.Controls.Add(this.txtCustPrice2);
            this.pnlMain.Controls.Add(this.lblCustPrice3);
            this.pnlMain.Controls.Add(this.txtCustPrice3Old);
            this.pnlMain.Controls.Add(this.txtCustPrice3);
            this.pnlMain.Controls.Add(this.lblCustPrice4);
            this.pnlMain.Controls.Add(this.txtCustPrice4Old);
            this.pnlMain.Controls.Add(this.txtCustPrice4);
            this.pnlMain.Controls.Add(this.lblCustPrice5);
            this.pnlMain.Controls.Add(this.txtCustPrice5Old);
            this.pnlMain.Controls.Add(this.txtCustPrice5);
            this.pnlMain.Controls.Add(this.lblWholePrice1);
            this.pnlMain.Controls.Add(this.txtWholePrice1Old);
            this.pnlMain.Controls.Add(this.txtWholePrice1);
            this.pnlMain.Controls.Add(this.lblWholePrice2);
            this.pnlMain.Controls.Add(this.txtWholePrice2Old);
            this.pnlMain.Controls.Add(this.txtWholePrice2);
            this.pnlMain.Controls.Add(this.lblWholePrice3);
            this.pnlMain.Controls.Add(this.txtWholePrice3Old);
            this.pnlMain.Controls.Add(this.txtWholePrice3);
            this.pnlMain.Controls.Add(this.lblWholePrice4);
            this.pnlMain.Controls.Add(this.txtWholePrice4Old);
            this.pnlMain.Controls.Add(this.txtWholePrice4);
            this.pnlMain.Controls.Add(this.lblWholePrice5);
            this.pnlMain.Controls.Add(this.txtWholePrice5Old);
            this.pnlMain.Controls.Add(this.txtWholePrice5);
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.ucNumKey1);
            this.pnlMain.Controls.Add(this.btnClearance);
            this.pnlMain.Controls.Add(this.btnEnter);
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.btnOkContinue);
            this.pnlMain.Controls.Add(this.BtnLsChangePrice);
            this.pnlMain.Controls.Add(this.BtnLsUpPrice);
            this.pnlMain.Controls.Add(this.btnOpenUpItemDownBarCode);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(980, 520);
            this.pnlMain.TabIndex = 3;
            // 
            // lblItemCode
            // 
            this.lblItemCode.Text = "商品条码：";
            this.lblItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemCode.AutoSize = false;
            this.lblItemCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblItemCode.Location = new System.Drawing.Point(20, 26);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(80, 14);
            this.lblItemCode.TabIndex = 4;
            // 
            // txtItemCode
            // 
            this.txtItemCode.ReadOnly = true;
            this.txtItemCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtItemCode.Location = new System.Drawing.Point(105, 22);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(200, 23);
            this.txtItemCode.TabIndex = 5;
            // 
            // ckbIsModifyPriceItems
            // 
            this.ckbIsModifyPriceItems.AutoSize = true;
            this.ckbIsModifyPriceItems.Text = "同时修改子商品价格";
            this.ckbIsModifyPriceItems.Font = new System.Drawing.Font("宋体", 10.5F);
            this.ckbIsModifyPriceItems.Location = new System.Drawing.Point(337, 25);
            this.ckbIsModifyPriceItems.Name = "ckbIsModifyPriceItems";
            this.ckbIsModifyPriceItems.Size = new System.Drawing.Size(150, 18);
            this.ckbIsModifyPriceItems.TabIndex = 6;
            this.ckbIsModifyPriceItems.CheckedChanged += new System.EventHandler(this.ckbIsModifyPriceItems_CheckedChanged);
            // 
            // lblItemName
            // 
            this.lblItemName.Text = "商品名称：";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemName.AutoSize = false;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblItemName.Location = new System.Drawing.Point(20, 60);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(80, 14);
            this.lblItemName.TabIndex = 7;
            // 
            // txtItemName
            // 
            this.txtItemName.ReadOnly = true;
            this.txtItemName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtItemName.Location = new System.Drawing.Point(105, 56);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(400, 23);
            this.txtItemName.TabIndex = 8;
            // 
            // lblPurchase
            // 
            this.lblPurchase.Text = "进货价：";
            this.lblPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPurchase.AutoSize = false;
            this.lblPurchase.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPurchase.Location = new System.Drawing.Point(20, 94);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(80, 14);
            this.lblPurchase.TabIndex = 9;
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.AutoSize = true;
            this.lblPurchasePrice.Text = "0";
            this.lblPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPurchasePrice.Location = new System.Drawing.Point(105, 94);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(100, 14);
            this.lblPurchasePrice.TabIndex = 10;
            // 
            // btnPurchasePrice
            // 
            this.btnPurchasePrice.Text = "进货价";
            this.btnPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnPurchasePrice.UseVisualStyleBackColor = true;
            this.btnPurchasePrice.Location = new System.Drawing.Point(210, 88);
            this.btnPurchasePrice.Name = "btnPurchasePrice";
            this.btnPurchasePrice.Size = new System.Drawing.Size(60, 25);
            this.btnPurchasePrice.TabIndex = 11;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPurchasePrice.Location = new System.Drawing.Point(275, 90);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(120, 23);
            this.txtPurchasePrice.TabIndex = 12;
            this.txtPurchasePrice.Click += new System.EventHandler(this.txtPurchasePrice_Click);
            this.txtPurchasePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPurchasePrice_KeyDown);
            this.txtPurchasePrice.Enter += new System.EventHandler(this.txtPurchasePrice_Enter);
            this.txtPurchasePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPurchasePrice_KeyPress);
            // 
            // lblJHJMsg
            // 
            this.lblJHJMsg.AutoSize = true;
            this.lblJHJMsg.Text = "";
            this.lblJHJMsg.ForeColor = System.Drawing.Color.Red;
            this.lblJHJMsg.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblJHJMsg.Location = new System.Drawing.Point(405, 94);
            this.lblJHJMsg.Name = "lblJHJMsg";
            this.lblJHJMsg.Size = new System.Drawing.Size(240, 14);
            this.lblJHJMsg.TabIndex = 13;
            // 
            // lblOld
            // 
            this.lblOld.AutoSize = true;
            this.lblOld.Text = "原价";
            this.lblOld.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblOld.Location = new System.Drawing.Point(105, 124);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(120, 14);
            this.lblOld.TabIndex = 14;
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Text = "新价";
            this.lblNew.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblNew.Location = new System.Drawing.Point(235, 124);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(120, 14);
            this.lblNew.TabIndex = 15;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.Text = "销售价：";
            this.lblSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSalesPrice.AutoSize = false;
            this.lblSalesPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSalesPrice.Location = new System.Drawing.Point(20, 150);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(80, 14);
            this.lblSalesPrice.TabIndex = 16;
            // 
            // txtSalesPriceOld
            // 
            this.txtSalesPriceOld.ReadOnly = true;
            this.txtSalesPriceOld.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSalesPriceOld.Location = new System.Drawing.Point(105, 146);
            this.txtSalesPriceOld.Name = "txtSalesPriceOld";
            this.txtSalesPriceOld.Size = new System.Drawing.Size(120, 23);
            this.txtSalesPriceOld.TabIndex = 17;
            // 
            // txtSalesPrice
            // 
            this.txtSalesPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtSalesPrice.Location = new System.Drawing.Point(235, 146);
            this.txtSalesPrice.Name = "txtSalesPrice";
            this.txtSalesPrice.Size = new System.Drawing.Size(120, 23);
            this.txtSalesPrice.TabIndex = 18;
            this.txtSalesPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtSalesPrice_Validating);
            this.txtSalesPrice.Click += new System.EventHandler(this.txtSalesPrice_Click);
            this.txtSalesPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSalesPrice_KeyDown);
            this.txtSalesPrice.Enter += new System.EventHandler(this.txtSalesPrice_Enter);
            this.txtSalesPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSalesPrice_KeyPress);
            // 
            // lblCustPrice1
            // 
            this.lblCustPrice1.Text = "会员价1：";
            this.lblCustPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustPrice1.AutoSize = false;
            this.lblCustPrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCustPrice1.Location = new System.Drawing.Point(20, 180);
            this.lblCustPrice1.Name = "lblCustPrice1";
            this.lblCustPrice1.Size = new System.Drawing.Size(80, 14);
            this.lblCustPrice1.TabIndex = 19;
            // 
            // txtCustPrice1Old
            // 
            this.txtCustPrice1Old.ReadOnly = true;
            this.txtCustPrice1Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice1Old.Location = new System.Drawing.Point(105, 176);
            this.txtCustPrice1Old.Name = "txtCustPrice1Old";
            this.txtCustPrice1Old.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice1Old.TabIndex = 20;
            // 
            // txtCustPrice1
            // 
            this.txtCustPrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice1.Location = new System.Drawing.Point(235, 176);
            this.txtCustPrice1.Name = "txtCustPrice1";
            this.txtCustPrice1.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice1.TabIndex = 21;
            this.txtCustPrice1.Click += new System.EventHandler(this.txtCustPrice1_Click);
            this.txtCustPrice1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustPrice1_KeyDown);
            this.txtCustPrice1.Enter += new System.EventHandler(this.tButton5_Enter);
            this.txtCustPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.watermarkTextBox1_KeyPress);
            // 
            // lblCustPrice2
            // 
            this.lblCustPrice2.Text = "会员价2：";
            this.lblCustPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustPrice2.AutoSize = false;
            this.lblCustPrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCustPrice2.Location = new System.Drawing.Point(20, 210);
            this.lblCustPrice2.Name = "lblCustPrice2";
            this.lblCustPrice2.Size = new System.Drawing.Size(80, 14);
            this.lblCustPrice2.TabIndex = 22;
            // 
            // txtCustPrice2Old
            // 
            this.txtCustPrice2Old.ReadOnly = true;
            this.txtCustPrice2Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice2Old.Location = new System.Drawing.Point(105, 206);
            this.txtCustPrice2Old.Name = "txtCustPrice2Old";
            this.txtCustPrice2Old.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice2Old.TabIndex = 23;
            // 
            // txtCustPrice2
            // 
            this.txtCustPrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice2.Location = new System.Drawing.Point(235, 206);
            this.txtCustPrice2.Name = "txtCustPrice2";
            this.txtCustPrice2.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice2.TabIndex = 24;
            this.txtCustPrice2.Click += new System.EventHandler(this.txtCustPrice2_Click);
            this.txtCustPrice2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustPrice2_KeyDown);
            this.txtCustPrice2.Enter += new System.EventHandler(this.txtCustPrice2_Enter);
            this.txtCustPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustPrice2_KeyPress);
            // 
            // lblCustPrice3
            // 
            this.lblCustPrice3.Text = "会员价3：";
            this.lblCustPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustPrice3.AutoSize = false;
            this.lblCustPrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCustPrice3.Location = new System.Drawing.Point(20, 240);
            this.lblCustPrice3.Name = "lblCustPrice3";
            this.lblCustPrice3.Size = new System.Drawing.Size(80, 14);
            this.lblCustPrice3.TabIndex = 25;
            // 
            // txtCustPrice3Old
            // 
            this.txtCustPrice3Old.ReadOnly = true;
            this.txtCustPrice3Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice3Old.Location = new System.Drawing.Point(105, 236);
            this.txtCustPrice3Old.Name = "txtCustPrice3Old";
            this.txtCustPrice3Old.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice3Old.TabIndex = 26;
            // 
            // txtCustPrice3
            // 
            this.txtCustPrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice3.Location = new System.Drawing.Point(235, 236);
            this.txtCustPrice3.Name = "txtCustPrice3";
            this.txtCustPrice3.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice3.TabIndex = 27;
            this.txtCustPrice3.Click += new System.EventHandler(this.txtCustPrice3_Click);
            this.txtCustPrice3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustPrice3_KeyDown);
            this.txtCustPrice3.Enter += new System.EventHandler(this.txtCustPrice3_Enter);
            this.txtCustPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustPrice3_KeyPress);
            // 
            // lblCustPrice4
            // 
            this.lblCustPrice4.Text = "会员价4：";
            this.lblCustPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustPrice4.AutoSize = false;
            this.lblCustPrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCustPrice4.Location = new System.Drawing.Point(20, 270);
            this.lblCustPrice4.Name = "lblCustPrice4";
            this.lblCustPrice4.Size = new System.Drawing.Size(80, 14);
            this.lblCustPrice4.TabIndex = 28;
            // 
            // txtCustPrice4Old
            // 
            this.txtCustPrice4Old.ReadOnly = true;
            this.txtCustPrice4Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice4Old.Location = new System.Drawing.Point(105, 266);
            this.txtCustPrice4Old.Name = "txtCustPrice4Old";
            this.txtCustPrice4Old.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice4Old.TabIndex = 29;
            // 
            // txtCustPrice4
            // 
            this.txtCustPrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice4.Location = new System.Drawing.Point(235, 266);
            this.txtCustPrice4.Name = "txtCustPrice4";
            this.txtCustPrice4.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice4.TabIndex = 30;
            this.txtCustPrice4.Click += new System.EventHandler(this.txtCustPrice4_Click);
            this.txtCustPrice4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustPrice4_KeyDown);
            this.txtCustPrice4.Enter += new System.EventHandler(this.txtCustPrice4_Enter);
            this.txtCustPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustPrice4_KeyPress);
            // 
            // lblCustPrice5
            // 
            this.lblCustPrice5.Text = "会员价5：";
            this.lblCustPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustPrice5.AutoSize = false;
            this.lblCustPrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCustPrice5.Location = new System.Drawing.Point(20, 300);
            this.lblCustPrice5.Name = "lblCustPrice5";
            this.lblCustPrice5.Size = new System.Drawing.Size(80, 14);
            this.lblCustPrice5.TabIndex = 31;
            // 
            // txtCustPrice5Old
            // 
            this.txtCustPrice5Old.ReadOnly = true;
            this.txtCustPrice5Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice5Old.Location = new System.Drawing.Point(105, 296);
            this.txtCustPrice5Old.Name = "txtCustPrice5Old";
            this.txtCustPrice5Old.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice5Old.TabIndex = 32;
            // 
            // txtCustPrice5
            // 
            this.txtCustPrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCustPrice5.Location = new System.Drawing.Point(235, 296);
            this.txtCustPrice5.Name = "txtCustPrice5";
            this.txtCustPrice5.Size = new System.Drawing.Size(120, 23);
            this.txtCustPrice5.TabIndex = 33;
            this.txtCustPrice5.Click += new System.EventHandler(this.txtCustPrice5_Click);
            this.txtCustPrice5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustPrice5_KeyDown);
            this.txtCustPrice5.Enter += new System.EventHandler(this.txtCustPrice5_Enter);
            this.txtCustPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustPrice5_KeyPress);
            // 
            // lblWholePrice1
            // 
            this.lblWholePrice1.Text = "批发价1：";
            this.lblWholePrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice1.AutoSize = false;
            this.lblWholePrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice1.Location = new System.Drawing.Point(20, 330);
            this.lblWholePrice1.Name = "lblWholePrice1";
            this.lblWholePrice1.Size = new System.Drawing.Size(80, 14);
            this.lblWholePrice1.TabIndex = 34;
            // 
            // txtWholePrice1Old
            // 
            this.txtWholePrice1Old.ReadOnly = true;
            this.txtWholePrice1Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice1Old.Location = new System.Drawing.Point(105, 326);
            this.txtWholePrice1Old.Name = "txtWholePrice1Old";
            this.txtWholePrice1Old.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice1Old.TabIndex = 35;
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice1.Location = new System.Drawing.Point(235, 326);
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice1.TabIndex = 36;
            this.txtWholePrice1.Click += new System.EventHandler(this.txtWholePrice1_Click);
            this.txtWholePrice1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWholePrice1_KeyDown);
            this.txtWholePrice1.Enter += new System.EventHandler(this.txtWholePrice1_Enter);
            this.txtWholePrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWholePrice1_KeyPress);
            // 
            // lblWholePrice2
            // 
            this.lblWholePrice2.Text = "批发价2：";
            this.lblWholePrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice2.AutoSize = false;
            this.lblWholePrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice2.Location = new System.Drawing.Point(20, 360);
            this.lblWholePrice2.Name = "lblWholePrice2";
            this.lblWholePrice2.Size = new System.Drawing.Size(80, 14);
            this.lblWholePrice2.TabIndex = 37;
            // 
            // txtWholePrice2Old
            // 
            this.txtWholePrice2Old.ReadOnly = true;
            this.txtWholePrice2Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice2Old.Location = new System.Drawing.Point(105, 356);
            this.txtWholePrice2Old.Name = "txtWholePrice2Old";
            this.txtWholePrice2Old.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice2Old.TabIndex = 38;
            // 
            // txtWholePrice2
            // 
            this.txtWholePrice2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice2.Location = new System.Drawing.Point(235, 356);
            this.txtWholePrice2.Name = "txtWholePrice2";
            this.txtWholePrice2.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice2.TabIndex = 39;
            this.txtWholePrice2.Click += new System.EventHandler(this.txtWholePrice2_Click);
            this.txtWholePrice2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWholePrice2_KeyDown);
            this.txtWholePrice2.Enter += new System.EventHandler(this.txtWholePrice2_Enter);
            this.txtWholePrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWholePrice2_KeyPress);
            // 
            // lblWholePrice3
            // 
            this.lblWholePrice3.Text = "批发价3：";
            this.lblWholePrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice3.AutoSize = false;
            this.lblWholePrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice3.Location = new System.Drawing.Point(20, 390);
            this.lblWholePrice3.Name = "lblWholePrice3";
            this.lblWholePrice3.Size = new System.Drawing.Size(80, 14);
            this.lblWholePrice3.TabIndex = 40;
            // 
            // txtWholePrice3Old
            // 
            this.txtWholePrice3Old.ReadOnly = true;
            this.txtWholePrice3Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice3Old.Location = new System.Drawing.Point(105, 386);
            this.txtWholePrice3Old.Name = "txtWholePrice3Old";
            this.txtWholePrice3Old.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice3Old.TabIndex = 41;
            // 
            // txtWholePrice3
            // 
            this.txtWholePrice3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice3.Location = new System.Drawing.Point(235, 386);
            this.txtWholePrice3.Name = "txtWholePrice3";
            this.txtWholePrice3.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice3.TabIndex = 42;
            this.txtWholePrice3.Click += new System.EventHandler(this.txtWholePrice3_Click);
            this.txtWholePrice3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWholePrice3_KeyDown);
            this.txtWholePrice3.Enter += new System.EventHandler(this.txtWholePrice3_Enter);
            this.txtWholePrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWholePrice3_KeyPress);
            // 
            // lblWholePrice4
            // 
            this.lblWholePrice4.Text = "批发价4：";
            this.lblWholePrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice4.AutoSize = false;
            this.lblWholePrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice4.Location = new System.Drawing.Point(20, 420);
            this.lblWholePrice4.Name = "lblWholePrice4";
            this.lblWholePrice4.Size = new System.Drawing.Size(80, 14);
            this.lblWholePrice4.TabIndex = 43;
            // 
            // txtWholePrice4Old
            // 
            this.txtWholePrice4Old.ReadOnly = true;
            this.txtWholePrice4Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice4Old.Location = new System.Drawing.Point(105, 416);
            this.txtWholePrice4Old.Name = "txtWholePrice4Old";
            this.txtWholePrice4Old.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice4Old.TabIndex = 44;
            // 
            // txtWholePrice4
            // 
            this.txtWholePrice4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice4.Location = new System.Drawing.Point(235, 416);
            this.txtWholePrice4.Name = "txtWholePrice4";
            this.txtWholePrice4.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice4.TabIndex = 45;
            this.txtWholePrice4.Click += new System.EventHandler(this.txtWholePrice4_Click);
            this.txtWholePrice4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWholePrice4_KeyDown);
            this.txtWholePrice4.Enter += new System.EventHandler(this.txtWholePrice4_Enter);
            this.txtWholePrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWholePrice4_KeyPress);
            // 
            // lblWholePrice5
            // 
            this.lblWholePrice5.Text = "批发价5：";
            this.lblWholePrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWholePrice5.AutoSize = false;
            this.lblWholePrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblWholePrice5.Location = new System.Drawing.Point(20, 450);
            this.lblWholePrice5.Name = "lblWholePrice5";
            this.lblWholePrice5.Size = new System.Drawing.Size(80, 14);
            this.lblWholePrice5.TabIndex = 46;
            // 
            // txtWholePrice5Old
            // 
            this.txtWholePrice5Old.ReadOnly = true;
            this.txtWholePrice5Old.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice5Old.Location = new System.Drawing.Point(105, 446);
            this.txtWholePrice5Old.Name = "txtWholePrice5Old";
            this.txtWholePrice5Old.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice5Old.TabIndex = 47;
            // 
            // txtWholePrice5
            // 
            this.txtWholePrice5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtWholePrice5.Location = new System.Drawing.Point(235, 446);
            this.txtWholePrice5.Name = "txtWholePrice5";
            this.txtWholePrice5.Size = new System.Drawing.Size(120, 23);
            this.txtWholePrice5.TabIndex = 48;
            this.txtWholePrice5.Click += new System.EventHandler(this.txtWholePrice5_Click);
            this.txtWholePrice5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWholePrice5_KeyDown);
            this.txtWholePrice5.Enter += new System.EventHandler(this.txtWholePrice5_Enter);
            this.txtWholePrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWholePrice5_KeyPress);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblPLU);
            this.panel4.Controls.Add(this.txtPLU);
            this.panel4.Controls.Add(this.btnVegetablesPLU);
            this.panel4.Controls.Add(this.btnFruitsPLU);
            this.panel4.Location = new System.Drawing.Point(380, 146);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(260, 90);
            this.panel4.TabIndex = 49;
            // 
            // lblPLU
            // 
            this.lblPLU.AutoSize = true;
            this.lblPLU.Text = "PLU：";
            this.lblPLU.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPLU.Location = new System.Drawing.Point(0, 8);
            this.lblPLU.Name = "lblPLU";
            this.lblPLU.Size = new System.Drawing.Size(50, 14);
            this.lblPLU.TabIndex = 50;
            // 
            // txtPLU
            // 
            this.txtPLU.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPLU.Location = new System.Drawing.Point(50, 4);
            this.txtPLU.Name = "txtPLU";
            this.txtPLU.Size = new System.Drawing.Size(200, 23);
            this.txtPLU.TabIndex = 51;
            this.txtPLU.Click += new System.EventHandler(this.txtPLU_Click);
            this.txtPLU.Enter += new System.EventHandler(this.txtPLU_Enter);
            // 
            // btnVegetablesPLU
            // 
            this.btnVegetablesPLU.Text = "蔬菜PLU";
            this.btnVegetablesPLU.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnVegetablesPLU.UseVisualStyleBackColor = true;
            this.btnVegetablesPLU.Location = new System.Drawing.Point(0, 40);
            this.btnVegetablesPLU.Name = "btnVegetablesPLU";
            this.btnVegetablesPLU.Size = new System.Drawing.Size(120, 40);
            this.btnVegetablesPLU.TabIndex = 52;
            this.btnVegetablesPLU.Click += new System.EventHandler(this.btnVegetablesPLU_Click);
            // 
            // btnFruitsPLU
            // 
            this.btnFruitsPLU.Text = "水果PLU";
            this.btnFruitsPLU.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnFruitsPLU.UseVisualStyleBackColor = true;
            this.btnFruitsPLU.Location = new System.Drawing.Point(130, 40);
            this.btnFruitsPLU.Name = "btnFruitsPLU";
            this.btnFruitsPLU.Size = new System.Drawing.Size(120, 40);
            this.btnFruitsPLU.TabIndex = 53;
            this.btnFruitsPLU.Click += new System.EventHandler(this.btnFruitsPLU_Click);
            // 
            // ucNumKey1
            // 
            this.ucNumKey1.Location = new System.Drawing.Point(658, 89);
            this.ucNumKey1.Name = "ucNumKey1";
            this.ucNumKey1.Size = new System.Drawing.Size(300, 310);
            this.ucNumKey1.TabIndex = 54;
            // 
            // btnClearance
            // 
            this.btnClearance.Text = "清除";
            this.btnClearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnClearance.UseVisualStyleBackColor = true;
            this.btnClearance.Location = new System.Drawing.Point(658, 406);
            this.btnClearance.Name = "btnClearance";
            this.btnClearance.Size = new System.Drawing.Size(140, 50);
            this.btnClearance.TabIndex = 55;
            this.btnClearance.Click += new System.EventHandler(this.btnClearance_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Text = "确定";
            this.btnEnter.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Location = new System.Drawing.Point(810, 406);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(140, 50);
            this.btnEnter.TabIndex = 56;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnOK
            // 
            this.btnOK.Text = "保存F1";
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Location = new System.Drawing.Point(20, 476);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 57;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOkContinue
            // 
            this.btnOkContinue.Text = "保存并继续F2";
            this.btnOkContinue.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnOkContinue.UseVisualStyleBackColor = true;
            this.btnOkContinue.Location = new System.Drawing.Point(125, 476);
            this.btnOkContinue.Name = "btnOkContinue";
            this.btnOkContinue.Size = new System.Drawing.Size(100, 36);
            this.btnOkContinue.TabIndex = 58;
            this.btnOkContinue.Click += new System.EventHandler(this.btnOkContinue_Click);
            // 
            // BtnLsChangePrice
            // 
            this.BtnLsChangePrice.Text = "临时改价F3";
            this.BtnLsChangePrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.BtnLsChangePrice.UseVisualStyleBackColor = true;
            this.BtnLsChangePrice.Location = new System.Drawing.Point(230, 476);
            this.BtnLsChangePrice.Name = "BtnLsChangePrice";
            this.BtnLsChangePrice.Size = new System.Drawing.Size(100, 36);
            this.BtnLsChangePrice.TabIndex = 59;
            this.BtnLsChangePrice.Click += new System.EventHandler(this.BtnLsChangePrice_Click);
            // 
            // BtnLsUpPrice
            // 
            this.BtnLsUpPrice.Text = "临时改价F4";
            this.BtnLsUpPrice.Font = new System.Drawing.Font("宋体", 10.5F);
            this.BtnLsUpPrice.UseVisualStyleBackColor = true;
            this.BtnLsUpPrice.Location = new System.Drawing.Point(335, 476);
            this.BtnLsUpPrice.Name = "BtnLsUpPrice";
            this.BtnLsUpPrice.Size = new System.Drawing.Size(100, 36);
            this.BtnLsUpPrice.TabIndex = 60;
            this.BtnLsUpPrice.Click += new System.EventHandler(this.BtnLsUpPrice_Click);
            // 
            // btnOpenUpItemDownBarCode
            // 
            this.btnOpenUpItemDownBarCode.Text = "下发条码秤";
            this.btnOpenUpItemDownBarCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnOpenUpItemDownBarCode.UseVisualStyleBackColor = true;
            this.btnOpenUpItemDownBarCode.Location = new System.Drawing.Point(440, 476);
            this.btnOpenUpItemDownBarCode.Name = "btnOpenUpItemDownBarCode";
            this.btnOpenUpItemDownBarCode.Size = new System.Drawing.Size(100, 36);
            this.btnOpenUpItemDownBarCode.TabIndex = 61;
            this.btnOpenUpItemDownBarCode.Click += new System.EventHandler(this.btnOpenUpItemDownBarCode_Click);
            // 
            // btnClose
            // 
            this.btnClose.Text = "取消";
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(545, 476);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.TabIndex = 62;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmModifyPriceItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(980, 560);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTitle);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyPriceItems";
            this.ShowInTaskbar = false;
            this.Text = "商品改价";
            this.Load += new System.EventHandler(this.FrmModifyPriceItems_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmModifyPriceItems_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGoodItems_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pitColose)).EndInit();
            this.panel4.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pitColose;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.CheckBox ckbIsModifyPriceItems;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblPurchase;
        private System.Windows.Forms.Label lblPurchasePrice;
        private DrasaRia.TControl.TButton btnPurchasePrice;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.Label lblJHJMsg;
        private System.Windows.Forms.Label lblOld;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.TextBox txtSalesPriceOld;
        private System.Windows.Forms.TextBox txtSalesPrice;
        private System.Windows.Forms.Label lblCustPrice1;
        private System.Windows.Forms.TextBox txtCustPrice1Old;
        private System.Windows.Forms.TextBox txtCustPrice1;
        private System.Windows.Forms.Label lblCustPrice2;
        private System.Windows.Forms.TextBox txtCustPrice2Old;
        private System.Windows.Forms.TextBox txtCustPrice2;
        private System.Windows.Forms.Label lblCustPrice3;
        private System.Windows.Forms.TextBox txtCustPrice3Old;
        private System.Windows.Forms.TextBox txtCustPrice3;
        private System.Windows.Forms.Label lblCustPrice4;
        private System.Windows.Forms.TextBox txtCustPrice4Old;
        private System.Windows.Forms.TextBox txtCustPrice4;
        private System.Windows.Forms.Label lblCustPrice5;
        private System.Windows.Forms.TextBox txtCustPrice5Old;
        private System.Windows.Forms.TextBox txtCustPrice5;
        private System.Windows.Forms.Label lblWholePrice1;
        private System.Windows.Forms.TextBox txtWholePrice1Old;
        private System.Windows.Forms.TextBox txtWholePrice1;
        private System.Windows.Forms.Label lblWholePrice2;
        private System.Windows.Forms.TextBox txtWholePrice2Old;
        private System.Windows.Forms.TextBox txtWholePrice2;
        private System.Windows.Forms.Label lblWholePrice3;
        private System.Windows.Forms.TextBox txtWholePrice3Old;
        private System.Windows.Forms.TextBox txtWholePrice3;
        private System.Windows.Forms.Label lblWholePrice4;
        private System.Windows.Forms.TextBox txtWholePrice4Old;
        private System.Windows.Forms.TextBox txtWholePrice4;
        private System.Windows.Forms.Label lblWholePrice5;
        private System.Windows.Forms.TextBox txtWholePrice5Old;
        private System.Windows.Forms.TextBox txtWholePrice5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblPLU;
        private System.Windows.Forms.TextBox txtPLU;
        private DrasaRia.TControl.TButton btnVegetablesPLU;
        private DrasaRia.TControl.TButton btnFruitsPLU;
        private DrasaRia.MainMenu.UcNumKey ucNumKey1;
        private DrasaRia.TControl.TButton btnClearance;
        private DrasaRia.TControl.TButton btnEnter;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnOkContinue;
        private DrasaRia.TControl.TButton BtnLsChangePrice;
        private DrasaRia.TControl.TButton BtnLsUpPrice;
        private DrasaRia.TControl.TButton btnOpenUpItemDownBarCode;
        private DrasaRia.TControl.TButton btnClose;
    }
}
