using DrasaRia.TControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    partial class FrmGoodsMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGoodsMain));
            this.pHeader = new System.Windows.Forms.Panel();
            this.lblPurchasePriceMsg = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStoreUserName = new System.Windows.Forms.Label();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.palSys = new System.Windows.Forms.Panel();
            this.palSales = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightCat = new System.Windows.Forms.Button();
            this.btnLeftCat = new System.Windows.Forms.Button();
            this.tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightSecondCat = new System.Windows.Forms.Button();
            this.btnLeftSecondCat = new System.Windows.Forms.Button();
            this.panelNoCode = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnKeyBoard = new System.Windows.Forms.PictureBox();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.flplayout = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearchKey = new DrasaRia.TControl.TButton();
            this.btnPut = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chk = new System.Windows.Forms.CheckBox();
            this.BtnDownBarCode = new DrasaRia.TControl.UCButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.ucOtherkeyboard1 = new DrasaRia.MainMenu.UCOtherkeyboard();
            this.pleftMenu = new System.Windows.Forms.Panel();
            this.leftTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPageUp = new DrasaRia.TControl.TButton();
            this.btnPageDown = new DrasaRia.TControl.TButton();
            this.btnempty = new DrasaRia.TControl.TButton();
            this.pnlRowList1 = new System.Windows.Forms.Panel();
            this.ucGoodsRowList1 = new DrasaRia.MainMenu.UCControl.UCGoodsRowList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPriceNumbr = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.pnlNext = new System.Windows.Forms.Panel();
            this.lblNext = new System.Windows.Forms.Label();
            this.pHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.palSales.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.tRightTopMeun.SuspendLayout();
            this.tRightSecondMeun.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyBoard)).BeginInit();
            this.flplayout.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.pleftMenu.SuspendLayout();
            this.leftTable.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlRowList1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNext.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pHeader.Controls.Add(this.lblPurchasePriceMsg);
            this.pHeader.Controls.Add(this.lblTitle);
            this.pHeader.Controls.Add(this.lblStoreUserName);
            this.pHeader.Controls.Add(this.picExit);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1292, 780);
            this.pHeader.TabIndex = 0;
            // 
            // lblPurchasePriceMsg
            // 
            this.lblPurchasePriceMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchasePriceMsg.AutoSize = true;
            this.lblPurchasePriceMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchasePriceMsg.Font = new System.Drawing.Font("宋体", 20F);
            this.lblPurchasePriceMsg.ForeColor = System.Drawing.Color.Red;
            this.lblPurchasePriceMsg.Location = new System.Drawing.Point(1009, 18);
            this.lblPurchasePriceMsg.Name = "lblPurchasePriceMsg";
            this.lblPurchasePriceMsg.Size = new System.Drawing.Size(228, 27);
            this.lblPurchasePriceMsg.TabIndex = 11;
            this.lblPurchasePriceMsg.Text = "当前无进货价权限";
            this.lblPurchasePriceMsg.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("黑体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(591, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(156, 33);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "商品进货";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStoreUserName
            // 
            this.lblStoreUserName.Location = new System.Drawing.Point(0, 0);
            this.lblStoreUserName.Name = "lblStoreUserName";
            this.lblStoreUserName.Size = new System.Drawing.Size(100, 23);
            this.lblStoreUserName.TabIndex = 10;
            // 
            // picExit
            // 
            this.picExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(1245, 13);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(39, 36);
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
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
            this.tRightMenu.Controls.Add(this.panel4, 0, 6);
            this.tRightMenu.Controls.Add(this.ucOtherkeyboard1, 0, 5);
            this.tRightMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightMenu.Location = new System.Drawing.Point(420, 0);
            this.tRightMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tRightMenu.Name = "tRightMenu";
            this.tRightMenu.RowCount = 7;
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 276F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tRightMenu.Size = new System.Drawing.Size(872, 720);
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
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.Controls.Add(this.btnRightCat, 3, 0);
            this.tRightTopMeun.Controls.Add(this.btnLeftCat, 2, 0);
            this.tRightTopMeun.Location = new System.Drawing.Point(1, 0);
            this.tRightTopMeun.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tRightTopMeun.Name = "tRightTopMeun";
            this.tRightTopMeun.RowCount = 1;
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.Size = new System.Drawing.Size(870, 50);
            this.tRightTopMeun.TabIndex = 1;
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightCat.Location = new System.Drawing.Point(823, 3);
            this.btnRightCat.Name = "btnRightCat";
            this.btnRightCat.Size = new System.Drawing.Size(44, 44);
            this.btnRightCat.TabIndex = 1;
            this.btnRightCat.Text = ">";
            this.btnRightCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftCat.Location = new System.Drawing.Point(773, 3);
            this.btnLeftCat.Name = "btnLeftCat";
            this.btnLeftCat.Size = new System.Drawing.Size(44, 44);
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.Text = "<";
            this.btnLeftCat.UseVisualStyleBackColor = false;
            // 
            // tRightSecondMeun
            // 
            this.tRightSecondMeun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tRightSecondMeun.AutoSize = true;
            this.tRightSecondMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightSecondMeun.ColumnCount = 4;
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.Controls.Add(this.btnRightSecondCat, 3, 0);
            this.tRightSecondMeun.Controls.Add(this.btnLeftSecondCat, 2, 0);
            this.tRightSecondMeun.Location = new System.Drawing.Point(1, 51);
            this.tRightSecondMeun.Margin = new System.Windows.Forms.Padding(1);
            this.tRightSecondMeun.Name = "tRightSecondMeun";
            this.tRightSecondMeun.RowCount = 1;
            this.tRightSecondMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.Size = new System.Drawing.Size(870, 48);
            this.tRightSecondMeun.TabIndex = 2;
            // 
            // btnRightSecondCat
            // 
            this.btnRightSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 0;
            this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightSecondCat.Location = new System.Drawing.Point(823, 3);
            this.btnRightSecondCat.Name = "btnRightSecondCat";
            this.btnRightSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnRightSecondCat.TabIndex = 1;
            this.btnRightSecondCat.Text = ">";
            this.btnRightSecondCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftSecondCat
            // 
            this.btnLeftSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftSecondCat.Location = new System.Drawing.Point(773, 3);
            this.btnLeftSecondCat.Name = "btnLeftSecondCat";
            this.btnLeftSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnLeftSecondCat.TabIndex = 0;
            this.btnLeftSecondCat.Text = "<";
            this.btnLeftSecondCat.UseVisualStyleBackColor = false;
            // 
            // panelNoCode
            // 
            this.panelNoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoCode.Location = new System.Drawing.Point(1, 101);
            this.panelNoCode.Margin = new System.Windows.Forms.Padding(1);
            this.panelNoCode.Name = "panelNoCode";
            this.panelNoCode.Size = new System.Drawing.Size(870, 272);
            this.panelNoCode.TabIndex = 2;
            this.panelNoCode.Visible = false;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btnKeyBoard);
            this.panel4.Controls.Add(this.ucButton1);
            this.panel4.Controls.Add(this.flplayout);
            this.panel4.Controls.Add(this.BtnDownBarCode);
            this.panel4.Controls.Add(this.txtKeyword);
            this.panel4.Controls.Add(this.picSKUbg);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.ForeColor = System.Drawing.Color.Gray;
            this.panel4.Location = new System.Drawing.Point(0, 650);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(872, 70);
            this.panel4.TabIndex = 0;
            // 
            // btnKeyBoard
            // 
            this.btnKeyBoard.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MinKeyBord;
            this.btnKeyBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyBoard.Location = new System.Drawing.Point(211, 23);
            this.btnKeyBoard.Name = "btnKeyBoard";
            this.btnKeyBoard.Size = new System.Drawing.Size(25, 25);
            this.btnKeyBoard.TabIndex = 123;
            this.btnKeyBoard.TabStop = false;
            this.btnKeyBoard.Click += new System.EventHandler(this.btnKeyBoard_Click);
            // 
            // ucButton1
            // 
            this.ucButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucButton1.BackColor = System.Drawing.Color.White;
            this.ucButton1.BtnBackColor = System.Drawing.Color.White;
            this.ucButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucButton1.BtnText = "下发条码秤";
            this.ucButton1.ConerRadius = 10;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.EnabledMouseEffect = true;
            this.ucButton1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.ucButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(648, 13);
            this.ucButton1.Margin = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new System.Drawing.Size(91, 40);
            this.ucButton1.TabIndex = 122;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucButton1.TipsText = "";
            this.ucButton1.Visible = false;
            // 
            // flplayout
            // 
            this.flplayout.Controls.Add(this.btnSearchKey);
            this.flplayout.Controls.Add(this.btnPut);
            this.flplayout.Controls.Add(this.panel3);
            this.flplayout.Location = new System.Drawing.Point(245, 10);
            this.flplayout.Name = "flplayout";
            this.flplayout.Size = new System.Drawing.Size(330, 56);
            this.flplayout.TabIndex = 121;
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
            this.btnSearchKey.Location = new System.Drawing.Point(3, 3);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.Size = new System.Drawing.Size(74, 48);
            this.btnSearchKey.TabIndex = 2;
            this.btnSearchKey.Text = "查询";
            this.btnSearchKey.UseVisualStyleBackColor = false;
            this.btnSearchKey.Click += new System.EventHandler(this.btnSearchKey_Click);
            // 
            // btnPut
            // 
            this.btnPut.BackColor = System.Drawing.Color.Transparent;
            this.btnPut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPut.FlatAppearance.BorderSize = 0;
            this.btnPut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPut.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnPut.ForeColor = System.Drawing.Color.Black;
            this.btnPut.FunctionName = null;
            this.btnPut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPut.Location = new System.Drawing.Point(83, 3);
            this.btnPut.Name = "btnPut";
            this.btnPut.Size = new System.Drawing.Size(74, 48);
            this.btnPut.TabIndex = 3;
            this.btnPut.Text = "挂/取单";
            this.btnPut.UseVisualStyleBackColor = false;
            this.btnPut.Visible = false;
            this.btnPut.Click += new System.EventHandler(this.btnPut_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chk);
            this.panel3.Location = new System.Drawing.Point(163, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(149, 47);
            this.panel3.TabIndex = 4;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.BackColor = System.Drawing.Color.Transparent;
            this.chk.Checked = true;
            this.chk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk.Font = new System.Drawing.Font("宋体", 14F);
            this.chk.Location = new System.Drawing.Point(3, 12);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(142, 23);
            this.chk.TabIndex = 119;
            this.chk.Text = "相同条码累加";
            this.chk.UseVisualStyleBackColor = false;
            // 
            // BtnDownBarCode
            // 
            this.BtnDownBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDownBarCode.BackColor = System.Drawing.Color.White;
            this.BtnDownBarCode.BtnBackColor = System.Drawing.Color.White;
            this.BtnDownBarCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDownBarCode.BtnForeColor = System.Drawing.Color.White;
            this.BtnDownBarCode.BtnText = "下发条码秤";
            this.BtnDownBarCode.ConerRadius = 10;
            this.BtnDownBarCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDownBarCode.EnabledMouseEffect = true;
            this.BtnDownBarCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.BtnDownBarCode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnDownBarCode.IsRadius = true;
            this.BtnDownBarCode.IsShowRect = true;
            this.BtnDownBarCode.IsShowTips = false;
            this.BtnDownBarCode.Location = new System.Drawing.Point(747, 12);
            this.BtnDownBarCode.Margin = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.BtnDownBarCode.Name = "BtnDownBarCode";
            this.BtnDownBarCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.BtnDownBarCode.RectWidth = 1;
            this.BtnDownBarCode.Size = new System.Drawing.Size(91, 40);
            this.BtnDownBarCode.TabIndex = 120;
            this.BtnDownBarCode.TabStop = false;
            this.BtnDownBarCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnDownBarCode.TipsText = "";
            this.BtnDownBarCode.BtnClick += new System.EventHandler(this.BtnDownBarCodeClick);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold);
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtKeyword.Location = new System.Drawing.Point(12, 25);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(187, 27);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            this.txtKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(8, 12);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(235, 48);
            this.picSKUbg.TabIndex = 5;
            this.picSKUbg.TabStop = false;
            // 
            // ucOtherkeyboard1
            // 
            this.ucOtherkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherkeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherkeyboard1.Location = new System.Drawing.Point(3, 377);
            this.ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            this.ucOtherkeyboard1.Size = new System.Drawing.Size(866, 270);
            this.ucOtherkeyboard1.TabIndex = 3;
            // 
            // pleftMenu
            // 
            this.pleftMenu.Controls.Add(this.leftTable);
            this.pleftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pleftMenu.Location = new System.Drawing.Point(0, 0);
            this.pleftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pleftMenu.Name = "pleftMenu";
            this.pleftMenu.Size = new System.Drawing.Size(420, 720);
            this.pleftMenu.TabIndex = 7;
            // 
            // leftTable
            // 
            this.leftTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.leftTable.ColumnCount = 1;
            this.leftTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Controls.Add(this.panel2, 0, 2);
            this.leftTable.Controls.Add(this.pnlRowList1, 0, 0);
            this.leftTable.Controls.Add(this.panel1, 0, 1);
            this.leftTable.Controls.Add(this.pnlNext, 0, 3);
            this.leftTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftTable.Location = new System.Drawing.Point(0, 0);
            this.leftTable.Margin = new System.Windows.Forms.Padding(5);
            this.leftTable.Name = "leftTable";
            this.leftTable.RowCount = 4;
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.leftTable.Size = new System.Drawing.Size(420, 720);
            this.leftTable.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.btnPageUp);
            this.panel2.Controls.Add(this.btnPageDown);
            this.panel2.Controls.Add(this.btnempty);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 613);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(418, 45);
            this.panel2.TabIndex = 3;
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = System.Drawing.Color.White;
            this.btnPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.btnPageUp.FunctionName = null;
            this.btnPageUp.KeyCode = System.Windows.Forms.Keys.PageUp;
            this.btnPageUp.Location = new System.Drawing.Point(0, 3);
            this.btnPageUp.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(140, 40);
            this.btnPageUp.TabIndex = 1;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnPageDown
            // 
            this.btnPageDown.BackColor = System.Drawing.Color.White;
            this.btnPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnPageDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.btnPageDown.FunctionName = null;
            this.btnPageDown.KeyCode = System.Windows.Forms.Keys.PageDown;
            this.btnPageDown.Location = new System.Drawing.Point(139, 3);
            this.btnPageDown.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(140, 40);
            this.btnPageDown.TabIndex = 2;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnempty
            // 
            this.btnempty.BackColor = System.Drawing.Color.White;
            this.btnempty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnempty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btnempty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.btnempty.FunctionName = null;
            this.btnempty.KeyCode = System.Windows.Forms.Keys.PageDown;
            this.btnempty.Location = new System.Drawing.Point(278, 3);
            this.btnempty.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnempty.Name = "btnempty";
            this.btnempty.Size = new System.Drawing.Size(140, 40);
            this.btnempty.TabIndex = 3;
            this.btnempty.Text = "清空";
            this.btnempty.UseVisualStyleBackColor = false;
            this.btnempty.Click += new System.EventHandler(this.btnempty_Click);
            // 
            // pnlRowList1
            // 
            this.pnlRowList1.AutoScroll = true;
            this.pnlRowList1.Controls.Add(this.ucGoodsRowList1);
            this.pnlRowList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRowList1.Location = new System.Drawing.Point(4, 4);
            this.pnlRowList1.Name = "pnlRowList1";
            this.pnlRowList1.Size = new System.Drawing.Size(412, 554);
            this.pnlRowList1.TabIndex = 4;
            // 
            // ucGoodsRowList1
            // 
            this.ucGoodsRowList1.ColumnCount = 1;
            this.ucGoodsRowList1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ucGoodsRowList1.CurrentUCSales = null;
            this.ucGoodsRowList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGoodsRowList1.Location = new System.Drawing.Point(0, 0);
            this.ucGoodsRowList1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ucGoodsRowList1.Name = "ucGoodsRowList1";
            this.ucGoodsRowList1.RowCount = 6;
            this.ucGoodsRowList1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.ucGoodsRowList1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.ucGoodsRowList1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.ucGoodsRowList1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.ucGoodsRowList1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.ucGoodsRowList1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.ucGoodsRowList1.Size = new System.Drawing.Size(412, 554);
            this.ucGoodsRowList1.TabIndex = 4;
            this.ucGoodsRowList1.uCGoodsRow = null;
            this.ucGoodsRowList1.Selected += new SelectGoodsEventHandler(this.ucGoodsRowList1_Selected);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblPriceNumbr);
            this.panel1.Controls.Add(this.lblText1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 562);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 49);
            this.panel1.TabIndex = 5;
            // 
            // lblPriceNumbr
            // 
            this.lblPriceNumbr.AutoSize = true;
            this.lblPriceNumbr.Font = new System.Drawing.Font("宋体", 16F);
            this.lblPriceNumbr.Location = new System.Drawing.Point(237, 15);
            this.lblPriceNumbr.Name = "lblPriceNumbr";
            this.lblPriceNumbr.Size = new System.Drawing.Size(76, 22);
            this.lblPriceNumbr.TabIndex = 4;
            this.lblPriceNumbr.Text = "总价:0";
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("宋体", 16F);
            this.lblText1.Location = new System.Drawing.Point(7, 15);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(76, 22);
            this.lblText1.TabIndex = 2;
            this.lblText1.Text = "总数:0";
            // 
            // pnlNext
            // 
            this.pnlNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.pnlNext.Controls.Add(this.lblNext);
            this.pnlNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNext.Location = new System.Drawing.Point(1, 659);
            this.pnlNext.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(418, 60);
            this.pnlNext.TabIndex = 6;
            this.pnlNext.Click += new System.EventHandler(this.pnlNext_Click);
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.AutoSize = true;
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Font = new System.Drawing.Font("宋体", 20F);
            this.lblNext.ForeColor = System.Drawing.Color.White;
            this.lblNext.Location = new System.Drawing.Point(168, 17);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(93, 27);
            this.lblNext.TabIndex = 0;
            this.lblNext.Text = "下一步";
            this.lblNext.Click += new System.EventHandler(this.lblNext_Click);
            // 
            // FrmGoodsMain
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
            this.Name = "FrmGoodsMain";
            this.Text = "商品货流";
            this.Load += new System.EventHandler(this.FrmGoodsMain_Load);
            this.Shown += new System.EventHandler(this.FrmGoodsMain_Shown);
            this.pHeader.ResumeLayout(false);
            this.pHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.palSales.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tRightMenu.ResumeLayout(false);
            this.tRightMenu.PerformLayout();
            this.tRightTopMeun.ResumeLayout(false);
            this.tRightSecondMeun.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyBoard)).EndInit();
            this.flplayout.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.pleftMenu.ResumeLayout(false);
            this.leftTable.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlRowList1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNext.ResumeLayout(false);
            this.pnlNext.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
