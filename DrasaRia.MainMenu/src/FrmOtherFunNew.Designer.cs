namespace DrasaRia.MainMenu
{
    partial class FrmOtherFunNew
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.palHead = new System.Windows.Forms.Panel();
            this.tlpHead = new System.Windows.Forms.TableLayoutPanel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.picSet = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.palSYGL = new System.Windows.Forms.Panel();
            this.palSYGLTile = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpSYGL = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_40 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_40 = new System.Windows.Forms.PictureBox();
            this.lbl_40 = new System.Windows.Forms.Label();
            this.tlp_38 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_38 = new System.Windows.Forms.PictureBox();
            this.lbl_38 = new System.Windows.Forms.Label();
            this.tlp_43 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_43 = new System.Windows.Forms.PictureBox();
            this.lbl_43 = new System.Windows.Forms.Label();
            this.tlp_42 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_42 = new System.Windows.Forms.PictureBox();
            this.lbl_42 = new System.Windows.Forms.Label();
            this.tlp_45 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_45 = new System.Windows.Forms.PictureBox();
            this.lbl_45 = new System.Windows.Forms.Label();
            this.tlp_1006 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_1006 = new System.Windows.Forms.PictureBox();
            this.lbl_1006 = new System.Windows.Forms.Label();
            this.palKCGL = new System.Windows.Forms.Panel();
            this.palKCGLTitle = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tlpKCGL = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_8 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_8 = new System.Windows.Forms.PictureBox();
            this.lbl_8 = new System.Windows.Forms.Label();
            this.tlp_19 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_19 = new System.Windows.Forms.PictureBox();
            this.lbl_19 = new System.Windows.Forms.Label();
            this.tlp_17 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_17 = new System.Windows.Forms.PictureBox();
            this.lbl_17 = new System.Windows.Forms.Label();
            this.tlp_18 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_18 = new System.Windows.Forms.PictureBox();
            this.lbl_18 = new System.Windows.Forms.Label();
            this.tlp_16 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_16 = new System.Windows.Forms.PictureBox();
            this.lbl_16 = new System.Windows.Forms.Label();
            this.tlp_20 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_20 = new System.Windows.Forms.PictureBox();
            this.lbl_20 = new System.Windows.Forms.Label();
            this.tlp_30 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_30 = new System.Windows.Forms.PictureBox();
            this.lbl_30 = new System.Windows.Forms.Label();
            this.palSPGL = new System.Windows.Forms.Panel();
            this.palSPGLTitle = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.tlpSPGL = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_28 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_28 = new System.Windows.Forms.PictureBox();
            this.lbl_28 = new System.Windows.Forms.Label();
            this.tlp_46 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_46 = new System.Windows.Forms.PictureBox();
            this.lbl_46 = new System.Windows.Forms.Label();
            this.tlp_26 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_26 = new System.Windows.Forms.PictureBox();
            this.lbl_26 = new System.Windows.Forms.Label();
            this.tlp_15 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_15 = new System.Windows.Forms.PictureBox();
            this.lbl_15 = new System.Windows.Forms.Label();
            this.tlp_44 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_44 = new System.Windows.Forms.PictureBox();
            this.lbl_44 = new System.Windows.Forms.Label();
            this.palQTSZ = new System.Windows.Forms.Panel();
            this.palQTSZTitle = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.tlpQT = new System.Windows.Forms.TableLayoutPanel();
            this.tlpQT1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpQT2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_36 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_37 = new System.Windows.Forms.PictureBox();
            this.lbl_37 = new System.Windows.Forms.Label();
            this.tlp_25 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_25 = new System.Windows.Forms.PictureBox();
            this.lbl_25 = new System.Windows.Forms.Label();
            this.tlp_13 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_13 = new System.Windows.Forms.PictureBox();
            this.lbl_13 = new System.Windows.Forms.Label();
            this.tlp_41 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_41 = new System.Windows.Forms.PictureBox();
            this.lbl_41 = new System.Windows.Forms.Label();
            this.tlp_29 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_29 = new System.Windows.Forms.PictureBox();
            this.lbl_29 = new System.Windows.Forms.Label();
            this.tlp_48 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_48 = new System.Windows.Forms.PictureBox();
            this.lbl_48 = new System.Windows.Forms.Label();
            this.tlp_47 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_47 = new System.Windows.Forms.PictureBox();
            this.lbl_47 = new System.Windows.Forms.Label();
            this.tlp_49 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_49 = new System.Windows.Forms.PictureBox();
            this.lbl_49 = new System.Windows.Forms.Label();
            this.tlp_27 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_27 = new System.Windows.Forms.PictureBox();
            this.lbl_27 = new System.Windows.Forms.Label();
            this.tableLayoutPanel36 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_60 = new System.Windows.Forms.PictureBox();
            this.lbl_60 = new System.Windows.Forms.Label();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_50 = new System.Windows.Forms.PictureBox();
            this.lbl_50 = new System.Windows.Forms.Label();
            this.tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_59 = new System.Windows.Forms.PictureBox();
            this.lbl_59 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.palHead.SuspendLayout();
            this.tlpHead.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.tlpContent.SuspendLayout();
            this.palSYGL.SuspendLayout();
            this.palSYGLTile.SuspendLayout();
            this.tlpSYGL.SuspendLayout();
            this.palKCGL.SuspendLayout();
            this.palKCGLTitle.SuspendLayout();
            this.tlpKCGL.SuspendLayout();
            this.palSPGL.SuspendLayout();
            this.palSPGLTitle.SuspendLayout();
            this.tlpSPGL.SuspendLayout();
            this.palQTSZ.SuspendLayout();
            this.palQTSZTitle.SuspendLayout();
            this.tlpQT.SuspendLayout();
            this.tlpQT1.SuspendLayout();
            this.tlpQT2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_1006)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_59)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 720);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.palHead, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlpContent, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 720);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // palHead
            // 
            this.palHead.Controls.Add(this.tlpHead);
            this.palHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palHead.Margin = new System.Windows.Forms.Padding(0);
            this.palHead.Name = "palHead";
            this.palHead.Size = new System.Drawing.Size(1000, 50);
            this.palHead.TabIndex = 0;
            // 
            // tlpHead
            // 
            this.tlpHead.ColumnCount = 3;
            this.tlpHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHead.Controls.Add(this.panelTitle, 0, 0);
            this.tlpHead.Controls.Add(this.picSet, 1, 0);
            this.tlpHead.Controls.Add(this.picClose, 2, 0);
            this.tlpHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHead.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHead.Name = "tlpHead";
            this.tlpHead.RowCount = 1;
            this.tlpHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHead.Size = new System.Drawing.Size(1000, 50);
            this.tlpHead.TabIndex = 0;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.txtKey);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(900, 50);
            this.panelTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "系统菜单";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(-100, -100);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(10, 21);
            this.txtKey.TabIndex = 1;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // picSet
            // 
            this.picSet.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_setup;
            this.picSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSet.Margin = new System.Windows.Forms.Padding(0);
            this.picSet.Name = "picSet";
            this.picSet.Size = new System.Drawing.Size(50, 50);
            this.picSet.TabStop = false;
            this.picSet.Click += new System.EventHandler(this.picSet_Click);
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picClose.Margin = new System.Windows.Forms.Padding(0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(50, 50);
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // tlpContent
            // 
            this.tlpContent.ColumnCount = 1;
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.Controls.Add(this.palSYGL, 0, 0);
            this.tlpContent.Controls.Add(this.palKCGL, 0, 1);
            this.tlpContent.Controls.Add(this.palSPGL, 0, 2);
            this.tlpContent.Controls.Add(this.palQTSZ, 0, 3);
            this.tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContent.Margin = new System.Windows.Forms.Padding(0);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 4;
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.Size = new System.Drawing.Size(1000, 670);
            this.tlpContent.TabIndex = 1;
            // 
            // palSYGL
            // 
            this.palSYGL.Controls.Add(this.tlpSYGL);
            this.palSYGL.Controls.Add(this.palSYGLTile);
            this.palSYGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palSYGL.Margin = new System.Windows.Forms.Padding(0);
            this.palSYGL.Name = "palSYGL";
            this.palSYGL.Size = new System.Drawing.Size(1000, 140);
            this.palSYGL.TabIndex = 2;
            // 
            // palSYGLTile
            // 
            this.palSYGLTile.Controls.Add(this.label1);
            this.palSYGLTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.palSYGLTile.Name = "palSYGLTile";
            this.palSYGLTile.Size = new System.Drawing.Size(1000, 30);
            this.palSYGLTile.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(1000, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "收银管理";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpSYGL
            // 
            this.tlpSYGL.ColumnCount = 6;
            this.tlpSYGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSYGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSYGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSYGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSYGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSYGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSYGL.Controls.Add(this.tlp_40, 0, 0);
            this.tlpSYGL.Controls.Add(this.tlp_38, 1, 0);
            this.tlpSYGL.Controls.Add(this.tlp_43, 2, 0);
            this.tlpSYGL.Controls.Add(this.tlp_42, 3, 0);
            this.tlpSYGL.Controls.Add(this.tlp_45, 4, 0);
            this.tlpSYGL.Controls.Add(this.tlp_1006, 5, 0);
            this.tlpSYGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSYGL.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSYGL.Name = "tlpSYGL";
            this.tlpSYGL.RowCount = 1;
            this.tlpSYGL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSYGL.Size = new System.Drawing.Size(1000, 110);
            this.tlpSYGL.TabIndex = 1;
            // 
            // tlp_40
            // 
            this.tlp_40.ColumnCount = 1;
            this.tlp_40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_40.Controls.Add(this.pic_40, 0, 0);
            this.tlp_40.Controls.Add(this.lbl_40, 0, 1);
            this.tlp_40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_40.Name = "tlp_40";
            this.tlp_40.RowCount = 2;
            this.tlp_40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_40
            // 
            this.pic_40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_40.Name = "pic_40";
            this.pic_40.Tag = "40";
            // 
            // lbl_40
            // 
            this.lbl_40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_40.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_40.Name = "lbl_40";
            this.lbl_40.Tag = "40";
            this.lbl_40.Text = "订单管理";
            this.lbl_40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_38
            // 
            this.tlp_38.ColumnCount = 1;
            this.tlp_38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_38.Controls.Add(this.pic_38, 0, 0);
            this.tlp_38.Controls.Add(this.lbl_38, 0, 1);
            this.tlp_38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_38.Name = "tlp_38";
            this.tlp_38.RowCount = 2;
            this.tlp_38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_38
            // 
            this.pic_38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_38.Name = "pic_38";
            this.pic_38.Tag = "38";
            // 
            // lbl_38
            // 
            this.lbl_38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_38.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_38.Name = "lbl_38";
            this.lbl_38.Tag = "38";
            this.lbl_38.Text = "现金收支";
            this.lbl_38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_43
            // 
            this.tlp_43.ColumnCount = 1;
            this.tlp_43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_43.Controls.Add(this.pic_43, 0, 0);
            this.tlp_43.Controls.Add(this.lbl_43, 0, 1);
            this.tlp_43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_43.Name = "tlp_43";
            this.tlp_43.RowCount = 2;
            this.tlp_43.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_43.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_43
            // 
            this.pic_43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_43.Name = "pic_43";
            this.pic_43.Tag = "43";
            // 
            // lbl_43
            // 
            this.lbl_43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_43.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_43.Name = "lbl_43";
            this.lbl_43.Tag = "43";
            this.lbl_43.Text = "预约管理";
            this.lbl_43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_42
            // 
            this.tlp_42.ColumnCount = 1;
            this.tlp_42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_42.Controls.Add(this.pic_42, 0, 0);
            this.tlp_42.Controls.Add(this.lbl_42, 0, 1);
            this.tlp_42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_42.Name = "tlp_42";
            this.tlp_42.RowCount = 2;
            this.tlp_42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_42
            // 
            this.pic_42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_42.Name = "pic_42";
            this.pic_42.Tag = "42";
            // 
            // lbl_42
            // 
            this.lbl_42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_42.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_42.Name = "lbl_42";
            this.lbl_42.Tag = "42";
            this.lbl_42.Text = "礼券销售";
            this.lbl_42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_45
            // 
            this.tlp_45.ColumnCount = 1;
            this.tlp_45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_45.Controls.Add(this.pic_45, 0, 0);
            this.tlp_45.Controls.Add(this.lbl_45, 0, 1);
            this.tlp_45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_45.Name = "tlp_45";
            this.tlp_45.RowCount = 2;
            this.tlp_45.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_45.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_45
            // 
            this.pic_45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_45.Name = "pic_45";
            this.pic_45.Tag = "45";
            // 
            // lbl_45
            // 
            this.lbl_45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_45.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_45.Name = "lbl_45";
            this.lbl_45.Tag = "45";
            this.lbl_45.Text = "充值卡充值";
            this.lbl_45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_1006
            // 
            this.tlp_1006.ColumnCount = 1;
            this.tlp_1006.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_1006.Controls.Add(this.pic_1006, 0, 0);
            this.tlp_1006.Controls.Add(this.lbl_1006, 0, 1);
            this.tlp_1006.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_1006.Name = "tlp_1006";
            this.tlp_1006.RowCount = 2;
            this.tlp_1006.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_1006.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_1006
            // 
            this.pic_1006.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_1006.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_1006.Name = "pic_1006";
            this.pic_1006.Tag = "1006";
            // 
            // lbl_1006
            // 
            this.lbl_1006.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_1006.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_1006.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_1006.Name = "lbl_1006";
            this.lbl_1006.Tag = "1006";
            this.lbl_1006.Text = "促销管理";
            this.lbl_1006.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palKCGL
            // 
            this.palKCGL.Controls.Add(this.tlpKCGL);
            this.palKCGL.Controls.Add(this.palKCGLTitle);
            this.palKCGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palKCGL.Margin = new System.Windows.Forms.Padding(0);
            this.palKCGL.Name = "palKCGL";
            this.palKCGL.Size = new System.Drawing.Size(1000, 140);
            this.palKCGL.TabIndex = 3;
            // 
            // palKCGLTitle
            // 
            this.palKCGLTitle.Controls.Add(this.label2);
            this.palKCGLTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palKCGLTitle.Name = "palKCGLTitle";
            this.palKCGLTitle.Size = new System.Drawing.Size(1000, 30);
            this.palKCGLTitle.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(1000, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "库存管理";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpKCGL
            // 
            this.tlpKCGL.ColumnCount = 7;
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpKCGL.Controls.Add(this.tlp_8, 0, 0);
            this.tlpKCGL.Controls.Add(this.tlp_19, 1, 0);
            this.tlpKCGL.Controls.Add(this.tlp_17, 2, 0);
            this.tlpKCGL.Controls.Add(this.tlp_18, 3, 0);
            this.tlpKCGL.Controls.Add(this.tlp_16, 4, 0);
            this.tlpKCGL.Controls.Add(this.tlp_20, 5, 0);
            this.tlpKCGL.Controls.Add(this.tlp_30, 6, 0);
            this.tlpKCGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKCGL.Margin = new System.Windows.Forms.Padding(0);
            this.tlpKCGL.Name = "tlpKCGL";
            this.tlpKCGL.RowCount = 1;
            this.tlpKCGL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpKCGL.Size = new System.Drawing.Size(1000, 110);
            this.tlpKCGL.TabIndex = 1;
            // 
            // tlp_8
            // 
            this.tlp_8.ColumnCount = 1;
            this.tlp_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_8.Controls.Add(this.pic_8, 0, 0);
            this.tlp_8.Controls.Add(this.lbl_8, 0, 1);
            this.tlp_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_8.Name = "tlp_8";
            this.tlp_8.RowCount = 2;
            this.tlp_8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_8
            // 
            this.pic_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_8.Name = "pic_8";
            this.pic_8.Tag = "8";
            // 
            // lbl_8
            // 
            this.lbl_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_8.Name = "lbl_8";
            this.lbl_8.Tag = "8";
            this.lbl_8.Text = "库存查询";
            this.lbl_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_19
            // 
            this.tlp_19.ColumnCount = 1;
            this.tlp_19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_19.Controls.Add(this.pic_19, 0, 0);
            this.tlp_19.Controls.Add(this.lbl_19, 0, 1);
            this.tlp_19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_19.Name = "tlp_19";
            this.tlp_19.RowCount = 2;
            this.tlp_19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_19
            // 
            this.pic_19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_19.Name = "pic_19";
            this.pic_19.Tag = "19";
            // 
            // lbl_19
            // 
            this.lbl_19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_19.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_19.Name = "lbl_19";
            this.lbl_19.Tag = "19";
            this.lbl_19.Text = "盘点";
            this.lbl_19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_17
            // 
            this.tlp_17.ColumnCount = 1;
            this.tlp_17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_17.Controls.Add(this.pic_17, 0, 0);
            this.tlp_17.Controls.Add(this.lbl_17, 0, 1);
            this.tlp_17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_17.Name = "tlp_17";
            this.tlp_17.RowCount = 2;
            this.tlp_17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_17
            // 
            this.pic_17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_17.Name = "pic_17";
            this.pic_17.Tag = "17";
            // 
            // lbl_17
            // 
            this.lbl_17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_17.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_17.Name = "lbl_17";
            this.lbl_17.Tag = "17";
            this.lbl_17.Text = "进货";
            this.lbl_17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_18
            // 
            this.tlp_18.ColumnCount = 1;
            this.tlp_18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_18.Controls.Add(this.pic_18, 0, 0);
            this.tlp_18.Controls.Add(this.lbl_18, 0, 1);
            this.tlp_18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_18.Name = "tlp_18";
            this.tlp_18.RowCount = 2;
            this.tlp_18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_18
            // 
            this.pic_18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_18.Name = "pic_18";
            this.pic_18.Tag = "18";
            // 
            // lbl_18
            // 
            this.lbl_18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_18.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_18.Name = "lbl_18";
            this.lbl_18.Tag = "18";
            this.lbl_18.Text = "调拨";
            this.lbl_18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_16
            // 
            this.tlp_16.ColumnCount = 1;
            this.tlp_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_16.Controls.Add(this.pic_16, 0, 0);
            this.tlp_16.Controls.Add(this.lbl_16, 0, 1);
            this.tlp_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_16.Name = "tlp_16";
            this.tlp_16.RowCount = 2;
            this.tlp_16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_16
            // 
            this.pic_16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_16.Name = "pic_16";
            this.pic_16.Tag = "16";
            // 
            // lbl_16
            // 
            this.lbl_16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_16.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_16.Name = "lbl_16";
            this.lbl_16.Tag = "16";
            this.lbl_16.Text = "订货";
            this.lbl_16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_20
            // 
            this.tlp_20.ColumnCount = 1;
            this.tlp_20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_20.Controls.Add(this.pic_20, 0, 0);
            this.tlp_20.Controls.Add(this.lbl_20, 0, 1);
            this.tlp_20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_20.Name = "tlp_20";
            this.tlp_20.RowCount = 2;
            this.tlp_20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_20
            // 
            this.pic_20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_20.Name = "pic_20";
            this.pic_20.Tag = "20";
            // 
            // lbl_20
            // 
            this.lbl_20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_20.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_20.Name = "lbl_20";
            this.lbl_20.Tag = "20";
            this.lbl_20.Text = "报损";
            this.lbl_20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_30
            // 
            this.tlp_30.ColumnCount = 1;
            this.tlp_30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_30.Controls.Add(this.pic_30, 0, 0);
            this.tlp_30.Controls.Add(this.lbl_30, 0, 1);
            this.tlp_30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_30.Name = "tlp_30";
            this.tlp_30.RowCount = 2;
            this.tlp_30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_30
            // 
            this.pic_30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_30.Name = "pic_30";
            this.pic_30.Tag = "30";
            // 
            // lbl_30
            // 
            this.lbl_30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_30.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_30.Name = "lbl_30";
            this.lbl_30.Tag = "30";
            this.lbl_30.Text = "货流通知";
            this.lbl_30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palSPGL
            // 
            this.palSPGL.Controls.Add(this.tlpSPGL);
            this.palSPGL.Controls.Add(this.palSPGLTitle);
            this.palSPGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palSPGL.Margin = new System.Windows.Forms.Padding(0);
            this.palSPGL.Name = "palSPGL";
            this.palSPGL.Size = new System.Drawing.Size(1000, 140);
            this.palSPGL.TabIndex = 4;
            // 
            // palSPGLTitle
            // 
            this.palSPGLTitle.Controls.Add(this.label3);
            this.palSPGLTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palSPGLTitle.Name = "palSPGLTitle";
            this.palSPGLTitle.Size = new System.Drawing.Size(1000, 30);
            this.palSPGLTitle.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(1000, 30);
            this.label3.TabIndex = 0;
            this.label3.Text = "商品管理";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpSPGL
            // 
            this.tlpSPGL.ColumnCount = 5;
            this.tlpSPGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSPGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSPGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSPGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSPGL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSPGL.Controls.Add(this.tlp_28, 0, 0);
            this.tlpSPGL.Controls.Add(this.tlp_46, 1, 0);
            this.tlpSPGL.Controls.Add(this.tlp_26, 2, 0);
            this.tlpSPGL.Controls.Add(this.tlp_15, 3, 0);
            this.tlpSPGL.Controls.Add(this.tlp_44, 4, 0);
            this.tlpSPGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSPGL.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSPGL.Name = "tlpSPGL";
            this.tlpSPGL.RowCount = 1;
            this.tlpSPGL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSPGL.Size = new System.Drawing.Size(1000, 110);
            this.tlpSPGL.TabIndex = 1;
            // 
            // tlp_28
            // 
            this.tlp_28.ColumnCount = 1;
            this.tlp_28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_28.Controls.Add(this.pic_28, 0, 0);
            this.tlp_28.Controls.Add(this.lbl_28, 0, 1);
            this.tlp_28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_28.Name = "tlp_28";
            this.tlp_28.RowCount = 2;
            this.tlp_28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_28
            // 
            this.pic_28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_28.Name = "pic_28";
            this.pic_28.Tag = "28";
            // 
            // lbl_28
            // 
            this.lbl_28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_28.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_28.Name = "lbl_28";
            this.lbl_28.Tag = "28";
            this.lbl_28.Text = "标签打印";
            this.lbl_28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_46
            // 
            this.tlp_46.ColumnCount = 1;
            this.tlp_46.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_46.Controls.Add(this.pic_46, 0, 0);
            this.tlp_46.Controls.Add(this.lbl_46, 0, 1);
            this.tlp_46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_46.Name = "tlp_46";
            this.tlp_46.RowCount = 2;
            this.tlp_46.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_46.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_46
            // 
            this.pic_46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_46.Name = "pic_46";
            this.pic_46.Tag = "46";
            // 
            // lbl_46
            // 
            this.lbl_46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_46.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_46.Name = "lbl_46";
            this.lbl_46.Tag = "46";
            this.lbl_46.Text = "预包装";
            this.lbl_46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_26
            // 
            this.tlp_26.ColumnCount = 1;
            this.tlp_26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_26.Controls.Add(this.pic_26, 0, 0);
            this.tlp_26.Controls.Add(this.lbl_26, 0, 1);
            this.tlp_26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_26.Name = "tlp_26";
            this.tlp_26.RowCount = 2;
            this.tlp_26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_26
            // 
            this.pic_26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_26.Name = "pic_26";
            this.pic_26.Tag = "26";
            // 
            // lbl_26
            // 
            this.lbl_26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_26.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_26.Name = "lbl_26";
            this.lbl_26.Tag = "26";
            this.lbl_26.Text = "条码传秤";
            this.lbl_26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_15
            // 
            this.tlp_15.ColumnCount = 1;
            this.tlp_15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_15.Controls.Add(this.pic_15, 0, 0);
            this.tlp_15.Controls.Add(this.lbl_15, 0, 1);
            this.tlp_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_15.Name = "tlp_15";
            this.tlp_15.RowCount = 2;
            this.tlp_15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_15
            // 
            this.pic_15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_15.Name = "pic_15";
            this.pic_15.Tag = "15";
            // 
            // lbl_15
            // 
            this.lbl_15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_15.Name = "lbl_15";
            this.lbl_15.Tag = "15";
            this.lbl_15.Text = "商品管理";
            this.lbl_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_44
            // 
            this.tlp_44.ColumnCount = 1;
            this.tlp_44.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_44.Controls.Add(this.pic_44, 0, 0);
            this.tlp_44.Controls.Add(this.lbl_44, 0, 1);
            this.tlp_44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_44.Name = "tlp_44";
            this.tlp_44.RowCount = 2;
            this.tlp_44.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_44.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_44
            // 
            this.pic_44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_44.Name = "pic_44";
            this.pic_44.Tag = "44";
            // 
            // lbl_44
            // 
            this.lbl_44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_44.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_44.Name = "lbl_44";
            this.lbl_44.Tag = "44";
            this.lbl_44.Text = "生产";
            this.lbl_44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palQTSZ
            // 
            this.palQTSZ.Controls.Add(this.tlpQT);
            this.palQTSZ.Controls.Add(this.palQTSZTitle);
            this.palQTSZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palQTSZ.Margin = new System.Windows.Forms.Padding(0);
            this.palQTSZ.Name = "palQTSZ";
            this.palQTSZ.Size = new System.Drawing.Size(1000, 260);
            this.palQTSZ.TabIndex = 5;
            // 
            // palQTSZTitle
            // 
            this.palQTSZTitle.Controls.Add(this.label4);
            this.palQTSZTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palQTSZTitle.Name = "palQTSZTitle";
            this.palQTSZTitle.Size = new System.Drawing.Size(1000, 30);
            this.palQTSZTitle.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(1000, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "其他设置";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpQT
            // 
            this.tlpQT.ColumnCount = 1;
            this.tlpQT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQT.Controls.Add(this.tlpQT1, 0, 0);
            this.tlpQT.Controls.Add(this.tlpQT2, 0, 1);
            this.tlpQT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQT.Margin = new System.Windows.Forms.Padding(0);
            this.tlpQT.Name = "tlpQT";
            this.tlpQT.RowCount = 2;
            this.tlpQT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpQT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpQT.Size = new System.Drawing.Size(1000, 230);
            this.tlpQT.TabIndex = 1;
            // 
            // tlpQT1
            // 
            this.tlpQT1.ColumnCount = 6;
            this.tlpQT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT1.Controls.Add(this.tlp_36, 0, 0);
            this.tlpQT1.Controls.Add(this.tlp_25, 1, 0);
            this.tlpQT1.Controls.Add(this.tlp_13, 2, 0);
            this.tlpQT1.Controls.Add(this.tlp_41, 3, 0);
            this.tlpQT1.Controls.Add(this.tlp_29, 4, 0);
            this.tlpQT1.Controls.Add(this.tlp_48, 5, 0);
            this.tlpQT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQT1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpQT1.Name = "tlpQT1";
            this.tlpQT1.RowCount = 1;
            this.tlpQT1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQT1.Size = new System.Drawing.Size(1000, 110);
            this.tlpQT1.TabIndex = 1;
            // 
            // tlp_36
            // 
            this.tlp_36.ColumnCount = 1;
            this.tlp_36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_36.Controls.Add(this.pic_37, 0, 0);
            this.tlp_36.Controls.Add(this.lbl_37, 0, 1);
            this.tlp_36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_36.Name = "tlp_36";
            this.tlp_36.RowCount = 2;
            this.tlp_36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_37
            // 
            this.pic_37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_37.Name = "pic_37";
            this.pic_37.Tag = "37";
            // 
            // lbl_37
            // 
            this.lbl_37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_37.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_37.Name = "lbl_37";
            this.lbl_37.Tag = "37";
            this.lbl_37.Text = "参数设置";
            this.lbl_37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_25
            // 
            this.tlp_25.ColumnCount = 1;
            this.tlp_25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_25.Controls.Add(this.pic_25, 0, 0);
            this.tlp_25.Controls.Add(this.lbl_25, 0, 1);
            this.tlp_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_25.Name = "tlp_25";
            this.tlp_25.RowCount = 2;
            this.tlp_25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_25
            // 
            this.pic_25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_25.Name = "pic_25";
            this.pic_25.Tag = "25";
            // 
            // lbl_25
            // 
            this.lbl_25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_25.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_25.Name = "lbl_25";
            this.lbl_25.Tag = "25";
            this.lbl_25.Text = "数据传输";
            this.lbl_25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_13
            // 
            this.tlp_13.ColumnCount = 1;
            this.tlp_13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_13.Controls.Add(this.pic_13, 0, 0);
            this.tlp_13.Controls.Add(this.lbl_13, 0, 1);
            this.tlp_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_13.Name = "tlp_13";
            this.tlp_13.RowCount = 2;
            this.tlp_13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_13
            // 
            this.pic_13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_13.Name = "pic_13";
            this.pic_13.Tag = "13";
            // 
            // lbl_13
            // 
            this.lbl_13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_13.Name = "lbl_13";
            this.lbl_13.Tag = "13";
            this.lbl_13.Text = "数据清理";
            this.lbl_13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_41
            // 
            this.tlp_41.ColumnCount = 1;
            this.tlp_41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_41.Controls.Add(this.pic_41, 0, 0);
            this.tlp_41.Controls.Add(this.lbl_41, 0, 1);
            this.tlp_41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_41.Name = "tlp_41";
            this.tlp_41.RowCount = 2;
            this.tlp_41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_41
            // 
            this.pic_41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_41.Name = "pic_41";
            this.pic_41.Tag = "41";
            // 
            // lbl_41
            // 
            this.lbl_41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_41.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_41.Name = "lbl_41";
            this.lbl_41.Tag = "41";
            this.lbl_41.Text = "商品调价";
            this.lbl_41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_29
            // 
            this.tlp_29.ColumnCount = 1;
            this.tlp_29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_29.Controls.Add(this.pic_29, 0, 0);
            this.tlp_29.Controls.Add(this.lbl_29, 0, 1);
            this.tlp_29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_29.Name = "tlp_29";
            this.tlp_29.RowCount = 2;
            this.tlp_29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_29
            // 
            this.pic_29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_29.Name = "pic_29";
            this.pic_29.Tag = "29";
            // 
            // lbl_29
            // 
            this.lbl_29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_29.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_29.Name = "lbl_29";
            this.lbl_29.Tag = "29";
            this.lbl_29.Text = "快捷键设置";
            this.lbl_29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_48
            // 
            this.tlp_48.ColumnCount = 1;
            this.tlp_48.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_48.Controls.Add(this.pic_48, 0, 0);
            this.tlp_48.Controls.Add(this.lbl_48, 0, 1);
            this.tlp_48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_48.Name = "tlp_48";
            this.tlp_48.RowCount = 2;
            this.tlp_48.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_48.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_48
            // 
            this.pic_48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_48.Name = "pic_48";
            this.pic_48.Tag = "1030";
            // 
            // lbl_48
            // 
            this.lbl_48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_48.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_48.Name = "lbl_48";
            this.lbl_48.Tag = "1030";
            this.lbl_48.Text = "练习模式";
            this.lbl_48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpQT2
            // 
            this.tlpQT2.ColumnCount = 6;
            this.tlpQT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpQT2.Controls.Add(this.tlp_47, 0, 0);
            this.tlpQT2.Controls.Add(this.tlp_49, 1, 0);
            this.tlpQT2.Controls.Add(this.tlp_27, 2, 0);
            this.tlpQT2.Controls.Add(this.tableLayoutPanel36, 3, 0);
            this.tlpQT2.Controls.Add(this.tableLayoutPanel34, 4, 0);
            this.tlpQT2.Controls.Add(this.tableLayoutPanel35, 5, 0);
            this.tlpQT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQT2.Margin = new System.Windows.Forms.Padding(0);
            this.tlpQT2.Name = "tlpQT2";
            this.tlpQT2.RowCount = 1;
            this.tlpQT2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQT2.Size = new System.Drawing.Size(1000, 110);
            this.tlpQT2.TabIndex = 1;
            // 
            // tlp_47
            // 
            this.tlp_47.ColumnCount = 1;
            this.tlp_47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_47.Controls.Add(this.pic_47, 0, 0);
            this.tlp_47.Controls.Add(this.lbl_47, 0, 1);
            this.tlp_47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_47.Name = "tlp_47";
            this.tlp_47.RowCount = 2;
            this.tlp_47.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_47.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_47
            // 
            this.pic_47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_47.Name = "pic_47";
            this.pic_47.Tag = "47";
            // 
            // lbl_47
            // 
            this.lbl_47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_47.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_47.Name = "lbl_47";
            this.lbl_47.Tag = "47";
            this.lbl_47.Text = "智能识别";
            this.lbl_47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_49
            // 
            this.tlp_49.ColumnCount = 1;
            this.tlp_49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_49.Controls.Add(this.pic_49, 0, 0);
            this.tlp_49.Controls.Add(this.lbl_49, 0, 1);
            this.tlp_49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_49.Name = "tlp_49";
            this.tlp_49.RowCount = 2;
            this.tlp_49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_49
            // 
            this.pic_49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_49.Name = "pic_49";
            this.pic_49.Tag = "49";
            // 
            // lbl_49
            // 
            this.lbl_49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_49.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_49.Name = "lbl_49";
            this.lbl_49.Tag = "49";
            this.lbl_49.Text = "厨打设置";
            this.lbl_49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_27
            // 
            this.tlp_27.ColumnCount = 1;
            this.tlp_27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_27.Controls.Add(this.pic_27, 0, 0);
            this.tlp_27.Controls.Add(this.lbl_27, 0, 1);
            this.tlp_27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_27.Name = "tlp_27";
            this.tlp_27.RowCount = 2;
            this.tlp_27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp_27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_27
            // 
            this.pic_27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_27.Name = "pic_27";
            this.pic_27.Tag = "1010";
            // 
            // lbl_27
            // 
            this.lbl_27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_27.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_27.Name = "lbl_27";
            this.lbl_27.Tag = "1010";
            this.lbl_27.Text = "核券";
            this.lbl_27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel36
            // 
            this.tableLayoutPanel36.ColumnCount = 1;
            this.tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel36.Controls.Add(this.pic_60, 0, 0);
            this.tableLayoutPanel36.Controls.Add(this.lbl_60, 0, 1);
            this.tableLayoutPanel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel36.Name = "tableLayoutPanel36";
            this.tableLayoutPanel36.RowCount = 2;
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_60
            // 
            this.pic_60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_60.Name = "pic_60";
            this.pic_60.Tag = "60";
            // 
            // lbl_60
            // 
            this.lbl_60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_60.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_60.Name = "lbl_60";
            this.lbl_60.Tag = "60";
            this.lbl_60.Text = "AI检测";
            this.lbl_60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel34
            // 
            this.tableLayoutPanel34.ColumnCount = 1;
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel34.Controls.Add(this.pic_50, 0, 0);
            this.tableLayoutPanel34.Controls.Add(this.lbl_50, 0, 1);
            this.tableLayoutPanel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel34.Name = "tableLayoutPanel34";
            this.tableLayoutPanel34.RowCount = 2;
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_50
            // 
            this.pic_50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_50.Name = "pic_50";
            this.pic_50.Tag = "50";
            // 
            // lbl_50
            // 
            this.lbl_50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_50.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_50.Name = "lbl_50";
            this.lbl_50.Tag = "50";
            this.lbl_50.Text = "视频监控";
            this.lbl_50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel35
            // 
            this.tableLayoutPanel35.ColumnCount = 1;
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel35.Controls.Add(this.pic_59, 0, 0);
            this.tableLayoutPanel35.Controls.Add(this.lbl_59, 0, 1);
            this.tableLayoutPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel35.Name = "tableLayoutPanel35";
            this.tableLayoutPanel35.RowCount = 2;
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            // 
            // pic_59
            // 
            this.pic_59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_59.Name = "pic_59";
            this.pic_59.Tag = "59";
            this.pic_59.Visible = false;
            // 
            // lbl_59
            // 
            this.lbl_59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_59.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_59.Name = "lbl_59";
            this.lbl_59.Tag = "59";
            this.lbl_59.Text = "查余额";
            this.lbl_59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_59.Visible = false;
            // 
            // FrmOtherFunNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOtherFunNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "其它功能";
            this.Load += new System.EventHandler(this.FrmOtherFunNew_Load);
            this.Shown += new System.EventHandler(this.FrmOtherFunNew_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmOtherFunNew_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOtherFunNew_KeyDown);
            this.tlpQT2.ResumeLayout(false);
            this.tlpQT1.ResumeLayout(false);
            this.tlpQT.ResumeLayout(false);
            this.palQTSZTitle.ResumeLayout(false);
            this.palQTSZ.ResumeLayout(false);
            this.tlpSPGL.ResumeLayout(false);
            this.palSPGLTitle.ResumeLayout(false);
            this.palSPGL.ResumeLayout(false);
            this.tlpKCGL.ResumeLayout(false);
            this.palKCGLTitle.ResumeLayout(false);
            this.palKCGL.ResumeLayout(false);
            this.tlpSYGL.ResumeLayout(false);
            this.palSYGLTile.ResumeLayout(false);
            this.palSYGL.ResumeLayout(false);
            this.tlpContent.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.tlpHead.ResumeLayout(false);
            this.palHead.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_1006)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_59)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
