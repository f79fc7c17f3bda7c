namespace DrasaRia.MainMenu
{
    partial class FrmLstCoupon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLstCoupon));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucSplitHLine6 = new DrasaRia.TControl.UCSplitHLine();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.BtnCommonCoupon = new DrasaRia.TControl.UCButton();
            this.BtnInputCoupon = new DrasaRia.TControl.UCButton();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ucSplitHLine4 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine5 = new DrasaRia.TControl.UCSplitHLine();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCust = new System.Windows.Forms.Label();
            this.tableLayoutNav = new System.Windows.Forms.TableLayoutPanel();
            this.BtnLeft = new DrasaRia.TControl.UCButton();
            this.BtnRight = new DrasaRia.TControl.UCButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.FlpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.PanelBody = new System.Windows.Forms.Panel();
            this.PanelInput = new System.Windows.Forms.Panel();
            this.FlpLstCoupon = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSearch = new TextBoxWatermark.WatermarkTextBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.BtnQuery = new DrasaRia.TControl.UCButton();
            this.BtnOk = new DrasaRia.TControl.UCButton();
            this.ucRowNumKey1 = new UcRowNumKey();
            this.TableComCoupon = new System.Windows.Forms.TableLayoutPanel();
            this.PanelComCoupon = new System.Windows.Forms.Panel();
            this.BtnComOk = new DrasaRia.TControl.UCButton();
            this.ComCoupon1 = new CommonCoupon();
            this.ComCoupon2 = new CommonCoupon();
            this.ComCoupon3 = new CommonCoupon();
            this.ComCoupon4 = new CommonCoupon();
            this.ComCoupon5 = new CommonCoupon();
            this.ComCoupon6 = new CommonCoupon();
            this.ComCoupon7 = new CommonCoupon();
            this.ComCoupon8 = new CommonCoupon();
            this.ComCoupon9 = new CommonCoupon();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutNav.SuspendLayout();
            this.PanelBody.SuspendLayout();
            this.PanelInput.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TableComCoupon.SuspendLayout();
            this.PanelComCoupon.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine4, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.FlpBottom, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.PanelBody, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(906, 695);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ucSplitHLine6
            // 
            this.ucSplitHLine6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine6.Location = new System.Drawing.Point(1, 52);
            this.ucSplitHLine6.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine6.Name = "ucSplitHLine6";
            this.ucSplitHLine6.Size = new System.Drawing.Size(904, 1);
            this.ucSplitHLine6.TabIndex = 24;
            this.ucSplitHLine6.TabStop = false;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.tableLayoutPanel1.SetColumnSpan(this.panelHeader, 3);
            this.panelHeader.Controls.Add(this.BtnCommonCoupon);
            this.panelHeader.Controls.Add(this.BtnInputCoupon);
            this.panelHeader.Controls.Add(this.btnClose);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(906, 52);
            this.panelHeader.TabIndex = 20;
            // 
            // BtnCommonCoupon
            // 
            this.BtnCommonCoupon.BackColor = System.Drawing.Color.Transparent;
            this.BtnCommonCoupon.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnCommonCoupon.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCommonCoupon.BtnForeColor = System.Drawing.Color.White;
            this.BtnCommonCoupon.BtnText = "通用优惠券End";
            this.BtnCommonCoupon.ConerRadius = 5;
            this.BtnCommonCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCommonCoupon.EnabledMouseEffect = false;
            this.BtnCommonCoupon.FillColor = System.Drawing.Color.Transparent;
            this.BtnCommonCoupon.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCommonCoupon.IsRadius = true;
            this.BtnCommonCoupon.IsShowRect = true;
            this.BtnCommonCoupon.IsShowTips = false;
            this.BtnCommonCoupon.Location = new System.Drawing.Point(217, 5);
            this.BtnCommonCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCommonCoupon.Name = "BtnCommonCoupon";
            this.BtnCommonCoupon.RectColor = System.Drawing.Color.White;
            this.BtnCommonCoupon.RectWidth = 1;
            this.BtnCommonCoupon.Size = new System.Drawing.Size(110, 42);
            this.BtnCommonCoupon.TabIndex = 21;
            this.BtnCommonCoupon.TabStop = false;
            this.BtnCommonCoupon.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnCommonCoupon.TipsText = "";
            this.BtnCommonCoupon.BtnClick += new System.EventHandler(this.BtnCommonCouponClick);
            // 
            // BtnInputCoupon
            // 
            this.BtnInputCoupon.BackColor = System.Drawing.Color.Transparent;
            this.BtnInputCoupon.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnInputCoupon.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnInputCoupon.BtnForeColor = System.Drawing.Color.White;
            this.BtnInputCoupon.BtnText = "输入优惠券Home";
            this.BtnInputCoupon.ConerRadius = 5;
            this.BtnInputCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnInputCoupon.EnabledMouseEffect = false;
            this.BtnInputCoupon.FillColor = System.Drawing.Color.Transparent;
            this.BtnInputCoupon.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnInputCoupon.IsRadius = true;
            this.BtnInputCoupon.IsShowRect = true;
            this.BtnInputCoupon.IsShowTips = false;
            this.BtnInputCoupon.Location = new System.Drawing.Point(97, 5);
            this.BtnInputCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.BtnInputCoupon.Name = "BtnInputCoupon";
            this.BtnInputCoupon.RectColor = System.Drawing.Color.White;
            this.BtnInputCoupon.RectWidth = 1;
            this.BtnInputCoupon.Size = new System.Drawing.Size(110, 42);
            this.BtnInputCoupon.TabIndex = 21;
            this.BtnInputCoupon.TabStop = false;
            this.BtnInputCoupon.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnInputCoupon.TipsText = "";
            this.BtnInputCoupon.BtnClick += new System.EventHandler(this.BtnInputCouponClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(45, 45);
            this.btnClose.TabIndex = 19;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(906, 52);
            this.lblTitle.TabIndex = 20;
            this.lblTitle.Text = "优惠券列表";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplitHLine4
            // 
            this.ucSplitHLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine4.Location = new System.Drawing.Point(1, 694);
            this.ucSplitHLine4.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine4.Name = "ucSplitHLine4";
            this.ucSplitHLine4.Size = new System.Drawing.Size(904, 1);
            this.ucSplitHLine4.TabIndex = 27;
            this.ucSplitHLine4.TabStop = false;
            // 
            // ucSplitHLine5
            // 
            this.ucSplitHLine5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine5.Location = new System.Drawing.Point(1, 623);
            this.ucSplitHLine5.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine5.Name = "ucSplitHLine5";
            this.ucSplitHLine5.Size = new System.Drawing.Size(904, 1);
            this.ucSplitHLine5.TabIndex = 28;
            this.ucSplitHLine5.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblCust);
            this.panel1.Controls.Add(this.tableLayoutNav);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 579);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(904, 44);
            this.panel1.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(13, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "已选优惠券:";
            // 
            // lblCust
            // 
            this.lblCust.AutoSize = true;
            this.lblCust.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCust.Location = new System.Drawing.Point(580, 14);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(0, 20);
            this.lblCust.TabIndex = 11;
            // 
            // tableLayoutNav
            // 
            this.tableLayoutNav.ColumnCount = 3;
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutNav.Controls.Add(this.BtnLeft, 0, 0);
            this.tableLayoutNav.Controls.Add(this.BtnRight, 2, 0);
            this.tableLayoutNav.Controls.Add(this.lblPage, 1, 0);
            this.tableLayoutNav.Location = new System.Drawing.Point(368, 2);
            this.tableLayoutNav.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutNav.Name = "tableLayoutNav";
            this.tableLayoutNav.RowCount = 1;
            this.tableLayoutNav.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutNav.Size = new System.Drawing.Size(192, 40);
            this.tableLayoutNav.TabIndex = 10;
            // 
            // BtnLeft
            // 
            this.BtnLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.BtnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLeft.BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.BtnLeft.BtnFont = new System.Drawing.Font("微软雅黑", 8F);
            this.BtnLeft.BtnForeColor = System.Drawing.Color.Black;
            this.BtnLeft.BtnText = "Page Up   上一页";
            this.BtnLeft.ConerRadius = 10;
            this.BtnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLeft.EnabledMouseEffect = false;
            this.BtnLeft.FillColor = System.Drawing.Color.Empty;
            this.BtnLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnLeft.IsRadius = true;
            this.BtnLeft.IsShowRect = true;
            this.BtnLeft.IsShowTips = false;
            this.BtnLeft.Location = new System.Drawing.Point(0, 0);
            this.BtnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnLeft.RectWidth = 1;
            this.BtnLeft.Size = new System.Drawing.Size(70, 40);
            this.BtnLeft.TabIndex = 7;
            this.BtnLeft.TabStop = false;
            this.BtnLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnLeft.TipsText = "";
            this.BtnLeft.BtnClick += new System.EventHandler(this.BtnLeftClick);
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.BtnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRight.BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.BtnRight.BtnFont = new System.Drawing.Font("微软雅黑", 8F);
            this.BtnRight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnRight.BtnText = "PageDown下一页";
            this.BtnRight.ConerRadius = 10;
            this.BtnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRight.EnabledMouseEffect = false;
            this.BtnRight.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.BtnRight.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRight.IsRadius = true;
            this.BtnRight.IsShowRect = true;
            this.BtnRight.IsShowTips = false;
            this.BtnRight.Location = new System.Drawing.Point(120, 0);
            this.BtnRight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnRight.RectWidth = 1;
            this.BtnRight.Size = new System.Drawing.Size(70, 40);
            this.BtnRight.TabIndex = 4;
            this.BtnRight.TabStop = false;
            this.BtnRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnRight.TipsText = "";
            this.BtnRight.BtnClick += new System.EventHandler(this.BtnRightClick);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPage.Font = new System.Drawing.Font("Impact", 12F);
            this.lblPage.Location = new System.Drawing.Point(73, 3);
            this.lblPage.Margin = new System.Windows.Forms.Padding(3);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(44, 34);
            this.lblPage.TabIndex = 6;
            this.lblPage.Text = "1/1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FlpBottom
            // 
            this.FlpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlpBottom.Location = new System.Drawing.Point(1, 624);
            this.FlpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.FlpBottom.Name = "FlpBottom";
            this.FlpBottom.Size = new System.Drawing.Size(904, 70);
            this.FlpBottom.TabIndex = 30;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 52);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine1, 5);
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 642);
            this.ucSplitVLine1.TabIndex = 31;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(905, 52);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine2, 5);
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 642);
            this.ucSplitVLine2.TabIndex = 34;
            this.ucSplitVLine2.TabStop = false;
            // 
            // PanelBody
            // 
            this.PanelBody.Controls.Add(this.PanelInput);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Location = new System.Drawing.Point(1, 53);
            this.PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.Size = new System.Drawing.Size(904, 526);
            this.PanelBody.TabIndex = 35;
            // 
            // PanelInput
            // 
            this.PanelInput.Controls.Add(this.FlpLstCoupon);
            this.PanelInput.Controls.Add(this.panel2);
            this.PanelInput.Controls.Add(this.ucRowNumKey1);
            this.PanelInput.Location = new System.Drawing.Point(0, 0);
            this.PanelInput.Margin = new System.Windows.Forms.Padding(0);
            this.PanelInput.Name = "PanelInput";
            this.PanelInput.Size = new System.Drawing.Size(904, 528);
            this.PanelInput.TabIndex = 33;
            // 
            // FlpLstCoupon
            // 
            this.FlpLstCoupon.Location = new System.Drawing.Point(0, 116);
            this.FlpLstCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.FlpLstCoupon.Name = "FlpLstCoupon";
            this.FlpLstCoupon.Size = new System.Drawing.Size(904, 410);
            this.FlpLstCoupon.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtSearch);
            this.panel2.Controls.Add(this.tButton1);
            this.panel2.Controls.Add(this.BtnQuery);
            this.panel2.Controls.Add(this.BtnOk);
            this.panel2.Location = new System.Drawing.Point(5, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(893, 50);
            this.panel2.TabIndex = 21;
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.EmptyTextTip = "请输入优惠券号";
            this.txtSearch.EmptyTextTipColor = System.Drawing.Color.Black;
            this.txtSearch.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.txtSearch.ForeColor = System.Drawing.Color.Black;
            this.txtSearch.Location = new System.Drawing.Point(16, 13);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(538, 32);
            this.txtSearch.TabIndex = 37;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.Enabled = false;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(5, 5);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(569, 40);
            this.tButton1.TabIndex = 39;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // BtnQuery
            // 
            this.BtnQuery.BackColor = System.Drawing.Color.White;
            this.BtnQuery.BtnBackColor = System.Drawing.Color.White;
            this.BtnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQuery.BtnForeColor = System.Drawing.Color.White;
            this.BtnQuery.BtnText = "查询";
            this.BtnQuery.ConerRadius = 5;
            this.BtnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnQuery.EnabledMouseEffect = false;
            this.BtnQuery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnQuery.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnQuery.IsRadius = true;
            this.BtnQuery.IsShowRect = false;
            this.BtnQuery.IsShowTips = false;
            this.BtnQuery.Location = new System.Drawing.Point(592, 4);
            this.BtnQuery.Margin = new System.Windows.Forms.Padding(0);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnQuery.RectWidth = 1;
            this.BtnQuery.Size = new System.Drawing.Size(100, 42);
            this.BtnQuery.TabIndex = 38;
            this.BtnQuery.TabStop = false;
            this.BtnQuery.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnQuery.TipsText = "ok";
            this.BtnQuery.BtnClick += new System.EventHandler(this.BtnQueryClick);
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.White;
            this.BtnOk.BtnBackColor = System.Drawing.Color.White;
            this.BtnOk.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOk.BtnForeColor = System.Drawing.Color.White;
            this.BtnOk.BtnText = "确定";
            this.BtnOk.ConerRadius = 5;
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.EnabledMouseEffect = false;
            this.BtnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOk.IsRadius = true;
            this.BtnOk.IsShowRect = false;
            this.BtnOk.IsShowTips = false;
            this.BtnOk.Location = new System.Drawing.Point(705, 4);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnOk.RectWidth = 1;
            this.BtnOk.Size = new System.Drawing.Size(100, 42);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.TabStop = false;
            this.BtnOk.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnOk.TipsText = "ok";
            this.BtnOk.BtnClick += new System.EventHandler(this.BtnOkClick);
            // 
            // ucRowNumKey1
            // 
            this.ucRowNumKey1.BackColor = System.Drawing.Color.White;
            this.ucRowNumKey1.Location = new System.Drawing.Point(10, 51);
            this.ucRowNumKey1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.ucRowNumKey1.Name = "ucRowNumKey1";
            this.ucRowNumKey1.Size = new System.Drawing.Size(888, 64);
            this.ucRowNumKey1.TabIndex = 32;
            // 
            // TableComCoupon
            // 
            this.TableComCoupon.ColumnCount = 3;
            this.TableComCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableComCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableComCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableComCoupon.Controls.Add(this.ComCoupon1, 0, 0);
            this.TableComCoupon.Controls.Add(this.ComCoupon2, 1, 0);
            this.TableComCoupon.Controls.Add(this.ComCoupon3, 2, 0);
            this.TableComCoupon.Controls.Add(this.ComCoupon4, 0, 1);
            this.TableComCoupon.Controls.Add(this.ComCoupon5, 1, 1);
            this.TableComCoupon.Controls.Add(this.ComCoupon6, 2, 1);
            this.TableComCoupon.Controls.Add(this.ComCoupon7, 0, 2);
            this.TableComCoupon.Controls.Add(this.ComCoupon8, 1, 2);
            this.TableComCoupon.Controls.Add(this.ComCoupon9, 2, 2);
            this.TableComCoupon.Location = new System.Drawing.Point(0, 51);
            this.TableComCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.TableComCoupon.Name = "TableComCoupon";
            this.TableComCoupon.RowCount = 3;
            this.TableComCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableComCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableComCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableComCoupon.Size = new System.Drawing.Size(904, 478);
            this.TableComCoupon.TabIndex = 1;
            // 
            // PanelComCoupon
            // 
            this.PanelComCoupon.Controls.Add(this.BtnComOk);
            this.PanelComCoupon.Controls.Add(this.TableComCoupon);
            this.PanelComCoupon.Location = new System.Drawing.Point(912, 52);
            this.PanelComCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.PanelComCoupon.Name = "PanelComCoupon";
            this.PanelComCoupon.Size = new System.Drawing.Size(904, 529);
            this.PanelComCoupon.TabIndex = 2;
            // 
            // BtnComOk
            // 
            this.BtnComOk.BackColor = System.Drawing.Color.White;
            this.BtnComOk.BtnBackColor = System.Drawing.Color.White;
            this.BtnComOk.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnComOk.BtnForeColor = System.Drawing.Color.White;
            this.BtnComOk.BtnText = "确定";
            this.BtnComOk.ConerRadius = 5;
            this.BtnComOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnComOk.EnabledMouseEffect = false;
            this.BtnComOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnComOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnComOk.IsRadius = true;
            this.BtnComOk.IsShowRect = false;
            this.BtnComOk.IsShowTips = false;
            this.BtnComOk.Location = new System.Drawing.Point(710, 5);
            this.BtnComOk.Margin = new System.Windows.Forms.Padding(0);
            this.BtnComOk.Name = "BtnComOk";
            this.BtnComOk.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnComOk.RectWidth = 1;
            this.BtnComOk.Size = new System.Drawing.Size(100, 42);
            this.BtnComOk.TabIndex = 2;
            this.BtnComOk.TabStop = false;
            this.BtnComOk.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnComOk.TipsText = "ok";
            this.BtnComOk.BtnClick += new System.EventHandler(this.BtnOkClick);
            // 
            // ComCoupon1
            // 
            this.ComCoupon1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon1.ComCoupons = null;
            this.ComCoupon1.Coupondetail = null;
            this.ComCoupon1.Location = new System.Drawing.Point(32, 3);
            this.ComCoupon1.Name = "ComCoupon1";
            this.ComCoupon1.Size = new System.Drawing.Size(237, 153);
            this.ComCoupon1.TabIndex = 0;
            this.ComCoupon1.Visible = false;
            // 
            // ComCoupon2
            // 
            this.ComCoupon2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon2.ComCoupons = null;
            this.ComCoupon2.Coupondetail = null;
            this.ComCoupon2.Location = new System.Drawing.Point(333, 3);
            this.ComCoupon2.Name = "ComCoupon2";
            this.ComCoupon2.Size = new System.Drawing.Size(237, 153);
            this.ComCoupon2.TabIndex = 1;
            this.ComCoupon2.Visible = false;
            // 
            // ComCoupon3
            // 
            this.ComCoupon3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon3.ComCoupons = null;
            this.ComCoupon3.Coupondetail = null;
            this.ComCoupon3.Location = new System.Drawing.Point(634, 3);
            this.ComCoupon3.Name = "ComCoupon3";
            this.ComCoupon3.Size = new System.Drawing.Size(237, 153);
            this.ComCoupon3.TabIndex = 2;
            this.ComCoupon3.Visible = false;
            // 
            // ComCoupon4
            // 
            this.ComCoupon4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon4.ComCoupons = null;
            this.ComCoupon4.Coupondetail = null;
            this.ComCoupon4.Location = new System.Drawing.Point(32, 162);
            this.ComCoupon4.Name = "ComCoupon4";
            this.ComCoupon4.Size = new System.Drawing.Size(237, 153);
            this.ComCoupon4.TabIndex = 3;
            this.ComCoupon4.Visible = false;
            // 
            // ComCoupon5
            // 
            this.ComCoupon5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon5.ComCoupons = null;
            this.ComCoupon5.Coupondetail = null;
            this.ComCoupon5.Location = new System.Drawing.Point(333, 162);
            this.ComCoupon5.Name = "ComCoupon5";
            this.ComCoupon5.Size = new System.Drawing.Size(237, 153);
            this.ComCoupon5.TabIndex = 4;
            this.ComCoupon5.Visible = false;
            // 
            // ComCoupon6
            // 
            this.ComCoupon6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon6.ComCoupons = null;
            this.ComCoupon6.Coupondetail = null;
            this.ComCoupon6.Location = new System.Drawing.Point(634, 162);
            this.ComCoupon6.Name = "ComCoupon6";
            this.ComCoupon6.Size = new System.Drawing.Size(237, 153);
            this.ComCoupon6.TabIndex = 5;
            this.ComCoupon6.Visible = false;
            // 
            // ComCoupon7
            // 
            this.ComCoupon7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon7.ComCoupons = null;
            this.ComCoupon7.Coupondetail = null;
            this.ComCoupon7.Location = new System.Drawing.Point(32, 321);
            this.ComCoupon7.Name = "ComCoupon7";
            this.ComCoupon7.Size = new System.Drawing.Size(237, 154);
            this.ComCoupon7.TabIndex = 6;
            this.ComCoupon7.Visible = false;
            // 
            // ComCoupon8
            // 
            this.ComCoupon8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon8.ComCoupons = null;
            this.ComCoupon8.Coupondetail = null;
            this.ComCoupon8.Location = new System.Drawing.Point(333, 321);
            this.ComCoupon8.Name = "ComCoupon8";
            this.ComCoupon8.Size = new System.Drawing.Size(237, 154);
            this.ComCoupon8.TabIndex = 7;
            this.ComCoupon8.Visible = false;
            // 
            // ComCoupon9
            // 
            this.ComCoupon9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComCoupon9.ComCoupons = null;
            this.ComCoupon9.Coupondetail = null;
            this.ComCoupon9.Location = new System.Drawing.Point(634, 321);
            this.ComCoupon9.Name = "ComCoupon9";
            this.ComCoupon9.Size = new System.Drawing.Size(237, 154);
            this.ComCoupon9.TabIndex = 8;
            this.ComCoupon9.Visible = false;
            // 
            // FrmLstCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 695);
            this.Controls.Add(this.PanelComCoupon);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLstCoupon";
            this.Text = "优惠券列表";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutNav.ResumeLayout(false);
            this.tableLayoutNav.PerformLayout();
            this.PanelBody.ResumeLayout(false);
            this.PanelInput.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.TableComCoupon.ResumeLayout(false);
            this.PanelComCoupon.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.UCButton BtnOk;
        private TextBoxWatermark.WatermarkTextBox txtSearch;
        private DrasaRia.TControl.UCButton BtnQuery;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.FlowLayoutPanel FlpLstCoupon;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine4;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutNav;
        private DrasaRia.TControl.UCButton BtnRight;
        private System.Windows.Forms.Label lblPage;
        private DrasaRia.TControl.UCButton BtnLeft;
        private System.Windows.Forms.FlowLayoutPanel FlpBottom;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine6;
        private UcRowNumKey ucRowNumKey1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel PanelBody;
        private System.Windows.Forms.Panel PanelInput;
        private DrasaRia.TControl.UCButton BtnCommonCoupon;
        private DrasaRia.TControl.UCButton BtnInputCoupon;
        private System.Windows.Forms.TableLayoutPanel TableComCoupon;
        private CommonCoupon ComCoupon1;
        private CommonCoupon ComCoupon7;
        private CommonCoupon ComCoupon8;
        private CommonCoupon ComCoupon9;
        private CommonCoupon ComCoupon2;
        private CommonCoupon ComCoupon3;
        private CommonCoupon ComCoupon4;
        private CommonCoupon ComCoupon5;
        private CommonCoupon ComCoupon6;
        private System.Windows.Forms.Panel PanelComCoupon;
        private DrasaRia.TControl.UCButton BtnComOk;
    }
}
