namespace DrasaRia.CustManageUI
{
    partial class FrmCustMorePay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustMorePay));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFunt = new System.Windows.Forms.Panel();
            this.btnOtherCustPay = new DrasaRia.TControl.TButton();
            this.bntshiftCust = new DrasaRia.TControl.TButton();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.lblhandleAmt = new System.Windows.Forms.Label();
            this.btnSearch = new DrasaRia.TControl.UCButton();
            this.btnReadIC = new System.Windows.Forms.Button();
            this.txtSearchCustCode = new TextBoxWatermark.WatermarkTextBox();
            this.picSearch1 = new System.Windows.Forms.PictureBox();
            this.tabCust = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbpCustFun1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl04 = new System.Windows.Forms.Panel();
            this.txtTransferintegral = new System.Windows.Forms.TextBox();
            this.txtTransferAmt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.picRecharge = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.LBCustCode = new System.Windows.Forms.Label();
            this.LBCustAmt = new System.Windows.Forms.Label();
            this.LBCustintegral = new System.Windows.Forms.Label();
            this.LBCustName = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.pnl02 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlCustFun01 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.LBCustCodes = new System.Windows.Forms.Label();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.LBCustintegrals = new System.Windows.Forms.Label();
            this.LBCustNames = new System.Windows.Forms.Label();
            this.LBCustAmts = new System.Windows.Forms.Label();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbpCustFun2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl06 = new System.Windows.Forms.Panel();
            this.btnAdd = new DrasaRia.TControl.UCButton();
            this.txtPayAmt = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblUseRecharge = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.ucNumKeyOther1 = new DrasaRia.MainMenu.UcNumKeyOther();
            this.tbpCust = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPayText = new System.Windows.Forms.Label();
            this.dgvCust = new DrasaRia.TControl.TDataGridView();
            this.lineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlUseRecharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custPayAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlBao = new System.Windows.Forms.Panel();
            this.btnOk = new DrasaRia.TControl.UCButton();
            this.btnEsc = new DrasaRia.TControl.UCButton();
            this.miniToolStrip = new System.Windows.Forms.StatusStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlFunt.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch1)).BeginInit();
            this.tabCust.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tbpCustFun1.SuspendLayout();
            this.pnl04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl03.SuspendLayout();
            this.pnl02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlCustFun01.SuspendLayout();
            this.pnl01.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tbpCustFun2.SuspendLayout();
            this.pnl06.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tbpCust.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlBao.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 2;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlFunt, 0, 1);
            this.tbpHome.Controls.Add(this.pnlSelect, 0, 2);
            this.tbpHome.Controls.Add(this.tabCust, 0, 3);
            this.tbpHome.Controls.Add(this.pnlBao, 0, 4);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 5;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.Size = new System.Drawing.Size(906, 600);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.tbpHome.SetColumnSpan(this.pnlTitle, 2);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 52);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(351, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(187, 44);
            this.lblTitle.TabIndex = 253;
            this.lblTitle.Text = "多会员卡支付";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFunt
            // 
            this.tbpHome.SetColumnSpan(this.pnlFunt, 2);
            this.pnlFunt.Controls.Add(this.btnOtherCustPay);
            this.pnlFunt.Controls.Add(this.bntshiftCust);
            this.pnlFunt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFunt.Location = new System.Drawing.Point(0, 52);
            this.pnlFunt.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFunt.Name = "pnlFunt";
            this.pnlFunt.Size = new System.Drawing.Size(906, 40);
            this.pnlFunt.TabIndex = 1;
            // 
            // btnOtherCustPay
            // 
            this.btnOtherCustPay.FlatAppearance.BorderSize = 0;
            this.btnOtherCustPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherCustPay.Font = new System.Drawing.Font("宋体", 16F);
            this.btnOtherCustPay.FunctionName = null;
            this.btnOtherCustPay.Location = new System.Drawing.Point(352, 0);
            this.btnOtherCustPay.Margin = new System.Windows.Forms.Padding(0);
            this.btnOtherCustPay.Name = "btnOtherCustPay";
            this.btnOtherCustPay.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnOtherCustPay.Size = new System.Drawing.Size(350, 40);
            this.btnOtherCustPay.TabIndex = 1;
            this.btnOtherCustPay.Tag = "Pay";
            this.btnOtherCustPay.Text = "其它会员卡支付F3";
            this.btnOtherCustPay.UseVisualStyleBackColor = true;
            this.btnOtherCustPay.Click += new System.EventHandler(this.btnOtherCustPay_Click);
            // 
            // bntshiftCust
            // 
            this.bntshiftCust.BackColor = System.Drawing.Color.White;
            this.bntshiftCust.FlatAppearance.BorderSize = 0;
            this.bntshiftCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntshiftCust.Font = new System.Drawing.Font("宋体", 16F);
            this.bntshiftCust.FunctionName = null;
            this.bntshiftCust.Location = new System.Drawing.Point(1, 0);
            this.bntshiftCust.Margin = new System.Windows.Forms.Padding(0);
            this.bntshiftCust.Name = "bntshiftCust";
            this.bntshiftCust.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.bntshiftCust.Size = new System.Drawing.Size(350, 40);
            this.bntshiftCust.TabIndex = 0;
            this.bntshiftCust.Tag = "Tran";
            this.bntshiftCust.Text = "余额转入F2";
            this.bntshiftCust.UseVisualStyleBackColor = false;
            this.bntshiftCust.Click += new System.EventHandler(this.bntshiftCust_Click);
            // 
            // pnlSelect
            // 
            this.tbpHome.SetColumnSpan(this.pnlSelect, 2);
            this.pnlSelect.Controls.Add(this.lblhandleAmt);
            this.pnlSelect.Controls.Add(this.btnSearch);
            this.pnlSelect.Controls.Add(this.btnReadIC);
            this.pnlSelect.Controls.Add(this.txtSearchCustCode);
            this.pnlSelect.Controls.Add(this.picSearch1);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelect.Location = new System.Drawing.Point(0, 92);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(906, 50);
            this.pnlSelect.TabIndex = 2;
            // 
            // lblhandleAmt
            // 
            this.lblhandleAmt.AutoSize = true;
            this.lblhandleAmt.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold);
            this.lblhandleAmt.Location = new System.Drawing.Point(417, 12);
            this.lblhandleAmt.Name = "lblhandleAmt";
            this.lblhandleAmt.Size = new System.Drawing.Size(26, 26);
            this.lblhandleAmt.TabIndex = 326;
            this.lblhandleAmt.Text = "1";
            this.lblhandleAmt.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BtnBackColor = System.Drawing.Color.White;
            this.btnSearch.BtnFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BtnText = "查询Enter";
            this.btnSearch.ConerRadius = 5;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.EnabledMouseEffect = false;
            this.btnSearch.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = true;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.Location = new System.Drawing.Point(260, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(85, 40);
            this.btnSearch.TabIndex = 325;
            this.btnSearch.TabStop = false;
            this.btnSearch.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.TipsText = "";
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_BtnClick);
            // 
            // btnReadIC
            // 
            this.btnReadIC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(159)))), ((int)(((byte)(135)))));
            this.btnReadIC.FlatAppearance.BorderSize = 0;
            this.btnReadIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadIC.Font = new System.Drawing.Font("宋体", 12F);
            this.btnReadIC.ForeColor = System.Drawing.Color.White;
            this.btnReadIC.Location = new System.Drawing.Point(196, 10);
            this.btnReadIC.Name = "btnReadIC";
            this.btnReadIC.Size = new System.Drawing.Size(50, 30);
            this.btnReadIC.TabIndex = 324;
            this.btnReadIC.Text = "IC";
            this.btnReadIC.UseVisualStyleBackColor = false;
            this.btnReadIC.Click += new System.EventHandler(this.btnReadIC_Click);
            // 
            // txtSearchCustCode
            // 
            this.txtSearchCustCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchCustCode.EmptyTextTip = null;
            this.txtSearchCustCode.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtSearchCustCode.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchCustCode.ForeColor = System.Drawing.Color.White;
            this.txtSearchCustCode.Location = new System.Drawing.Point(14, 15);
            this.txtSearchCustCode.MaxLength = 50;
            this.txtSearchCustCode.Name = "txtSearchCustCode";
            this.txtSearchCustCode.Size = new System.Drawing.Size(178, 24);
            this.txtSearchCustCode.TabIndex = 323;
            this.txtSearchCustCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchCustCode_KeyUp);
            // 
            // picSearch1
            // 
            this.picSearch1.BackColor = System.Drawing.Color.Transparent;
            this.picSearch1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSearch1.Location = new System.Drawing.Point(9, 5);
            this.picSearch1.Name = "picSearch1";
            this.picSearch1.Size = new System.Drawing.Size(241, 40);
            this.picSearch1.TabIndex = 322;
            this.picSearch1.TabStop = false;
            // 
            // tabCust
            // 
            this.tbpHome.SetColumnSpan(this.tabCust, 2);
            this.tabCust.Controls.Add(this.tabPage1);
            this.tabCust.Controls.Add(this.tabPage2);
            this.tabCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCust.ItemSize = new System.Drawing.Size(1, 5);
            this.tabCust.Location = new System.Drawing.Point(0, 142);
            this.tabCust.Margin = new System.Windows.Forms.Padding(0);
            this.tabCust.Name = "tabCust";
            this.tabCust.SelectedIndex = 0;
            this.tabCust.Size = new System.Drawing.Size(906, 408);
            this.tabCust.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tbpCustFun1);
            this.tabPage1.Location = new System.Drawing.Point(4, 9);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(898, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbpCustFun1
            // 
            this.tbpCustFun1.ColumnCount = 3;
            this.tbpCustFun1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpCustFun1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tbpCustFun1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpCustFun1.Controls.Add(this.pnl04, 0, 2);
            this.tbpCustFun1.Controls.Add(this.pnl03, 2, 1);
            this.tbpCustFun1.Controls.Add(this.pnl02, 1, 1);
            this.tbpCustFun1.Controls.Add(this.pnlCustFun01, 0, 0);
            this.tbpCustFun1.Controls.Add(this.pnl01, 0, 1);
            this.tbpCustFun1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpCustFun1.Location = new System.Drawing.Point(0, 0);
            this.tbpCustFun1.Name = "tbpCustFun1";
            this.tbpCustFun1.RowCount = 3;
            this.tbpCustFun1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpCustFun1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCustFun1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpCustFun1.Size = new System.Drawing.Size(898, 395);
            this.tbpCustFun1.TabIndex = 0;
            // 
            // pnl04
            // 
            this.tbpCustFun1.SetColumnSpan(this.pnl04, 3);
            this.pnl04.Controls.Add(this.txtTransferintegral);
            this.pnl04.Controls.Add(this.txtTransferAmt);
            this.pnl04.Controls.Add(this.label7);
            this.pnl04.Controls.Add(this.label9);
            this.pnl04.Controls.Add(this.picRecharge);
            this.pnl04.Controls.Add(this.pictureBox1);
            this.pnl04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl04.Location = new System.Drawing.Point(3, 348);
            this.pnl04.Name = "pnl04";
            this.pnl04.Size = new System.Drawing.Size(892, 44);
            this.pnl04.TabIndex = 4;
            // 
            // txtTransferintegral
            // 
            this.txtTransferintegral.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransferintegral.Font = new System.Drawing.Font("宋体", 11F);
            this.txtTransferintegral.Location = new System.Drawing.Point(579, 14);
            this.txtTransferintegral.Name = "txtTransferintegral";
            this.txtTransferintegral.Size = new System.Drawing.Size(115, 17);
            this.txtTransferintegral.TabIndex = 348;
            // 
            // txtTransferAmt
            // 
            this.txtTransferAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransferAmt.Font = new System.Drawing.Font("宋体", 11F);
            this.txtTransferAmt.Location = new System.Drawing.Point(305, 14);
            this.txtTransferAmt.Name = "txtTransferAmt";
            this.txtTransferAmt.Size = new System.Drawing.Size(115, 17);
            this.txtTransferAmt.TabIndex = 345;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F);
            this.label7.Location = new System.Drawing.Point(182, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 20);
            this.label7.TabIndex = 344;
            this.label7.Text = "转移余额：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 15F);
            this.label9.Location = new System.Drawing.Point(456, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 20);
            this.label9.TabIndex = 347;
            this.label9.Text = "转移积分：";
            // 
            // picRecharge
            // 
            this.picRecharge.BackColor = System.Drawing.Color.White;
            this.picRecharge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRecharge.Location = new System.Drawing.Point(294, 5);
            this.picRecharge.Name = "picRecharge";
            this.picRecharge.Size = new System.Drawing.Size(135, 35);
            this.picRecharge.TabIndex = 343;
            this.picRecharge.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(568, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(135, 35);
            this.pictureBox1.TabIndex = 346;
            this.pictureBox1.TabStop = false;
            // 
            // pnl03
            // 
            this.pnl03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl03.Controls.Add(this.LBCustCode);
            this.pnl03.Controls.Add(this.LBCustAmt);
            this.pnl03.Controls.Add(this.LBCustintegral);
            this.pnl03.Controls.Add(this.LBCustName);
            this.pnl03.Controls.Add(this.tButton1);
            this.pnl03.Controls.Add(this.tButton12);
            this.pnl03.Controls.Add(this.tButton2);
            this.pnl03.Controls.Add(this.tButton3);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl03.Location = new System.Drawing.Point(481, 59);
            this.pnl03.Margin = new System.Windows.Forms.Padding(2, 9, 20, 2);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(397, 284);
            this.pnl03.TabIndex = 3;
            // 
            // LBCustCode
            // 
            this.LBCustCode.AutoSize = true;
            this.LBCustCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustCode.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustCode.Location = new System.Drawing.Point(57, 92);
            this.LBCustCode.Name = "LBCustCode";
            this.LBCustCode.Size = new System.Drawing.Size(57, 19);
            this.LBCustCode.TabIndex = 358;
            this.LBCustCode.Text = "卡号:";
            // 
            // LBCustAmt
            // 
            this.LBCustAmt.AutoSize = true;
            this.LBCustAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustAmt.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustAmt.Location = new System.Drawing.Point(57, 155);
            this.LBCustAmt.Name = "LBCustAmt";
            this.LBCustAmt.Size = new System.Drawing.Size(57, 19);
            this.LBCustAmt.TabIndex = 356;
            this.LBCustAmt.Text = "余额:";
            // 
            // LBCustintegral
            // 
            this.LBCustintegral.AutoSize = true;
            this.LBCustintegral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustintegral.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustintegral.Location = new System.Drawing.Point(57, 219);
            this.LBCustintegral.Name = "LBCustintegral";
            this.LBCustintegral.Size = new System.Drawing.Size(57, 19);
            this.LBCustintegral.TabIndex = 357;
            this.LBCustintegral.Text = "积分:";
            // 
            // LBCustName
            // 
            this.LBCustName.AutoSize = true;
            this.LBCustName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustName.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustName.Location = new System.Drawing.Point(57, 32);
            this.LBCustName.Name = "LBCustName";
            this.LBCustName.Size = new System.Drawing.Size(57, 19);
            this.LBCustName.TabIndex = 355;
            this.LBCustName.Text = "会员:";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton1.Enabled = false;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(48, 80);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(288, 42);
            this.tButton1.TabIndex = 360;
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton12.Enabled = false;
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(48, 21);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(288, 42);
            this.tButton12.TabIndex = 359;
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton2.Enabled = false;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(48, 144);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(288, 42);
            this.tButton2.TabIndex = 361;
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton3.Enabled = false;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(48, 209);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(288, 42);
            this.tButton3.TabIndex = 362;
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // pnl02
            // 
            this.pnl02.Controls.Add(this.pictureBox2);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(419, 50);
            this.pnl02.Margin = new System.Windows.Forms.Padding(0);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(60, 295);
            this.pnl02.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DrasaRia.CustManageUI.Properties.Resources.jiantou;
            this.pictureBox2.Location = new System.Drawing.Point(12, 121);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 365;
            this.pictureBox2.TabStop = false;
            // 
            // pnlCustFun01
            // 
            this.tbpCustFun1.SetColumnSpan(this.pnlCustFun01, 3);
            this.pnlCustFun01.Controls.Add(this.label1);
            this.pnlCustFun01.Controls.Add(this.lblText);
            this.pnlCustFun01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCustFun01.Location = new System.Drawing.Point(0, 0);
            this.pnlCustFun01.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCustFun01.Name = "pnlCustFun01";
            this.pnlCustFun01.Size = new System.Drawing.Size(898, 50);
            this.pnlCustFun01.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(618, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "转入会员";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblText.ForeColor = System.Drawing.Color.Blue;
            this.lblText.Location = new System.Drawing.Point(155, 13);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(110, 24);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "转出会员";
            // 
            // pnl01
            // 
            this.pnl01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl01.Controls.Add(this.LBCustCodes);
            this.pnl01.Controls.Add(this.tButton5);
            this.pnl01.Controls.Add(this.LBCustintegrals);
            this.pnl01.Controls.Add(this.LBCustNames);
            this.pnl01.Controls.Add(this.LBCustAmts);
            this.pnl01.Controls.Add(this.tButton6);
            this.pnl01.Controls.Add(this.tButton7);
            this.pnl01.Controls.Add(this.tButton4);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(20, 59);
            this.pnl01.Margin = new System.Windows.Forms.Padding(20, 9, 2, 2);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(397, 284);
            this.pnl01.TabIndex = 1;
            // 
            // LBCustCodes
            // 
            this.LBCustCodes.AutoSize = true;
            this.LBCustCodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustCodes.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustCodes.Location = new System.Drawing.Point(54, 91);
            this.LBCustCodes.Name = "LBCustCodes";
            this.LBCustCodes.Size = new System.Drawing.Size(57, 19);
            this.LBCustCodes.TabIndex = 362;
            this.LBCustCodes.Text = "卡号:";
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton5.Enabled = false;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(47, 80);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(288, 42);
            this.tButton5.TabIndex = 364;
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // LBCustintegrals
            // 
            this.LBCustintegrals.AutoSize = true;
            this.LBCustintegrals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustintegrals.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustintegrals.Location = new System.Drawing.Point(54, 219);
            this.LBCustintegrals.Name = "LBCustintegrals";
            this.LBCustintegrals.Size = new System.Drawing.Size(57, 19);
            this.LBCustintegrals.TabIndex = 361;
            this.LBCustintegrals.Text = "积分:";
            // 
            // LBCustNames
            // 
            this.LBCustNames.AutoSize = true;
            this.LBCustNames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustNames.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustNames.Location = new System.Drawing.Point(54, 33);
            this.LBCustNames.Name = "LBCustNames";
            this.LBCustNames.Size = new System.Drawing.Size(57, 19);
            this.LBCustNames.TabIndex = 359;
            this.LBCustNames.Text = "会员:";
            // 
            // LBCustAmts
            // 
            this.LBCustAmts.AutoSize = true;
            this.LBCustAmts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.LBCustAmts.Font = new System.Drawing.Font("宋体", 14F);
            this.LBCustAmts.Location = new System.Drawing.Point(54, 155);
            this.LBCustAmts.Name = "LBCustAmts";
            this.LBCustAmts.Size = new System.Drawing.Size(57, 19);
            this.LBCustAmts.TabIndex = 360;
            this.LBCustAmts.Text = "余额:";
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton6.Enabled = false;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(47, 144);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(288, 42);
            this.tButton6.TabIndex = 365;
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton7.Enabled = false;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(47, 209);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(288, 42);
            this.tButton7.TabIndex = 366;
            this.tButton7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton4.Enabled = false;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(47, 21);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(288, 42);
            this.tButton4.TabIndex = 363;
            this.tButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbpCustFun2);
            this.tabPage2.Location = new System.Drawing.Point(4, 9);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(898, 395);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbpCustFun2
            // 
            this.tbpCustFun2.ColumnCount = 2;
            this.tbpCustFun2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 415F));
            this.tbpCustFun2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCustFun2.Controls.Add(this.pnl06, 0, 0);
            this.tbpCustFun2.Controls.Add(this.tbpCust, 1, 0);
            this.tbpCustFun2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpCustFun2.Location = new System.Drawing.Point(0, 0);
            this.tbpCustFun2.Margin = new System.Windows.Forms.Padding(0);
            this.tbpCustFun2.Name = "tbpCustFun2";
            this.tbpCustFun2.RowCount = 1;
            this.tbpCustFun2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCustFun2.Size = new System.Drawing.Size(898, 395);
            this.tbpCustFun2.TabIndex = 1;
            // 
            // pnl06
            // 
            this.pnl06.Controls.Add(this.btnAdd);
            this.pnl06.Controls.Add(this.txtPayAmt);
            this.pnl06.Controls.Add(this.label2);
            this.pnl06.Controls.Add(this.pictureBox3);
            this.pnl06.Controls.Add(this.lblUseRecharge);
            this.pnl06.Controls.Add(this.lblCustName);
            this.pnl06.Controls.Add(this.lblCustCode);
            this.pnl06.Controls.Add(this.ucNumKeyOther1);
            this.pnl06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl06.Location = new System.Drawing.Point(0, 0);
            this.pnl06.Margin = new System.Windows.Forms.Padding(0);
            this.pnl06.Name = "pnl06";
            this.pnl06.Size = new System.Drawing.Size(415, 395);
            this.pnl06.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BtnBackColor = System.Drawing.Color.White;
            this.btnAdd.BtnFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnAdd.BtnForeColor = System.Drawing.Color.White;
            this.btnAdd.BtnText = "添加F4";
            this.btnAdd.ConerRadius = 5;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.EnabledMouseEffect = false;
            this.btnAdd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.Location = new System.Drawing.Point(256, 93);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(80, 35);
            this.btnAdd.TabIndex = 350;
            this.btnAdd.TabStop = false;
            this.btnAdd.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnAdd.TipsText = "";
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            // 
            // txtPayAmt
            // 
            this.txtPayAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayAmt.EmptyTextTip = null;
            this.txtPayAmt.EmptyTextTipColor = System.Drawing.Color.Red;
            this.txtPayAmt.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.txtPayAmt.ForeColor = System.Drawing.Color.Black;
            this.txtPayAmt.Location = new System.Drawing.Point(116, 100);
            this.txtPayAmt.MaxLength = 8;
            this.txtPayAmt.Name = "txtPayAmt";
            this.txtPayAmt.Size = new System.Drawing.Size(119, 20);
            this.txtPayAmt.TabIndex = 349;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F);
            this.label2.Location = new System.Drawing.Point(11, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 19);
            this.label2.TabIndex = 347;
            this.label2.Text = "支付金额:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(109, 95);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(135, 30);
            this.pictureBox3.TabIndex = 346;
            this.pictureBox3.TabStop = false;
            // 
            // lblUseRecharge
            // 
            this.lblUseRecharge.AutoSize = true;
            this.lblUseRecharge.Font = new System.Drawing.Font("宋体", 14F);
            this.lblUseRecharge.Location = new System.Drawing.Point(49, 68);
            this.lblUseRecharge.Name = "lblUseRecharge";
            this.lblUseRecharge.Size = new System.Drawing.Size(57, 19);
            this.lblUseRecharge.TabIndex = 318;
            this.lblUseRecharge.Text = "余额:";
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCustName.Location = new System.Drawing.Point(49, 40);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(57, 19);
            this.lblCustName.TabIndex = 317;
            this.lblCustName.Text = "会员:";
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCustCode.Location = new System.Drawing.Point(49, 12);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(57, 19);
            this.lblCustCode.TabIndex = 316;
            this.lblCustCode.Text = "卡号:";
            // 
            // ucNumKeyOther1
            // 
            this.ucNumKeyOther1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKeyOther1.Location = new System.Drawing.Point(-1, 131);
            this.ucNumKeyOther1.Name = "ucNumKeyOther1";
            this.ucNumKeyOther1.Size = new System.Drawing.Size(412, 253);
            this.ucNumKeyOther1.TabIndex = 315;
            // 
            // tbpCust
            // 
            this.tbpCust.ColumnCount = 1;
            this.tbpCust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCust.Controls.Add(this.panel2, 0, 2);
            this.tbpCust.Controls.Add(this.dgvCust, 0, 1);
            this.tbpCust.Controls.Add(this.panel1, 0, 0);
            this.tbpCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpCust.Location = new System.Drawing.Point(415, 0);
            this.tbpCust.Margin = new System.Windows.Forms.Padding(0);
            this.tbpCust.Name = "tbpCust";
            this.tbpCust.RowCount = 3;
            this.tbpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbpCust.Size = new System.Drawing.Size(483, 395);
            this.tbpCust.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPayText);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 365);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(483, 30);
            this.panel2.TabIndex = 51;
            // 
            // lblPayText
            // 
            this.lblPayText.AutoSize = true;
            this.lblPayText.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lblPayText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPayText.Location = new System.Drawing.Point(3, 6);
            this.lblPayText.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPayText.Name = "lblPayText";
            this.lblPayText.Size = new System.Drawing.Size(123, 18);
            this.lblPayText.TabIndex = 0;
            this.lblPayText.Text = "已选会员:0张";
            // 
            // dgvCust
            // 
            this.dgvCust.AllowUserToAddRows = false;
            this.dgvCust.AllowUserToDeleteRows = false;
            this.dgvCust.AllowUserToResizeColumns = false;
            this.dgvCust.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.dgvCust.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCust.BackgroundColor = System.Drawing.Color.White;
            this.dgvCust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCust.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCust.ColumnHeadersHeight = 31;
            this.dgvCust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineNo,
            this.CustCode,
            this.custName,
            this.couponName,
            this.ttlUseRecharge,
            this.custPayAmt,
            this.dgvBtnDelete});
            this.dgvCust.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvCust.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCust.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCust.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCust.EnableHeadersVisualStyles = false;
            this.dgvCust.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCust.Location = new System.Drawing.Point(0, 20);
            this.dgvCust.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCust.MultiSelect = false;
            this.dgvCust.Name = "dgvCust";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCust.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCust.RowHeadersVisible = false;
            this.dgvCust.RowHeadersWidth = 45;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCust.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCust.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCust.RowTemplate.Height = 45;
            this.dgvCust.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCust.Size = new System.Drawing.Size(483, 345);
            this.dgvCust.TabIndex = 49;
            this.dgvCust.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCust_CellClick);
            this.dgvCust.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCust_DataError);
            // 
            // lineNo
            // 
            this.lineNo.DataPropertyName = "lineNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lineNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.lineNo.HeaderText = "序号";
            this.lineNo.MinimumWidth = 55;
            this.lineNo.Name = "lineNo";
            this.lineNo.ReadOnly = true;
            this.lineNo.Width = 55;
            // 
            // CustCode
            // 
            this.CustCode.DataPropertyName = "CustCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CustCode.DefaultCellStyle = dataGridViewCellStyle7;
            this.CustCode.HeaderText = "卡号";
            this.CustCode.Name = "CustCode";
            this.CustCode.ReadOnly = true;
            this.CustCode.Width = 98;
            // 
            // custName
            // 
            this.custName.DataPropertyName = "custName";
            this.custName.HeaderText = "会员";
            this.custName.Name = "custName";
            this.custName.ReadOnly = true;
            this.custName.Width = 90;
            // 
            // couponName
            // 
            this.couponName.DataPropertyName = "couponName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.couponName.DefaultCellStyle = dataGridViewCellStyle8;
            this.couponName.HeaderText = "电话";
            this.couponName.Name = "couponName";
            this.couponName.ReadOnly = true;
            this.couponName.Visible = false;
            // 
            // ttlUseRecharge
            // 
            this.ttlUseRecharge.DataPropertyName = "ttlUseRecharge";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ttlUseRecharge.DefaultCellStyle = dataGridViewCellStyle9;
            this.ttlUseRecharge.HeaderText = "余额";
            this.ttlUseRecharge.Name = "ttlUseRecharge";
            this.ttlUseRecharge.ReadOnly = true;
            this.ttlUseRecharge.Width = 85;
            // 
            // custPayAmt
            // 
            this.custPayAmt.DataPropertyName = "custPayAmt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Red;
            this.custPayAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.custPayAmt.HeaderText = "支付金额";
            this.custPayAmt.Name = "custPayAmt";
            this.custPayAmt.ReadOnly = true;
            this.custPayAmt.Width = 85;
            // 
            // dgvBtnDelete
            // 
            this.dgvBtnDelete.DataPropertyName = "dgvBtnDelete";
            this.dgvBtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dgvBtnDelete.HeaderText = "操作";
            this.dgvBtnDelete.MinimumWidth = 50;
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            this.dgvBtnDelete.Text = "删除";
            this.dgvBtnDelete.UseColumnTextForButtonValue = true;
            this.dgvBtnDelete.Width = 65;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 20);
            this.panel1.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(-3, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(151, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "待扣款支付会员列表";
            // 
            // pnlBao
            // 
            this.tbpHome.SetColumnSpan(this.pnlBao, 2);
            this.pnlBao.Controls.Add(this.btnOk);
            this.pnlBao.Controls.Add(this.btnEsc);
            this.pnlBao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBao.Location = new System.Drawing.Point(0, 550);
            this.pnlBao.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBao.Name = "pnlBao";
            this.pnlBao.Size = new System.Drawing.Size(906, 50);
            this.pnlBao.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BtnBackColor = System.Drawing.Color.White;
            this.btnOk.BtnFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnText = "确认F1";
            this.btnOk.ConerRadius = 5;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.EnabledMouseEffect = false;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = true;
            this.btnOk.IsShowTips = false;
            this.btnOk.Location = new System.Drawing.Point(659, 5);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(100, 40);
            this.btnOk.TabIndex = 327;
            this.btnOk.TabStop = false;
            this.btnOk.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_BtnClick);
            // 
            // btnEsc
            // 
            this.btnEsc.BackColor = System.Drawing.Color.White;
            this.btnEsc.BtnBackColor = System.Drawing.Color.White;
            this.btnEsc.BtnFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnEsc.BtnForeColor = System.Drawing.Color.White;
            this.btnEsc.BtnText = "取消ESC";
            this.btnEsc.ConerRadius = 5;
            this.btnEsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEsc.EnabledMouseEffect = false;
            this.btnEsc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnEsc.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEsc.IsRadius = true;
            this.btnEsc.IsShowRect = true;
            this.btnEsc.IsShowTips = false;
            this.btnEsc.Location = new System.Drawing.Point(790, 5);
            this.btnEsc.Margin = new System.Windows.Forms.Padding(0);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnEsc.RectWidth = 1;
            this.btnEsc.Size = new System.Drawing.Size(100, 40);
            this.btnEsc.TabIndex = 326;
            this.btnEsc.TabStop = false;
            this.btnEsc.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnEsc.TipsText = "";
            this.btnEsc.BtnClick += new System.EventHandler(this.btnEsc_BtnClick);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "新项选择";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Location = new System.Drawing.Point(1, 1);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(900, 22);
            this.miniToolStrip.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 370);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(900, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // FrmCustMorePay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 600);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustMorePay";
            this.Text = "多会员支付";
            this.Load += new System.EventHandler(this.FrmCustMorePay_Load);
            this.Shown += new System.EventHandler(this.FrmCustMorePay_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustMorePay_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustMorePay_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlFunt.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch1)).EndInit();
            this.tabCust.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tbpCustFun1.ResumeLayout(false);
            this.pnl04.ResumeLayout(false);
            this.pnl04.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl03.ResumeLayout(false);
            this.pnl03.PerformLayout();
            this.pnl02.ResumeLayout(false);
            this.pnl02.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlCustFun01.ResumeLayout(false);
            this.pnlCustFun01.PerformLayout();
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tbpCustFun2.ResumeLayout(false);
            this.pnl06.ResumeLayout(false);
            this.pnl06.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tbpCust.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBao.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFunt;
        private DrasaRia.TControl.TButton btnOtherCustPay;
        private DrasaRia.TControl.TButton bntshiftCust;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Button btnReadIC;
        private TextBoxWatermark.WatermarkTextBox txtSearchCustCode;
        private System.Windows.Forms.PictureBox picSearch1;
        private System.Windows.Forms.StatusStrip miniToolStrip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private DrasaRia.TControl.UCButton btnSearch;
        private System.Windows.Forms.TabControl tabCust;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnlBao;
        private DrasaRia.TControl.UCButton btnOk;
        private DrasaRia.TControl.UCButton btnEsc;
        private System.Windows.Forms.TableLayoutPanel tbpCustFun1;
        private System.Windows.Forms.TableLayoutPanel tbpCustFun2;
        private System.Windows.Forms.Panel pnl04;
        private System.Windows.Forms.Panel pnl03;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.Panel pnlCustFun01;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Label LBCustCodes;
        private DrasaRia.TControl.TButton tButton5;
        private System.Windows.Forms.Label LBCustintegrals;
        private System.Windows.Forms.Label LBCustNames;
        private System.Windows.Forms.Label LBCustAmts;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label LBCustCode;
        private System.Windows.Forms.Label LBCustAmt;
        private System.Windows.Forms.Label LBCustintegral;
        private System.Windows.Forms.Label LBCustName;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton12;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox txtTransferintegral;
        private System.Windows.Forms.TextBox txtTransferAmt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox picRecharge;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DrasaRia.TControl.TDataGridView dgvCust;
        private System.Windows.Forms.Panel pnl06;
        private DrasaRia.MainMenu.UcNumKeyOther ucNumKeyOther1;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblUseRecharge;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DrasaRia.TControl.UCButton btnAdd;
        private TextBoxWatermark.WatermarkTextBox txtPayAmt;
        private System.Windows.Forms.TableLayoutPanel tbpCust;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblhandleAmt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPayText;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlUseRecharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn custPayAmt;
        private System.Windows.Forms.DataGridViewButtonColumn dgvBtnDelete;
    }
}
