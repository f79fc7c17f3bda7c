namespace DrasaRia.CustManageUI
{
    partial class FrmPreCardBuy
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPreCardBuy));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDetails = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkPrintHideCode = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lklblVipman = new System.Windows.Forms.LinkLabel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.palPiliang = new System.Windows.Forms.Panel();
            this.btnPLClose = new DrasaRia.TControl.TButton();
            this.btnPLGenhuan = new DrasaRia.TControl.TButton();
            this.btnPLSearch = new DrasaRia.TControl.TButton();
            this.lblPLName = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtPLEnd = new DrasaRia.TControl.UITextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtPLStart = new DrasaRia.TControl.UITextBox();
            this.btnBatch = new DrasaRia.TControl.TButton();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSearch = new DrasaRia.TControl.UITextBox();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.chkOk = new System.Windows.Forms.DataGridViewImageColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prepaidId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prepaidNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValidDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardParPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.couponType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.palPiliang.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblDetails);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(802, 45);
            this.panel1.TabIndex = 1;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.Font = new System.Drawing.Font("宋体", 14F);
            this.lblDetails.ForeColor = System.Drawing.Color.White;
            this.lblDetails.Location = new System.Drawing.Point(700, 15);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(47, 19);
            this.lblDetails.TabIndex = 21;
            this.lblDetails.Text = "明细";
            this.lblDetails.Click += new System.EventHandler(this.lblDetails_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(753, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 20;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(343, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "购买预付卡";
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.BackColor = System.Drawing.Color.Transparent;
            this.lblF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF5.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF5.Location = new System.Drawing.Point(539, 447);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(21, 16);
            this.lblF5.TabIndex = 30;
            this.lblF5.Text = "F5";
            this.lblF5.Visible = false;
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.BackColor = System.Drawing.Color.Transparent;
            this.lblF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF4.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(426, 447);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(21, 16);
            this.lblF4.TabIndex = 29;
            this.lblF4.Text = "F4";
            this.lblF4.Visible = false;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.Transparent;
            this.lblF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(314, 447);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(21, 16);
            this.lblF3.TabIndex = 28;
            this.lblF3.Text = "F3";
            this.lblF3.Visible = false;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.Transparent;
            this.lblF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(91, 447);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 16);
            this.lblF1.TabIndex = 26;
            this.lblF1.Text = "F1";
            this.lblF1.Visible = false;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblF2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(202, 447);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(21, 16);
            this.lblF2.TabIndex = 27;
            this.lblF2.Text = "F2";
            this.lblF2.Visible = false;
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(44, 455);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(561, 98);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // btnOther
            // 
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOther.FunctionName = null;
            this.btnOther.KeyCode = System.Windows.Forms.Keys.F5;
            this.btnOther.Location = new System.Drawing.Point(451, 3);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(107, 92);
            this.btnOther.TabIndex = 7;
            this.btnOther.Tag = "";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // lblLine3
            // 
            this.lblLine3.ForeColor = System.Drawing.Color.Black;
            this.lblLine3.Location = new System.Drawing.Point(-8, 562);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(800, 1);
            this.lblLine3.TabIndex = 43;
            this.lblLine3.Text = "label1";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(60, 611);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(136, 16);
            this.lblPrint.TabIndex = 38;
            this.lblPrint.Text = "打印购买单据(F6)";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSalesman.Location = new System.Drawing.Point(367, 611);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(112, 16);
            this.lklblSalesman.TabIndex = 39;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "点击选择(F7)";
            this.lklblSalesman.Click += new System.EventHandler(this.lklblSalesman_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(585, 595);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认F12";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(684, 595);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(312, 611);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 40;
            this.label6.Text = "导购员";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkPrintHideCode);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.lklblVipman);
            this.panel3.Controls.Add(this.lblAmt);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.lblTotal);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.palPiliang);
            this.panel3.Controls.Add(this.btnBatch);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.dgvAct);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtNum);
            this.panel3.Controls.Add(this.lblLine3);
            this.panel3.Controls.Add(this.lblLine1);
            this.panel3.Controls.Add(this.lblF2);
            this.panel3.Controls.Add(this.lblF1);
            this.panel3.Controls.Add(this.lblF3);
            this.panel3.Controls.Add(this.lblF4);
            this.panel3.Controls.Add(this.lblF5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.lklblSalesman);
            this.panel3.Controls.Add(this.lblPrint);
            this.panel3.Controls.Add(this.picPrint);
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Location = new System.Drawing.Point(3, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(796, 648);
            this.panel3.TabIndex = 37;
            // 
            // chkPrintHideCode
            // 
            this.chkPrintHideCode.AutoSize = true;
            this.chkPrintHideCode.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintHideCode.Location = new System.Drawing.Point(31, 572);
            this.chkPrintHideCode.Name = "chkPrintHideCode";
            this.chkPrintHideCode.Size = new System.Drawing.Size(195, 20);
            this.chkPrintHideCode.TabIndex = 58;
            this.chkPrintHideCode.Text = "打印卡号隐藏部分*代替";
            this.chkPrintHideCode.UseVisualStyleBackColor = true;
            this.chkPrintHideCode.CheckedChanged += new System.EventHandler(this.chkPrintHideCode_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.Location = new System.Drawing.Point(296, 572);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 57;
            this.label8.Text = "会员信息";
            // 
            // lklblVipman
            // 
            this.lklblVipman.AutoSize = true;
            this.lklblVipman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblVipman.Location = new System.Drawing.Point(367, 572);
            this.lklblVipman.Name = "lklblVipman";
            this.lklblVipman.Size = new System.Drawing.Size(112, 16);
            this.lklblVipman.TabIndex = 56;
            this.lklblVipman.TabStop = true;
            this.lklblVipman.Text = "点击选择(F8)";
            this.lklblVipman.Click += new System.EventHandler(this.lklblVipman_Click);
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Font = new System.Drawing.Font("宋体", 14F);
            this.lblAmt.ForeColor = System.Drawing.Color.Red;
            this.lblAmt.Location = new System.Drawing.Point(680, 516);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(19, 19);
            this.lblAmt.TabIndex = 55;
            this.lblAmt.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 14F);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(653, 516);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 19);
            this.label10.TabIndex = 54;
            this.label10.Text = "¥";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 14F);
            this.label9.Location = new System.Drawing.Point(729, 473);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 19);
            this.label9.TabIndex = 53;
            this.label9.Text = "张";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 14F);
            this.lblTotal.ForeColor = System.Drawing.Color.Blue;
            this.lblTotal.Location = new System.Drawing.Point(680, 473);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(19, 19);
            this.lblTotal.TabIndex = 52;
            this.lblTotal.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 14F);
            this.label7.Location = new System.Drawing.Point(649, 473);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 19);
            this.label7.TabIndex = 51;
            this.label7.Text = "共";
            // 
            // palPiliang
            // 
            this.palPiliang.Controls.Add(this.btnPLClose);
            this.palPiliang.Controls.Add(this.btnPLGenhuan);
            this.palPiliang.Controls.Add(this.btnPLSearch);
            this.palPiliang.Controls.Add(this.lblPLName);
            this.palPiliang.Controls.Add(this.panel6);
            this.palPiliang.Controls.Add(this.label5);
            this.palPiliang.Controls.Add(this.label4);
            this.palPiliang.Controls.Add(this.label1);
            this.palPiliang.Controls.Add(this.panel5);
            this.palPiliang.Location = new System.Drawing.Point(4, 2);
            this.palPiliang.Name = "palPiliang";
            this.palPiliang.Size = new System.Drawing.Size(788, 122);
            this.palPiliang.TabIndex = 50;
            this.palPiliang.Visible = false;
            // 
            // btnPLClose
            // 
            this.btnPLClose.BackColor = System.Drawing.Color.White;
            this.btnPLClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnPLClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLClose.Font = new System.Drawing.Font("宋体", 14F);
            this.btnPLClose.ForeColor = System.Drawing.Color.Black;
            this.btnPLClose.FunctionName = null;
            this.btnPLClose.Location = new System.Drawing.Point(726, 50);
            this.btnPLClose.Name = "btnPLClose";
            this.btnPLClose.Size = new System.Drawing.Size(59, 32);
            this.btnPLClose.TabIndex = 57;
            this.btnPLClose.Text = "关闭";
            this.btnPLClose.UseVisualStyleBackColor = false;
            this.btnPLClose.Click += new System.EventHandler(this.btnPLClose_Click);
            // 
            // btnPLGenhuan
            // 
            this.btnPLGenhuan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnPLGenhuan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnPLGenhuan.FlatAppearance.BorderSize = 0;
            this.btnPLGenhuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLGenhuan.Font = new System.Drawing.Font("宋体", 14F);
            this.btnPLGenhuan.ForeColor = System.Drawing.Color.White;
            this.btnPLGenhuan.FunctionName = null;
            this.btnPLGenhuan.Location = new System.Drawing.Point(630, 12);
            this.btnPLGenhuan.Name = "btnPLGenhuan";
            this.btnPLGenhuan.Size = new System.Drawing.Size(89, 32);
            this.btnPLGenhuan.TabIndex = 56;
            this.btnPLGenhuan.Text = "更换";
            this.btnPLGenhuan.UseVisualStyleBackColor = false;
            this.btnPLGenhuan.Click += new System.EventHandler(this.btnPLGenhuan_Click);
            // 
            // btnPLSearch
            // 
            this.btnPLSearch.FlatAppearance.BorderSize = 0;
            this.btnPLSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnPLSearch.ForeColor = System.Drawing.Color.Black;
            this.btnPLSearch.FunctionName = null;
            this.btnPLSearch.Location = new System.Drawing.Point(634, 65);
            this.btnPLSearch.Name = "btnPLSearch";
            this.btnPLSearch.Size = new System.Drawing.Size(89, 48);
            this.btnPLSearch.TabIndex = 55;
            this.btnPLSearch.Text = "搜索\r\nEnter";
            this.btnPLSearch.UseVisualStyleBackColor = true;
            this.btnPLSearch.Click += new System.EventHandler(this.btnPLSearch_Click);
            // 
            // lblPLName
            // 
            this.lblPLName.AutoSize = true;
            this.lblPLName.Font = new System.Drawing.Font("宋体", 14F);
            this.lblPLName.Location = new System.Drawing.Point(117, 24);
            this.lblPLName.Name = "lblPLName";
            this.lblPLName.Size = new System.Drawing.Size(0, 19);
            this.lblPLName.TabIndex = 53;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Controls.Add(this.txtPLEnd);
            this.panel6.Location = new System.Drawing.Point(394, 66);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(234, 48);
            this.panel6.TabIndex = 52;
            // 
            // txtPLEnd
            // 
            this.txtPLEnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPLEnd.CustomEnter = false;
            this.txtPLEnd.DecLength = 2;
            this.txtPLEnd.Font = new System.Drawing.Font("宋体", 18F);
            this.txtPLEnd.InputType = CommonHelper.TxtInputType.NotControl;
            this.txtPLEnd.KeyBoardType = DrasaRia.TControl.KeyBoardType.UCKeyBorderNum;
            this.txtPLEnd.Location = new System.Drawing.Point(8, 11);
            this.txtPLEnd.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtPLEnd.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.txtPLEnd.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtPLEnd.Name = "txtPLEnd";
            this.txtPLEnd.OldText = null;
            this.txtPLEnd.PromptColor = System.Drawing.Color.Gray;
            this.txtPLEnd.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPLEnd.PromptText = "终止预付卡卡号";
            this.txtPLEnd.RegexPattern = "";
            this.txtPLEnd.Size = new System.Drawing.Size(220, 28);
            this.txtPLEnd.TabIndex = 59;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 14F);
            this.label5.Location = new System.Drawing.Point(359, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 19);
            this.label5.TabIndex = 51;
            this.label5.Text = "—";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14F);
            this.label4.Location = new System.Drawing.Point(3, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 19);
            this.label4.TabIndex = 50;
            this.label4.Text = "预付卡范围:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F);
            this.label1.Location = new System.Drawing.Point(3, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 19);
            this.label1.TabIndex = 49;
            this.label1.Text = "预付卡名称:";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtPLStart);
            this.panel5.Location = new System.Drawing.Point(122, 66);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(234, 48);
            this.panel5.TabIndex = 48;
            // 
            // txtPLStart
            // 
            this.txtPLStart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPLStart.CustomEnter = false;
            this.txtPLStart.DecLength = 2;
            this.txtPLStart.Font = new System.Drawing.Font("宋体", 18F);
            this.txtPLStart.InputType = CommonHelper.TxtInputType.NotControl;
            this.txtPLStart.KeyBoardType = DrasaRia.TControl.KeyBoardType.UCKeyBorderNum;
            this.txtPLStart.Location = new System.Drawing.Point(7, 11);
            this.txtPLStart.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtPLStart.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.txtPLStart.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtPLStart.Name = "txtPLStart";
            this.txtPLStart.OldText = null;
            this.txtPLStart.PromptColor = System.Drawing.Color.Gray;
            this.txtPLStart.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPLStart.PromptText = "起始预付卡卡号";
            this.txtPLStart.RegexPattern = "";
            this.txtPLStart.Size = new System.Drawing.Size(220, 28);
            this.txtPLStart.TabIndex = 58;
            // 
            // btnBatch
            // 
            this.btnBatch.BackColor = System.Drawing.Color.White;
            this.btnBatch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatch.Font = new System.Drawing.Font("宋体", 14F);
            this.btnBatch.ForeColor = System.Drawing.Color.Black;
            this.btnBatch.FunctionName = null;
            this.btnBatch.Location = new System.Drawing.Point(697, 21);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(66, 38);
            this.btnBatch.TabIndex = 49;
            this.btnBatch.Text = "批量";
            this.btnBatch.UseVisualStyleBackColor = false;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(493, 16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(89, 48);
            this.btnSearch.TabIndex = 48;
            this.btnSearch.Text = "搜索Enter";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.txtSearch);
            this.panel2.Location = new System.Drawing.Point(188, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(304, 48);
            this.panel2.TabIndex = 47;
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.CustomEnter = false;
            this.txtSearch.DecLength = 2;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 18F);
            this.txtSearch.InputType = CommonHelper.TxtInputType.NotControl;
            this.txtSearch.KeyBoardType = DrasaRia.TControl.KeyBoardType.UCKeyBorderNum;
            this.txtSearch.Location = new System.Drawing.Point(11, 11);
            this.txtSearch.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtSearch.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.txtSearch.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.OldText = null;
            this.txtSearch.PromptColor = System.Drawing.Color.Gray;
            this.txtSearch.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.PromptText = "输入/扫描预付卡卡号";
            this.txtSearch.RegexPattern = "";
            this.txtSearch.Size = new System.Drawing.Size(282, 28);
            this.txtSearch.TabIndex = 59;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.ColumnHeadersHeight = 35;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkOk,
            this.id,
            this.prepaidId,
            this.prepaidNo,
            this.cardName,
            this.ValidDate,
            this.cardParPrice,
            this.cardSalesPrice,
            this.remark,
            this.dgvBtnDelete,
            this.couponType,
            this.couponValue});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(3, 119);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(790, 307);
            this.dgvAct.TabIndex = 46;
            this.dgvAct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAct_CellClick);
            // 
            // chkOk
            // 
            this.chkOk.DataPropertyName = "actImage";
            this.chkOk.HeaderText = "";
            this.chkOk.MinimumWidth = 45;
            this.chkOk.Name = "chkOk";
            this.chkOk.Width = 45;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // prepaidId
            // 
            this.prepaidId.DataPropertyName = "prepaidId";
            this.prepaidId.HeaderText = "券名称id";
            this.prepaidId.Name = "prepaidId";
            this.prepaidId.Visible = false;
            // 
            // prepaidNo
            // 
            this.prepaidNo.DataPropertyName = "prepaidNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.prepaidNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.prepaidNo.HeaderText = "卡号";
            this.prepaidNo.Name = "prepaidNo";
            this.prepaidNo.ReadOnly = true;
            this.prepaidNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prepaidNo.Width = 160;
            // 
            // cardName
            // 
            this.cardName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cardName.DataPropertyName = "cardName";
            this.cardName.HeaderText = "名称";
            this.cardName.Name = "cardName";
            this.cardName.ReadOnly = true;
            // 
            // ValidDate
            // 
            this.ValidDate.DataPropertyName = "ValidDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ValidDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.ValidDate.HeaderText = "有效期";
            this.ValidDate.Name = "ValidDate";
            this.ValidDate.ReadOnly = true;
            this.ValidDate.Width = 200;
            // 
            // cardParPrice
            // 
            this.cardParPrice.DataPropertyName = "cardParPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Red;
            this.cardParPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.cardParPrice.HeaderText = "面值";
            this.cardParPrice.Name = "cardParPrice";
            this.cardParPrice.ReadOnly = true;
            this.cardParPrice.Width = 60;
            // 
            // cardSalesPrice
            // 
            this.cardSalesPrice.DataPropertyName = "cardSalesPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Red;
            this.cardSalesPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.cardSalesPrice.HeaderText = "售价";
            this.cardSalesPrice.Name = "cardSalesPrice";
            this.cardSalesPrice.ReadOnly = true;
            this.cardSalesPrice.Width = 60;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            this.remark.Width = 60;
            // 
            // dgvBtnDelete
            // 
            this.dgvBtnDelete.DataPropertyName = "dgvBtnDelete";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnDelete.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvBtnDelete.HeaderText = "删除";
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            this.dgvBtnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnDelete.Text = "删除";
            this.dgvBtnDelete.UseColumnTextForLinkValue = true;
            this.dgvBtnDelete.Width = 60;
            // 
            // couponType
            // 
            this.couponType.DataPropertyName = "couponType";
            this.couponType.HeaderText = "类型";
            this.couponType.Name = "couponType";
            this.couponType.Visible = false;
            // 
            // couponValue
            // 
            this.couponValue.DataPropertyName = "couponValue";
            this.couponValue.HeaderText = "面值/折扣";
            this.couponValue.Name = "couponValue";
            this.couponValue.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(269, 611);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 45;
            this.label3.Text = "份";
            // 
            // txtNum
            // 
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNum.Location = new System.Drawing.Point(198, 605);
            this.txtNum.MaxLength = 10;
            this.txtNum.Multiline = true;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(66, 30);
            this.txtNum.TabIndex = 44;
            this.txtNum.Text = "1";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLine1
            // 
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(-4, 440);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(800, 1);
            this.lblLine1.TabIndex = 42;
            this.lblLine1.Text = "label1";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(28, 605);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 37;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // FrmPreCardBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 695);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPreCardBuy";
            this.Text = "会员充值";
            this.Load += new System.EventHandler(this.FrmPreCardBuy_Load);
            this.Shown += new System.EventHandler(this.FrmPreCardBuy_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPreCardBuy_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPreCardBuy_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.palPiliang.ResumeLayout(false);
            this.palPiliang.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrasaRia.TControl.TButton btnOther;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label label3;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private DrasaRia.TControl.TButton btnSearch;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnBatch;
        private System.Windows.Forms.Panel palPiliang;
        private DrasaRia.TControl.TButton btnPLGenhuan;
        private DrasaRia.TControl.TButton btnPLSearch;
        private System.Windows.Forms.Label lblPLName;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private DrasaRia.TControl.TButton btnPLClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponNameDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponRetialPriceDetail;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel lklblVipman;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.CheckBox chkPrintHideCode;
        private DrasaRia.TControl.UITextBox txtPLStart;
        private DrasaRia.TControl.UITextBox txtPLEnd;
        private DrasaRia.TControl.UITextBox txtSearch;
        private System.Windows.Forms.DataGridViewImageColumn chkOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn prepaidId;
        private System.Windows.Forms.DataGridViewTextBoxColumn prepaidNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardParPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponType;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponValue;
    }
}
