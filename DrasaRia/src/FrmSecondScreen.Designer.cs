namespace DrasaRia
{
    partial class FrmSecondScreen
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSecondScreen));
            this.mainTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.rightTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblWeightzt = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.PicWeight = new System.Windows.Forms.PictureBox();
            this.lbltotal = new System.Windows.Forms.Label();
            this.lblSubTtl = new System.Windows.Forms.Label();
            this.lblScreenDateTime = new System.Windows.Forms.Label();
            this.lblCustInfo = new System.Windows.Forms.Label();
            this.lblItemAmt = new System.Windows.Forms.Label();
            this.lblItemQty = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblRetail = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.pRightFooter = new System.Windows.Forms.Panel();
            this.lblScreenTitle = new System.Windows.Forms.Label();
            this.panelDisplayThird = new System.Windows.Forms.Panel();
            this.tableLeftPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLeftItem = new System.Windows.Forms.TableLayoutPanel();
            this.lblItemTitle = new System.Windows.Forms.Label();
            this.picLineTop = new System.Windows.Forms.PictureBox();
            this.picLineFooter = new System.Windows.Forms.PictureBox();
            this.ucsCreenRow1 = new UCSCreenRow("CHS");
            this.pFooter = new System.Windows.Forms.Panel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.panelChangeAmt = new System.Windows.Forms.Panel();
            this.lblChangeAmt = new System.Windows.Forms.Label();
            this.lblChangeName = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.lblTTLAmt = new System.Windows.Forms.Label();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblDisc = new System.Windows.Forms.Label();
            this.lblTotalPay = new System.Windows.Forms.Label();
            this.picShadow = new System.Windows.Forms.PictureBox();
            this.palImgFullScreen = new System.Windows.Forms.Panel();
            this.timerImgLoop = new System.Windows.Forms.Timer(this.components);
            this.timerScreen = new System.Windows.Forms.Timer(this.components);
            this.palMain = new System.Windows.Forms.Panel();
            this.mainTablePanel.SuspendLayout();
            this.rightTablePanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicWeight)).BeginInit();
            this.pRightFooter.SuspendLayout();
            this.tableLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLineTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLineFooter)).BeginInit();
            this.pFooter.SuspendLayout();
            this.panelChangeAmt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShadow)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTablePanel
            // 
            this.mainTablePanel.BackColor = System.Drawing.Color.FromArgb(252, 250, 238);
            this.mainTablePanel.ColumnCount = 3;
            this.mainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.mainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.mainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.mainTablePanel.Controls.Add(this.rightTablePanel, 2, 0);
            this.mainTablePanel.Controls.Add(this.tableLeftPanel, 0, 0);
            this.mainTablePanel.Controls.Add(this.picShadow, 1, 0);
            this.mainTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTablePanel.Location = new System.Drawing.Point(0, 0);
            this.mainTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTablePanel.Name = "mainTablePanel";
            this.mainTablePanel.RowCount = 1;
            this.mainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTablePanel.Size = new System.Drawing.Size(1366, 768);
            this.mainTablePanel.TabIndex = 0;
            // 
            // rightTablePanel
            // 
            this.rightTablePanel.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.rightTablePanel.ColumnCount = 1;
            this.rightTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightTablePanel.Controls.Add(this.panelTop, 0, 0);
            this.rightTablePanel.Controls.Add(this.panelDisplay, 0, 1);
            this.rightTablePanel.Controls.Add(this.pRightFooter, 0, 3);
            this.rightTablePanel.Controls.Add(this.panelDisplayThird, 0, 2);
            this.rightTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightTablePanel.Location = new System.Drawing.Point(555, 0);
            this.rightTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightTablePanel.Name = "rightTablePanel";
            this.rightTablePanel.RowCount = 4;
            this.rightTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.rightTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rightTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.rightTablePanel.Size = new System.Drawing.Size(811, 768);
            this.rightTablePanel.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.panelTop.Controls.Add(this.lblWeightzt);
            this.panelTop.Controls.Add(this.lblWeight);
            this.panelTop.Controls.Add(this.PicWeight);
            this.panelTop.Controls.Add(this.lbltotal);
            this.panelTop.Controls.Add(this.lblSubTtl);
            this.panelTop.Controls.Add(this.lblScreenDateTime);
            this.panelTop.Controls.Add(this.lblCustInfo);
            this.panelTop.Controls.Add(this.lblItemAmt);
            this.panelTop.Controls.Add(this.lblItemQty);
            this.panelTop.Controls.Add(this.lblItemName);
            this.panelTop.Controls.Add(this.lblRetail);
            this.panelTop.Controls.Add(this.lblQty);
            this.panelTop.Controls.Add(this.lblName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(811, 135);
            this.panelTop.TabIndex = 0;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // lblWeightzt
            // 
            this.lblWeightzt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblWeightzt.BackColor = System.Drawing.Color.FromArgb(241, 238, 226);
            this.lblWeightzt.Font = new System.Drawing.Font("Microsoft JhengHei", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblWeightzt.Location = new System.Drawing.Point(540, 78);
            this.lblWeightzt.Name = "lblWeightzt";
            this.lblWeightzt.Size = new System.Drawing.Size(54, 26);
            this.lblWeightzt.TabIndex = 11;
            this.lblWeightzt.Text = "称重";
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblWeight.BackColor = System.Drawing.Color.FromArgb(230, 91, 94);
            this.lblWeight.Font = new System.Drawing.Font("Impact", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWeight.ForeColor = System.Drawing.Color.White;
            this.lblWeight.Location = new System.Drawing.Point(604, 59);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(190, 60);
            this.lblWeight.TabIndex = 9;
            this.lblWeight.Text = "0.000";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PicWeight
            // 
            this.PicWeight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PicWeight.BackgroundImage = global::DrasaRia.Properties.Resources._266_70;
            this.PicWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicWeight.Location = new System.Drawing.Point(537, 55);
            this.PicWeight.Name = "PicWeight";
            this.PicWeight.Size = new System.Drawing.Size(264, 70);
            this.PicWeight.TabIndex = 10;
            this.PicWeight.TabStop = false;
            // 
            // lbltotal
            // 
            this.lbltotal.AutoSize = true;
            this.lbltotal.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.lbltotal.ForeColor = System.Drawing.Color.Red;
            this.lbltotal.Location = new System.Drawing.Point(445, 96);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(48, 23);
            this.lbltotal.TabIndex = 8;
            this.lbltotal.Text = "0.00";
            // 
            // lblSubTtl
            // 
            this.lblSubTtl.AutoSize = true;
            this.lblSubTtl.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblSubTtl.Location = new System.Drawing.Point(365, 97);
            this.lblSubTtl.Name = "lblSubTtl";
            this.lblSubTtl.Size = new System.Drawing.Size(74, 21);
            this.lblSubTtl.TabIndex = 7;
            this.lblSubTtl.Text = "商品小计";
            // 
            // lblScreenDateTime
            // 
            this.lblScreenDateTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblScreenDateTime.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblScreenDateTime.Location = new System.Drawing.Point(559, 17);
            this.lblScreenDateTime.Name = "lblScreenDateTime";
            this.lblScreenDateTime.Size = new System.Drawing.Size(200, 20);
            this.lblScreenDateTime.TabIndex = 6;
            this.lblScreenDateTime.Text = "时间:";
            // 
            // lblCustInfo
            // 
            this.lblCustInfo.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblCustInfo.ForeColor = System.Drawing.Color.Red;
            this.lblCustInfo.Location = new System.Drawing.Point(24, 17);
            this.lblCustInfo.Name = "lblCustInfo";
            this.lblCustInfo.Size = new System.Drawing.Size(563, 24);
            this.lblCustInfo.TabIndex = 5;
            this.lblCustInfo.Text = "会员信息";
            // 
            // lblItemAmt
            // 
            this.lblItemAmt.AutoSize = true;
            this.lblItemAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.lblItemAmt.ForeColor = System.Drawing.Color.Red;
            this.lblItemAmt.Location = new System.Drawing.Point(105, 96);
            this.lblItemAmt.Name = "lblItemAmt";
            this.lblItemAmt.Size = new System.Drawing.Size(48, 23);
            this.lblItemAmt.TabIndex = 4;
            this.lblItemAmt.Text = "0.00";
            // 
            // lblItemQty
            // 
            this.lblItemQty.AutoSize = true;
            this.lblItemQty.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.lblItemQty.Location = new System.Drawing.Point(445, 56);
            this.lblItemQty.Name = "lblItemQty";
            this.lblItemQty.Size = new System.Drawing.Size(74, 23);
            this.lblItemQty.TabIndex = 3;
            this.lblItemQty.Text = "1.00/个";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblItemName.Location = new System.Drawing.Point(105, 57);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(74, 21);
            this.lblItemName.TabIndex = 2;
            this.lblItemName.Text = "商品名称";
            this.lblItemName.UseMnemonic = false;
            // 
            // lblRetail
            // 
            this.lblRetail.AutoSize = true;
            this.lblRetail.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblRetail.Location = new System.Drawing.Point(25, 97);
            this.lblRetail.Name = "lblRetail";
            this.lblRetail.Size = new System.Drawing.Size(74, 21);
            this.lblRetail.TabIndex = 1;
            this.lblRetail.Text = "商品售价";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblQty.Location = new System.Drawing.Point(365, 57);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(74, 21);
            this.lblQty.TabIndex = 1;
            this.lblQty.Text = "商品数量";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(25, 57);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(74, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "商品名称";
            // 
            // panelDisplay
            // 
            this.panelDisplay.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay.Location = new System.Drawing.Point(0, 135);
            this.panelDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(811, 485);
            this.panelDisplay.TabIndex = 1;
            // 
            // pRightFooter
            // 
            this.pRightFooter.Controls.Add(this.lblScreenTitle);
            this.pRightFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pRightFooter.Location = new System.Drawing.Point(3, 671);
            this.pRightFooter.Name = "pRightFooter";
            this.pRightFooter.Size = new System.Drawing.Size(805, 94);
            this.pRightFooter.TabIndex = 2;
            // 
            // lblScreenTitle
            // 
            this.lblScreenTitle.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.lblScreenTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScreenTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblScreenTitle.ForeColor = System.Drawing.Color.Red;
            this.lblScreenTitle.Location = new System.Drawing.Point(0, 0);
            this.lblScreenTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblScreenTitle.Name = "lblScreenTitle";
            this.lblScreenTitle.Size = new System.Drawing.Size(805, 94);
            this.lblScreenTitle.TabIndex = 0;
            this.lblScreenTitle.Text = "欢迎光临，谢谢惠顾.";
            this.lblScreenTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelDisplayThird
            // 
            this.panelDisplayThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplayThird.Location = new System.Drawing.Point(0, 620);
            this.panelDisplayThird.Margin = new System.Windows.Forms.Padding(0);
            this.panelDisplayThird.Name = "panelDisplayThird";
            this.panelDisplayThird.Size = new System.Drawing.Size(811, 48);
            this.panelDisplayThird.TabIndex = 3;
            // 
            // tableLeftPanel
            // 
            this.tableLeftPanel.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.tableLeftPanel.ColumnCount = 1;
            this.tableLeftPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLeftPanel.Controls.Add(this.tableLeftItem, 0, 3);
            this.tableLeftPanel.Controls.Add(this.lblItemTitle, 0, 0);
            this.tableLeftPanel.Controls.Add(this.picLineTop, 0, 2);
            this.tableLeftPanel.Controls.Add(this.picLineFooter, 0, 4);
            this.tableLeftPanel.Controls.Add(this.ucsCreenRow1, 0, 1);
            this.tableLeftPanel.Controls.Add(this.pFooter, 0, 5);
            this.tableLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLeftPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLeftPanel.Name = "tableLeftPanel";
            this.tableLeftPanel.RowCount = 6;
            this.tableLeftPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLeftPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLeftPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLeftPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLeftPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLeftPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLeftPanel.Size = new System.Drawing.Size(540, 768);
            this.tableLeftPanel.TabIndex = 2;
            // 
            // tableLeftItem
            // 
            this.tableLeftItem.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.tableLeftItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 580F));
            this.tableLeftItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLeftItem.Location = new System.Drawing.Point(0, 111);
            this.tableLeftItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableLeftItem.Name = "tableLeftItem";
            this.tableLeftItem.Size = new System.Drawing.Size(540, 491);
            this.tableLeftItem.TabIndex = 1;
            // 
            // lblItemTitle
            // 
            this.lblItemTitle.AutoSize = true;
            this.lblItemTitle.BackColor = System.Drawing.Color.FromArgb(225, 103, 106);
            this.lblItemTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblItemTitle.ForeColor = System.Drawing.Color.FromArgb(232, 230, 211);
            this.lblItemTitle.Location = new System.Drawing.Point(0, 0);
            this.lblItemTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemTitle.Name = "lblItemTitle";
            this.lblItemTitle.Size = new System.Drawing.Size(540, 60);
            this.lblItemTitle.TabIndex = 3;
            this.lblItemTitle.Text = "商品信息";
            this.lblItemTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLineTop
            // 
            this.picLineTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLineTop.Location = new System.Drawing.Point(0, 110);
            this.picLineTop.Margin = new System.Windows.Forms.Padding(0);
            this.picLineTop.Name = "picLineTop";
            this.picLineTop.Size = new System.Drawing.Size(540, 1);
            this.picLineTop.TabIndex = 5;
            this.picLineTop.TabStop = false;
            // 
            // picLineFooter
            // 
            this.picLineFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLineFooter.Location = new System.Drawing.Point(0, 602);
            this.picLineFooter.Margin = new System.Windows.Forms.Padding(0);
            this.picLineFooter.Name = "picLineFooter";
            this.picLineFooter.Size = new System.Drawing.Size(540, 1);
            this.picLineFooter.TabIndex = 6;
            this.picLineFooter.TabStop = false;
            // 
            // ucsCreenRow1
            // 
            this.ucsCreenRow1.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.ucsCreenRow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucsCreenRow1.Location = new System.Drawing.Point(0, 60);
            this.ucsCreenRow1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.ucsCreenRow1.Name = "ucsCreenRow1";
            this.ucsCreenRow1.salesItem = null;
            this.ucsCreenRow1.Size = new System.Drawing.Size(540, 49);
            this.ucsCreenRow1.TabIndex = 7;
            // 
            // pFooter
            // 
            this.pFooter.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.pFooter.Controls.Add(this.lblAmt);
            this.pFooter.Controls.Add(this.panelChangeAmt);
            this.pFooter.Controls.Add(this.lblSubTotal);
            this.pFooter.Controls.Add(this.lblTTLAmt);
            this.pFooter.Controls.Add(this.lblItemCount);
            this.pFooter.Controls.Add(this.lblDiscount);
            this.pFooter.Controls.Add(this.lblTotalQty);
            this.pFooter.Controls.Add(this.lblDisc);
            this.pFooter.Controls.Add(this.lblTotalPay);
            this.pFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFooter.Location = new System.Drawing.Point(0, 603);
            this.pFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pFooter.Name = "pFooter";
            this.pFooter.Size = new System.Drawing.Size(540, 165);
            this.pFooter.TabIndex = 8;
            // 
            // lblAmt
            // 
            this.lblAmt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.lblAmt.ForeColor = System.Drawing.Color.Black;
            this.lblAmt.Location = new System.Drawing.Point(286, 4);
            this.lblAmt.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(231, 34);
            this.lblAmt.TabIndex = 8;
            this.lblAmt.Text = "￥0.00";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelChangeAmt
            // 
            this.panelChangeAmt.Controls.Add(this.lblChangeAmt);
            this.panelChangeAmt.Controls.Add(this.lblChangeName);
            this.panelChangeAmt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelChangeAmt.Location = new System.Drawing.Point(0, 110);
            this.panelChangeAmt.Name = "panelChangeAmt";
            this.panelChangeAmt.Size = new System.Drawing.Size(540, 55);
            this.panelChangeAmt.TabIndex = 6;
            this.panelChangeAmt.Visible = false;
            // 
            // lblChangeAmt
            // 
            this.lblChangeAmt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblChangeAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblChangeAmt.ForeColor = System.Drawing.Color.Red;
            this.lblChangeAmt.Location = new System.Drawing.Point(291, 5);
            this.lblChangeAmt.Name = "lblChangeAmt";
            this.lblChangeAmt.Size = new System.Drawing.Size(231, 40);
            this.lblChangeAmt.TabIndex = 5;
            this.lblChangeAmt.Text = "0.00";
            this.lblChangeAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChangeName
            // 
            this.lblChangeName.AutoSize = true;
            this.lblChangeName.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblChangeName.ForeColor = System.Drawing.Color.Red;
            this.lblChangeName.Location = new System.Drawing.Point(27, 8);
            this.lblChangeName.Name = "lblChangeName";
            this.lblChangeName.Size = new System.Drawing.Size(107, 38);
            this.lblChangeName.TabIndex = 4;
            this.lblChangeName.Text = "找零：";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.AutoSize = true;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.lblSubTotal.ForeColor = System.Drawing.Color.Black;
            this.lblSubTotal.Location = new System.Drawing.Point(29, 8);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(78, 28);
            this.lblSubTotal.TabIndex = 7;
            this.lblSubTotal.Text = "合计：";
            // 
            // lblTTLAmt
            // 
            this.lblTTLAmt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblTTLAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblTTLAmt.ForeColor = System.Drawing.Color.Red;
            this.lblTTLAmt.Location = new System.Drawing.Point(291, 73);
            this.lblTTLAmt.Margin = new System.Windows.Forms.Padding(0);
            this.lblTTLAmt.Name = "lblTTLAmt";
            this.lblTTLAmt.Size = new System.Drawing.Size(231, 34);
            this.lblTTLAmt.TabIndex = 3;
            this.lblTTLAmt.Text = "0.00";
            this.lblTTLAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblItemCount
            // 
            this.lblItemCount.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblItemCount.Location = new System.Drawing.Point(97, 43);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(137, 28);
            this.lblItemCount.TabIndex = 2;
            this.lblItemCount.Text = "0.00";
            this.lblItemCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblDiscount.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblDiscount.Location = new System.Drawing.Point(381, 44);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(137, 28);
            this.lblDiscount.TabIndex = 1;
            this.lblDiscount.Text = "￥0.00";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblTotalQty.Location = new System.Drawing.Point(29, 43);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(78, 28);
            this.lblTotalQty.TabIndex = 2;
            this.lblTotalQty.Text = "件数：";
            // 
            // lblDisc
            // 
            this.lblDisc.AutoSize = true;
            this.lblDisc.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblDisc.Location = new System.Drawing.Point(240, 44);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new System.Drawing.Size(78, 28);
            this.lblDisc.TabIndex = 1;
            this.lblDisc.Text = "优惠：";
            // 
            // lblTotalPay
            // 
            this.lblTotalPay.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblTotalPay.ForeColor = System.Drawing.Color.Red;
            this.lblTotalPay.Location = new System.Drawing.Point(23, 73);
            this.lblTotalPay.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalPay.Name = "lblTotalPay";
            this.lblTotalPay.Size = new System.Drawing.Size(211, 34);
            this.lblTotalPay.TabIndex = 0;
            this.lblTotalPay.Text = "应付：";
            // 
            // picShadow
            // 
            this.picShadow.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.picShadow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picShadow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picShadow.Location = new System.Drawing.Point(540, 0);
            this.picShadow.Margin = new System.Windows.Forms.Padding(0);
            this.picShadow.Name = "picShadow";
            this.picShadow.Size = new System.Drawing.Size(15, 768);
            this.picShadow.TabIndex = 3;
            this.picShadow.TabStop = false;
            // 
            // palImgFullScreen
            // 
            this.palImgFullScreen.Location = new System.Drawing.Point(65, 17);
            this.palImgFullScreen.Name = "palImgFullScreen";
            this.palImgFullScreen.Size = new System.Drawing.Size(10, 751);
            this.palImgFullScreen.TabIndex = 12;
            // 
            // timerImgLoop
            // 
            this.timerImgLoop.Tick += new System.EventHandler(this.timerImgLoop_Tick);
            // 
            // timerScreen
            // 
            this.timerScreen.Interval = 1000;
            this.timerScreen.Tick += new System.EventHandler(this.timerScreen_Tick);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.mainTablePanel);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.Size = new System.Drawing.Size(1366, 768);
            this.palMain.TabIndex = 1;
            // 
            // FrmSecondScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 220, 201);
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.palImgFullScreen);
            this.Controls.Add(this.palMain);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmSecondScreen";
            this.ShowInTaskbar = false;
            this.Text = "副屏";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSecondScreen_Load);
            this.Shown += new System.EventHandler(this.FrmSecondScreen_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSecondScreen_KeyDown);
            this.mainTablePanel.ResumeLayout(false);
            this.rightTablePanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicWeight)).EndInit();
            this.pRightFooter.ResumeLayout(false);
            this.tableLeftPanel.ResumeLayout(false);
            this.tableLeftPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLineTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLineFooter)).EndInit();
            this.pFooter.ResumeLayout(false);
            this.pFooter.PerformLayout();
            this.panelChangeAmt.ResumeLayout(false);
            this.panelChangeAmt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShadow)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel mainTablePanel;
        private System.Windows.Forms.TableLayoutPanel rightTablePanel;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelDisplay;
        private System.Windows.Forms.Timer timerImgLoop;
        private AxWMPLib.AxWindowsMediaPlayer G_autoMediaPlayer;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblRetail;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblItemAmt;
        private System.Windows.Forms.Label lblItemQty;
        private System.Windows.Forms.TableLayoutPanel tableLeftItem;
        private System.Windows.Forms.TableLayoutPanel tableLeftPanel;
        private System.Windows.Forms.Label lblItemTitle;
        private System.Windows.Forms.PictureBox picLineTop;
        private System.Windows.Forms.PictureBox picLineFooter;
        private System.Windows.Forms.PictureBox picShadow;
        private UCSCreenRow ucsCreenRow1;
        private System.Windows.Forms.Panel pFooter;
        private System.Windows.Forms.Label lblTTLAmt;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.Label lblDisc;
        private System.Windows.Forms.Label lblTotalPay;
        private System.Windows.Forms.Label lblItemCount;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Panel pRightFooter;
        private System.Windows.Forms.Label lblScreenTitle;
        private System.Windows.Forms.Label lblCustInfo;
        private System.Windows.Forms.Label lblScreenDateTime;
        private System.Windows.Forms.Timer timerScreen;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.Label lblSubTtl;
        private System.Windows.Forms.Label lblChangeAmt;
        private System.Windows.Forms.Label lblChangeName;
        private System.Windows.Forms.Panel panelChangeAmt;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.PictureBox PicWeight;
        private System.Windows.Forms.Label lblWeightzt;
        private System.Windows.Forms.Panel palImgFullScreen;
        private System.Windows.Forms.Panel palMain;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.Panel panelDisplayThird;
    }
}
