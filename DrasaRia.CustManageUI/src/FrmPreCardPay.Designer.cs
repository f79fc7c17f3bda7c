namespace DrasaRia.CustManageUI
{
    partial class FrmPreCardPay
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPreCardPay));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.btnSearch = new DrasaRia.TControl.UCButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSearch = new TextBoxWatermark.WatermarkTextBox();
            this.pnlmiddle = new System.Windows.Forms.Panel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.chkOk = new System.Windows.Forms.DataGridViewImageColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prepaidId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prepaidNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValidDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.balanceAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consumptionAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlXia = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.btnQuery = new DrasaRia.TControl.UCButton();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.lblPay = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblpaidAmt = new System.Windows.Forms.Label();
            this.lbldueAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblpaid = new System.Windows.Forms.Label();
            this.lbldue = new System.Windows.Forms.Label();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlmiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.pnlXia.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlQuery, 0, 1);
            this.tbpHome.Controls.Add(this.pnlmiddle, 0, 2);
            this.tbpHome.Controls.Add(this.pnlXia, 0, 3);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.Size = new System.Drawing.Size(906, 592);
            this.tbpHome.TabIndex = 0;
            this.tbpHome.Paint += new System.Windows.Forms.PaintEventHandler(this.tbpHome_Paint);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 63);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(370, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 33);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "预付卡支付";
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.btnSearch);
            this.pnlQuery.Controls.Add(this.panel5);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuery.Location = new System.Drawing.Point(1, 64);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(1);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(904, 54);
            this.pnlQuery.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BtnBackColor = System.Drawing.Color.White;
            this.btnSearch.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BtnText = "搜索Enter";
            this.btnSearch.ConerRadius = 10;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.EnabledMouseEffect = false;
            this.btnSearch.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = true;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.Location = new System.Drawing.Point(569, 3);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(90, 48);
            this.btnSearch.TabIndex = 57;
            this.btnSearch.TabStop = false;
            this.btnSearch.TipsColor = System.Drawing.Color.Empty;
            this.btnSearch.TipsText = "";
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_BtnClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.login_in;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtSearch);
            this.panel5.Location = new System.Drawing.Point(326, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 48);
            this.panel5.TabIndex = 49;
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.EmptyTextTip = null;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 16F);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSearch.Location = new System.Drawing.Point(6, 14);
            this.txtSearch.MaxLength = 50;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.ShortcutsEnabled = false;
            this.txtSearch.Size = new System.Drawing.Size(220, 25);
            this.txtSearch.TabIndex = 52;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // pnlmiddle
            // 
            this.pnlmiddle.Controls.Add(this.dgvAct);
            this.pnlmiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlmiddle.Location = new System.Drawing.Point(2, 119);
            this.pnlmiddle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pnlmiddle.Name = "pnlmiddle";
            this.pnlmiddle.Size = new System.Drawing.Size(902, 417);
            this.pnlmiddle.TabIndex = 2;
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 16F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAct.ColumnHeadersHeight = 38;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkOk,
            this.id,
            this.prepaidId,
            this.prepaidNo,
            this.cardName,
            this.ValidDate,
            this.balanceAmt,
            this.consumptionAmt,
            this.dgvBtnDelete});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(0, 0);
            this.dgvAct.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(902, 417);
            this.dgvAct.TabIndex = 47;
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
            this.prepaidId.HeaderText = "prepaidId";
            this.prepaidId.Name = "prepaidId";
            this.prepaidId.Visible = false;
            // 
            // prepaidNo
            // 
            this.prepaidNo.DataPropertyName = "prepaidNo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.prepaidNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.prepaidNo.HeaderText = "卡号";
            this.prepaidNo.Name = "prepaidNo";
            this.prepaidNo.ReadOnly = true;
            this.prepaidNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prepaidNo.Width = 130;
            // 
            // cardName
            // 
            this.cardName.DataPropertyName = "cardName";
            this.cardName.HeaderText = "名称";
            this.cardName.Name = "cardName";
            this.cardName.Width = 200;
            // 
            // ValidDate
            // 
            this.ValidDate.DataPropertyName = "ValidDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ValidDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.ValidDate.HeaderText = "有效期";
            this.ValidDate.Name = "ValidDate";
            this.ValidDate.ReadOnly = true;
            this.ValidDate.Width = 245;
            // 
            // balanceAmt
            // 
            this.balanceAmt.DataPropertyName = "balanceAmt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Red;
            this.balanceAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.balanceAmt.HeaderText = "可用金额";
            this.balanceAmt.Name = "balanceAmt";
            this.balanceAmt.ReadOnly = true;
            this.balanceAmt.Width = 110;
            // 
            // consumptionAmt
            // 
            this.consumptionAmt.DataPropertyName = "consumptionAmt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Red;
            this.consumptionAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.consumptionAmt.HeaderText = "本次使用";
            this.consumptionAmt.Name = "consumptionAmt";
            this.consumptionAmt.Width = 110;
            // 
            // dgvBtnDelete
            // 
            this.dgvBtnDelete.DataPropertyName = "dgvBtnDelete";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnDelete.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBtnDelete.HeaderText = "删除";
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            this.dgvBtnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnDelete.Text = "删除";
            this.dgvBtnDelete.UseColumnTextForLinkValue = true;
            this.dgvBtnDelete.Width = 60;
            // 
            // pnlXia
            // 
            this.pnlXia.Controls.Add(this.btnCancel);
            this.pnlXia.Controls.Add(this.btnQuery);
            this.pnlXia.Controls.Add(this.btnOK);
            this.pnlXia.Controls.Add(this.lblPay);
            this.pnlXia.Controls.Add(this.lblNumber);
            this.pnlXia.Controls.Add(this.lblpaidAmt);
            this.pnlXia.Controls.Add(this.lbldueAmt);
            this.pnlXia.Controls.Add(this.label2);
            this.pnlXia.Controls.Add(this.lblpaid);
            this.pnlXia.Controls.Add(this.lbldue);
            this.pnlXia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlXia.Location = new System.Drawing.Point(1, 536);
            this.pnlXia.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlXia.Name = "pnlXia";
            this.pnlXia.Size = new System.Drawing.Size(904, 55);
            this.pnlXia.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BtnBackColor = System.Drawing.Color.White;
            this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.BtnForeColor = System.Drawing.Color.Black;
            this.btnCancel.BtnText = "取消 ESC";
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EnabledMouseEffect = false;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.Location = new System.Drawing.Point(805, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(90, 42);
            this.btnCancel.TabIndex = 59;
            this.btnCancel.TabStop = false;
            this.btnCancel.TipsColor = System.Drawing.Color.Empty;
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.White;
            this.btnQuery.BtnBackColor = System.Drawing.Color.White;
            this.btnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnQuery.BtnForeColor = System.Drawing.Color.White;
            this.btnQuery.BtnText = "订单查询";
            this.btnQuery.ConerRadius = 10;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.EnabledMouseEffect = false;
            this.btnQuery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.btnQuery.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.IsShowTips = false;
            this.btnQuery.Location = new System.Drawing.Point(597, 6);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(90, 42);
            this.btnQuery.TabIndex = 58;
            this.btnQuery.TabStop = false;
            this.btnQuery.TipsColor = System.Drawing.Color.Empty;
            this.btnQuery.TipsText = "";
            this.btnQuery.Visible = false;
            this.btnQuery.BtnClick += new System.EventHandler(this.btnQuery_BtnClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BtnBackColor = System.Drawing.Color.White;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "确认支付 Enter";
            this.btnOK.ConerRadius = 10;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(702, 6);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(90, 42);
            this.btnOK.TabIndex = 58;
            this.btnOK.TabStop = false;
            this.btnOK.TipsColor = System.Drawing.Color.Empty;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // lblPay
            // 
            this.lblPay.AutoSize = true;
            this.lblPay.Font = new System.Drawing.Font("宋体", 13F);
            this.lblPay.ForeColor = System.Drawing.Color.Red;
            this.lblPay.Location = new System.Drawing.Point(424, 19);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(170, 18);
            this.lblPay.TabIndex = 68;
            this.lblPay.Text = "开启按销售单0%支付";
            this.lblPay.Visible = false;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("宋体", 13F);
            this.lblNumber.ForeColor = System.Drawing.Color.Red;
            this.lblNumber.Location = new System.Drawing.Point(394, 19);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(17, 18);
            this.lblNumber.TabIndex = 66;
            this.lblNumber.Text = "0";
            // 
            // lblpaidAmt
            // 
            this.lblpaidAmt.AutoSize = true;
            this.lblpaidAmt.Font = new System.Drawing.Font("宋体", 13F);
            this.lblpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblpaidAmt.Location = new System.Drawing.Point(250, 19);
            this.lblpaidAmt.Name = "lblpaidAmt";
            this.lblpaidAmt.Size = new System.Drawing.Size(17, 18);
            this.lblpaidAmt.TabIndex = 65;
            this.lblpaidAmt.Text = "0";
            // 
            // lbldueAmt
            // 
            this.lbldueAmt.AutoSize = true;
            this.lbldueAmt.Font = new System.Drawing.Font("宋体", 13F);
            this.lbldueAmt.ForeColor = System.Drawing.Color.Red;
            this.lbldueAmt.Location = new System.Drawing.Point(83, 19);
            this.lbldueAmt.Name = "lbldueAmt";
            this.lbldueAmt.Size = new System.Drawing.Size(17, 18);
            this.lbldueAmt.TabIndex = 64;
            this.lbldueAmt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 13F);
            this.label2.Location = new System.Drawing.Point(330, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 18);
            this.label2.TabIndex = 63;
            this.label2.Text = "已选卡:";
            // 
            // lblpaid
            // 
            this.lblpaid.AutoSize = true;
            this.lblpaid.Font = new System.Drawing.Font("宋体", 13F);
            this.lblpaid.Location = new System.Drawing.Point(167, 18);
            this.lblpaid.Name = "lblpaid";
            this.lblpaid.Size = new System.Drawing.Size(89, 18);
            this.lblpaid.TabIndex = 62;
            this.lblpaid.Text = "实付金额:";
            // 
            // lbldue
            // 
            this.lbldue.AutoSize = true;
            this.lbldue.Font = new System.Drawing.Font("宋体", 13F);
            this.lbldue.Location = new System.Drawing.Point(1, 18);
            this.lbldue.Name = "lbldue";
            this.lbldue.Size = new System.Drawing.Size(89, 18);
            this.lbldue.TabIndex = 59;
            this.lbldue.Text = "应付金额:";
            // 
            // FrmPreCardPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 592);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPreCardPay";
            this.Text = "预付卡支付";
            this.Shown += new System.EventHandler(this.FrmPreCardPay_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPreCardPay_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPreCardPay_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlmiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.pnlXia.ResumeLayout(false);
            this.pnlXia.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.Panel panel5;
        public TextBoxWatermark.WatermarkTextBox txtSearch;
        private System.Windows.Forms.Panel pnlmiddle;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Panel pnlXia;
        private System.Windows.Forms.Label lbldue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblpaid;
        private System.Windows.Forms.Label lbldueAmt;
        private System.Windows.Forms.Label lblpaidAmt;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblPay;
        private DrasaRia.TControl.UCButton btnSearch;
        public DrasaRia.TControl.UCButton btnQuery;
        private DrasaRia.TControl.UCButton btnOK;
        private DrasaRia.TControl.UCButton btnCancel;
        private System.Windows.Forms.DataGridViewImageColumn chkOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn prepaidId;
        private System.Windows.Forms.DataGridViewTextBoxColumn prepaidNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn balanceAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn consumptionAmt;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnDelete;
    }
}
