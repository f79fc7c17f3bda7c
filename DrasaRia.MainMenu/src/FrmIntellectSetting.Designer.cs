namespace DrasaRia.MainMenu
{
    partial class FrmIntellectSetting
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIntellectSetting));
            this.pHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.palSys = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.palSales = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRightCat = new System.Windows.Forms.Button();
            this.btnLeftCat = new System.Windows.Forms.Button();
            this.tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRightSecondCat = new System.Windows.Forms.Button();
            this.btnLeftSecondCat = new System.Windows.Forms.Button();
            this.panelNoCode = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.btnSearchKey = new DrasaRia.TControl.TButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.pleftMenu = new System.Windows.Forms.Panel();
            this.leftTable = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAiTrainingItem = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picAITrainImg = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDebugCamera = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblItemName1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.lblItemCode1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.uCkeyboardHome1 = new UCkeyboardHome();
            this.pHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.palSales.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.tRightTopMeun.SuspendLayout();
            this.tRightSecondMeun.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.pleftMenu.SuspendLayout();
            this.leftTable.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAITrainImg)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pHeader.Controls.Add(this.lblTitle);
            this.pHeader.Controls.Add(this.picExit);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1292, 62);
            this.pHeader.TabIndex = 0;
            this.pHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pHeader_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 26F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(589, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(155, 35);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "智能设置";
            // 
            // picExit
            // 
            this.picExit.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_close;
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(0, -13);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(92, 87);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 3;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // palSys
            // 
            this.palSys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palSys.Location = new System.Drawing.Point(0, 63);
            this.palSys.Name = "palSys";
            this.palSys.Size = new System.Drawing.Size(1288, 714);
            this.palSys.TabIndex = 1;
            this.palSys.Visible = false;
            // 
            // palSales
            // 
            this.palSales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palSales.Controls.Add(this.tableLayoutPanel1);
            this.palSales.Location = new System.Drawing.Point(0, 63);
            this.palSales.Margin = new System.Windows.Forms.Padding(0);
            this.palSales.Name = "palSales";
            this.palSales.Size = new System.Drawing.Size(1292, 720);
            this.palSales.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.tRightMenu, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pleftMenu, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1292, 720);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tRightMenu
            // 
            this.tRightMenu.BackColor = System.Drawing.Color.Transparent;
            this.tRightMenu.ColumnCount = 1;
            this.tRightMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.Controls.Add(this.tRightTopMeun, 0, 1);
            this.tRightMenu.Controls.Add(this.tRightSecondMeun, 0, 2);
            this.tRightMenu.Controls.Add(this.panelNoCode, 0, 3);
            this.tRightMenu.Controls.Add(this.panel4, 0, 5);
            this.tRightMenu.Controls.Add(this.uCkeyboardHome1, 0, 4);
            this.tRightMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightMenu.Location = new System.Drawing.Point(406, 0);
            this.tRightMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tRightMenu.Name = "tRightMenu";
            this.tRightMenu.RowCount = 6;
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tRightMenu.Size = new System.Drawing.Size(886, 720);
            this.tRightMenu.TabIndex = 6;
            // 
            // tRightTopMeun
            // 
            this.tRightTopMeun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tRightTopMeun.AutoSize = true;
            this.tRightTopMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightTopMeun.ColumnCount = 4;
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.Controls.Add(this.label1, 0, 0);
            this.tRightTopMeun.Controls.Add(this.btnRightCat, 3, 0);
            this.tRightTopMeun.Controls.Add(this.btnLeftCat, 2, 0);
            this.tRightTopMeun.Location = new System.Drawing.Point(1, 1);
            this.tRightTopMeun.Margin = new System.Windows.Forms.Padding(1);
            this.tRightTopMeun.Name = "tRightTopMeun";
            this.tRightTopMeun.RowCount = 1;
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.Size = new System.Drawing.Size(884, 48);
            this.tRightTopMeun.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 48);
            this.label1.TabIndex = 3;
            this.label1.Text = "大类";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightCat.Location = new System.Drawing.Point(837, 3);
            this.btnRightCat.Name = "btnRightCat";
            this.btnRightCat.Size = new System.Drawing.Size(44, 42);
            this.btnRightCat.TabIndex = 1;
            this.btnRightCat.Text = ">";
            this.btnRightCat.UseVisualStyleBackColor = false;
            this.btnRightCat.MouseLeave += new System.EventHandler(this.btnRightCat_MouseLeave);
            this.btnRightCat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRightCat_MouseMove);
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftCat.Location = new System.Drawing.Point(787, 3);
            this.btnLeftCat.Name = "btnLeftCat";
            this.btnLeftCat.Size = new System.Drawing.Size(44, 42);
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.Text = "<";
            this.btnLeftCat.UseVisualStyleBackColor = false;
            this.btnLeftCat.MouseLeave += new System.EventHandler(this.btnLeftCat_MouseLeave);
            this.btnLeftCat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnLeftCat_MouseMove);
            // 
            // tRightSecondMeun
            // 
            this.tRightSecondMeun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tRightSecondMeun.AutoSize = true;
            this.tRightSecondMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightSecondMeun.ColumnCount = 4;
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.Controls.Add(this.label2, 0, 0);
            this.tRightSecondMeun.Controls.Add(this.btnRightSecondCat, 3, 0);
            this.tRightSecondMeun.Controls.Add(this.btnLeftSecondCat, 2, 0);
            this.tRightSecondMeun.Location = new System.Drawing.Point(1, 51);
            this.tRightSecondMeun.Margin = new System.Windows.Forms.Padding(1);
            this.tRightSecondMeun.Name = "tRightSecondMeun";
            this.tRightSecondMeun.RowCount = 1;
            this.tRightSecondMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.Size = new System.Drawing.Size(884, 48);
            this.tRightSecondMeun.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 48);
            this.label2.TabIndex = 4;
            this.label2.Text = "小类";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightSecondCat
            // 
            this.btnRightSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 0;
            this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightSecondCat.Location = new System.Drawing.Point(837, 3);
            this.btnRightSecondCat.Name = "btnRightSecondCat";
            this.btnRightSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnRightSecondCat.TabIndex = 1;
            this.btnRightSecondCat.Text = ">";
            this.btnRightSecondCat.UseVisualStyleBackColor = false;
            this.btnRightSecondCat.MouseLeave += new System.EventHandler(this.btnRightSecondCat_MouseLeave);
            this.btnRightSecondCat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRightSecondCat_MouseMove);
            // 
            // btnLeftSecondCat
            // 
            this.btnLeftSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftSecondCat.Location = new System.Drawing.Point(787, 3);
            this.btnLeftSecondCat.Name = "btnLeftSecondCat";
            this.btnLeftSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnLeftSecondCat.TabIndex = 0;
            this.btnLeftSecondCat.Text = "<";
            this.btnLeftSecondCat.UseVisualStyleBackColor = false;
            this.btnLeftSecondCat.MouseLeave += new System.EventHandler(this.btnLeftSecondCat_MouseLeave);
            this.btnLeftSecondCat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnLeftSecondCat_MouseMove);
            // 
            // panelNoCode
            // 
            this.panelNoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoCode.Location = new System.Drawing.Point(3, 103);
            this.panelNoCode.Name = "panelNoCode";
            this.panelNoCode.Size = new System.Drawing.Size(880, 380);
            this.panelNoCode.TabIndex = 2;
            this.panelNoCode.Visible = false;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btnKeyboard);
            this.panel4.Controls.Add(this.btnSearchKey);
            this.panel4.Controls.Add(this.txtKeyword);
            this.panel4.Controls.Add(this.picSKUbg);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 650);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(886, 70);
            this.panel4.TabIndex = 0;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Location = new System.Drawing.Point(189, 21);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(36, 24);
            this.btnKeyboard.TabIndex = 9;
            this.btnKeyboard.TabStop = false;
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearchKey.FlatAppearance.BorderSize = 0;
            this.btnSearchKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchKey.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnSearchKey.ForeColor = System.Drawing.Color.Black;
            this.btnSearchKey.FunctionName = null;
            this.btnSearchKey.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchKey.Location = new System.Drawing.Point(234, 9);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.Size = new System.Drawing.Size(70, 48);
            this.btnSearchKey.TabIndex = 2;
            this.btnSearchKey.Text = "查询";
            this.btnSearchKey.UseVisualStyleBackColor = false;
            this.btnSearchKey.Click += new System.EventHandler(this.btnSearchKey_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtKeyword.Location = new System.Drawing.Point(12, 24);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(176, 20);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            this.txtKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(7, 9);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(223, 48);
            this.picSKUbg.TabIndex = 5;
            this.picSKUbg.TabStop = false;
            // 
            // pleftMenu
            // 
            this.pleftMenu.Controls.Add(this.leftTable);
            this.pleftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pleftMenu.Location = new System.Drawing.Point(0, 0);
            this.pleftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pleftMenu.Name = "pleftMenu";
            this.pleftMenu.Padding = new System.Windows.Forms.Padding(5);
            this.pleftMenu.Size = new System.Drawing.Size(406, 720);
            this.pleftMenu.TabIndex = 7;
            // 
            // leftTable
            // 
            this.leftTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.leftTable.ColumnCount = 1;
            this.leftTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Controls.Add(this.label12, 0, 11);
            this.leftTable.Controls.Add(this.label7, 0, 7);
            this.leftTable.Controls.Add(this.label6, 0, 5);
            this.leftTable.Controls.Add(this.label4, 0, 3);
            this.leftTable.Controls.Add(this.btnAiTrainingItem, 0, 2);
            this.leftTable.Controls.Add(this.label8, 0, 1);
            this.leftTable.Controls.Add(this.panel1, 0, 8);
            this.leftTable.Controls.Add(this.panel3, 0, 0);
            this.leftTable.Controls.Add(this.panel6, 0, 4);
            this.leftTable.Controls.Add(this.panel7, 0, 6);
            this.leftTable.Controls.Add(this.label11, 0, 9);
            this.leftTable.Controls.Add(this.panel8, 0, 10);
            this.leftTable.Controls.Add(this.panel9, 0, 12);
            this.leftTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftTable.Location = new System.Drawing.Point(5, 5);
            this.leftTable.Margin = new System.Windows.Forms.Padding(5);
            this.leftTable.Name = "leftTable";
            this.leftTable.RowCount = 13;
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.leftTable.Size = new System.Drawing.Size(396, 710);
            this.leftTable.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Gray;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(1, 657);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(394, 1);
            this.label12.TabIndex = 25;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(1, 233);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(394, 1);
            this.label7.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gray;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(1, 194);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(394, 1);
            this.label6.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gray;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(1, 155);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(394, 1);
            this.label4.TabIndex = 19;
            // 
            // btnAiTrainingItem
            // 
            this.btnAiTrainingItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnAiTrainingItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAiTrainingItem.FlatAppearance.BorderSize = 0;
            this.btnAiTrainingItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiTrainingItem.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAiTrainingItem.ForeColor = System.Drawing.Color.White;
            this.btnAiTrainingItem.Location = new System.Drawing.Point(1, 79);
            this.btnAiTrainingItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiTrainingItem.Name = "btnAiTrainingItem";
            this.btnAiTrainingItem.Size = new System.Drawing.Size(394, 75);
            this.btnAiTrainingItem.TabIndex = 2;
            this.btnAiTrainingItem.Text = "拍照训练F2";
            this.btnAiTrainingItem.UseVisualStyleBackColor = false;
            this.btnAiTrainingItem.Click += new System.EventHandler(this.btnAiTrainingItem_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gray;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(1, 77);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(394, 1);
            this.label8.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picAITrainImg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 235);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 388);
            this.panel1.TabIndex = 5;
            // 
            // picAITrainImg
            // 
            this.picAITrainImg.Location = new System.Drawing.Point(24, 23);
            this.picAITrainImg.Name = "picAITrainImg";
            this.picAITrainImg.Size = new System.Drawing.Size(344, 262);
            this.picAITrainImg.TabIndex = 0;
            this.picAITrainImg.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDebugCamera);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(1, 1);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(394, 75);
            this.panel3.TabIndex = 7;
            // 
            // btnDebugCamera
            // 
            this.btnDebugCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnDebugCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDebugCamera.FlatAppearance.BorderSize = 0;
            this.btnDebugCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDebugCamera.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDebugCamera.ForeColor = System.Drawing.Color.White;
            this.btnDebugCamera.Location = new System.Drawing.Point(0, 0);
            this.btnDebugCamera.Margin = new System.Windows.Forms.Padding(0);
            this.btnDebugCamera.Name = "btnDebugCamera";
            this.btnDebugCamera.Size = new System.Drawing.Size(394, 75);
            this.btnDebugCamera.TabIndex = 3;
            this.btnDebugCamera.Text = "摄像头预览F1";
            this.btnDebugCamera.UseVisualStyleBackColor = false;
            this.btnDebugCamera.Click += new System.EventHandler(this.btnDebugCamera_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblItemName);
            this.panel6.Controls.Add(this.lblItemName1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 157);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(394, 36);
            this.panel6.TabIndex = 17;
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 16F);
            this.lblItemName.Location = new System.Drawing.Point(77, 6);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(0, 22);
            this.lblItemName.TabIndex = 17;
            // 
            // lblItemName1
            // 
            this.lblItemName1.AutoSize = true;
            this.lblItemName1.Font = new System.Drawing.Font("宋体", 16F);
            this.lblItemName1.Location = new System.Drawing.Point(6, 6);
            this.lblItemName1.Name = "lblItemName1";
            this.lblItemName1.Size = new System.Drawing.Size(65, 22);
            this.lblItemName1.TabIndex = 16;
            this.lblItemName1.Text = "名称:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblItemCode);
            this.panel7.Controls.Add(this.lblItemCode1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(1, 196);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(394, 36);
            this.panel7.TabIndex = 18;
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Font = new System.Drawing.Font("宋体", 16F);
            this.lblItemCode.Location = new System.Drawing.Point(77, 7);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(0, 22);
            this.lblItemCode.TabIndex = 18;
            // 
            // lblItemCode1
            // 
            this.lblItemCode1.AutoSize = true;
            this.lblItemCode1.Font = new System.Drawing.Font("宋体", 16F);
            this.lblItemCode1.Location = new System.Drawing.Point(6, 7);
            this.lblItemCode1.Name = "lblItemCode1";
            this.lblItemCode1.Size = new System.Drawing.Size(65, 22);
            this.lblItemCode1.TabIndex = 17;
            this.lblItemCode1.Text = "条码:";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gray;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(1, 624);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(394, 1);
            this.label11.TabIndex = 23;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label10);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(1, 626);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(394, 30);
            this.panel8.TabIndex = 24;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 16F);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(3, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.TabIndex = 17;
            this.label10.Text = "消息提示区";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.txtMsg);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(1, 659);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(394, 50);
            this.panel9.TabIndex = 26;
            // 
            // txtMsg
            // 
            this.txtMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg.Font = new System.Drawing.Font("宋体", 12F);
            this.txtMsg.ForeColor = System.Drawing.Color.Red;
            this.txtMsg.Location = new System.Drawing.Point(0, 0);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(394, 50);
            this.txtMsg.TabIndex = 0;
            // 
            // uCkeyboardHome1
            // 
            this.uCkeyboardHome1.BackColor = System.Drawing.Color.Transparent;
            this.uCkeyboardHome1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uCkeyboardHome1.Location = new System.Drawing.Point(7, 489);
            this.uCkeyboardHome1.Margin = new System.Windows.Forms.Padding(7, 3, 7, 0);
            this.uCkeyboardHome1.Name = "uCkeyboardHome1";
            this.uCkeyboardHome1.Size = new System.Drawing.Size(872, 161);
            this.uCkeyboardHome1.TabIndex = 3;
            // 
            // FrmIntellectSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1292, 780);
            this.Controls.Add(this.palSales);
            this.Controls.Add(this.palSys);
            this.Controls.Add(this.pHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmIntellectSetting";
            this.Text = "智能收银";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmIntellectSetting_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmIntellectSetting_KeyDown);
            this.pHeader.ResumeLayout(false);
            this.pHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.palSales.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tRightMenu.ResumeLayout(false);
            this.tRightMenu.PerformLayout();
            this.tRightTopMeun.ResumeLayout(false);
            this.tRightTopMeun.PerformLayout();
            this.tRightSecondMeun.ResumeLayout(false);
            this.tRightSecondMeun.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.pleftMenu.ResumeLayout(false);
            this.leftTable.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAITrainImg)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Panel palSales;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tRightMenu;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private DrasaRia.TControl.TButton btnSearchKey;
        public TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox picSKUbg;
        private System.Windows.Forms.TableLayoutPanel tRightTopMeun;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRightCat;
        private System.Windows.Forms.Button btnLeftCat;
        private System.Windows.Forms.TableLayoutPanel tRightSecondMeun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRightSecondCat;
        private System.Windows.Forms.Button btnLeftSecondCat;
        private System.Windows.Forms.Panel panelNoCode;
        public System.Windows.Forms.Panel pleftMenu;
        private System.Windows.Forms.TableLayoutPanel leftTable;
        public System.Windows.Forms.Panel palSys;
        private UCkeyboardHome uCkeyboardHome1;
        private System.Windows.Forms.Button btnAiTrainingItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnDebugCamera;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblItemCode1;
        private System.Windows.Forms.Label lblItemName1;
        private System.Windows.Forms.PictureBox picAITrainImg;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox txtMsg;
    }
}
