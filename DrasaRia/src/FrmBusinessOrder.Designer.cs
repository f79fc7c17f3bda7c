namespace DrasaRia
{
    partial class FrmBusinessOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBusinessOrder));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.PanelHeader = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbpOnlinePay = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLine2 = new System.Windows.Forms.Panel();
            this.lblPayCode = new System.Windows.Forms.Label();
            this.lblCountAmt = new System.Windows.Forms.Label();
            this.lblnumber1 = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.pnlZuo = new System.Windows.Forms.Panel();
            this.dgvAbnormalH = new DrasaRia.TControl.DataGridViewx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlLine3 = new System.Windows.Forms.Panel();
            this.pnlYou = new System.Windows.Forms.Panel();
            this.dgvAbnormalDeils = new DrasaRia.TControl.DataGridViewx();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.pnlLine4 = new System.Windows.Forms.Panel();
            this.btnbatchDelete = new DrasaRia.TControl.UCButton();
            this.btnreplacement = new DrasaRia.TControl.UCButton();
            this.btnDelete = new DrasaRia.TControl.UCButton();
            this.pnlFun1 = new System.Windows.Forms.Panel();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.txtCouponCode = new TextBoxWatermark.WatermarkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFun02 = new System.Windows.Forms.Panel();
            this.btnQuery = new DrasaRia.TControl.UCButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbpVip = new System.Windows.Forms.TableLayoutPanel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.DgvOrder = new DrasaRia.TControl.DataGridViewx();
            this.PanelButtom = new System.Windows.Forms.Panel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.PicPrint = new System.Windows.Forms.PictureBox();
            this.Del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShortcutName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayReturnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tbpHome.SuspendLayout();
            this.PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tbpOnlinePay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlZuo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalH)).BeginInit();
            this.pnlYou.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalDeils)).BeginInit();
            this.pnlFun.SuspendLayout();
            this.pnlFun1.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.pnlFun02.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tbpVip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvOrder)).BeginInit();
            this.PanelButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 3;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tbpHome.Controls.Add(this.ucSplitVLine1, 2, 1);
            this.tbpHome.Controls.Add(this.ucSplitVLine2, 0, 1);
            this.tbpHome.Controls.Add(this.ucSplitHLine2, 1, 3);
            this.tbpHome.Controls.Add(this.PanelHeader, 0, 0);
            this.tbpHome.Controls.Add(this.tabControl1, 1, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tbpHome.Size = new System.Drawing.Size(980, 723);
            this.tbpHome.TabIndex = 0;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine1.Location = new System.Drawing.Point(979, 45);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.tbpHome.SetRowSpan(this.ucSplitVLine1, 3);
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 678);
            this.ucSplitVLine1.TabIndex = 0;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(0, 45);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.tbpHome.SetRowSpan(this.ucSplitVLine2, 3);
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 678);
            this.ucSplitVLine2.TabIndex = 1;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine2.Location = new System.Drawing.Point(1, 723);
            this.ucSplitHLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(978, 1);
            this.ucSplitHLine2.TabIndex = 3;
            this.ucSplitHLine2.TabStop = false;
            // 
            // PanelHeader
            // 
            this.tbpHome.SetColumnSpan(this.PanelHeader, 3);
            this.PanelHeader.Controls.Add(this.label2);
            this.PanelHeader.Controls.Add(this.picClose);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(980, 45);
            this.PanelHeader.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 21F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(391, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 28);
            this.label2.TabIndex = 331;
            this.label2.Text = "业务补单";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.Properties.Resources.return1;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(3, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(45, 45);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 12F);
            this.tabControl1.ItemSize = new System.Drawing.Size(76, 30);
            this.tabControl1.Location = new System.Drawing.Point(1, 45);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(978, 678);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbpOnlinePay);
            this.tabPage2.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(970, 640);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "2";
            this.tabPage2.Text = "支付异常单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbpOnlinePay
            // 
            this.tbpOnlinePay.ColumnCount = 3;
            this.tbpOnlinePay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.tbpOnlinePay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tbpOnlinePay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpOnlinePay.Controls.Add(this.panel1, 2, 2);
            this.tbpOnlinePay.Controls.Add(this.pnlLine, 1, 1);
            this.tbpOnlinePay.Controls.Add(this.pnlZuo, 0, 1);
            this.tbpOnlinePay.Controls.Add(this.pnlLine3, 0, 3);
            this.tbpOnlinePay.Controls.Add(this.pnlYou, 2, 1);
            this.tbpOnlinePay.Controls.Add(this.pnlFun, 2, 3);
            this.tbpOnlinePay.Controls.Add(this.pnlFun1, 0, 0);
            this.tbpOnlinePay.Controls.Add(this.pnlFun02, 2, 0);
            this.tbpOnlinePay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpOnlinePay.Location = new System.Drawing.Point(0, 0);
            this.tbpOnlinePay.Margin = new System.Windows.Forms.Padding(0);
            this.tbpOnlinePay.Name = "tbpOnlinePay";
            this.tbpOnlinePay.RowCount = 4;
            this.tbpOnlinePay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpOnlinePay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpOnlinePay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tbpOnlinePay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpOnlinePay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpOnlinePay.Size = new System.Drawing.Size(970, 640);
            this.tbpOnlinePay.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlLine2);
            this.panel1.Controls.Add(this.lblPayCode);
            this.panel1.Controls.Add(this.lblCountAmt);
            this.panel1.Controls.Add(this.lblnumber1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(361, 557);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(609, 38);
            this.panel1.TabIndex = 5;
            // 
            // pnlLine2
            // 
            this.pnlLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine2.Location = new System.Drawing.Point(0, 0);
            this.pnlLine2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine2.Name = "pnlLine2";
            this.pnlLine2.Size = new System.Drawing.Size(609, 1);
            this.pnlLine2.TabIndex = 7;
            // 
            // lblPayCode
            // 
            this.lblPayCode.AutoSize = true;
            this.lblPayCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPayCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblPayCode.Location = new System.Drawing.Point(355, 12);
            this.lblPayCode.Name = "lblPayCode";
            this.lblPayCode.Size = new System.Drawing.Size(80, 16);
            this.lblPayCode.TabIndex = 6;
            this.lblPayCode.Text = "支付方式:";
            // 
            // lblCountAmt
            // 
            this.lblCountAmt.AutoSize = true;
            this.lblCountAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCountAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCountAmt.Location = new System.Drawing.Point(156, 12);
            this.lblCountAmt.Name = "lblCountAmt";
            this.lblCountAmt.Size = new System.Drawing.Size(64, 16);
            this.lblCountAmt.TabIndex = 5;
            this.lblCountAmt.Text = "总金额:";
            // 
            // lblnumber1
            // 
            this.lblnumber1.AutoSize = true;
            this.lblnumber1.Font = new System.Drawing.Font("宋体", 12F);
            this.lblnumber1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblnumber1.Location = new System.Drawing.Point(14, 12);
            this.lblnumber1.Name = "lblnumber1";
            this.lblnumber1.Size = new System.Drawing.Size(48, 16);
            this.lblnumber1.TabIndex = 4;
            this.lblnumber1.Text = "件数:";
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLine.Location = new System.Drawing.Point(360, 45);
            this.pnlLine.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine.Name = "pnlLine";
            this.tbpOnlinePay.SetRowSpan(this.pnlLine, 2);
            this.pnlLine.Size = new System.Drawing.Size(1, 550);
            this.pnlLine.TabIndex = 2;
            // 
            // pnlZuo
            // 
            this.pnlZuo.Controls.Add(this.dgvAbnormalH);
            this.pnlZuo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZuo.Location = new System.Drawing.Point(0, 45);
            this.pnlZuo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlZuo.Name = "pnlZuo";
            this.tbpOnlinePay.SetRowSpan(this.pnlZuo, 2);
            this.pnlZuo.Size = new System.Drawing.Size(360, 550);
            this.pnlZuo.TabIndex = 0;
            // 
            // dgvAbnormalH
            // 
            this.dgvAbnormalH.AllowUserToAddRows = false;
            this.dgvAbnormalH.AllowUserToDeleteRows = false;
            this.dgvAbnormalH.AllowUserToResizeColumns = false;
            this.dgvAbnormalH.AllowUserToResizeRows = false;
            this.dgvAbnormalH.BackgroundColor = System.Drawing.Color.White;
            this.dgvAbnormalH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAbnormalH.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAbnormalH.ColumnHeadersHeight = 35;
            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.CreatedTime,
            this.tableName,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(3)))), ((int)(((byte)(2)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAbnormalH.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAbnormalH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAbnormalH.EnableHeadersVisualStyles = false;
            this.dgvAbnormalH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAbnormalH.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dgvAbnormalH.Location = new System.Drawing.Point(0, 0);
            this.dgvAbnormalH.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAbnormalH.Name = "dgvAbnormalH";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAbnormalH.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAbnormalH.RowHeadersVisible = false;
            this.dgvAbnormalH.RowHeadersWidth = 35;
            this.dgvAbnormalH.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAbnormalH.RowTemplate.Height = 40;
            this.dgvAbnormalH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbnormalH.Size = new System.Drawing.Size(360, 550);
            this.dgvAbnormalH.TabIndex = 6;
            this.dgvAbnormalH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAbnormalH_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // CreatedTime
            // 
            this.CreatedTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CreatedTime.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CreatedTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.CreatedTime.HeaderText = "时间";
            this.CreatedTime.MinimumWidth = 110;
            this.CreatedTime.Name = "CreatedTime";
            this.CreatedTime.ReadOnly = true;
            // 
            // tableName
            // 
            this.tableName.DataPropertyName = "tableName";
            this.tableName.HeaderText = "订单ID";
            this.tableName.MinimumWidth = 150;
            this.tableName.Name = "tableName";
            this.tableName.ReadOnly = true;
            this.tableName.Width = 160;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FileName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn4.HeaderText = "FileName";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Id";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn5.HeaderText = "Id";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // pnlLine3
            // 
            this.pnlLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine3.Location = new System.Drawing.Point(0, 595);
            this.pnlLine3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine3.Name = "pnlLine3";
            this.pnlLine3.Size = new System.Drawing.Size(360, 1);
            this.pnlLine3.TabIndex = 7;
            // 
            // pnlYou
            // 
            this.pnlYou.Controls.Add(this.dgvAbnormalDeils);
            this.pnlYou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlYou.Location = new System.Drawing.Point(361, 45);
            this.pnlYou.Margin = new System.Windows.Forms.Padding(0);
            this.pnlYou.Name = "pnlYou";
            this.pnlYou.Size = new System.Drawing.Size(609, 511);
            this.pnlYou.TabIndex = 1;
            // 
            // dgvAbnormalDeils
            // 
            this.dgvAbnormalDeils.AllowUserToAddRows = false;
            this.dgvAbnormalDeils.AllowUserToDeleteRows = false;
            this.dgvAbnormalDeils.AllowUserToResizeColumns = false;
            this.dgvAbnormalDeils.AllowUserToResizeRows = false;
            this.dgvAbnormalDeils.BackgroundColor = System.Drawing.Color.White;
            this.dgvAbnormalDeils.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAbnormalDeils.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvAbnormalDeils.ColumnHeadersHeight = 35;
            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalDeils.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.SalesAmt});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(3)))), ((int)(((byte)(2)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAbnormalDeils.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvAbnormalDeils.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAbnormalDeils.EnableHeadersVisualStyles = false;
            this.dgvAbnormalDeils.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAbnormalDeils.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dgvAbnormalDeils.Location = new System.Drawing.Point(0, 0);
            this.dgvAbnormalDeils.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAbnormalDeils.Name = "dgvAbnormalDeils";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAbnormalDeils.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvAbnormalDeils.RowHeadersVisible = false;
            this.dgvAbnormalDeils.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAbnormalDeils.RowTemplate.Height = 40;
            this.dgvAbnormalDeils.Size = new System.Drawing.Size(609, 511);
            this.dgvAbnormalDeils.TabIndex = 6;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.DividerWidth = 2;
            this.id.HeaderText = "id";
            this.id.MinimumWidth = 158;
            this.id.Name = "id";
            this.id.Visible = false;
            this.id.Width = 158;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "LineNo";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn9.HeaderText = "序号";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 56;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 56;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "ItemCode";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn10.HeaderText = "条码";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 140;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "ItemName";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn11.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 140;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "UnitName";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn12.HeaderText = "单位";
            this.dataGridViewTextBoxColumn12.MinimumWidth = 55;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 55;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn13.HeaderText = "售价";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 85;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "SalesQty";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn14.HeaderText = "数量";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 85;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 85;
            // 
            // SalesAmt
            // 
            this.SalesAmt.DataPropertyName = "SalesAmt";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SalesAmt.DefaultCellStyle = dataGridViewCellStyle17;
            this.SalesAmt.HeaderText = "小计";
            this.SalesAmt.MinimumWidth = 85;
            this.SalesAmt.Name = "SalesAmt";
            this.SalesAmt.ReadOnly = true;
            this.SalesAmt.Width = 85;
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.pnlLine4);
            this.pnlFun.Controls.Add(this.btnbatchDelete);
            this.pnlFun.Controls.Add(this.btnreplacement);
            this.pnlFun.Controls.Add(this.btnDelete);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(361, 595);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(609, 45);
            this.pnlFun.TabIndex = 6;
            // 
            // pnlLine4
            // 
            this.pnlLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlLine4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine4.Location = new System.Drawing.Point(0, 0);
            this.pnlLine4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine4.Name = "pnlLine4";
            this.pnlLine4.Size = new System.Drawing.Size(609, 1);
            this.pnlLine4.TabIndex = 21;
            // 
            // btnbatchDelete
            // 
            this.btnbatchDelete.BackColor = System.Drawing.Color.White;
            this.btnbatchDelete.BtnBackColor = System.Drawing.Color.White;
            this.btnbatchDelete.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnbatchDelete.BtnForeColor = System.Drawing.Color.White;
            this.btnbatchDelete.BtnText = "批量删除";
            this.btnbatchDelete.ConerRadius = 5;
            this.btnbatchDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnbatchDelete.EnabledMouseEffect = false;
            this.btnbatchDelete.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnbatchDelete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnbatchDelete.IsRadius = true;
            this.btnbatchDelete.IsShowRect = true;
            this.btnbatchDelete.IsShowTips = false;
            this.btnbatchDelete.Location = new System.Drawing.Point(270, 4);
            this.btnbatchDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnbatchDelete.Name = "btnbatchDelete";
            this.btnbatchDelete.RectColor = System.Drawing.Color.Empty;
            this.btnbatchDelete.RectWidth = 1;
            this.btnbatchDelete.Size = new System.Drawing.Size(100, 40);
            this.btnbatchDelete.TabIndex = 20;
            this.btnbatchDelete.TabStop = false;
            this.btnbatchDelete.TipsColor = System.Drawing.Color.Empty;
            this.btnbatchDelete.TipsText = "";
            this.btnbatchDelete.BtnClick += new System.EventHandler(this.btnbatchDelete_BtnClick);
            // 
            // btnreplacement
            // 
            this.btnreplacement.BackColor = System.Drawing.Color.White;
            this.btnreplacement.BtnBackColor = System.Drawing.Color.White;
            this.btnreplacement.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnreplacement.BtnForeColor = System.Drawing.Color.White;
            this.btnreplacement.BtnText = "补单F11";
            this.btnreplacement.ConerRadius = 5;
            this.btnreplacement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnreplacement.EnabledMouseEffect = false;
            this.btnreplacement.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnreplacement.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnreplacement.IsRadius = true;
            this.btnreplacement.IsShowRect = true;
            this.btnreplacement.IsShowTips = false;
            this.btnreplacement.Location = new System.Drawing.Point(504, 4);
            this.btnreplacement.Margin = new System.Windows.Forms.Padding(0);
            this.btnreplacement.Name = "btnreplacement";
            this.btnreplacement.RectColor = System.Drawing.Color.Empty;
            this.btnreplacement.RectWidth = 1;
            this.btnreplacement.Size = new System.Drawing.Size(100, 40);
            this.btnreplacement.TabIndex = 19;
            this.btnreplacement.TabStop = false;
            this.btnreplacement.TipsColor = System.Drawing.Color.Empty;
            this.btnreplacement.TipsText = "";
            this.btnreplacement.BtnClick += new System.EventHandler(this.btnreplacement_BtnClick);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.BtnBackColor = System.Drawing.Color.White;
            this.btnDelete.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnDelete.BtnForeColor = System.Drawing.Color.White;
            this.btnDelete.BtnText = "删除F12";
            this.btnDelete.ConerRadius = 5;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.EnabledMouseEffect = false;
            this.btnDelete.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.IsRadius = true;
            this.btnDelete.IsShowRect = true;
            this.btnDelete.IsShowTips = false;
            this.btnDelete.Location = new System.Drawing.Point(387, 4);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RectColor = System.Drawing.Color.Empty;
            this.btnDelete.RectWidth = 1;
            this.btnDelete.Size = new System.Drawing.Size(100, 40);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.TabStop = false;
            this.btnDelete.TipsColor = System.Drawing.Color.Empty;
            this.btnDelete.TipsText = "";
            this.btnDelete.BtnClick += new System.EventHandler(this.btnDelete_BtnClick);
            // 
            // pnlFun1
            // 
            this.tbpOnlinePay.SetColumnSpan(this.pnlFun1, 2);
            this.pnlFun1.Controls.Add(this.pnlQuery);
            this.pnlFun1.Controls.Add(this.label1);
            this.pnlFun1.Location = new System.Drawing.Point(0, 0);
            this.pnlFun1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun1.Name = "pnlFun1";
            this.pnlFun1.Size = new System.Drawing.Size(361, 45);
            this.pnlFun1.TabIndex = 8;
            // 
            // pnlQuery
            // 
            this.pnlQuery.BackgroundImage = global::DrasaRia.Properties.Resources.Couponbg;
            this.pnlQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlQuery.Controls.Add(this.txtCouponCode);
            this.pnlQuery.Location = new System.Drawing.Point(101, 5);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(257, 35);
            this.pnlQuery.TabIndex = 1;
            // 
            // txtCouponCode
            // 
            this.txtCouponCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCouponCode.EmptyTextTip = null;
            this.txtCouponCode.Font = new System.Drawing.Font("宋体", 12F);
            this.txtCouponCode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtCouponCode.Location = new System.Drawing.Point(6, 8);
            this.txtCouponCode.MaxLength = 50;
            this.txtCouponCode.Name = "txtCouponCode";
            this.txtCouponCode.ShortcutsEnabled = false;
            this.txtCouponCode.Size = new System.Drawing.Size(248, 19);
            this.txtCouponCode.TabIndex = 53;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F);
            this.label1.Location = new System.Drawing.Point(17, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "订单ID:";
            // 
            // pnlFun02
            // 
            this.pnlFun02.Controls.Add(this.btnQuery);
            this.pnlFun02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun02.Location = new System.Drawing.Point(361, 0);
            this.pnlFun02.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun02.Name = "pnlFun02";
            this.pnlFun02.Size = new System.Drawing.Size(609, 45);
            this.pnlFun02.TabIndex = 9;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.White;
            this.btnQuery.BtnBackColor = System.Drawing.Color.White;
            this.btnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnQuery.BtnForeColor = System.Drawing.Color.White;
            this.btnQuery.BtnText = "查询";
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.EnabledMouseEffect = false;
            this.btnQuery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.IsShowTips = false;
            this.btnQuery.Location = new System.Drawing.Point(24, 2);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.Empty;
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(100, 40);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.TabStop = false;
            this.btnQuery.TipsColor = System.Drawing.Color.Empty;
            this.btnQuery.TipsText = "";
            this.btnQuery.BtnClick += new System.EventHandler(this.btnQuery_BtnClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tbpVip);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(970, 640);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "1";
            this.tabPage1.Text = "会员异常单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbpVip
            // 
            this.tbpVip.ColumnCount = 1;
            this.tbpVip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpVip.Controls.Add(this.pagerControl1, 0, 1);
            this.tbpVip.Controls.Add(this.DgvOrder, 0, 0);
            this.tbpVip.Controls.Add(this.PanelButtom, 0, 2);
            this.tbpVip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpVip.Location = new System.Drawing.Point(0, 0);
            this.tbpVip.Margin = new System.Windows.Forms.Padding(0);
            this.tbpVip.Name = "tbpVip";
            this.tbpVip.RowCount = 3;
            this.tbpVip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpVip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tbpVip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpVip.Size = new System.Drawing.Size(970, 640);
            this.tbpVip.TabIndex = 7;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Location = new System.Drawing.Point(1, 554);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(1);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 10;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(964, 40);
            this.pagerControl1.TabIndex = 6;
            // 
            // DgvOrder
            // 
            this.DgvOrder.AllowDrop = true;
            this.DgvOrder.AllowUserToAddRows = false;
            this.DgvOrder.AllowUserToDeleteRows = false;
            this.DgvOrder.AllowUserToResizeColumns = false;
            this.DgvOrder.AllowUserToResizeRows = false;
            this.DgvOrder.BackgroundColor = System.Drawing.Color.White;
            this.DgvOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.DgvOrder.ColumnHeadersHeight = 35;
            this.DgvOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Del,
            this.OrderNo,
            this.ShortcutName,
            this.PayReturnNo,
            this.OrderId1,
            this.PayName,
            this.OrderAmt,
            this.BStatusName,
            this.OStatusName,
            this.Column1,
            this.Operate});
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(3)))), ((int)(((byte)(2)))));
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvOrder.DefaultCellStyle = dataGridViewCellStyle19;
            this.DgvOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvOrder.EnableHeadersVisualStyles = false;
            this.DgvOrder.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DgvOrder.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.DgvOrder.Location = new System.Drawing.Point(0, 0);
            this.DgvOrder.Margin = new System.Windows.Forms.Padding(0);
            this.DgvOrder.Name = "DgvOrder";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvOrder.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.DgvOrder.RowHeadersVisible = false;
            this.DgvOrder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvOrder.RowTemplate.Height = 40;
            this.DgvOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvOrder.Size = new System.Drawing.Size(970, 553);
            this.DgvOrder.TabIndex = 5;
            this.DgvOrder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvOrderCellClick);
            // 
            // PanelButtom
            // 
            this.PanelButtom.Controls.Add(this.lblPrint);
            this.PanelButtom.Controls.Add(this.PicPrint);
            this.PanelButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelButtom.Location = new System.Drawing.Point(0, 595);
            this.PanelButtom.Margin = new System.Windows.Forms.Padding(0);
            this.PanelButtom.Name = "PanelButtom";
            this.PanelButtom.Size = new System.Drawing.Size(970, 45);
            this.PanelButtom.TabIndex = 6;
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(43, 12);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(136, 16);
            this.lblPrint.TabIndex = 40;
            this.lblPrint.Text = "打印单据(Ctrl+P)";
            this.lblPrint.Click += new System.EventHandler(this.PicPrintClick);
            // 
            // PicPrint
            // 
            this.PicPrint.Location = new System.Drawing.Point(11, 6);
            this.PicPrint.Name = "PicPrint";
            this.PicPrint.Size = new System.Drawing.Size(28, 28);
            this.PicPrint.TabIndex = 39;
            this.PicPrint.TabStop = false;
            this.PicPrint.Click += new System.EventHandler(this.PicPrintClick);
            // 
            // Del
            // 
            this.Del.DataPropertyName = "LinkTip";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Del.DefaultCellStyle = dataGridViewCellStyle21;
            this.Del.HeaderText = "删除";
            this.Del.MinimumWidth = 65;
            this.Del.Name = "Del";
            this.Del.ReadOnly = true;
            this.Del.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Del.Text = "删除";
            this.Del.ToolTipText = "删除此行";
            this.Del.Width = 65;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OrderNo.DefaultCellStyle = dataGridViewCellStyle22;
            this.OrderNo.HeaderText = "单号";
            this.OrderNo.MinimumWidth = 165;
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.Visible = false;
            this.OrderNo.Width = 165;
            // 
            // ShortcutName
            // 
            this.ShortcutName.DataPropertyName = "ShortcutName";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ShortcutName.DefaultCellStyle = dataGridViewCellStyle23;
            this.ShortcutName.HeaderText = "快捷键";
            this.ShortcutName.MinimumWidth = 70;
            this.ShortcutName.Name = "ShortcutName";
            this.ShortcutName.ReadOnly = true;
            this.ShortcutName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShortcutName.Width = 70;
            // 
            // PayReturnNo
            // 
            this.PayReturnNo.DataPropertyName = "PayReturnNo";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PayReturnNo.DefaultCellStyle = dataGridViewCellStyle24;
            this.PayReturnNo.HeaderText = "充值流水号";
            this.PayReturnNo.MinimumWidth = 140;
            this.PayReturnNo.Name = "PayReturnNo";
            this.PayReturnNo.Width = 140;
            // 
            // OrderId1
            // 
            this.OrderId1.DataPropertyName = "OrderId";
            this.OrderId1.HeaderText = "第三方请求订单号";
            this.OrderId1.MinimumWidth = 140;
            this.OrderId1.Name = "OrderId1";
            this.OrderId1.Width = 140;
            // 
            // PayName
            // 
            this.PayName.DataPropertyName = "PayName";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PayName.DefaultCellStyle = dataGridViewCellStyle25;
            this.PayName.HeaderText = "支付名称";
            this.PayName.Name = "PayName";
            this.PayName.ReadOnly = true;
            this.PayName.Width = 85;
            // 
            // OrderAmt
            // 
            this.OrderAmt.DataPropertyName = "OrderAmt";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OrderAmt.DefaultCellStyle = dataGridViewCellStyle26;
            this.OrderAmt.HeaderText = "金额";
            this.OrderAmt.MinimumWidth = 80;
            this.OrderAmt.Name = "OrderAmt";
            this.OrderAmt.ReadOnly = true;
            this.OrderAmt.Width = 80;
            // 
            // BStatusName
            // 
            this.BStatusName.DataPropertyName = "BStatusName";
            this.BStatusName.HeaderText = "支付状态";
            this.BStatusName.Name = "BStatusName";
            this.BStatusName.ReadOnly = true;
            this.BStatusName.Width = 80;
            // 
            // OStatusName
            // 
            this.OStatusName.DataPropertyName = "OStatusName";
            this.OStatusName.HeaderText = "订单状态";
            this.OStatusName.Name = "OStatusName";
            this.OStatusName.ReadOnly = true;
            this.OStatusName.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "CreatedTime";
            this.Column1.HeaderText = "时间";
            this.Column1.Name = "Column1";
            this.Column1.Width = 140;
            // 
            // Operate
            // 
            this.Operate.DataPropertyName = "Operate";
            this.Operate.HeaderText = "操作";
            this.Operate.MinimumWidth = 85;
            this.Operate.Name = "Operate";
            this.Operate.ReadOnly = true;
            this.Operate.Width = 85;
            // 
            // FrmBusinessOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 723);
            this.Controls.Add(this.tbpHome);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBusinessOrder";
            this.Text = "业务补单";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBusinessOrderKeyDown);
            this.tbpHome.ResumeLayout(false);
            this.PanelHeader.ResumeLayout(false);
            this.PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tbpOnlinePay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlZuo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalH)).EndInit();
            this.pnlYou.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbnormalDeils)).EndInit();
            this.pnlFun.ResumeLayout(false);
            this.pnlFun1.ResumeLayout(false);
            this.pnlFun1.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.pnlFun02.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tbpVip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvOrder)).EndInit();
            this.PanelButtom.ResumeLayout(false);
            this.PanelButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicPrint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine2;
        private System.Windows.Forms.Panel PanelHeader;
        private System.Windows.Forms.PictureBox picClose;
        private DrasaRia.TControl.DataGridViewx DgvOrder;
        private System.Windows.Forms.Panel PanelButtom;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.PictureBox PicPrint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tbpVip;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tbpOnlinePay;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Panel pnlZuo;
        private DrasaRia.TControl.DataGridViewx dgvAbnormalH;
        private System.Windows.Forms.Panel pnlYou;
        private DrasaRia.TControl.DataGridViewx dgvAbnormalDeils;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlLine2;
        private System.Windows.Forms.Label lblPayCode;
        private System.Windows.Forms.Label lblCountAmt;
        private System.Windows.Forms.Label lblnumber1;
        private System.Windows.Forms.Panel pnlFun;
        private System.Windows.Forms.Panel pnlLine3;
        private DrasaRia.TControl.UCButton btnbatchDelete;
        private DrasaRia.TControl.UCButton btnreplacement;
        private DrasaRia.TControl.UCButton btnDelete;
        private System.Windows.Forms.Panel pnlLine4;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesAmt;
        private System.Windows.Forms.Panel pnlFun1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlQuery;
        public TextBoxWatermark.WatermarkTextBox txtCouponCode;
        private System.Windows.Forms.Panel pnlFun02;
        private DrasaRia.TControl.UCButton btnQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn tableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewLinkColumn Del;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShortcutName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayReturnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderId1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn BStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn Operate;
    }
}
