namespace DrasaRia.MainMenu
{
    partial class FrmHandOverSetup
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHandOverSetup));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkHandAfterBombBox = new System.Windows.Forms.CheckBox();
            this.chkHandOpenAdvancePayInfo = new System.Windows.Forms.CheckBox();
            this.cbHandOverRestart = new System.Windows.Forms.CheckBox();
            this.chkOpenHandoverShopAmt = new System.Windows.Forms.CheckBox();
            this.gbHandPrintSalesDetail = new System.Windows.Forms.GroupBox();
            this.chkSalesDetailCateTatol = new System.Windows.Forms.CheckBox();
            this.flpHandoverDetailCatePrint = new System.Windows.Forms.FlowLayoutPanel();
            this.chkHandDetailAddItemPrice = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkHandSalesDetail = new System.Windows.Forms.CheckBox();
            this.lblHandoverDetailCatePrint = new System.Windows.Forms.Label();
            this.chkSalesDetailCateAmt = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.chkSalesDetail = new System.Windows.Forms.CheckBox();
            this.chkHandoverAll = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.textHOCpys = new System.Windows.Forms.TextBox();
            this.txtPrintDayEnd = new System.Windows.Forms.TextBox();
            this.chkBaseHiddenAmount = new System.Windows.Forms.CheckBox();
            this.chkPrintDayEnd = new System.Windows.Forms.CheckBox();
            this.chkHandPrint = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel3.SuspendLayout();
            this.gbHandPrintSalesDetail.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(807, 48);
            this.panel1.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(757, -2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 289;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft JhengHei", 21F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(374, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 36);
            this.label15.TabIndex = 0;
            this.label15.Text = "设置";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.chkHandAfterBombBox);
            this.panel3.Controls.Add(this.chkHandOpenAdvancePayInfo);
            this.panel3.Controls.Add(this.cbHandOverRestart);
            this.panel3.Controls.Add(this.chkOpenHandoverShopAmt);
            this.panel3.Controls.Add(this.gbHandPrintSalesDetail);
            this.panel3.Controls.Add(this.chkPrint);
            this.panel3.Controls.Add(this.textHOCpys);
            this.panel3.Controls.Add(this.txtPrintDayEnd);
            this.panel3.Controls.Add(this.chkBaseHiddenAmount);
            this.panel3.Controls.Add(this.chkPrintDayEnd);
            this.panel3.Controls.Add(this.chkHandPrint);
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(797, 723);
            this.panel3.TabIndex = 1;
            // 
            // chkHandAfterBombBox
            // 
            this.chkHandAfterBombBox.AutoSize = true;
            this.chkHandAfterBombBox.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandAfterBombBox.Location = new System.Drawing.Point(25, 254);
            this.chkHandAfterBombBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandAfterBombBox.Name = "chkHandAfterBombBox";
            this.chkHandAfterBombBox.Size = new System.Drawing.Size(123, 20);
            this.chkHandAfterBombBox.TabIndex = 351;
            this.chkHandAfterBombBox.Text = "交班后弹钱箱";
            this.chkHandAfterBombBox.UseVisualStyleBackColor = true;
            // 
            // chkHandOpenAdvancePayInfo
            // 
            this.chkHandOpenAdvancePayInfo.AutoSize = true;
            this.chkHandOpenAdvancePayInfo.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandOpenAdvancePayInfo.Location = new System.Drawing.Point(25, 226);
            this.chkHandOpenAdvancePayInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandOpenAdvancePayInfo.Name = "chkHandOpenAdvancePayInfo";
            this.chkHandOpenAdvancePayInfo.Size = new System.Drawing.Size(203, 20);
            this.chkHandOpenAdvancePayInfo.TabIndex = 350;
            this.chkHandOpenAdvancePayInfo.Text = "交班开启预付款支付统计";
            this.chkHandOpenAdvancePayInfo.UseVisualStyleBackColor = true;
            // 
            // cbHandOverRestart
            // 
            this.cbHandOverRestart.AutoSize = true;
            this.cbHandOverRestart.Font = new System.Drawing.Font("宋体", 12F);
            this.cbHandOverRestart.Location = new System.Drawing.Point(25, 198);
            this.cbHandOverRestart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbHandOverRestart.Name = "cbHandOverRestart";
            this.cbHandOverRestart.Size = new System.Drawing.Size(187, 20);
            this.cbHandOverRestart.TabIndex = 349;
            this.cbHandOverRestart.Text = "交班后重新启动收银端";
            this.cbHandOverRestart.UseVisualStyleBackColor = true;
            // 
            // chkOpenHandoverShopAmt
            // 
            this.chkOpenHandoverShopAmt.AutoSize = true;
            this.chkOpenHandoverShopAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkOpenHandoverShopAmt.Location = new System.Drawing.Point(25, 170);
            this.chkOpenHandoverShopAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenHandoverShopAmt.Name = "chkOpenHandoverShopAmt";
            this.chkOpenHandoverShopAmt.Size = new System.Drawing.Size(187, 20);
            this.chkOpenHandoverShopAmt.TabIndex = 348;
            this.chkOpenHandoverShopAmt.Text = "开启交班显示网店金额";
            this.chkOpenHandoverShopAmt.UseVisualStyleBackColor = true;
            // 
            // gbHandPrintSalesDetail
            // 
            this.gbHandPrintSalesDetail.Controls.Add(this.chkSalesDetailCateTatol);
            this.gbHandPrintSalesDetail.Controls.Add(this.flpHandoverDetailCatePrint);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkHandDetailAddItemPrice);
            this.gbHandPrintSalesDetail.Controls.Add(this.label1);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkHandSalesDetail);
            this.gbHandPrintSalesDetail.Controls.Add(this.lblHandoverDetailCatePrint);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkSalesDetailCateAmt);
            this.gbHandPrintSalesDetail.Controls.Add(this.label64);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkSalesDetail);
            this.gbHandPrintSalesDetail.Controls.Add(this.chkHandoverAll);
            this.gbHandPrintSalesDetail.Controls.Add(this.label2);
            this.gbHandPrintSalesDetail.Font = new System.Drawing.Font("宋体", 12F);
            this.gbHandPrintSalesDetail.Location = new System.Drawing.Point(292, 54);
            this.gbHandPrintSalesDetail.Name = "gbHandPrintSalesDetail";
            this.gbHandPrintSalesDetail.Size = new System.Drawing.Size(500, 310);
            this.gbHandPrintSalesDetail.TabIndex = 131;
            this.gbHandPrintSalesDetail.TabStop = false;
            this.gbHandPrintSalesDetail.Text = "交班打印销售明细设置";
            // 
            // chkSalesDetailCateTatol
            // 
            this.chkSalesDetailCateTatol.AutoSize = true;
            this.chkSalesDetailCateTatol.Enabled = false;
            this.chkSalesDetailCateTatol.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesDetailCateTatol.Location = new System.Drawing.Point(12, 82);
            this.chkSalesDetailCateTatol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesDetailCateTatol.Name = "chkSalesDetailCateTatol";
            this.chkSalesDetailCateTatol.Size = new System.Drawing.Size(219, 20);
            this.chkSalesDetailCateTatol.TabIndex = 117;
            this.chkSalesDetailCateTatol.Text = "统计销售明细分类商品笔数";
            this.chkSalesDetailCateTatol.UseVisualStyleBackColor = true;
            // 
            // flpHandoverDetailCatePrint
            // 
            this.flpHandoverDetailCatePrint.AutoScroll = true;
            this.flpHandoverDetailCatePrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpHandoverDetailCatePrint.Enabled = false;
            this.flpHandoverDetailCatePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.flpHandoverDetailCatePrint.Location = new System.Drawing.Point(12, 180);
            this.flpHandoverDetailCatePrint.Name = "flpHandoverDetailCatePrint";
            this.flpHandoverDetailCatePrint.Size = new System.Drawing.Size(485, 123);
            this.flpHandoverDetailCatePrint.TabIndex = 113;
            // 
            // chkHandDetailAddItemPrice
            // 
            this.chkHandDetailAddItemPrice.AutoSize = true;
            this.chkHandDetailAddItemPrice.Enabled = false;
            this.chkHandDetailAddItemPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandDetailAddItemPrice.Location = new System.Drawing.Point(12, 129);
            this.chkHandDetailAddItemPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandDetailAddItemPrice.Name = "chkHandDetailAddItemPrice";
            this.chkHandDetailAddItemPrice.Size = new System.Drawing.Size(219, 20);
            this.chkHandDetailAddItemPrice.TabIndex = 130;
            this.chkHandDetailAddItemPrice.Text = "交班明细增加商品单价打印";
            this.chkHandDetailAddItemPrice.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(225, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(263, 15);
            this.label1.TabIndex = 118;
            this.label1.Text = "(交班打印销售明细统计分类商品笔数)";
            this.label1.Visible = false;
            // 
            // chkHandSalesDetail
            // 
            this.chkHandSalesDetail.AutoSize = true;
            this.chkHandSalesDetail.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandSalesDetail.Location = new System.Drawing.Point(12, 47);
            this.chkHandSalesDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandSalesDetail.Name = "chkHandSalesDetail";
            this.chkHandSalesDetail.Size = new System.Drawing.Size(171, 20);
            this.chkHandSalesDetail.TabIndex = 126;
            this.chkHandSalesDetail.Text = "打印销售明细(盲交)";
            this.chkHandSalesDetail.UseVisualStyleBackColor = true;
            this.chkHandSalesDetail.CheckedChanged += new System.EventHandler(this.chkHandSalesDetail_CheckedChanged);
            // 
            // lblHandoverDetailCatePrint
            // 
            this.lblHandoverDetailCatePrint.AutoSize = true;
            this.lblHandoverDetailCatePrint.Enabled = false;
            this.lblHandoverDetailCatePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblHandoverDetailCatePrint.Location = new System.Drawing.Point(9, 156);
            this.lblHandoverDetailCatePrint.Name = "lblHandoverDetailCatePrint";
            this.lblHandoverDetailCatePrint.Size = new System.Drawing.Size(136, 16);
            this.lblHandoverDetailCatePrint.TabIndex = 114;
            this.lblHandoverDetailCatePrint.Text = "交班明细分类打印";
            // 
            // chkSalesDetailCateAmt
            // 
            this.chkSalesDetailCateAmt.AutoSize = true;
            this.chkSalesDetailCateAmt.Enabled = false;
            this.chkSalesDetailCateAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesDetailCateAmt.Location = new System.Drawing.Point(12, 106);
            this.chkSalesDetailCateAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesDetailCateAmt.Name = "chkSalesDetailCateAmt";
            this.chkSalesDetailCateAmt.Size = new System.Drawing.Size(187, 20);
            this.chkSalesDetailCateAmt.TabIndex = 119;
            this.chkSalesDetailCateAmt.Text = "销售明细分类金额统计";
            this.chkSalesDetailCateAmt.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Enabled = false;
            this.label64.Font = new System.Drawing.Font("宋体", 11F);
            this.label64.ForeColor = System.Drawing.Color.Red;
            this.label64.Location = new System.Drawing.Point(210, 155);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(278, 15);
            this.label64.TabIndex = 115;
            this.label64.Text = "(交班销售明细不需要打印的分类请勾选)";
            // 
            // chkSalesDetail
            // 
            this.chkSalesDetail.AutoSize = true;
            this.chkSalesDetail.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSalesDetail.Location = new System.Drawing.Point(12, 23);
            this.chkSalesDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSalesDetail.Name = "chkSalesDetail";
            this.chkSalesDetail.Size = new System.Drawing.Size(123, 20);
            this.chkSalesDetail.TabIndex = 121;
            this.chkSalesDetail.Text = "打印销售明细";
            this.chkSalesDetail.UseVisualStyleBackColor = true;
            this.chkSalesDetail.CheckedChanged += new System.EventHandler(this.chkSalesDetail_CheckedChanged);
            // 
            // chkHandoverAll
            // 
            this.chkHandoverAll.AutoSize = true;
            this.chkHandoverAll.Enabled = false;
            this.chkHandoverAll.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandoverAll.Location = new System.Drawing.Point(152, 154);
            this.chkHandoverAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandoverAll.Name = "chkHandoverAll";
            this.chkHandoverAll.Size = new System.Drawing.Size(59, 20);
            this.chkHandoverAll.TabIndex = 116;
            this.chkHandoverAll.Text = "全选";
            this.chkHandoverAll.UseVisualStyleBackColor = true;
            this.chkHandoverAll.Click += new System.EventHandler(this.chkHandoverAll_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(196, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(263, 15);
            this.label2.TabIndex = 120;
            this.label2.Text = "(交班打印销售明细统计分类商品金额)";
            this.label2.Visible = false;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrint.Location = new System.Drawing.Point(25, 60);
            this.chkPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(123, 20);
            this.chkPrint.TabIndex = 123;
            this.chkPrint.Text = "打印交班小票";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // textHOCpys
            // 
            this.textHOCpys.Font = new System.Drawing.Font("宋体", 12F);
            this.textHOCpys.Location = new System.Drawing.Point(149, 58);
            this.textHOCpys.Name = "textHOCpys";
            this.textHOCpys.Size = new System.Drawing.Size(50, 26);
            this.textHOCpys.TabIndex = 124;
            this.textHOCpys.Text = "1";
            this.textHOCpys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPrintDayEnd
            // 
            this.txtPrintDayEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPrintDayEnd.Location = new System.Drawing.Point(146, 114);
            this.txtPrintDayEnd.Name = "txtPrintDayEnd";
            this.txtPrintDayEnd.Size = new System.Drawing.Size(50, 26);
            this.txtPrintDayEnd.TabIndex = 129;
            this.txtPrintDayEnd.Text = "1";
            this.txtPrintDayEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkBaseHiddenAmount
            // 
            this.chkBaseHiddenAmount.AutoSize = true;
            this.chkBaseHiddenAmount.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseHiddenAmount.Location = new System.Drawing.Point(25, 143);
            this.chkBaseHiddenAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseHiddenAmount.Name = "chkBaseHiddenAmount";
            this.chkBaseHiddenAmount.Size = new System.Drawing.Size(243, 20);
            this.chkBaseHiddenAmount.TabIndex = 127;
            this.chkBaseHiddenAmount.Text = "前台收银对账用***号替代金额";
            this.chkBaseHiddenAmount.UseVisualStyleBackColor = true;
            // 
            // chkPrintDayEnd
            // 
            this.chkPrintDayEnd.AutoSize = true;
            this.chkPrintDayEnd.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintDayEnd.Location = new System.Drawing.Point(25, 116);
            this.chkPrintDayEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintDayEnd.Name = "chkPrintDayEnd";
            this.chkPrintDayEnd.Size = new System.Drawing.Size(123, 20);
            this.chkPrintDayEnd.TabIndex = 128;
            this.chkPrintDayEnd.Text = "打印日结小票";
            this.chkPrintDayEnd.UseVisualStyleBackColor = true;
            // 
            // chkHandPrint
            // 
            this.chkHandPrint.AutoSize = true;
            this.chkHandPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkHandPrint.Location = new System.Drawing.Point(25, 89);
            this.chkHandPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHandPrint.Name = "chkHandPrint";
            this.chkHandPrint.Size = new System.Drawing.Size(171, 20);
            this.chkHandPrint.TabIndex = 125;
            this.chkHandPrint.Text = "打印交班小票(盲交)";
            this.chkHandPrint.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Location = new System.Drawing.Point(2, 656);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(803, 66);
            this.panel2.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.FunctionName = null;
            this.btnSave.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnSave.Location = new System.Drawing.Point(649, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(134, 50);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存Enter";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmHandOverSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(807, 726);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHandOverSetup";
            this.ShowInTaskbar = false;
            this.Text = "  ";
            this.Load += new System.EventHandler(this.FrmHandOverSetup_Load);
            this.Shown += new System.EventHandler(this.FrmHandOverSetup_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmHandOverSetup_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbHandPrintSalesDetail.ResumeLayout(false);
            this.gbHandPrintSalesDetail.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        public DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.CheckBox chkHandoverAll;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label lblHandoverDetailCatePrint;
        private System.Windows.Forms.FlowLayoutPanel flpHandoverDetailCatePrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkSalesDetailCateTatol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkSalesDetailCateAmt;
        private System.Windows.Forms.CheckBox chkSalesDetail;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.TextBox textHOCpys;
        private System.Windows.Forms.CheckBox chkHandSalesDetail;
        private System.Windows.Forms.CheckBox chkHandPrint;
        private System.Windows.Forms.CheckBox chkBaseHiddenAmount;
        private System.Windows.Forms.TextBox txtPrintDayEnd;
        private System.Windows.Forms.CheckBox chkPrintDayEnd;
        private System.Windows.Forms.CheckBox chkHandDetailAddItemPrice;
        private System.Windows.Forms.GroupBox gbHandPrintSalesDetail;
        private System.Windows.Forms.CheckBox chkOpenHandoverShopAmt;
        private System.Windows.Forms.CheckBox cbHandOverRestart;
        private System.Windows.Forms.CheckBox chkHandOpenAdvancePayInfo;
        private System.Windows.Forms.CheckBox chkHandAfterBombBox;
    }
}
