namespace DrasaRia.MainMenu
{
    partial class FrmMealCall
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMealCall));
            this.palHead = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMeal = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.palContent = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.palRight = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSalesNo = new System.Windows.Forms.Label();
            this.NumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.ucBtnOk = new DrasaRia.TControl.UCButton();
            this.label2 = new System.Windows.Forms.Label();
            this.palLeft = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucMealSalesRowList1 = new DrasaRia.MainMenu.UCMealSalesRowList();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnRefresh = new DrasaRia.TControl.UCButton();
            this.btnLBLServed = new System.Windows.Forms.Button();
            this.btnLBLComing = new System.Windows.Forms.Button();
            this.lblServed = new System.Windows.Forms.Label();
            this.lblComing = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLine = new System.Windows.Forms.Label();
            this.palHead.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.palContent.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.palRight.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.palLeft.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // palHead
            // 
            this.palHead.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.palHead.Controls.Add(this.tableLayoutPanel2);
            this.palHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palHead.Location = new System.Drawing.Point(0, 0);
            this.palHead.Margin = new System.Windows.Forms.Padding(0);
            this.palHead.Name = "palHead";
            this.palHead.Size = new System.Drawing.Size(1100, 48);
            this.palHead.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.Controls.Add(this.picClose, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1100, 48);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.p_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picClose.Location = new System.Drawing.Point(1052, 0);
            this.picClose.Margin = new System.Windows.Forms.Padding(0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(48, 48);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.p_fenge;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Location = new System.Drawing.Point(1042, 0);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 48);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(128, 48);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 18F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 31);
            this.label1.TabIndex = 1;
            this.label1.Text = "排队取餐";
            // 
            // txtMeal
            // 
            this.txtMeal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMeal.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            this.txtMeal.Location = new System.Drawing.Point(48, 12);
            this.txtMeal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMeal.MaxLength = 30;
            this.txtMeal.Multiline = true;
            this.txtMeal.Name = "txtMeal";
            this.txtMeal.Size = new System.Drawing.Size(459, 34);
            this.txtMeal.TabIndex = 7;
            this.txtMeal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMeal_KeyDown);
            this.txtMeal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMeal_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 759);
            this.panel1.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.palHead, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.palContent, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 759);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // palContent
            // 
            this.palContent.Controls.Add(this.tableLayoutPanel3);
            this.palContent.Controls.Add(this.lblLine);
            this.palContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palContent.Location = new System.Drawing.Point(0, 48);
            this.palContent.Margin = new System.Windows.Forms.Padding(0);
            this.palContent.Name = "palContent";
            this.palContent.Size = new System.Drawing.Size(1100, 711);
            this.palContent.TabIndex = 5;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel3.Controls.Add(this.palRight, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.palLeft, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1100, 711);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // palRight
            // 
            this.palRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palRight.Controls.Add(this.btnDown);
            this.palRight.Controls.Add(this.btnUp);
            this.palRight.Controls.Add(this.groupBox1);
            this.palRight.Controls.Add(this.NumKey1);
            this.palRight.Controls.Add(this.ucBtnOk);
            this.palRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palRight.Location = new System.Drawing.Point(780, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(0);
            this.palRight.Name = "palRight";
            this.palRight.Size = new System.Drawing.Size(320, 711);
            this.palRight.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(166, 642);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(148, 56);
            this.btnDown.TabIndex = 363;
            this.btnDown.Text = "下一页";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(12, 642);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(148, 56);
            this.btnUp.TabIndex = 363;
            this.btnUp.Text = "上一页";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblSalesNo);
            this.groupBox1.Location = new System.Drawing.Point(9, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(303, 100);
            this.groupBox1.TabIndex = 362;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(77, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "当前核销的取餐号";
            // 
            // lblSalesNo
            // 
            this.lblSalesNo.Font = new System.Drawing.Font("宋体", 14F);
            this.lblSalesNo.ForeColor = System.Drawing.Color.Red;
            this.lblSalesNo.Location = new System.Drawing.Point(9, 45);
            this.lblSalesNo.Name = "lblSalesNo";
            this.lblSalesNo.Size = new System.Drawing.Size(286, 47);
            this.lblSalesNo.TabIndex = 12;
            this.lblSalesNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(9, 138);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(304, 257);
            this.NumKey1.TabIndex = 28;
            // 
            // ucBtnOk
            // 
            this.ucBtnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.ucBtnOk.BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.ucBtnOk.BtnFont = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.ucBtnOk.BtnForeColor = System.Drawing.Color.White;
            this.ucBtnOk.BtnText = "自定义呼叫";
            this.ucBtnOk.ConerRadius = 12;
            this.ucBtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtnOk.EnabledMouseEffect = false;
            this.ucBtnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.ucBtnOk.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.ucBtnOk.IsRadius = true;
            this.ucBtnOk.IsShowRect = true;
            this.ucBtnOk.IsShowTips = false;
            this.ucBtnOk.Location = new System.Drawing.Point(16, 423);
            this.ucBtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.ucBtnOk.Name = "ucBtnOk";
            this.ucBtnOk.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.ucBtnOk.RectWidth = 1;
            this.ucBtnOk.Size = new System.Drawing.Size(296, 62);
            this.ucBtnOk.TabIndex = 361;
            this.ucBtnOk.TabStop = false;
            this.ucBtnOk.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.ucBtnOk.TipsText = "";
            this.ucBtnOk.BtnClick += new System.EventHandler(this.ucBtnOk_BtnClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(779, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 711);
            this.label2.TabIndex = 1;
            // 
            // palLeft
            // 
            this.palLeft.Controls.Add(this.tableLayoutPanel4);
            this.palLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palLeft.Location = new System.Drawing.Point(0, 0);
            this.palLeft.Margin = new System.Windows.Forms.Padding(0);
            this.palLeft.Name = "palLeft";
            this.palLeft.Size = new System.Drawing.Size(779, 711);
            this.palLeft.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel7, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(779, 711);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.tableLayoutPanel5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 140);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(779, 571);
            this.panel7.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 567F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(779, 571);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Controls.Add(this.ucMealSalesRowList1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(779, 571);
            this.panel4.TabIndex = 7;
            // 
            // ucMealSalesRowList1
            // 
            this.ucMealSalesRowList1.AutoScroll = true;
            this.ucMealSalesRowList1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucMealSalesRowList1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 777F));
            this.ucMealSalesRowList1.CurrentUCMeal = null;
            this.ucMealSalesRowList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMealSalesRowList1.Location = new System.Drawing.Point(0, 0);
            this.ucMealSalesRowList1.Name = "ucMealSalesRowList1";
            this.ucMealSalesRowList1.Size = new System.Drawing.Size(779, 571);
            this.ucMealSalesRowList1.TabIndex = 0;
            this.ucMealSalesRowList1.ucMealSalesRow = null;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnRefresh);
            this.panel8.Controls.Add(this.btnLBLServed);
            this.panel8.Controls.Add(this.btnLBLComing);
            this.panel8.Controls.Add(this.lblServed);
            this.panel8.Controls.Add(this.lblComing);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(779, 140);
            this.panel8.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.btnRefresh.BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.btnRefresh.BtnFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnRefresh.BtnForeColor = System.Drawing.Color.White;
            this.btnRefresh.BtnText = "刷新";
            this.btnRefresh.ConerRadius = 12;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.EnabledMouseEffect = false;
            this.btnRefresh.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.btnRefresh.IsRadius = true;
            this.btnRefresh.IsShowRect = true;
            this.btnRefresh.IsShowTips = false;
            this.btnRefresh.Location = new System.Drawing.Point(643, 71);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(100, 50);
            this.btnRefresh.TabIndex = 362;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.btnRefresh.TipsText = "";
            this.btnRefresh.BtnClick += new System.EventHandler(this.btnRefresh_BtnClick);
            // 
            // btnLBLServed
            // 
            this.btnLBLServed.BackColor = System.Drawing.Color.White;
            this.btnLBLServed.FlatAppearance.BorderSize = 0;
            this.btnLBLServed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLBLServed.Location = new System.Drawing.Point(401, 45);
            this.btnLBLServed.Name = "btnLBLServed";
            this.btnLBLServed.Size = new System.Drawing.Size(105, 3);
            this.btnLBLServed.TabIndex = 7;
            this.btnLBLServed.UseVisualStyleBackColor = false;
            // 
            // btnLBLComing
            // 
            this.btnLBLComing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(52)))));
            this.btnLBLComing.FlatAppearance.BorderSize = 0;
            this.btnLBLComing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLBLComing.Location = new System.Drawing.Point(242, 45);
            this.btnLBLComing.Name = "btnLBLComing";
            this.btnLBLComing.Size = new System.Drawing.Size(105, 3);
            this.btnLBLComing.TabIndex = 6;
            this.btnLBLComing.UseVisualStyleBackColor = false;
            // 
            // lblServed
            // 
            this.lblServed.AutoSize = true;
            this.lblServed.Font = new System.Drawing.Font("宋体", 16F);
            this.lblServed.Location = new System.Drawing.Point(400, 16);
            this.lblServed.Name = "lblServed";
            this.lblServed.Size = new System.Drawing.Size(109, 22);
            this.lblServed.TabIndex = 2;
            this.lblServed.Text = "请取餐(0)";
            this.lblServed.Click += new System.EventHandler(this.lblServed_Click);
            // 
            // lblComing
            // 
            this.lblComing.AutoSize = true;
            this.lblComing.Font = new System.Drawing.Font("宋体", 16F);
            this.lblComing.Location = new System.Drawing.Point(242, 16);
            this.lblComing.Name = "lblComing";
            this.lblComing.Size = new System.Drawing.Size(109, 22);
            this.lblComing.TabIndex = 1;
            this.lblComing.Text = "准备中(0)";
            this.lblComing.Click += new System.EventHandler(this.lblComing_Click);
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.login_in1;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Controls.Add(this.pictureBox1);
            this.panel9.Controls.Add(this.txtMeal);
            this.panel9.Location = new System.Drawing.Point(130, 70);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(510, 52);
            this.panel9.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.CouponQuery;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(4, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // lblLine
            // 
            this.lblLine.Location = new System.Drawing.Point(0, 181);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(500, 1);
            this.lblLine.TabIndex = 10;
            this.lblLine.Text = "label2";
            // 
            // FrmMealCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 759);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMealCall";
            this.ShowInTaskbar = false;
            this.Text = "锁屏";
            this.Shown += new System.EventHandler(this.FrmLockSys_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmLockSys_Paint);
            this.palHead.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.palContent.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.palRight.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.palLeft.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel palHead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMeal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel palContent;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblSalesNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel palLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblServed;
        private System.Windows.Forms.Label lblComing;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnLBLServed;
        private System.Windows.Forms.Button btnLBLComing;
        private System.Windows.Forms.Panel palRight;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private DrasaRia.TControl.UCButton ucBtnOk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DrasaRia.MainMenu.UCMealSalesRowList ucMealSalesRowList1;
        private System.Windows.Forms.Panel panel4;
        private DrasaRia.MainMenu.UcNumKey NumKey1;
        private DrasaRia.TControl.UCButton btnRefresh;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
    }
}
