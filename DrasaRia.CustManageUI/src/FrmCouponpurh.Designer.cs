namespace DrasaRia.CustManageUI
{
    partial class FrmCouponpurh
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOnLine = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.PicBusinessOrder = new System.Windows.Forms.PictureBox();
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.TxtCust = new TextBoxWatermark.WatermarkTextBox();
            this.BtnBackground = new DrasaRia.TControl.UCButton();
            this.BtnQueryCust = new DrasaRia.TControl.TButton();
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.BtnDeleteCust = new DrasaRia.TControl.TButton();
            this.PicTip = new System.Windows.Forms.PictureBox();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.PanelTab = new System.Windows.Forms.Panel();
            this.BtnGroupBase = new DrasaRia.TControl.UControlBase();
            this.BtnLiQuan = new DrasaRia.TControl.UCButton();
            this.BtnLiBao = new DrasaRia.TControl.UCButton();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.PanelSearch = new System.Windows.Forms.Panel();
            this.PSingle = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSearch = new DrasaRia.TControl.UITextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnBatch = new DrasaRia.TControl.TButton();
            this.PanelPackage = new System.Windows.Forms.Panel();
            this.PanelNavi = new System.Windows.Forms.Panel();
            this.tableLayoutNav = new System.Windows.Forms.TableLayoutPanel();
            this.BtnLeft = new DrasaRia.TControl.UCButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.BtnRight = new DrasaRia.TControl.UCButton();
            this.PanelBody = new System.Windows.Forms.Panel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CouponId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CouponName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponNameDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termValidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponRetialPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponRetialPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponRetialPriceDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.TablePackage = new System.Windows.Forms.TableLayoutPanel();
            this.FlowGiftPgPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ucNumKeyOther1 = new DrasaRia.MainMenu.UcNumKeyOther();
            this.PanelBottom = new System.Windows.Forms.Panel();
            this.ucSplitHLine3 = new DrasaRia.TControl.UCSplitHLine();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.label6 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.PPiliang = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPLStart = new DrasaRia.TControl.UITextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPLEnd = new DrasaRia.TControl.UITextBox();
            this.btnPLSearch = new DrasaRia.TControl.TButton();
            this.btnPLGenhuan = new DrasaRia.TControl.TButton();
            this.ucSplitHLine4 = new DrasaRia.TControl.UCSplitHLine();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblPLName = new System.Windows.Forms.Label();
            this.btnPLClose = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBusinessOrder)).BeginInit();
            this.TableBody.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTip)).BeginInit();
            this.PanelTab.SuspendLayout();
            this.BtnGroupBase.SuspendLayout();
            this.PanelSearch.SuspendLayout();
            this.PSingle.SuspendLayout();
            this.PanelPackage.SuspendLayout();
            this.PanelNavi.SuspendLayout();
            this.tableLayoutNav.SuspendLayout();
            this.PanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.TablePackage.SuspendLayout();
            this.panel9.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.PPiliang.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblOnLine);
            this.panel1.Controls.Add(this.PicBusinessOrder);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 45);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(381, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "券/礼包购买";
            // 
            // lblOnLine
            // 
            this.lblOnLine.AutoSize = true;
            this.lblOnLine.BackColor = System.Drawing.Color.Transparent;
            this.lblOnLine.Font = new System.Drawing.Font("宋体", 12F);
            this.lblOnLine.ForeColor = System.Drawing.Color.White;
            this.lblOnLine.Location = new System.Drawing.Point(760, 14);
            this.lblOnLine.Name = "lblOnLine";
            this.lblOnLine.Size = new System.Drawing.Size(72, 16);
            this.lblOnLine.TabIndex = 1;
            this.lblOnLine.Text = "在线购买";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.return1;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(3, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(45, 45);
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // PicBusinessOrder
            // 
            this.PicBusinessOrder.BackColor = System.Drawing.Color.Transparent;
            this.PicBusinessOrder.BackgroundImage = Resource.Abnormal;
            this.PicBusinessOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicBusinessOrder.Location = new System.Drawing.Point(858, 7);
            this.PicBusinessOrder.Name = "PicBusinessOrder";
            this.PicBusinessOrder.Size = new System.Drawing.Size(30, 30);
            this.PicBusinessOrder.TabIndex = 3;
            this.PicBusinessOrder.TabStop = false;
            this.PicBusinessOrder.Click += new System.EventHandler(this.PicBusinessOrderClick);
            // 
            // TableBody
            // 
            this.TableBody.BackColor = System.Drawing.Color.White;
            this.TableBody.ColumnCount = 1;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.Controls.Add(this.panel8, 0, 0);
            this.TableBody.Controls.Add(this.PanelTab, 0, 1);
            this.TableBody.Controls.Add(this.PanelSearch, 0, 2);
            this.TableBody.Controls.Add(this.PanelBody, 0, 3);
            this.TableBody.Controls.Add(this.PanelBottom, 0, 4);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(0, 45);
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 5;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TableBody.Size = new System.Drawing.Size(900, 678);
            this.TableBody.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.TxtCust);
            this.panel8.Controls.Add(this.BtnBackground);
            this.panel8.Controls.Add(this.BtnQueryCust);
            this.panel8.Controls.Add(this.lblCustName);
            this.panel8.Controls.Add(this.lblCustPhone);
            this.panel8.Controls.Add(this.BtnDeleteCust);
            this.panel8.Controls.Add(this.PicTip);
            this.panel8.Controls.Add(this.ucSplitHLine1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(900, 60);
            this.panel8.TabIndex = 0;
            // 
            // TxtCust
            // 
            this.TxtCust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtCust.EmptyTextTip = null;
            this.TxtCust.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.TxtCust.Location = new System.Drawing.Point(24, 18);
            this.TxtCust.Name = "TxtCust";
            this.TxtCust.Size = new System.Drawing.Size(250, 22);
            this.TxtCust.TabIndex = 0;
            // 
            // BtnBackground
            // 
            this.BtnBackground.BtnBackColor = System.Drawing.Color.White;
            this.BtnBackground.BtnText = "";
            this.BtnBackground.ConerRadius = 5;
            this.BtnBackground.FillColor = System.Drawing.Color.White;
            this.BtnBackground.IsRadius = true;
            this.BtnBackground.IsShowRect = true;
            this.BtnBackground.Location = new System.Drawing.Point(14, 10);
            this.BtnBackground.Name = "BtnBackground";
            this.BtnBackground.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(220)))), ((int)(((byte)(221)))));
            this.BtnBackground.Size = new System.Drawing.Size(270, 38);
            this.BtnBackground.TabIndex = 1;
            // 
            // BtnQueryCust
            // 
            this.BtnQueryCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnQueryCust.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.BtnQueryCust.FunctionName = null;
            this.BtnQueryCust.Location = new System.Drawing.Point(294, 10);
            this.BtnQueryCust.Name = "BtnQueryCust";
            this.BtnQueryCust.Size = new System.Drawing.Size(90, 38);
            this.BtnQueryCust.TabIndex = 2;
            this.BtnQueryCust.Text = "查询";
            this.BtnQueryCust.UseVisualStyleBackColor = true;
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCustName.Location = new System.Drawing.Point(404, 20);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(0, 19);
            this.lblCustName.TabIndex = 3;
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCustPhone.Location = new System.Drawing.Point(640, 20);
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.Size = new System.Drawing.Size(0, 19);
            this.lblCustPhone.TabIndex = 4;
            // 
            // BtnDeleteCust
            // 
            this.BtnDeleteCust.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.Del;
            this.BtnDeleteCust.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnDeleteCust.FlatAppearance.BorderSize = 0;
            this.BtnDeleteCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDeleteCust.FunctionName = null;
            this.BtnDeleteCust.KeyCode = System.Windows.Forms.Keys.Delete;
            this.BtnDeleteCust.Location = new System.Drawing.Point(800, 15);
            this.BtnDeleteCust.Name = "BtnDeleteCust";
            this.BtnDeleteCust.Size = new System.Drawing.Size(30, 30);
            this.BtnDeleteCust.TabIndex = 5;
            this.BtnDeleteCust.UseVisualStyleBackColor = true;
            // 
            // PicTip
            // 
            this.PicTip.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.Tips;
            this.PicTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicTip.Location = new System.Drawing.Point(844, 18);
            this.PicTip.Name = "PicTip";
            this.PicTip.Size = new System.Drawing.Size(24, 24);
            this.PicTip.TabIndex = 6;
            this.PicTip.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(900, 1);
            this.ucSplitHLine1.TabIndex = 7;
            // 
            // PanelTab
            // 
            this.PanelTab.Controls.Add(this.BtnGroupBase);
            this.PanelTab.Controls.Add(this.ucSplitHLine2);
            this.PanelTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTab.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTab.Name = "PanelTab";
            this.PanelTab.Size = new System.Drawing.Size(900, 50);
            this.PanelTab.TabIndex = 1;
            // 
            // BtnGroupBase
            // 
            this.BtnGroupBase.ConerRadius = 5;
            this.BtnGroupBase.Controls.Add(this.BtnLiBao);
            this.BtnGroupBase.Controls.Add(this.BtnLiQuan);
            this.BtnGroupBase.FillColor = System.Drawing.Color.White;
            this.BtnGroupBase.IsRadius = true;
            this.BtnGroupBase.IsShowRect = true;
            this.BtnGroupBase.Location = new System.Drawing.Point(14, 6);
            this.BtnGroupBase.Name = "BtnGroupBase";
            this.BtnGroupBase.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(132)))), ((int)(((byte)(37)))));
            this.BtnGroupBase.Size = new System.Drawing.Size(242, 38);
            this.BtnGroupBase.TabIndex = 0;
            // 
            // BtnLiQuan
            // 
            this.BtnLiQuan.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnLiQuan.BtnText = "礼券";
            this.BtnLiQuan.Location = new System.Drawing.Point(1, 1);
            this.BtnLiQuan.Name = "BtnLiQuan";
            this.BtnLiQuan.Size = new System.Drawing.Size(120, 36);
            this.BtnLiQuan.TabIndex = 0;
            this.BtnLiQuan.BtnClick += new System.EventHandler(this.BtnLiQuanClick);
            // 
            // BtnLiBao
            // 
            this.BtnLiBao.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnLiBao.BtnText = "礼包";
            this.BtnLiBao.Location = new System.Drawing.Point(121, 1);
            this.BtnLiBao.Name = "BtnLiBao";
            this.BtnLiBao.Size = new System.Drawing.Size(120, 36);
            this.BtnLiBao.TabIndex = 1;
            this.BtnLiBao.BtnClick += new System.EventHandler(this.BtnLiBaoClick);
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(900, 1);
            this.ucSplitHLine2.TabIndex = 1;
            // 
            // PanelSearch
            // 
            this.PanelSearch.Controls.Add(this.PSingle);
            this.PanelSearch.Controls.Add(this.PanelPackage);
            this.PanelSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelSearch.Margin = new System.Windows.Forms.Padding(0);
            this.PanelSearch.Name = "PanelSearch";
            this.PanelSearch.Size = new System.Drawing.Size(900, 60);
            this.PanelSearch.TabIndex = 2;
            // 
            // PSingle
            // 
            this.PSingle.Controls.Add(this.label3);
            this.PSingle.Controls.Add(this.txtSearch);
            this.PSingle.Controls.Add(this.label1);
            this.PSingle.Controls.Add(this.txtNum);
            this.PSingle.Controls.Add(this.btnSearch);
            this.PSingle.Controls.Add(this.btnBatch);
            this.PSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PSingle.Name = "PSingle";
            this.PSingle.Size = new System.Drawing.Size(900, 60);
            this.PSingle.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F);
            this.label3.Location = new System.Drawing.Point(14, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "券号：";
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSearch.Location = new System.Drawing.Point(84, 15);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.PromptText = "输入券号";
            this.txtSearch.Size = new System.Drawing.Size(300, 29);
            this.txtSearch.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F);
            this.label1.Location = new System.Drawing.Point(400, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "数量：";
            // 
            // txtNum
            // 
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtNum.Location = new System.Drawing.Point(470, 15);
            this.txtNum.MaxLength = 4;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(80, 29);
            this.txtNum.TabIndex = 3;
            this.txtNum.Text = "1";
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(570, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 38);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(0, 163, 245);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatch.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.btnBatch.FunctionName = null;
            this.btnBatch.Location = new System.Drawing.Point(670, 10);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(90, 38);
            this.btnBatch.TabIndex = 5;
            this.btnBatch.Text = "批量";
            this.btnBatch.UseVisualStyleBackColor = true;
            // 
            // PanelPackage
            // 
            this.PanelPackage.Controls.Add(this.PanelNavi);
            this.PanelPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelPackage.Name = "PanelPackage";
            this.PanelPackage.Size = new System.Drawing.Size(900, 60);
            this.PanelPackage.TabIndex = 1;
            // 
            // PanelNavi
            // 
            this.PanelNavi.Controls.Add(this.tableLayoutNav);
            this.PanelNavi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelNavi.Name = "PanelNavi";
            this.PanelNavi.Size = new System.Drawing.Size(900, 60);
            this.PanelNavi.TabIndex = 0;
            // 
            // tableLayoutNav
            // 
            this.tableLayoutNav.ColumnCount = 3;
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutNav.Controls.Add(this.BtnLeft, 0, 0);
            this.tableLayoutNav.Controls.Add(this.lblPage, 1, 0);
            this.tableLayoutNav.Controls.Add(this.BtnRight, 2, 0);
            this.tableLayoutNav.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutNav.Location = new System.Drawing.Point(680, 0);
            this.tableLayoutNav.Name = "tableLayoutNav";
            this.tableLayoutNav.RowCount = 1;
            this.tableLayoutNav.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutNav.Size = new System.Drawing.Size(220, 60);
            this.tableLayoutNav.TabIndex = 0;
            // 
            // BtnLeft
            // 
            this.BtnLeft.BtnFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.BtnLeft.BtnText = "<";
            this.BtnLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.Size = new System.Drawing.Size(54, 54);
            this.BtnLeft.TabIndex = 0;
            this.BtnLeft.BtnClick += new System.EventHandler(this.BtnLeftClick);
            // 
            // lblPage
            // 
            this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPage.Font = new System.Drawing.Font("宋体", 14F);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(94, 60);
            this.lblPage.TabIndex = 1;
            this.lblPage.Text = "1/1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnRight
            // 
            this.BtnRight.BtnFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.BtnRight.BtnText = ">";
            this.BtnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.Size = new System.Drawing.Size(54, 54);
            this.BtnRight.TabIndex = 2;
            this.BtnRight.BtnClick += new System.EventHandler(this.BtnRightClick);
            // 
            // PanelBody
            // 
            this.PanelBody.Controls.Add(this.dgvAct);
            this.PanelBody.Controls.Add(this.TablePackage);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.Size = new System.Drawing.Size(900, 308);
            this.PanelBody.TabIndex = 3;
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            this.dgvAct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAct.ColumnHeadersHeight = 32;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.CouponId,
            this.couponNo,
            this.CouponName,
            this.couponNameDetail,
            this.termValidity,
            this.couponRetialPrice,
            this.couponRetialPrice1,
            this.couponRetialPriceDetail,
            this.couponType,
            this.couponValue,
            this.dgvBtnDelete});
            this.dgvAct.CustomFormats = null;
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.ReadOnly = true;
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowTemplate.Height = 32;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(900, 308);
            this.dgvAct.TabIndex = 0;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // CouponId
            // 
            this.CouponId.DataPropertyName = "couponId";
            this.CouponId.HeaderText = "券ID";
            this.CouponId.Name = "CouponId";
            this.CouponId.ReadOnly = true;
            this.CouponId.Visible = false;
            // 
            // couponNo
            // 
            this.couponNo.DataPropertyName = "couponNo";
            this.couponNo.HeaderText = "券号";
            this.couponNo.Name = "couponNo";
            this.couponNo.ReadOnly = true;
            // 
            // CouponName
            // 
            this.CouponName.DataPropertyName = "couponName";
            this.CouponName.HeaderText = "券名称";
            this.CouponName.Name = "CouponName";
            this.CouponName.ReadOnly = true;
            // 
            // couponNameDetail
            // 
            this.couponNameDetail.DataPropertyName = "couponName";
            this.couponNameDetail.HeaderText = "券名称";
            this.couponNameDetail.Name = "couponNameDetail";
            this.couponNameDetail.ReadOnly = true;
            this.couponNameDetail.Visible = false;
            // 
            // termValidity
            // 
            this.termValidity.DataPropertyName = "termValidity";
            this.termValidity.HeaderText = "有效期";
            this.termValidity.Name = "termValidity";
            this.termValidity.ReadOnly = true;
            // 
            // couponRetialPrice
            // 
            this.couponRetialPrice.DataPropertyName = "couponRetialPriceStr";
            this.couponRetialPrice.HeaderText = "售价";
            this.couponRetialPrice.Name = "couponRetialPrice";
            this.couponRetialPrice.ReadOnly = true;
            // 
            // couponRetialPrice1
            // 
            this.couponRetialPrice1.DataPropertyName = "oldCouponRetialPrice";
            this.couponRetialPrice1.HeaderText = "原价";
            this.couponRetialPrice1.Name = "couponRetialPrice1";
            this.couponRetialPrice1.ReadOnly = true;
            this.couponRetialPrice1.Visible = false;
            // 
            // couponRetialPriceDetail
            // 
            this.couponRetialPriceDetail.DataPropertyName = "salesPrice";
            this.couponRetialPriceDetail.HeaderText = "售价";
            this.couponRetialPriceDetail.Name = "couponRetialPriceDetail";
            this.couponRetialPriceDetail.ReadOnly = true;
            this.couponRetialPriceDetail.Visible = false;
            // 
            // couponType
            // 
            this.couponType.DataPropertyName = "couponTypeName";
            this.couponType.HeaderText = "券类型";
            this.couponType.Name = "couponType";
            this.couponType.ReadOnly = true;
            // 
            // couponValue
            // 
            this.couponValue.DataPropertyName = "couponValue";
            this.couponValue.HeaderText = "面值";
            this.couponValue.Name = "couponValue";
            this.couponValue.ReadOnly = true;
            // 
            // dgvBtnDelete
            // 
            this.dgvBtnDelete.HeaderText = "操作";
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            this.dgvBtnDelete.ReadOnly = true;
            this.dgvBtnDelete.Text = "删除";
            this.dgvBtnDelete.UseColumnTextForLinkValue = true;
            // 
            // TablePackage
            // 
            this.TablePackage.ColumnCount = 2;
            this.TablePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.TablePackage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.TablePackage.Controls.Add(this.FlowGiftPgPanel, 0, 0);
            this.TablePackage.Controls.Add(this.panel9, 1, 0);
            this.TablePackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TablePackage.Name = "TablePackage";
            this.TablePackage.RowCount = 1;
            this.TablePackage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TablePackage.Size = new System.Drawing.Size(900, 308);
            this.TablePackage.TabIndex = 1;
            // 
            // FlowGiftPgPanel
            // 
            this.FlowGiftPgPanel.Controls.Add(new UCGiftPgRow());
            this.FlowGiftPgPanel.Controls.Add(new UCGiftPgRow());
            this.FlowGiftPgPanel.Controls.Add(new UCGiftPgRow());
            this.FlowGiftPgPanel.Controls.Add(new UCGiftPgRow());
            this.FlowGiftPgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowGiftPgPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowGiftPgPanel.Name = "FlowGiftPgPanel";
            this.FlowGiftPgPanel.Size = new System.Drawing.Size(552, 302);
            this.FlowGiftPgPanel.TabIndex = 0;
            this.FlowGiftPgPanel.WrapContents = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ucNumKeyOther1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(336, 302);
            this.panel9.TabIndex = 1;
            // 
            // ucNumKeyOther1
            // 
            this.ucNumKeyOther1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKeyOther1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumKeyOther1.Name = "ucNumKeyOther1";
            this.ucNumKeyOther1.Size = new System.Drawing.Size(336, 302);
            this.ucNumKeyOther1.TabIndex = 0;
            // 
            // PanelBottom
            // 
            this.PanelBottom.Controls.Add(this.label7);
            this.PanelBottom.Controls.Add(this.lblTotal);
            this.PanelBottom.Controls.Add(this.label9);
            this.PanelBottom.Controls.Add(this.lblAmt);
            this.PanelBottom.Controls.Add(this.label10);
            this.PanelBottom.Controls.Add(this.ucButton1);
            this.PanelBottom.Controls.Add(this.ucSplitVLine1);
            this.PanelBottom.Controls.Add(this.label6);
            this.PanelBottom.Controls.Add(this.lblF1);
            this.PanelBottom.Controls.Add(this.lblF2);
            this.PanelBottom.Controls.Add(this.lblF3);
            this.PanelBottom.Controls.Add(this.lblF4);
            this.PanelBottom.Controls.Add(this.lblF5);
            this.PanelBottom.Controls.Add(this.tableLayoutPanel1);
            this.PanelBottom.Controls.Add(this.ucSplitVLine2);
            this.PanelBottom.Controls.Add(this.picPrint);
            this.PanelBottom.Controls.Add(this.lblPrint);
            this.PanelBottom.Controls.Add(this.lklblSalesman);
            this.PanelBottom.Controls.Add(this.btnOK);
            this.PanelBottom.Controls.Add(this.btnCancel);
            this.PanelBottom.Controls.Add(this.ucSplitHLine3);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(900, 200);
            this.PanelBottom.TabIndex = 4;
            // 
            // ucSplitHLine3
            // 
            this.ucSplitHLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitHLine3.Name = "ucSplitHLine3";
            this.ucSplitHLine3.Size = new System.Drawing.Size(900, 1);
            this.ucSplitHLine3.TabIndex = 20;
            // 
            // ucButton1
            // 
            this.ucButton1.BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(238)))), ((int)(((byte)(220)))));
            this.ucButton1.BtnText = "";
            this.ucButton1.ConerRadius = 5;
            this.ucButton1.IsRadius = true;
            this.ucButton1.Location = new System.Drawing.Point(10, 12);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.Size = new System.Drawing.Size(180, 176);
            this.ucButton1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(238)))), ((int)(((byte)(220)))));
            this.label7.Font = new System.Drawing.Font("宋体", 14F);
            this.label7.Location = new System.Drawing.Point(20, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 19);
            this.label7.TabIndex = 1;
            this.label7.Text = "数量：";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(238)))), ((int)(((byte)(220)))));
            this.lblTotal.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(90, 40);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(20, 19);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(238)))), ((int)(((byte)(220)))));
            this.label9.Font = new System.Drawing.Font("宋体", 14F);
            this.label9.Location = new System.Drawing.Point(20, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 19);
            this.label9.TabIndex = 3;
            this.label9.Text = "金额：";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(238)))), ((int)(((byte)(220)))));
            this.lblAmt.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.Red;
            this.lblAmt.Location = new System.Drawing.Point(90, 110);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(20, 19);
            this.lblAmt.TabIndex = 4;
            this.lblAmt.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(238)))), ((int)(((byte)(220)))));
            this.label10.Font = new System.Drawing.Font("宋体", 14F);
            this.label10.Location = new System.Drawing.Point(160, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 19);
            this.label10.TabIndex = 5;
            this.label10.Text = "元";
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.Location = new System.Drawing.Point(200, 12);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 176);
            this.ucSplitVLine1.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 14F);
            this.label6.Location = new System.Drawing.Point(212, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 19);
            this.label6.TabIndex = 7;
            this.label6.Text = "支付方式：";
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.Transparent;
            this.lblF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF1.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(260, 40);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 16);
            this.lblF1.TabIndex = 8;
            this.lblF1.Text = "F1";
            this.lblF1.Visible = false;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(352, 40);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(21, 16);
            this.lblF2.TabIndex = 9;
            this.lblF2.Text = "F2";
            this.lblF2.Visible = false;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.Transparent;
            this.lblF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF3.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(444, 40);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(21, 16);
            this.lblF3.TabIndex = 10;
            this.lblF3.Text = "F3";
            this.lblF3.Visible = false;
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.BackColor = System.Drawing.Color.Transparent;
            this.lblF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF4.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(536, 40);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(21, 16);
            this.lblF4.TabIndex = 11;
            this.lblF4.Text = "F4";
            this.lblF4.Visible = false;
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.BackColor = System.Drawing.Color.Transparent;
            this.lblF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF5.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF5.Location = new System.Drawing.Point(628, 40);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(21, 16);
            this.lblF5.TabIndex = 12;
            this.lblF5.Text = "F5";
            this.lblF5.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnOther, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(212, 58);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 80);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // btnOther
            // 
            this.btnOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOther.FunctionName = null;
            this.btnOther.KeyCode = System.Windows.Forms.Keys.F5;
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(86, 74);
            this.btnOther.TabIndex = 0;
            this.btnOther.Tag = "";
            this.btnOther.UseVisualStyleBackColor = true;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.Location = new System.Drawing.Point(684, 12);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 176);
            this.ucSplitVLine2.TabIndex = 14;
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(212, 152);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 15;
            this.picPrint.TabStop = false;
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(246, 158);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(72, 16);
            this.lblPrint.TabIndex = 16;
            this.lblPrint.Text = "打印小票";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.lklblSalesman.Location = new System.Drawing.Point(400, 158);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(56, 16);
            this.lklblSalesman.TabIndex = 17;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "营业员";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(700, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(180, 60);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(700, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(180, 60);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PPiliang
            // 
            this.PPiliang.BackColor = System.Drawing.Color.White;
            this.PPiliang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PPiliang.Controls.Add(this.panel6);
            this.PPiliang.Controls.Add(this.ucSplitHLine4);
            this.PPiliang.Controls.Add(this.panel5);
            this.PPiliang.Location = new System.Drawing.Point(250, 200);
            this.PPiliang.Name = "PPiliang";
            this.PPiliang.Size = new System.Drawing.Size(400, 240);
            this.PPiliang.TabIndex = 2;
            this.PPiliang.Visible = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.txtPLStart);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.txtPLEnd);
            this.panel6.Controls.Add(this.btnPLSearch);
            this.panel6.Controls.Add(this.btnPLGenhuan);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(398, 197);
            this.panel6.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14F);
            this.label4.Location = new System.Drawing.Point(20, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "起始券号：";
            // 
            // txtPLStart
            // 
            this.txtPLStart.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPLStart.Location = new System.Drawing.Point(130, 23);
            this.txtPLStart.Name = "txtPLStart";
            this.txtPLStart.Size = new System.Drawing.Size(240, 29);
            this.txtPLStart.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 14F);
            this.label5.Location = new System.Drawing.Point(20, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "结束券号：";
            // 
            // txtPLEnd
            // 
            this.txtPLEnd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPLEnd.Location = new System.Drawing.Point(130, 73);
            this.txtPLEnd.Name = "txtPLEnd";
            this.txtPLEnd.Size = new System.Drawing.Size(240, 29);
            this.txtPLEnd.TabIndex = 3;
            // 
            // btnPLSearch
            // 
            this.btnPLSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLSearch.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.btnPLSearch.FunctionName = null;
            this.btnPLSearch.Location = new System.Drawing.Point(90, 130);
            this.btnPLSearch.Name = "btnPLSearch";
            this.btnPLSearch.Size = new System.Drawing.Size(100, 40);
            this.btnPLSearch.TabIndex = 4;
            this.btnPLSearch.Text = "查询";
            this.btnPLSearch.UseVisualStyleBackColor = true;
            // 
            // btnPLGenhuan
            // 
            this.btnPLGenhuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLGenhuan.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.btnPLGenhuan.FunctionName = null;
            this.btnPLGenhuan.Location = new System.Drawing.Point(210, 130);
            this.btnPLGenhuan.Name = "btnPLGenhuan";
            this.btnPLGenhuan.Size = new System.Drawing.Size(100, 40);
            this.btnPLGenhuan.TabIndex = 5;
            this.btnPLGenhuan.Text = "更换";
            this.btnPLGenhuan.UseVisualStyleBackColor = true;
            // 
            // ucSplitHLine4
            // 
            this.ucSplitHLine4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitHLine4.Name = "ucSplitHLine4";
            this.ucSplitHLine4.Size = new System.Drawing.Size(398, 1);
            this.ucSplitHLine4.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblPLName);
            this.panel5.Controls.Add(this.btnPLClose);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(398, 40);
            this.panel5.TabIndex = 2;
            // 
            // lblPLName
            // 
            this.lblPLName.AutoSize = true;
            this.lblPLName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblPLName.Location = new System.Drawing.Point(10, 10);
            this.lblPLName.Name = "lblPLName";
            this.lblPLName.Size = new System.Drawing.Size(85, 19);
            this.lblPLName.TabIndex = 0;
            this.lblPLName.Text = "批量购券";
            // 
            // btnPLClose
            // 
            this.btnPLClose.FlatAppearance.BorderSize = 0;
            this.btnPLClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLClose.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.btnPLClose.FunctionName = null;
            this.btnPLClose.Location = new System.Drawing.Point(358, 5);
            this.btnPLClose.Name = "btnPLClose";
            this.btnPLClose.Size = new System.Drawing.Size(30, 30);
            this.btnPLClose.TabIndex = 1;
            this.btnPLClose.Text = "×";
            this.btnPLClose.UseVisualStyleBackColor = true;
            // 
            // FrmCouponpurh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 723);
            this.Controls.Add(this.PPiliang);
            this.Controls.Add(this.TableBody);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCouponpurh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "券/礼包购买";
            this.Load += new System.EventHandler(this.FrmCouponpurhLoad);
            this.Shown += new System.EventHandler(this.FrmCouponpurh_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBusinessOrder)).EndInit();
            this.TableBody.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicTip)).EndInit();
            this.PanelTab.ResumeLayout(false);
            this.BtnGroupBase.ResumeLayout(false);
            this.PanelSearch.ResumeLayout(false);
            this.PSingle.ResumeLayout(false);
            this.PSingle.PerformLayout();
            this.PanelPackage.ResumeLayout(false);
            this.PanelNavi.ResumeLayout(false);
            this.tableLayoutNav.ResumeLayout(false);
            this.PanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.TablePackage.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.PanelBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.PPiliang.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
