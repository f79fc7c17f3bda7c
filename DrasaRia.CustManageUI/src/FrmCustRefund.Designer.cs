namespace DrasaRia.CustManageUI {
    partial class FrmCustRefund {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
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
            this.tbphome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTltie = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.tabC = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbp1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv = new DrasaRia.TControl.TDataGridView();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transactionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnRefund = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbp02 = new System.Windows.Forms.TableLayoutPanel();
            this.pagerControl2 = new DrasaRia.TControl.PagerControl();
            this.dgvRefund = new DrasaRia.TControl.TDataGridView();
            this.RLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RCustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RrechargeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refundTransNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RrechargeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RfreeAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rposid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RpayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RCreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnQuery = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvBtnAdd = new System.Windows.Forms.DataGridViewButtonColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freePointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preBalanceAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payChangeAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isUploadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeleteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.define2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aprrovedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesmanIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesmanNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesmanCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chipCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rechargeactIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttlRechargeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.handoverIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkCustUseAddPointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isCustRefundDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bizTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minCustValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orgCzAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preOrgCzAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preFreeAmtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custRecRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payChannelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transactionIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custRechargeLedgerMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnl03 = new System.Windows.Forms.Panel();
            this.btnRefund = new DrasaRia.TControl.UCButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAbnormal = new DrasaRia.TControl.UCButton();
            this.tbphome.SuspendLayout();
            this.pnlTltie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlFun.SuspendLayout();
            this.tabC.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tbp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tbp02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custRechargeLedgerMasterBindingSource)).BeginInit();
            this.pnl03.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbphome
            // 
            this.tbphome.ColumnCount = 1;
            this.tbphome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbphome.Controls.Add(this.pnlTltie, 0, 0);
            this.tbphome.Controls.Add(this.pnlFun, 0, 2);
            this.tbphome.Controls.Add(this.pnl03, 0, 1);
            this.tbphome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbphome.Location = new System.Drawing.Point(0, 0);
            this.tbphome.Margin = new System.Windows.Forms.Padding(0);
            this.tbphome.Name = "tbphome";
            this.tbphome.RowCount = 4;
            this.tbphome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbphome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbphome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbphome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tbphome.Size = new System.Drawing.Size(900, 723);
            this.tbphome.TabIndex = 0;
            // 
            // pnlTltie
            // 
            this.pnlTltie.BackColor = System.Drawing.Color.Silver;
            this.pnlTltie.Controls.Add(this.label2);
            this.pnlTltie.Controls.Add(this.picClose);
            this.pnlTltie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTltie.Location = new System.Drawing.Point(0, 0);
            this.pnlTltie.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTltie.Name = "pnlTltie";
            this.pnlTltie.Size = new System.Drawing.Size(900, 48);
            this.pnlTltie.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(393, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TabIndex = 332;
            this.label2.Text = "会员充值退款";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.return1;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(2, 1);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(45, 45);
            this.picClose.TabIndex = 331;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.tabC);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 93);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(900, 630);
            this.pnlFun.TabIndex = 8;
            // 
            // tabC
            // 
            this.tabC.Controls.Add(this.tabPage1);
            this.tabC.Controls.Add(this.tabPage2);
            this.tabC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabC.ItemSize = new System.Drawing.Size(0, 1);
            this.tabC.Location = new System.Drawing.Point(0, 0);
            this.tabC.Margin = new System.Windows.Forms.Padding(0);
            this.tabC.Name = "tabC";
            this.tabC.Padding = new System.Drawing.Point(0, 0);
            this.tabC.SelectedIndex = 0;
            this.tabC.Size = new System.Drawing.Size(900, 630);
            this.tabC.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tbp1);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(892, 621);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbp1
            // 
            this.tbp1.ColumnCount = 1;
            this.tbp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp1.Controls.Add(this.dgv, 0, 0);
            this.tbp1.Controls.Add(this.pagerControl1, 0, 1);
            this.tbp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbp1.Location = new System.Drawing.Point(0, 0);
            this.tbp1.Margin = new System.Windows.Forms.Padding(0);
            this.tbp1.Name = "tbp1";
            this.tbp1.RowCount = 2;
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbp1.Size = new System.Drawing.Size(892, 621);
            this.tbp1.TabIndex = 0;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeight = 35;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.CustCode,
            this.rechargeNo,
            this.rechargeAmt,
            this.freeAmt,
            this.posid,
            this.payName,
            this.CreatedTime,
            this.Id,
            this.custId,
            this.payCode,
            this.transactionId,
            this.dgvBtnRefund});
            this.dgv.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgv.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Margin = new System.Windows.Forms.Padding(0);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 11F);
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowTemplate.Height = 35;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(892, 581);
            this.dgv.TabIndex = 2;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 50;
            // 
            // CustCode
            // 
            this.CustCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CustCode.DataPropertyName = "CustCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CustCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.CustCode.HeaderText = "卡号";
            this.CustCode.Name = "CustCode";
            this.CustCode.ReadOnly = true;
            // 
            // rechargeNo
            // 
            this.rechargeNo.DataPropertyName = "rechargeNo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.rechargeNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.rechargeNo.HeaderText = "业务编号";
            this.rechargeNo.Name = "rechargeNo";
            this.rechargeNo.ReadOnly = true;
            this.rechargeNo.Width = 200;
            // 
            // rechargeAmt
            // 
            this.rechargeAmt.DataPropertyName = "rechargeAmt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rechargeAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.rechargeAmt.HeaderText = "充值金额";
            this.rechargeAmt.Name = "rechargeAmt";
            this.rechargeAmt.ReadOnly = true;
            this.rechargeAmt.Width = 80;
            // 
            // freeAmt
            // 
            this.freeAmt.DataPropertyName = "freeAmt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.freeAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.freeAmt.HeaderText = "赠送金额";
            this.freeAmt.Name = "freeAmt";
            this.freeAmt.ReadOnly = true;
            this.freeAmt.Width = 80;
            // 
            // posid
            // 
            this.posid.DataPropertyName = "posid";
            this.posid.HeaderText = "终端";
            this.posid.Name = "posid";
            this.posid.ReadOnly = true;
            this.posid.Width = 60;
            // 
            // payName
            // 
            this.payName.DataPropertyName = "payName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.payName.DefaultCellStyle = dataGridViewCellStyle10;
            this.payName.HeaderText = "支付方式";
            this.payName.Name = "payName";
            this.payName.ReadOnly = true;
            this.payName.Width = 80;
            // 
            // CreatedTime
            // 
            this.CreatedTime.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CreatedTime.DefaultCellStyle = dataGridViewCellStyle11;
            this.CreatedTime.HeaderText = "时间";
            this.CreatedTime.Name = "CreatedTime";
            this.CreatedTime.ReadOnly = true;
            this.CreatedTime.Width = 160;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // custId
            // 
            this.custId.DataPropertyName = "custId";
            this.custId.HeaderText = "custId";
            this.custId.Name = "custId";
            this.custId.ReadOnly = true;
            this.custId.Visible = false;
            // 
            // payCode
            // 
            this.payCode.DataPropertyName = "payCode";
            this.payCode.HeaderText = "payCode";
            this.payCode.Name = "payCode";
            this.payCode.ReadOnly = true;
            this.payCode.Visible = false;
            // 
            // transactionId
            // 
            this.transactionId.DataPropertyName = "transactionId";
            this.transactionId.HeaderText = "transactionId";
            this.transactionId.Name = "transactionId";
            this.transactionId.ReadOnly = true;
            this.transactionId.Visible = false;
            // 
            // dgvBtnRefund
            // 
            this.dgvBtnRefund.DataPropertyName = "dgvBtnRefund";
            this.dgvBtnRefund.HeaderText = "退款";
            this.dgvBtnRefund.Name = "dgvBtnRefund";
            this.dgvBtnRefund.ReadOnly = true;
            this.dgvBtnRefund.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnRefund.Text = "退款";
            this.dgvBtnRefund.ToolTipText = "退款";
            this.dgvBtnRefund.UseColumnTextForButtonValue = true;
            this.dgvBtnRefund.Width = 70;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 581);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(892, 40);
            this.pagerControl1.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbp02);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(892, 621);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbp02
            // 
            this.tbp02.ColumnCount = 1;
            this.tbp02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp02.Controls.Add(this.pagerControl2, 0, 1);
            this.tbp02.Controls.Add(this.dgvRefund, 0, 0);
            this.tbp02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbp02.Location = new System.Drawing.Point(0, 0);
            this.tbp02.Margin = new System.Windows.Forms.Padding(0);
            this.tbp02.Name = "tbp02";
            this.tbp02.RowCount = 2;
            this.tbp02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbp02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbp02.Size = new System.Drawing.Size(892, 621);
            this.tbp02.TabIndex = 1;
            // 
            // pagerControl2
            // 
            this.pagerControl2.BackColor = System.Drawing.Color.White;
            this.pagerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl2.Location = new System.Drawing.Point(0, 581);
            this.pagerControl2.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl2.Name = "pagerControl2";
            this.pagerControl2.PageIndex = 1;
            this.pagerControl2.PageSize = 20;
            this.pagerControl2.RecordCount = 0;
            this.pagerControl2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl2.Size = new System.Drawing.Size(892, 40);
            this.pagerControl2.TabIndex = 8;
            // 
            // dgvRefund
            // 
            this.dgvRefund.AllowUserToAddRows = false;
            this.dgvRefund.AllowUserToDeleteRows = false;
            this.dgvRefund.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightCyan;
            this.dgvRefund.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvRefund.AutoGenerateColumns = false;
            this.dgvRefund.BackgroundColor = System.Drawing.Color.White;
            this.dgvRefund.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRefund.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRefund.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvRefund.ColumnHeadersHeight = 35;
            this.dgvRefund.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefund.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RLineNo,
            this.RCustCode,
            this.RrechargeNo,
            this.refundTransNoDataGridViewTextBoxColumn,
            this.RrechargeAmt,
            this.RfreeAmt,
            this.Rposid,
            this.RpayName,
            this.RCreatedTime,
            this.dgvBtnQuery,
            this.dgvBtnAdd,
            this.idDataGridViewTextBoxColumn,
            this.storeCodeDataGridViewTextBoxColumn,
            this.posIdDataGridViewTextBoxColumn,
            this.custIdDataGridViewTextBoxColumn,
            this.rechargeDateDataGridViewTextBoxColumn,
            this.rechargeNoDataGridViewTextBoxColumn,
            this.rechargeTypeDataGridViewTextBoxColumn,
            this.rechargeAmtDataGridViewTextBoxColumn,
            this.freeAmtDataGridViewTextBoxColumn,
            this.freePointDataGridViewTextBoxColumn,
            this.preBalanceAmtDataGridViewTextBoxColumn,
            this.remarkDataGridViewTextBoxColumn,
            this.payIdDataGridViewTextBoxColumn,
            this.payCodeDataGridViewTextBoxColumn,
            this.payAmtDataGridViewTextBoxColumn,
            this.payChangeAmtDataGridViewTextBoxColumn,
            this.salesIdDataGridViewTextBoxColumn,
            this.isUploadDataGridViewTextBoxColumn,
            this.isDeleteDataGridViewTextBoxColumn,
            this.createdTimeDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.define1DataGridViewTextBoxColumn,
            this.define2DataGridViewTextBoxColumn,
            this.rechargeNameDataGridViewTextBoxColumn,
            this.aprrovedByDataGridViewTextBoxColumn,
            this.salesmanIdDataGridViewTextBoxColumn,
            this.salesmanNameDataGridViewTextBoxColumn,
            this.salesmanCodeDataGridViewTextBoxColumn,
            this.custCodeDataGridViewTextBoxColumn,
            this.chipCodeDataGridViewTextBoxColumn,
            this.rechargeactIdDataGridViewTextBoxColumn,
            this.custNameDataGridViewTextBoxColumn,
            this.ttlRechargeDataGridViewTextBoxColumn,
            this.handoverIdDataGridViewTextBoxColumn,
            this.cashierIdDataGridViewTextBoxColumn,
            this.cashierCodeDataGridViewTextBoxColumn,
            this.cashierNameDataGridViewTextBoxColumn,
            this.remarkCustUseAddPointDataGridViewTextBoxColumn,
            this.isCustRefundDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn,
            this.bizTypeDataGridViewTextBoxColumn,
            this.minCustValueDataGridViewTextBoxColumn,
            this.orgCzAmtDataGridViewTextBoxColumn,
            this.preOrgCzAmtDataGridViewTextBoxColumn,
            this.preFreeAmtDataGridViewTextBoxColumn,
            this.custRecRateDataGridViewTextBoxColumn,
            this.payChannelDataGridViewTextBoxColumn,
            this.transactionIdDataGridViewTextBoxColumn});
            this.dgvRefund.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvRefund.CustomGridColumns = null;
            this.dgvRefund.DataSource = this.custRechargeLedgerMasterBindingSource;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRefund.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvRefund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRefund.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgvRefund.EnableHeadersVisualStyles = false;
            this.dgvRefund.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvRefund.Location = new System.Drawing.Point(0, 0);
            this.dgvRefund.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRefund.Name = "dgvRefund";
            this.dgvRefund.ReadOnly = true;
            this.dgvRefund.RowHeadersVisible = false;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 11F);
            this.dgvRefund.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvRefund.RowTemplate.Height = 35;
            this.dgvRefund.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRefund.Size = new System.Drawing.Size(892, 581);
            this.dgvRefund.TabIndex = 3;
            this.dgvRefund.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRefund_CellClick);
            // 
            // RLineNo
            // 
            this.RLineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RLineNo.DefaultCellStyle = dataGridViewCellStyle16;
            this.RLineNo.HeaderText = "序号";
            this.RLineNo.Name = "RLineNo";
            this.RLineNo.ReadOnly = true;
            this.RLineNo.Width = 50;
            // 
            // RCustCode
            // 
            this.RCustCode.DataPropertyName = "CustCode";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.RCustCode.DefaultCellStyle = dataGridViewCellStyle17;
            this.RCustCode.HeaderText = "卡号";
            this.RCustCode.Name = "RCustCode";
            this.RCustCode.ReadOnly = true;
            // 
            // RrechargeNo
            // 
            this.RrechargeNo.DataPropertyName = "rechargeNo";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.RrechargeNo.DefaultCellStyle = dataGridViewCellStyle18;
            this.RrechargeNo.HeaderText = "业务编号";
            this.RrechargeNo.Name = "RrechargeNo";
            this.RrechargeNo.ReadOnly = true;
            this.RrechargeNo.Visible = false;
            this.RrechargeNo.Width = 200;
            // 
            // refundTransNoDataGridViewTextBoxColumn
            // 
            this.refundTransNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.refundTransNoDataGridViewTextBoxColumn.DataPropertyName = "refundTransNo";
            this.refundTransNoDataGridViewTextBoxColumn.HeaderText = "退款单号";
            this.refundTransNoDataGridViewTextBoxColumn.Name = "refundTransNoDataGridViewTextBoxColumn";
            this.refundTransNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // RrechargeAmt
            // 
            this.RrechargeAmt.DataPropertyName = "rechargeAmt";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RrechargeAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.RrechargeAmt.HeaderText = "充值金额";
            this.RrechargeAmt.Name = "RrechargeAmt";
            this.RrechargeAmt.ReadOnly = true;
            this.RrechargeAmt.Width = 78;
            // 
            // RfreeAmt
            // 
            this.RfreeAmt.DataPropertyName = "freeAmt";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RfreeAmt.DefaultCellStyle = dataGridViewCellStyle20;
            this.RfreeAmt.HeaderText = "赠送金额";
            this.RfreeAmt.Name = "RfreeAmt";
            this.RfreeAmt.ReadOnly = true;
            this.RfreeAmt.Width = 78;
            // 
            // Rposid
            // 
            this.Rposid.DataPropertyName = "posid";
            this.Rposid.HeaderText = "终端";
            this.Rposid.Name = "Rposid";
            this.Rposid.ReadOnly = true;
            this.Rposid.Width = 55;
            // 
            // RpayName
            // 
            this.RpayName.DataPropertyName = "payName";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RpayName.DefaultCellStyle = dataGridViewCellStyle21;
            this.RpayName.HeaderText = "支付方式";
            this.RpayName.Name = "RpayName";
            this.RpayName.ReadOnly = true;
            this.RpayName.Width = 78;
            // 
            // RCreatedTime
            // 
            this.RCreatedTime.DataPropertyName = "CreatedTime";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RCreatedTime.DefaultCellStyle = dataGridViewCellStyle22;
            this.RCreatedTime.HeaderText = "时间";
            this.RCreatedTime.Name = "RCreatedTime";
            this.RCreatedTime.ReadOnly = true;
            this.RCreatedTime.Width = 160;
            // 
            // dgvBtnQuery
            // 
            this.dgvBtnQuery.DataPropertyName = "dgvBtnQuery";
            this.dgvBtnQuery.HeaderText = "查询";
            this.dgvBtnQuery.Name = "dgvBtnQuery";
            this.dgvBtnQuery.ReadOnly = true;
            this.dgvBtnQuery.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnQuery.Text = "查询";
            this.dgvBtnQuery.ToolTipText = "查询";
            this.dgvBtnQuery.UseColumnTextForButtonValue = true;
            this.dgvBtnQuery.Width = 60;
            // 
            // dgvBtnAdd
            // 
            this.dgvBtnAdd.DataPropertyName = "dgvBtnAdd";
            this.dgvBtnAdd.HeaderText = "解冻";
            this.dgvBtnAdd.Name = "dgvBtnAdd";
            this.dgvBtnAdd.ReadOnly = true;
            this.dgvBtnAdd.Text = "解冻";
            this.dgvBtnAdd.ToolTipText = "解冻";
            this.dgvBtnAdd.UseColumnTextForButtonValue = true;
            this.dgvBtnAdd.Width = 60;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // storeCodeDataGridViewTextBoxColumn
            // 
            this.storeCodeDataGridViewTextBoxColumn.DataPropertyName = "storeCode";
            this.storeCodeDataGridViewTextBoxColumn.HeaderText = "storeCode";
            this.storeCodeDataGridViewTextBoxColumn.Name = "storeCodeDataGridViewTextBoxColumn";
            this.storeCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.storeCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // posIdDataGridViewTextBoxColumn
            // 
            this.posIdDataGridViewTextBoxColumn.DataPropertyName = "posId";
            this.posIdDataGridViewTextBoxColumn.HeaderText = "posId";
            this.posIdDataGridViewTextBoxColumn.Name = "posIdDataGridViewTextBoxColumn";
            this.posIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.posIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // custIdDataGridViewTextBoxColumn
            // 
            this.custIdDataGridViewTextBoxColumn.DataPropertyName = "custId";
            this.custIdDataGridViewTextBoxColumn.HeaderText = "custId";
            this.custIdDataGridViewTextBoxColumn.Name = "custIdDataGridViewTextBoxColumn";
            this.custIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.custIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // rechargeDateDataGridViewTextBoxColumn
            // 
            this.rechargeDateDataGridViewTextBoxColumn.DataPropertyName = "rechargeDate";
            this.rechargeDateDataGridViewTextBoxColumn.HeaderText = "rechargeDate";
            this.rechargeDateDataGridViewTextBoxColumn.Name = "rechargeDateDataGridViewTextBoxColumn";
            this.rechargeDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.rechargeDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // rechargeNoDataGridViewTextBoxColumn
            // 
            this.rechargeNoDataGridViewTextBoxColumn.DataPropertyName = "rechargeNo";
            this.rechargeNoDataGridViewTextBoxColumn.HeaderText = "rechargeNo";
            this.rechargeNoDataGridViewTextBoxColumn.Name = "rechargeNoDataGridViewTextBoxColumn";
            this.rechargeNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.rechargeNoDataGridViewTextBoxColumn.Visible = false;
            // 
            // rechargeTypeDataGridViewTextBoxColumn
            // 
            this.rechargeTypeDataGridViewTextBoxColumn.DataPropertyName = "rechargeType";
            this.rechargeTypeDataGridViewTextBoxColumn.HeaderText = "rechargeType";
            this.rechargeTypeDataGridViewTextBoxColumn.Name = "rechargeTypeDataGridViewTextBoxColumn";
            this.rechargeTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.rechargeTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // rechargeAmtDataGridViewTextBoxColumn
            // 
            this.rechargeAmtDataGridViewTextBoxColumn.DataPropertyName = "rechargeAmt";
            this.rechargeAmtDataGridViewTextBoxColumn.HeaderText = "rechargeAmt";
            this.rechargeAmtDataGridViewTextBoxColumn.Name = "rechargeAmtDataGridViewTextBoxColumn";
            this.rechargeAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.rechargeAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // freeAmtDataGridViewTextBoxColumn
            // 
            this.freeAmtDataGridViewTextBoxColumn.DataPropertyName = "freeAmt";
            this.freeAmtDataGridViewTextBoxColumn.HeaderText = "freeAmt";
            this.freeAmtDataGridViewTextBoxColumn.Name = "freeAmtDataGridViewTextBoxColumn";
            this.freeAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.freeAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // freePointDataGridViewTextBoxColumn
            // 
            this.freePointDataGridViewTextBoxColumn.DataPropertyName = "freePoint";
            this.freePointDataGridViewTextBoxColumn.HeaderText = "freePoint";
            this.freePointDataGridViewTextBoxColumn.Name = "freePointDataGridViewTextBoxColumn";
            this.freePointDataGridViewTextBoxColumn.ReadOnly = true;
            this.freePointDataGridViewTextBoxColumn.Visible = false;
            // 
            // preBalanceAmtDataGridViewTextBoxColumn
            // 
            this.preBalanceAmtDataGridViewTextBoxColumn.DataPropertyName = "preBalanceAmt";
            this.preBalanceAmtDataGridViewTextBoxColumn.HeaderText = "preBalanceAmt";
            this.preBalanceAmtDataGridViewTextBoxColumn.Name = "preBalanceAmtDataGridViewTextBoxColumn";
            this.preBalanceAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.preBalanceAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // remarkDataGridViewTextBoxColumn
            // 
            this.remarkDataGridViewTextBoxColumn.DataPropertyName = "remark";
            this.remarkDataGridViewTextBoxColumn.HeaderText = "remark";
            this.remarkDataGridViewTextBoxColumn.Name = "remarkDataGridViewTextBoxColumn";
            this.remarkDataGridViewTextBoxColumn.ReadOnly = true;
            this.remarkDataGridViewTextBoxColumn.Visible = false;
            // 
            // payIdDataGridViewTextBoxColumn
            // 
            this.payIdDataGridViewTextBoxColumn.DataPropertyName = "payId";
            this.payIdDataGridViewTextBoxColumn.HeaderText = "payId";
            this.payIdDataGridViewTextBoxColumn.Name = "payIdDataGridViewTextBoxColumn";
            this.payIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.payIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // payCodeDataGridViewTextBoxColumn
            // 
            this.payCodeDataGridViewTextBoxColumn.DataPropertyName = "payCode";
            this.payCodeDataGridViewTextBoxColumn.HeaderText = "payCode";
            this.payCodeDataGridViewTextBoxColumn.Name = "payCodeDataGridViewTextBoxColumn";
            this.payCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.payCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // payAmtDataGridViewTextBoxColumn
            // 
            this.payAmtDataGridViewTextBoxColumn.DataPropertyName = "payAmt";
            this.payAmtDataGridViewTextBoxColumn.HeaderText = "payAmt";
            this.payAmtDataGridViewTextBoxColumn.Name = "payAmtDataGridViewTextBoxColumn";
            this.payAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.payAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // payChangeAmtDataGridViewTextBoxColumn
            // 
            this.payChangeAmtDataGridViewTextBoxColumn.DataPropertyName = "payChangeAmt";
            this.payChangeAmtDataGridViewTextBoxColumn.HeaderText = "payChangeAmt";
            this.payChangeAmtDataGridViewTextBoxColumn.Name = "payChangeAmtDataGridViewTextBoxColumn";
            this.payChangeAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.payChangeAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // salesIdDataGridViewTextBoxColumn
            // 
            this.salesIdDataGridViewTextBoxColumn.DataPropertyName = "salesId";
            this.salesIdDataGridViewTextBoxColumn.HeaderText = "salesId";
            this.salesIdDataGridViewTextBoxColumn.Name = "salesIdDataGridViewTextBoxColumn";
            this.salesIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // isUploadDataGridViewTextBoxColumn
            // 
            this.isUploadDataGridViewTextBoxColumn.DataPropertyName = "isUpload";
            this.isUploadDataGridViewTextBoxColumn.HeaderText = "isUpload";
            this.isUploadDataGridViewTextBoxColumn.Name = "isUploadDataGridViewTextBoxColumn";
            this.isUploadDataGridViewTextBoxColumn.ReadOnly = true;
            this.isUploadDataGridViewTextBoxColumn.Visible = false;
            // 
            // isDeleteDataGridViewTextBoxColumn
            // 
            this.isDeleteDataGridViewTextBoxColumn.DataPropertyName = "isDelete";
            this.isDeleteDataGridViewTextBoxColumn.HeaderText = "isDelete";
            this.isDeleteDataGridViewTextBoxColumn.Name = "isDeleteDataGridViewTextBoxColumn";
            this.isDeleteDataGridViewTextBoxColumn.ReadOnly = true;
            this.isDeleteDataGridViewTextBoxColumn.Visible = false;
            // 
            // createdTimeDataGridViewTextBoxColumn
            // 
            this.createdTimeDataGridViewTextBoxColumn.DataPropertyName = "createdTime";
            this.createdTimeDataGridViewTextBoxColumn.HeaderText = "createdTime";
            this.createdTimeDataGridViewTextBoxColumn.Name = "createdTimeDataGridViewTextBoxColumn";
            this.createdTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdTimeDataGridViewTextBoxColumn.Visible = false;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "createdBy";
            this.createdByDataGridViewTextBoxColumn.HeaderText = "createdBy";
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdByDataGridViewTextBoxColumn.Visible = false;
            // 
            // define1DataGridViewTextBoxColumn
            // 
            this.define1DataGridViewTextBoxColumn.DataPropertyName = "define1";
            this.define1DataGridViewTextBoxColumn.HeaderText = "define1";
            this.define1DataGridViewTextBoxColumn.Name = "define1DataGridViewTextBoxColumn";
            this.define1DataGridViewTextBoxColumn.ReadOnly = true;
            this.define1DataGridViewTextBoxColumn.Visible = false;
            // 
            // define2DataGridViewTextBoxColumn
            // 
            this.define2DataGridViewTextBoxColumn.DataPropertyName = "define2";
            this.define2DataGridViewTextBoxColumn.HeaderText = "define2";
            this.define2DataGridViewTextBoxColumn.Name = "define2DataGridViewTextBoxColumn";
            this.define2DataGridViewTextBoxColumn.ReadOnly = true;
            this.define2DataGridViewTextBoxColumn.Visible = false;
            // 
            // rechargeNameDataGridViewTextBoxColumn
            // 
            this.rechargeNameDataGridViewTextBoxColumn.DataPropertyName = "rechargeName";
            this.rechargeNameDataGridViewTextBoxColumn.HeaderText = "rechargeName";
            this.rechargeNameDataGridViewTextBoxColumn.Name = "rechargeNameDataGridViewTextBoxColumn";
            this.rechargeNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.rechargeNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // aprrovedByDataGridViewTextBoxColumn
            // 
            this.aprrovedByDataGridViewTextBoxColumn.DataPropertyName = "aprrovedBy";
            this.aprrovedByDataGridViewTextBoxColumn.HeaderText = "aprrovedBy";
            this.aprrovedByDataGridViewTextBoxColumn.Name = "aprrovedByDataGridViewTextBoxColumn";
            this.aprrovedByDataGridViewTextBoxColumn.ReadOnly = true;
            this.aprrovedByDataGridViewTextBoxColumn.Visible = false;
            // 
            // salesmanIdDataGridViewTextBoxColumn
            // 
            this.salesmanIdDataGridViewTextBoxColumn.DataPropertyName = "salesmanId";
            this.salesmanIdDataGridViewTextBoxColumn.HeaderText = "salesmanId";
            this.salesmanIdDataGridViewTextBoxColumn.Name = "salesmanIdDataGridViewTextBoxColumn";
            this.salesmanIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesmanIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // salesmanNameDataGridViewTextBoxColumn
            // 
            this.salesmanNameDataGridViewTextBoxColumn.DataPropertyName = "salesmanName";
            this.salesmanNameDataGridViewTextBoxColumn.HeaderText = "salesmanName";
            this.salesmanNameDataGridViewTextBoxColumn.Name = "salesmanNameDataGridViewTextBoxColumn";
            this.salesmanNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesmanNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // salesmanCodeDataGridViewTextBoxColumn
            // 
            this.salesmanCodeDataGridViewTextBoxColumn.DataPropertyName = "salesmanCode";
            this.salesmanCodeDataGridViewTextBoxColumn.HeaderText = "salesmanCode";
            this.salesmanCodeDataGridViewTextBoxColumn.Name = "salesmanCodeDataGridViewTextBoxColumn";
            this.salesmanCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.salesmanCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // custCodeDataGridViewTextBoxColumn
            // 
            this.custCodeDataGridViewTextBoxColumn.DataPropertyName = "custCode";
            this.custCodeDataGridViewTextBoxColumn.HeaderText = "custCode";
            this.custCodeDataGridViewTextBoxColumn.Name = "custCodeDataGridViewTextBoxColumn";
            this.custCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.custCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // chipCodeDataGridViewTextBoxColumn
            // 
            this.chipCodeDataGridViewTextBoxColumn.DataPropertyName = "chipCode";
            this.chipCodeDataGridViewTextBoxColumn.HeaderText = "chipCode";
            this.chipCodeDataGridViewTextBoxColumn.Name = "chipCodeDataGridViewTextBoxColumn";
            this.chipCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.chipCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // rechargeactIdDataGridViewTextBoxColumn
            // 
            this.rechargeactIdDataGridViewTextBoxColumn.DataPropertyName = "rechargeactId";
            this.rechargeactIdDataGridViewTextBoxColumn.HeaderText = "rechargeactId";
            this.rechargeactIdDataGridViewTextBoxColumn.Name = "rechargeactIdDataGridViewTextBoxColumn";
            this.rechargeactIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.rechargeactIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // custNameDataGridViewTextBoxColumn
            // 
            this.custNameDataGridViewTextBoxColumn.DataPropertyName = "custName";
            this.custNameDataGridViewTextBoxColumn.HeaderText = "custName";
            this.custNameDataGridViewTextBoxColumn.Name = "custNameDataGridViewTextBoxColumn";
            this.custNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.custNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // ttlRechargeDataGridViewTextBoxColumn
            // 
            this.ttlRechargeDataGridViewTextBoxColumn.DataPropertyName = "ttlRecharge";
            this.ttlRechargeDataGridViewTextBoxColumn.HeaderText = "ttlRecharge";
            this.ttlRechargeDataGridViewTextBoxColumn.Name = "ttlRechargeDataGridViewTextBoxColumn";
            this.ttlRechargeDataGridViewTextBoxColumn.ReadOnly = true;
            this.ttlRechargeDataGridViewTextBoxColumn.Visible = false;
            // 
            // handoverIdDataGridViewTextBoxColumn
            // 
            this.handoverIdDataGridViewTextBoxColumn.DataPropertyName = "handoverId";
            this.handoverIdDataGridViewTextBoxColumn.HeaderText = "handoverId";
            this.handoverIdDataGridViewTextBoxColumn.Name = "handoverIdDataGridViewTextBoxColumn";
            this.handoverIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.handoverIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // cashierIdDataGridViewTextBoxColumn
            // 
            this.cashierIdDataGridViewTextBoxColumn.DataPropertyName = "cashierId";
            this.cashierIdDataGridViewTextBoxColumn.HeaderText = "cashierId";
            this.cashierIdDataGridViewTextBoxColumn.Name = "cashierIdDataGridViewTextBoxColumn";
            this.cashierIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.cashierIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // cashierCodeDataGridViewTextBoxColumn
            // 
            this.cashierCodeDataGridViewTextBoxColumn.DataPropertyName = "cashierCode";
            this.cashierCodeDataGridViewTextBoxColumn.HeaderText = "cashierCode";
            this.cashierCodeDataGridViewTextBoxColumn.Name = "cashierCodeDataGridViewTextBoxColumn";
            this.cashierCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.cashierCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // cashierNameDataGridViewTextBoxColumn
            // 
            this.cashierNameDataGridViewTextBoxColumn.DataPropertyName = "cashierName";
            this.cashierNameDataGridViewTextBoxColumn.HeaderText = "cashierName";
            this.cashierNameDataGridViewTextBoxColumn.Name = "cashierNameDataGridViewTextBoxColumn";
            this.cashierNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.cashierNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // remarkCustUseAddPointDataGridViewTextBoxColumn
            // 
            this.remarkCustUseAddPointDataGridViewTextBoxColumn.DataPropertyName = "remarkCustUseAddPoint";
            this.remarkCustUseAddPointDataGridViewTextBoxColumn.HeaderText = "remarkCustUseAddPoint";
            this.remarkCustUseAddPointDataGridViewTextBoxColumn.Name = "remarkCustUseAddPointDataGridViewTextBoxColumn";
            this.remarkCustUseAddPointDataGridViewTextBoxColumn.ReadOnly = true;
            this.remarkCustUseAddPointDataGridViewTextBoxColumn.Visible = false;
            // 
            // isCustRefundDataGridViewTextBoxColumn
            // 
            this.isCustRefundDataGridViewTextBoxColumn.DataPropertyName = "isCustRefund";
            this.isCustRefundDataGridViewTextBoxColumn.HeaderText = "isCustRefund";
            this.isCustRefundDataGridViewTextBoxColumn.Name = "isCustRefundDataGridViewTextBoxColumn";
            this.isCustRefundDataGridViewTextBoxColumn.ReadOnly = true;
            this.isCustRefundDataGridViewTextBoxColumn.Visible = false;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Visible = false;
            // 
            // bizTypeDataGridViewTextBoxColumn
            // 
            this.bizTypeDataGridViewTextBoxColumn.DataPropertyName = "bizType";
            this.bizTypeDataGridViewTextBoxColumn.HeaderText = "bizType";
            this.bizTypeDataGridViewTextBoxColumn.Name = "bizTypeDataGridViewTextBoxColumn";
            this.bizTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.bizTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // minCustValueDataGridViewTextBoxColumn
            // 
            this.minCustValueDataGridViewTextBoxColumn.DataPropertyName = "minCustValue";
            this.minCustValueDataGridViewTextBoxColumn.HeaderText = "minCustValue";
            this.minCustValueDataGridViewTextBoxColumn.Name = "minCustValueDataGridViewTextBoxColumn";
            this.minCustValueDataGridViewTextBoxColumn.ReadOnly = true;
            this.minCustValueDataGridViewTextBoxColumn.Visible = false;
            // 
            // orgCzAmtDataGridViewTextBoxColumn
            // 
            this.orgCzAmtDataGridViewTextBoxColumn.DataPropertyName = "orgCzAmt";
            this.orgCzAmtDataGridViewTextBoxColumn.HeaderText = "orgCzAmt";
            this.orgCzAmtDataGridViewTextBoxColumn.Name = "orgCzAmtDataGridViewTextBoxColumn";
            this.orgCzAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.orgCzAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // preOrgCzAmtDataGridViewTextBoxColumn
            // 
            this.preOrgCzAmtDataGridViewTextBoxColumn.DataPropertyName = "preOrgCzAmt";
            this.preOrgCzAmtDataGridViewTextBoxColumn.HeaderText = "preOrgCzAmt";
            this.preOrgCzAmtDataGridViewTextBoxColumn.Name = "preOrgCzAmtDataGridViewTextBoxColumn";
            this.preOrgCzAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.preOrgCzAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // preFreeAmtDataGridViewTextBoxColumn
            // 
            this.preFreeAmtDataGridViewTextBoxColumn.DataPropertyName = "preFreeAmt";
            this.preFreeAmtDataGridViewTextBoxColumn.HeaderText = "preFreeAmt";
            this.preFreeAmtDataGridViewTextBoxColumn.Name = "preFreeAmtDataGridViewTextBoxColumn";
            this.preFreeAmtDataGridViewTextBoxColumn.ReadOnly = true;
            this.preFreeAmtDataGridViewTextBoxColumn.Visible = false;
            // 
            // custRecRateDataGridViewTextBoxColumn
            // 
            this.custRecRateDataGridViewTextBoxColumn.DataPropertyName = "custRecRate";
            this.custRecRateDataGridViewTextBoxColumn.HeaderText = "custRecRate";
            this.custRecRateDataGridViewTextBoxColumn.Name = "custRecRateDataGridViewTextBoxColumn";
            this.custRecRateDataGridViewTextBoxColumn.ReadOnly = true;
            this.custRecRateDataGridViewTextBoxColumn.Visible = false;
            // 
            // payChannelDataGridViewTextBoxColumn
            // 
            this.payChannelDataGridViewTextBoxColumn.DataPropertyName = "payChannel";
            this.payChannelDataGridViewTextBoxColumn.HeaderText = "payChannel";
            this.payChannelDataGridViewTextBoxColumn.Name = "payChannelDataGridViewTextBoxColumn";
            this.payChannelDataGridViewTextBoxColumn.ReadOnly = true;
            this.payChannelDataGridViewTextBoxColumn.Visible = false;
            // 
            // transactionIdDataGridViewTextBoxColumn
            // 
            this.transactionIdDataGridViewTextBoxColumn.DataPropertyName = "transactionId";
            this.transactionIdDataGridViewTextBoxColumn.HeaderText = "transactionId";
            this.transactionIdDataGridViewTextBoxColumn.Name = "transactionIdDataGridViewTextBoxColumn";
            this.transactionIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.transactionIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // custRechargeLedgerMasterBindingSource
            // 
            this.custRechargeLedgerMasterBindingSource.DataSource = typeof(DrasaRia.CustManage.Entity.CustRechargeLedgerMaster);
            // 
            // pnl03
            // 
            this.pnl03.Controls.Add(this.btnRefund);
            this.pnl03.Controls.Add(this.label1);
            this.pnl03.Controls.Add(this.btnAbnormal);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl03.Location = new System.Drawing.Point(0, 48);
            this.pnl03.Margin = new System.Windows.Forms.Padding(0);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(900, 45);
            this.pnl03.TabIndex = 9;
            // 
            // btnRefund
            // 
            this.btnRefund.BackColor = System.Drawing.Color.White;
            this.btnRefund.BtnBackColor = System.Drawing.Color.White;
            this.btnRefund.BtnFont = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.btnRefund.BtnForeColor = System.Drawing.Color.Black;
            this.btnRefund.BtnText = "充值退款";
            this.btnRefund.ConerRadius = 5;
            this.btnRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefund.EnabledMouseEffect = false;
            this.btnRefund.FillColor = System.Drawing.Color.White;
            this.btnRefund.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.btnRefund.IsRadius = true;
            this.btnRefund.IsShowRect = true;
            this.btnRefund.IsShowTips = false;
            this.btnRefund.Location = new System.Drawing.Point(2, 4);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.RectColor = System.Drawing.Color.Empty;
            this.btnRefund.RectWidth = 1;
            this.btnRefund.Size = new System.Drawing.Size(200, 42);
            this.btnRefund.TabIndex = 336;
            this.btnRefund.TabStop = false;
            this.btnRefund.Tag = "REFUND";
            this.btnRefund.TipsColor = System.Drawing.Color.Empty;
            this.btnRefund.TipsText = "";
            this.btnRefund.BtnClick += new System.EventHandler(this.btnRefund_BtnClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(399, 8);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "注意:会员退款只支持当日充值订单(支持收钱吧,皖付通,汇来米,乐刷\r\n,联富通,富友,银盛,爱宝Pay,扫呗)";
            // 
            // btnAbnormal
            // 
            this.btnAbnormal.BackColor = System.Drawing.Color.White;
            this.btnAbnormal.BtnBackColor = System.Drawing.Color.White;
            this.btnAbnormal.BtnFont = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.btnAbnormal.BtnForeColor = System.Drawing.Color.Black;
            this.btnAbnormal.BtnText = "充值退款异常单";
            this.btnAbnormal.ConerRadius = 5;
            this.btnAbnormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbnormal.EnabledMouseEffect = false;
            this.btnAbnormal.FillColor = System.Drawing.Color.White;
            this.btnAbnormal.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnAbnormal.IsRadius = true;
            this.btnAbnormal.IsShowRect = true;
            this.btnAbnormal.IsShowTips = false;
            this.btnAbnormal.Location = new System.Drawing.Point(203, 4);
            this.btnAbnormal.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbnormal.Name = "btnAbnormal";
            this.btnAbnormal.RectColor = System.Drawing.Color.Empty;
            this.btnAbnormal.RectWidth = 1;
            this.btnAbnormal.Size = new System.Drawing.Size(190, 42);
            this.btnAbnormal.TabIndex = 337;
            this.btnAbnormal.TabStop = false;
            this.btnAbnormal.Tag = "";
            this.btnAbnormal.TipsColor = System.Drawing.Color.Empty;
            this.btnAbnormal.TipsText = "";
            this.btnAbnormal.BtnClick += new System.EventHandler(this.btnAbnormal_BtnClick);
            // 
            // FrmCustRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 723);
            this.Controls.Add(this.tbphome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCustRefund";
            this.Text = "FrmCustRefund";
            this.Shown += new System.EventHandler(this.FrmCustRefund_Shown);
            this.tbphome.ResumeLayout(false);
            this.pnlTltie.ResumeLayout(false);
            this.pnlTltie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlFun.ResumeLayout(false);
            this.tabC.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tbp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tbp02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRefund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custRechargeLedgerMasterBindingSource)).EndInit();
            this.pnl03.ResumeLayout(false);
            this.pnl03.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbphome;
        private System.Windows.Forms.Panel pnlTltie;
        private System.Windows.Forms.PictureBox picClose;
        private TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel pnlFun;
        private TControl.TDataGridView dgv;
        private System.Windows.Forms.TabControl tabC;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tbp1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tbp02;
        private TControl.PagerControl pagerControl2;
        private TControl.TDataGridView dgvRefund;
        private System.Windows.Forms.Panel pnl03;
        private TControl.UCButton btnAbnormal;
        private TControl.UCButton btnRefund;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn posid;
        private System.Windows.Forms.DataGridViewTextBoxColumn payName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn custId;
        private System.Windows.Forms.DataGridViewTextBoxColumn payCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn transactionId;
        private System.Windows.Forms.DataGridViewButtonColumn dgvBtnRefund;
        private System.Windows.Forms.BindingSource custRechargeLedgerMasterBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn RLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RCustCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn RrechargeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn refundTransNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RrechargeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn RfreeAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rposid;
        private System.Windows.Forms.DataGridViewTextBoxColumn RpayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RCreatedTime;
        private System.Windows.Forms.DataGridViewButtonColumn dgvBtnQuery;
        private System.Windows.Forms.DataGridViewButtonColumn dgvBtnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn posIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn freePointDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn preBalanceAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payChangeAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isUploadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDeleteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn define1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn define2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aprrovedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesmanIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesmanNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesmanCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn chipCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rechargeactIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ttlRechargeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn handoverIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashierIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashierCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashierNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarkCustUseAddPointDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isCustRefundDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bizTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minCustValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgCzAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn preOrgCzAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn preFreeAmtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn custRecRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payChannelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn transactionIdDataGridViewTextBoxColumn;
    }
}
