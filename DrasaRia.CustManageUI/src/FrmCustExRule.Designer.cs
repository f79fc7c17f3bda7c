namespace DrasaRia.CustManageUI
{
    partial class FrmCustExRule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustExRule));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.btnDele = new DrasaRia.TControl.TButton();
            this.btnInsert = new DrasaRia.TControl.TButton();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvCustExRule = new DrasaRia.TControl.TDataGridView();
            this.dgvCheBox1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvBtnUpdate1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.PurchaseTTLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoreId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsUpload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDelete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdateBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Define1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Define2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustExRuleDetail = new DrasaRia.TControl.TDataGridView();
            this.DetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seller_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Store_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExRuleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remar_k = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDelete_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsUpload_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedBy_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdateTime_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdateBy_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Define1_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Define2_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustExRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustExRuleDetail)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel1.Controls.Add(this.txtcode);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.btnDele);
            this.panel1.Controls.Add(this.btnInsert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(948, 38);
            this.panel1.TabIndex = 0;
            // 
            // txtcode
            // 
            this.txtcode.EmptyTextTip = null;
            this.txtcode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtcode.Location = new System.Drawing.Point(3, 6);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(189, 25);
            this.txtcode.TabIndex = 9;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(202, 6);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 8;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnDele
            // 
            this.btnDele.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDele.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDele.FunctionName = null;
            this.btnDele.Location = new System.Drawing.Point(330, 6);
            this.btnDele.Name = "btnDele";
            this.btnDele.Size = new System.Drawing.Size(60, 26);
            this.btnDele.TabIndex = 2;
            this.btnDele.Text = "删除";
            this.btnDele.UseVisualStyleBackColor = false;
            this.btnDele.Click += new System.EventHandler(this.btnDele_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnInsert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsert.FunctionName = null;
            this.btnInsert.Location = new System.Drawing.Point(266, 6);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(60, 26);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "新增";
            this.btnInsert.UseVisualStyleBackColor = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(948, 38);
            this.pagerControl1.TabIndex = 0;
            // 
            // dgvCustExRule
            // 
            this.dgvCustExRule.AllowUserToAddRows = false;
            this.dgvCustExRule.AllowUserToDeleteRows = false;
            this.dgvCustExRule.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvCustExRule.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCustExRule.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustExRule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustExRule.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCustExRule.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCustExRule.ColumnHeadersHeight = 35;
            this.dgvCustExRule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustExRule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheBox1,
            this.dgvBtnUpdate1,
            this.PurchaseTTLAmt,
            this.Remark,
            this.Id,
            this.StoreId,
            this.IsUpload,
            this.IsDelete,
            this.CreatedTime,
            this.CreatedBy,
            this.LastUpdateTime,
            this.LastUpdateBy,
            this.Define1,
            this.Define2,
            this.ObjectState});
            this.dgvCustExRule.CustomFormats = "NNNNNNNNNN2";
            this.dgvCustExRule.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCustExRule.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCustExRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustExRule.EnableHeadersVisualStyles = false;
            this.dgvCustExRule.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCustExRule.Location = new System.Drawing.Point(0, 0);
            this.dgvCustExRule.Name = "dgvCustExRule";
            this.dgvCustExRule.RowHeadersVisible = false;
            this.dgvCustExRule.RowTemplate.Height = 35;
            this.dgvCustExRule.Size = new System.Drawing.Size(948, 289);
            this.dgvCustExRule.TabIndex = 0;
            this.dgvCustExRule.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustExRule_CellContentClick);
            this.dgvCustExRule.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCustExRule_CellFormatting);
            this.dgvCustExRule.SelectionChanged += new System.EventHandler(this.dgvCustExRule_SelectionChanged);
            // 
            // dgvCheBox1
            // 
            this.dgvCheBox1.DataPropertyName = "dgvCheBox";
            this.dgvCheBox1.HeaderText = "选择";
            this.dgvCheBox1.Name = "dgvCheBox1";
            this.dgvCheBox1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheBox1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvCheBox1.Width = 45;
            // 
            // dgvBtnUpdate1
            // 
            this.dgvBtnUpdate1.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate1.DataPropertyName = "dgvBtnUpdate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvBtnUpdate1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBtnUpdate1.HeaderText = "编辑";
            this.dgvBtnUpdate1.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate1.Name = "dgvBtnUpdate1";
            this.dgvBtnUpdate1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvBtnUpdate1.Text = "编辑";
            this.dgvBtnUpdate1.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate1.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate1.Width = 60;
            // 
            // PurchaseTTLAmt
            // 
            this.PurchaseTTLAmt.DataPropertyName = "PointValue";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.PurchaseTTLAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.PurchaseTTLAmt.HeaderText = "积分值";
            this.PurchaseTTLAmt.Name = "PurchaseTTLAmt";
            this.PurchaseTTLAmt.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.DataPropertyName = "Remark";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Remark.DefaultCellStyle = dataGridViewCellStyle6;
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // StoreId
            // 
            this.StoreId.DataPropertyName = "StoreId";
            this.StoreId.HeaderText = "StoreId";
            this.StoreId.Name = "StoreId";
            this.StoreId.Visible = false;
            // 
            // IsUpload
            // 
            this.IsUpload.DataPropertyName = "IsUpload";
            this.IsUpload.HeaderText = "IsUpload";
            this.IsUpload.Name = "IsUpload";
            this.IsUpload.Visible = false;
            // 
            // IsDelete
            // 
            this.IsDelete.DataPropertyName = "IsDelete";
            this.IsDelete.HeaderText = "IsDelete";
            this.IsDelete.Name = "IsDelete";
            this.IsDelete.Visible = false;
            // 
            // CreatedTime
            // 
            this.CreatedTime.DataPropertyName = "CreatedTime";
            this.CreatedTime.HeaderText = "CreatedTime";
            this.CreatedTime.Name = "CreatedTime";
            this.CreatedTime.Visible = false;
            // 
            // CreatedBy
            // 
            this.CreatedBy.DataPropertyName = "CreatedBy";
            this.CreatedBy.HeaderText = "CreatedBy";
            this.CreatedBy.Name = "CreatedBy";
            this.CreatedBy.Visible = false;
            // 
            // LastUpdateTime
            // 
            this.LastUpdateTime.DataPropertyName = "LastUpdateTime";
            this.LastUpdateTime.HeaderText = "LastUpdateTime";
            this.LastUpdateTime.Name = "LastUpdateTime";
            this.LastUpdateTime.Visible = false;
            // 
            // LastUpdateBy
            // 
            this.LastUpdateBy.DataPropertyName = "LastUpdateBy";
            this.LastUpdateBy.HeaderText = "LastUpdateBy";
            this.LastUpdateBy.Name = "LastUpdateBy";
            this.LastUpdateBy.Visible = false;
            // 
            // Define1
            // 
            this.Define1.DataPropertyName = "Define1";
            this.Define1.HeaderText = "Define1";
            this.Define1.Name = "Define1";
            this.Define1.Visible = false;
            // 
            // Define2
            // 
            this.Define2.DataPropertyName = "Define2";
            this.Define2.HeaderText = "Define2";
            this.Define2.Name = "Define2";
            this.Define2.Visible = false;
            // 
            // ObjectState
            // 
            this.ObjectState.DataPropertyName = "ObjectState";
            this.ObjectState.HeaderText = "ObjectState";
            this.ObjectState.Name = "ObjectState";
            this.ObjectState.Visible = false;
            // 
            // dgvCustExRuleDetail
            // 
            this.dgvCustExRuleDetail.AllowUserToAddRows = false;
            this.dgvCustExRuleDetail.AllowUserToDeleteRows = false;
            this.dgvCustExRuleDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightCyan;
            this.dgvCustExRuleDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCustExRuleDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustExRuleDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustExRuleDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCustExRuleDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCustExRuleDetail.ColumnHeadersHeight = 35;
            this.dgvCustExRuleDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustExRuleDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailId,
            this.Seller_Id,
            this.Store_Code,
            this.ExRuleId,
            this.ItemId,
            this.Remar_k,
            this.IsDelete_,
            this.IsUpload_,
            this.CreatedTime_,
            this.CreatedBy_,
            this.LastUpdateTime_,
            this.LastUpdateBy_,
            this.Define1_,
            this.Define2_,
            this.ItemCode,
            this.ItemName,
            this.RetailPrice});
            this.dgvCustExRuleDetail.CustomFormats = "NNNNNNNNNNN2";
            this.dgvCustExRuleDetail.CustomGridColumns = null;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCustExRuleDetail.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCustExRuleDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustExRuleDetail.EnableHeadersVisualStyles = false;
            this.dgvCustExRuleDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCustExRuleDetail.Location = new System.Drawing.Point(0, 327);
            this.dgvCustExRuleDetail.Name = "dgvCustExRuleDetail";
            this.dgvCustExRuleDetail.ReadOnly = true;
            this.dgvCustExRuleDetail.RowHeadersVisible = false;
            this.dgvCustExRuleDetail.RowTemplate.Height = 35;
            this.dgvCustExRuleDetail.Size = new System.Drawing.Size(948, 281);
            this.dgvCustExRuleDetail.TabIndex = 1;
            // 
            // DetailId
            // 
            this.DetailId.DataPropertyName = "Id";
            this.DetailId.HeaderText = "编号";
            this.DetailId.Name = "DetailId";
            this.DetailId.ReadOnly = true;
            this.DetailId.Visible = false;
            // 
            // Seller_Id
            // 
            this.Seller_Id.DataPropertyName = "StoreId";
            this.Seller_Id.HeaderText = "商家编号ID";
            this.Seller_Id.Name = "Seller_Id";
            this.Seller_Id.ReadOnly = true;
            this.Seller_Id.Visible = false;
            // 
            // Store_Code
            // 
            this.Store_Code.DataPropertyName = "StoreCode";
            this.Store_Code.HeaderText = "店铺编号";
            this.Store_Code.Name = "Store_Code";
            this.Store_Code.ReadOnly = true;
            this.Store_Code.Visible = false;
            // 
            // ExRuleId
            // 
            this.ExRuleId.DataPropertyName = "ExRuleId";
            this.ExRuleId.HeaderText = "兑换规则编号";
            this.ExRuleId.Name = "ExRuleId";
            this.ExRuleId.ReadOnly = true;
            this.ExRuleId.Visible = false;
            // 
            // ItemId
            // 
            this.ItemId.DataPropertyName = "ItemId";
            this.ItemId.HeaderText = "商品编号";
            this.ItemId.Name = "ItemId";
            this.ItemId.ReadOnly = true;
            this.ItemId.Visible = false;
            // 
            // Remar_k
            // 
            this.Remar_k.DataPropertyName = "Remark";
            this.Remar_k.HeaderText = "备注";
            this.Remar_k.Name = "Remar_k";
            this.Remar_k.ReadOnly = true;
            this.Remar_k.Visible = false;
            // 
            // IsDelete_
            // 
            this.IsDelete_.DataPropertyName = "IsDelete";
            this.IsDelete_.HeaderText = "删除标识";
            this.IsDelete_.Name = "IsDelete_";
            this.IsDelete_.ReadOnly = true;
            this.IsDelete_.Visible = false;
            // 
            // IsUpload_
            // 
            this.IsUpload_.DataPropertyName = "IsUpload";
            this.IsUpload_.HeaderText = "上传标识";
            this.IsUpload_.Name = "IsUpload_";
            this.IsUpload_.ReadOnly = true;
            this.IsUpload_.Visible = false;
            // 
            // CreatedTime_
            // 
            this.CreatedTime_.DataPropertyName = "CreatedTime";
            this.CreatedTime_.HeaderText = "创建时间";
            this.CreatedTime_.Name = "CreatedTime_";
            this.CreatedTime_.ReadOnly = true;
            this.CreatedTime_.Visible = false;
            // 
            // CreatedBy_
            // 
            this.CreatedBy_.DataPropertyName = "CreatedBy";
            this.CreatedBy_.HeaderText = "创建者";
            this.CreatedBy_.Name = "CreatedBy_";
            this.CreatedBy_.ReadOnly = true;
            this.CreatedBy_.Visible = false;
            // 
            // LastUpdateTime_
            // 
            this.LastUpdateTime_.DataPropertyName = "LastUpdateTime";
            this.LastUpdateTime_.HeaderText = "最后修改时间";
            this.LastUpdateTime_.Name = "LastUpdateTime_";
            this.LastUpdateTime_.ReadOnly = true;
            this.LastUpdateTime_.Visible = false;
            // 
            // LastUpdateBy_
            // 
            this.LastUpdateBy_.DataPropertyName = "LastUpdateBy";
            this.LastUpdateBy_.HeaderText = "最后修改者";
            this.LastUpdateBy_.Name = "LastUpdateBy_";
            this.LastUpdateBy_.ReadOnly = true;
            this.LastUpdateBy_.Visible = false;
            // 
            // Define1_
            // 
            this.Define1_.DataPropertyName = "Define1";
            this.Define1_.HeaderText = "备用字段1";
            this.Define1_.Name = "Define1_";
            this.Define1_.ReadOnly = true;
            this.Define1_.Visible = false;
            // 
            // Define2_
            // 
            this.Define2_.DataPropertyName = "Define2";
            this.Define2_.HeaderText = "备用字段2";
            this.Define2_.Name = "Define2_";
            this.Define2_.ReadOnly = true;
            this.Define2_.Visible = false;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品代码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 150;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Width = 250;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "价格";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvCustExRuleDetail);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(948, 608);
            this.panel2.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pagerControl1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 289);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(948, 38);
            this.panel4.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvCustExRule);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(948, 289);
            this.panel3.TabIndex = 0;
            // 
            // FrmCustExRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 646);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustExRule";
            this.Text = "会员兑换商品规则";
            this.Load += new System.EventHandler(this.FrmPurchaseList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustExRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustExRuleDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnDele;
        private DrasaRia.TControl.TButton btnInsert;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TButton btnCheck;
        private DrasaRia.TControl.TDataGridView dgvCustExRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn AprrovedTime;
        private DrasaRia.TControl.TDataGridView dgvCustExRuleDetail;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seller_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Store_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExRuleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remar_k;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDelete_;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsUpload_;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime_;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedBy_;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdateTime_;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdateBy_;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define1_;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define2_;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheBox1;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseTTLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoreId;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsUpload;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdateBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectState;
    }
}
