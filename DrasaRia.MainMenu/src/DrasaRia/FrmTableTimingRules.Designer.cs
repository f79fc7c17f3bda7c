namespace DrasaRia
{
    partial class FrmTableTimingRules
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.flpGrid = new System.Windows.Forms.FlowLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRuleCode = new System.Windows.Forms.Label();
            this.txtRuleCode = new System.Windows.Forms.TextBox();
            this.lblRuleName = new System.Windows.Forms.Label();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.lblRuleType = new System.Windows.Forms.Label();
            this.cmbRuleType = new System.Windows.Forms.ComboBox();
            this.lklRuleExplain = new System.Windows.Forms.LinkLabel();
            this.txtZsTime = new System.Windows.Forms.TextBox();
            this.lblRemindTime = new System.Windows.Forms.Label();
            this.txtRemindTime = new System.Windows.Forms.TextBox();
            this.lblFixPrice = new System.Windows.Forms.Label();
            this.txtFixPrice = new System.Windows.Forms.TextBox();
            this.lblStageUnit = new System.Windows.Forms.Label();
            this.cmbStageUnit = new System.Windows.Forms.ComboBox();
            this.btnGdMinute = new DrasaRia.TControl.TButton();
            this.btnJsMinute = new DrasaRia.TControl.TButton();
            this.lblIncludeAll = new System.Windows.Forms.Label();
            this.cmbIncludeAll = new System.Windows.Forms.ComboBox();
            this.lblNotEnoughTime = new System.Windows.Forms.Label();
            this.txtNotEnoughTime = new System.Windows.Forms.TextBox();
            this.lblShouqu = new System.Windows.Forms.Label();
            this.lblBuzu = new System.Windows.Forms.Label();
            this.txtNotEnoughRate = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblIsDisabled = new System.Windows.Forms.Label();
            this.picIsDisabled = new System.Windows.Forms.PictureBox();
            this.palTime = new System.Windows.Forms.Panel();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblNoVipPrice = new System.Windows.Forms.Label();
            this.txtNoVipPrice = new System.Windows.Forms.TextBox();
            this.btnTime = new DrasaRia.TControl.TButton();
            this.btnTimeEdit = new DrasaRia.TControl.TButton();
            this.btnCustGrade = new DrasaRia.TControl.TButton();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.dgvTime = new DrasaRia.TControl.TDataGridView();
            this.timeLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noVipPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.timeIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustGrade = new DrasaRia.TControl.TDataGridView();
            this.gradeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.gradePriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sonBtnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.palFixed = new System.Windows.Forms.Panel();
            this.lblStageTtlTime = new System.Windows.Forms.Label();
            this.txtStageTtlTime = new System.Windows.Forms.TextBox();
            this.lblStageValue = new System.Windows.Forms.Label();
            this.txtStageValue = new System.Windows.Forms.TextBox();
            this.btnLadderAdd = new DrasaRia.TControl.TButton();
            this.btnLadderUpdate = new DrasaRia.TControl.TButton();
            this.btnFixedLadderCustGrade = new DrasaRia.TControl.TButton();
            this.lklLadder = new System.Windows.Forms.LinkLabel();
            this.tButton36 = new DrasaRia.TControl.TButton();
            this.dgvLadder = new DrasaRia.TControl.TDataGridView();
            this.ladderLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stageTtlTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stageValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLadderDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ladderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFixedLadderCustGrade = new DrasaRia.TControl.TDataGridView();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ladderGradePriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sonBtnLadderCustDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnFixedCustGrade = new DrasaRia.TControl.TButton();
            this.tButton38 = new DrasaRia.TControl.TButton();
            this.dgvRuleFixedCustGrade = new DrasaRia.TControl.TDataGridView();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.fixedGradePriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sonBtnFixedDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnShortageCustGrade = new DrasaRia.TControl.TButton();
            this.dgvShortageCustGrade = new DrasaRia.TControl.TDataGridView();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.shortageGradePriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sonBtnShortageCustDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.ruleTime = new System.Windows.Forms.BindingSource(this.components);
            this.ruleLadder = new System.Windows.Forms.BindingSource(this.components);
            this.ruleCustGrade = new System.Windows.Forms.BindingSource(this.components);
            this.ruleShortageCustGrade = new System.Windows.Forms.BindingSource(this.components);
            this.ruleFixedCustGrade = new System.Windows.Forms.BindingSource(this.components);
            this.ruleFixedLadderCustGrade = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLadder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixedLadderCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRuleFixedCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShortageCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleLadder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleShortageCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleFixedCustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleFixedLadderCustGrade)).BeginInit();
            this.flpGrid.SuspendLayout();
            this.flpBottom.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRuleCode
            // 
            this.lblRuleCode.AutoSize = true;
            this.lblRuleCode.Margin = new System.Windows.Forms.Padding(6);
            this.lblRuleCode.Name = "lblRuleCode";
            this.lblRuleCode.TabIndex = 0;
            this.lblRuleCode.Text = "计时编号";
            // 
            // txtRuleCode
            // 
            this.txtRuleCode.Margin = new System.Windows.Forms.Padding(6);
            this.txtRuleCode.Name = "txtRuleCode";
            this.txtRuleCode.Size = new System.Drawing.Size(160, 21);
            this.txtRuleCode.TabIndex = 1;
            // 
            // lblRuleName
            // 
            this.lblRuleName.AutoSize = true;
            this.lblRuleName.Margin = new System.Windows.Forms.Padding(6);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.TabIndex = 2;
            this.lblRuleName.Text = "计时名称";
            // 
            // txtRuleName
            // 
            this.txtRuleName.Margin = new System.Windows.Forms.Padding(6);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(160, 21);
            this.txtRuleName.TabIndex = 3;
            // 
            // lblRuleType
            // 
            this.lblRuleType.AutoSize = true;
            this.lblRuleType.Margin = new System.Windows.Forms.Padding(6);
            this.lblRuleType.Name = "lblRuleType";
            this.lblRuleType.TabIndex = 4;
            this.lblRuleType.Text = "类型";
            // 
            // cmbRuleType
            // 
            this.cmbRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRuleType.Margin = new System.Windows.Forms.Padding(6);
            this.cmbRuleType.Name = "cmbRuleType";
            this.cmbRuleType.Size = new System.Drawing.Size(120, 20);
            this.cmbRuleType.TabIndex = 5;
            this.cmbRuleType.SelectedIndexChanged += new System.EventHandler(this.cmbRuleType_SelectedIndexChanged);
            // 
            // lklRuleExplain
            // 
            this.lklRuleExplain.AutoSize = true;
            this.lklRuleExplain.Margin = new System.Windows.Forms.Padding(6);
            this.lklRuleExplain.Name = "lklRuleExplain";
            this.lklRuleExplain.TabIndex = 6;
            this.lklRuleExplain.Text = "规则说明";
            this.lklRuleExplain.Click += new System.EventHandler(this.lklRuleExplain_Click);
            // 
            // txtZsTime
            // 
            this.txtZsTime.Margin = new System.Windows.Forms.Padding(6);
            this.txtZsTime.Name = "txtZsTime";
            this.txtZsTime.Size = new System.Drawing.Size(80, 21);
            this.txtZsTime.TabIndex = 8;
            this.txtZsTime.TextChanged += new System.EventHandler(this.txtZsTime_TextChanged);
            this.txtZsTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZsTime_KeyPress);
            // 
            // lblRemindTime
            // 
            this.lblRemindTime.AutoSize = true;
            this.lblRemindTime.Margin = new System.Windows.Forms.Padding(6);
            this.lblRemindTime.Name = "lblRemindTime";
            this.lblRemindTime.TabIndex = 9;
            this.lblRemindTime.Text = "提醒时长(分钟)";
            // 
            // txtRemindTime
            // 
            this.txtRemindTime.Margin = new System.Windows.Forms.Padding(6);
            this.txtRemindTime.Name = "txtRemindTime";
            this.txtRemindTime.Size = new System.Drawing.Size(80, 21);
            this.txtRemindTime.TabIndex = 10;
            this.txtRemindTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemindTime_KeyPress);
            // 
            // lblFixPrice
            // 
            this.lblFixPrice.AutoSize = true;
            this.lblFixPrice.Margin = new System.Windows.Forms.Padding(6);
            this.lblFixPrice.Name = "lblFixPrice";
            this.lblFixPrice.TabIndex = 11;
            this.lblFixPrice.Text = "固定费用";
            // 
            // txtFixPrice
            // 
            this.txtFixPrice.Margin = new System.Windows.Forms.Padding(6);
            this.txtFixPrice.Name = "txtFixPrice";
            this.txtFixPrice.Size = new System.Drawing.Size(80, 21);
            this.txtFixPrice.TabIndex = 12;
            this.txtFixPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFixPrice_KeyPress);
            // 
            // lblStageUnit
            // 
            this.lblStageUnit.AutoSize = true;
            this.lblStageUnit.Margin = new System.Windows.Forms.Padding(6);
            this.lblStageUnit.Name = "lblStageUnit";
            this.lblStageUnit.TabIndex = 13;
            this.lblStageUnit.Text = "计费单位";
            // 
            // cmbStageUnit
            // 
            this.cmbStageUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStageUnit.Margin = new System.Windows.Forms.Padding(6);
            this.cmbStageUnit.Name = "cmbStageUnit";
            this.cmbStageUnit.Size = new System.Drawing.Size(100, 20);
            this.cmbStageUnit.TabIndex = 14;
            this.cmbStageUnit.SelectedIndexChanged += new System.EventHandler(this.cmbStageUnit_SelectedIndexChanged);
            // 
            // btnGdMinute
            // 
            this.btnGdMinute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGdMinute.UseVisualStyleBackColor = true;
            this.btnGdMinute.Margin = new System.Windows.Forms.Padding(6);
            this.btnGdMinute.Name = "btnGdMinute";
            this.btnGdMinute.Size = new System.Drawing.Size(60, 28);
            this.btnGdMinute.TabIndex = 15;
            this.btnGdMinute.Text = "分钟";
            // 
            // btnJsMinute
            // 
            this.btnJsMinute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJsMinute.UseVisualStyleBackColor = true;
            this.btnJsMinute.Margin = new System.Windows.Forms.Padding(6);
            this.btnJsMinute.Name = "btnJsMinute";
            this.btnJsMinute.Size = new System.Drawing.Size(60, 28);
            this.btnJsMinute.TabIndex = 16;
            this.btnJsMinute.Text = "分钟";
            // 
            // lblIncludeAll
            // 
            this.lblIncludeAll.AutoSize = true;
            this.lblIncludeAll.Margin = new System.Windows.Forms.Padding(6);
            this.lblIncludeAll.Name = "lblIncludeAll";
            this.lblIncludeAll.TabIndex = 17;
            this.lblIncludeAll.Text = "是否包含";
            // 
            // cmbIncludeAll
            // 
            this.cmbIncludeAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIncludeAll.Margin = new System.Windows.Forms.Padding(6);
            this.cmbIncludeAll.Name = "cmbIncludeAll";
            this.cmbIncludeAll.Size = new System.Drawing.Size(100, 20);
            this.cmbIncludeAll.TabIndex = 18;
            this.cmbIncludeAll.SelectedIndexChanged += new System.EventHandler(this.cmbIncludeAll_SelectedIndexChanged);
            // 
            // lblNotEnoughTime
            // 
            this.lblNotEnoughTime.AutoSize = true;
            this.lblNotEnoughTime.Margin = new System.Windows.Forms.Padding(6);
            this.lblNotEnoughTime.Name = "lblNotEnoughTime";
            this.lblNotEnoughTime.TabIndex = 19;
            this.lblNotEnoughTime.Text = "不足时长(分钟)";
            // 
            // txtNotEnoughTime
            // 
            this.txtNotEnoughTime.Margin = new System.Windows.Forms.Padding(6);
            this.txtNotEnoughTime.Name = "txtNotEnoughTime";
            this.txtNotEnoughTime.Size = new System.Drawing.Size(80, 21);
            this.txtNotEnoughTime.TabIndex = 20;
            this.txtNotEnoughTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNotEnoughTime_KeyPress);
            // 
            // lblShouqu
            // 
            this.lblShouqu.AutoSize = true;
            this.lblShouqu.Margin = new System.Windows.Forms.Padding(6);
            this.lblShouqu.Name = "lblShouqu";
            this.lblShouqu.TabIndex = 21;
            this.lblShouqu.Text = "收取";
            // 
            // lblBuzu
            // 
            this.lblBuzu.AutoSize = true;
            this.lblBuzu.Margin = new System.Windows.Forms.Padding(6);
            this.lblBuzu.Name = "lblBuzu";
            this.lblBuzu.TabIndex = 22;
            this.lblBuzu.Text = "不足按比例(%)";
            // 
            // txtNotEnoughRate
            // 
            this.txtNotEnoughRate.Margin = new System.Windows.Forms.Padding(6);
            this.txtNotEnoughRate.Name = "txtNotEnoughRate";
            this.txtNotEnoughRate.Size = new System.Drawing.Size(80, 21);
            this.txtNotEnoughRate.TabIndex = 23;
            this.txtNotEnoughRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNotEnoughRate_KeyPress);
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Margin = new System.Windows.Forms.Padding(6);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.TabIndex = 24;
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Margin = new System.Windows.Forms.Padding(6);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(300, 21);
            this.txtRemark.TabIndex = 25;
            // 
            // lblIsDisabled
            // 
            this.lblIsDisabled.AutoSize = true;
            this.lblIsDisabled.Margin = new System.Windows.Forms.Padding(6);
            this.lblIsDisabled.Name = "lblIsDisabled";
            this.lblIsDisabled.TabIndex = 26;
            this.lblIsDisabled.Text = "停用";
            // 
            // picIsDisabled
            // 
            this.picIsDisabled.Margin = new System.Windows.Forms.Padding(6);
            this.picIsDisabled.Name = "picIsDisabled";
            this.picIsDisabled.Size = new System.Drawing.Size(48, 24);
            this.picIsDisabled.TabIndex = 27;
            this.picIsDisabled.Click += new System.EventHandler(this.picIsDisabled_Click);
            // 
            // palTime
            // 
            this.palTime.Margin = new System.Windows.Forms.Padding(6);
            this.palTime.Name = "palTime";
            this.palTime.Size = new System.Drawing.Size(960, 40);
            this.palTime.TabIndex = 28;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(6);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.TabIndex = 29;
            this.lblStartTime.Text = "开始时间";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Margin = new System.Windows.Forms.Padding(6);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(80, 21);
            this.dtpStartTime.TabIndex = 30;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Margin = new System.Windows.Forms.Padding(6);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.TabIndex = 31;
            this.lblEndTime.Text = "结束时间";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "HH:mm";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Margin = new System.Windows.Forms.Padding(6);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(80, 21);
            this.dtpEndTime.TabIndex = 32;
            // 
            // lblNoVipPrice
            // 
            this.lblNoVipPrice.AutoSize = true;
            this.lblNoVipPrice.Margin = new System.Windows.Forms.Padding(6);
            this.lblNoVipPrice.Name = "lblNoVipPrice";
            this.lblNoVipPrice.TabIndex = 33;
            this.lblNoVipPrice.Text = "非会员价";
            // 
            // txtNoVipPrice
            // 
            this.txtNoVipPrice.Margin = new System.Windows.Forms.Padding(6);
            this.txtNoVipPrice.Name = "txtNoVipPrice";
            this.txtNoVipPrice.Size = new System.Drawing.Size(80, 21);
            this.txtNoVipPrice.TabIndex = 34;
            this.txtNoVipPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoVipPrice_KeyPress);
            // 
            // btnTime
            // 
            this.btnTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Margin = new System.Windows.Forms.Padding(6);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(90, 28);
            this.btnTime.TabIndex = 35;
            this.btnTime.Text = "添加时段";
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // btnTimeEdit
            // 
            this.btnTimeEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimeEdit.UseVisualStyleBackColor = true;
            this.btnTimeEdit.Margin = new System.Windows.Forms.Padding(6);
            this.btnTimeEdit.Name = "btnTimeEdit";
            this.btnTimeEdit.Size = new System.Drawing.Size(90, 28);
            this.btnTimeEdit.TabIndex = 36;
            this.btnTimeEdit.Text = "修改时段";
            this.btnTimeEdit.Click += new System.EventHandler(this.btnTimeEdit_Click);
            // 
            // btnCustGrade
            // 
            this.btnCustGrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustGrade.UseVisualStyleBackColor = true;
            this.btnCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.btnCustGrade.Name = "btnCustGrade";
            this.btnCustGrade.Size = new System.Drawing.Size(100, 28);
            this.btnCustGrade.TabIndex = 37;
            this.btnCustGrade.Text = "添加会员价";
            this.btnCustGrade.Click += new System.EventHandler(this.btnCustGrade_Click);
            // 
            // tButton10
            // 
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.UseVisualStyleBackColor = true;
            this.tButton10.Margin = new System.Windows.Forms.Padding(6);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(66, 28);
            this.tButton10.TabIndex = 38;
            this.tButton10.Text = "计时单位";
            // 
            // dgvTime
            // 
            this.dgvTime.AllowUserToAddRows = false;
            this.dgvTime.AllowUserToDeleteRows = false;
            this.dgvTime.BackgroundColor = System.Drawing.Color.White;
            this.dgvTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTime.RowHeadersVisible = false;
            this.dgvTime.MultiSelect = false;
            this.dgvTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTime.RowTemplate.Height = 32;
            this.dgvTime.AutoGenerateColumns = false;
            this.dgvTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.timeLineNo, this.startTimeColumn, this.endTimeColumn, this.noVipPriceColumn, this.btnDelete, this.timeIdColumn});
            this.dgvTime.Margin = new System.Windows.Forms.Padding(6);
            this.dgvTime.Name = "dgvTime";
            this.dgvTime.Size = new System.Drawing.Size(460, 180);
            this.dgvTime.TabIndex = 39;
            this.dgvTime.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTime_CellClick);
            this.dgvTime.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTime_CellContentClick);
            this.dgvTime.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLink_CellFormatting);
            // 
            // dgvCustGrade
            // 
            this.dgvCustGrade.AllowUserToAddRows = false;
            this.dgvCustGrade.AllowUserToDeleteRows = false;
            this.dgvCustGrade.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustGrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustGrade.RowHeadersVisible = false;
            this.dgvCustGrade.RowTemplate.Height = 32;
            this.dgvCustGrade.AutoGenerateColumns = false;
            this.dgvCustGrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.gradeIdDataGridViewTextBoxColumn, this.gradePriceColumn, this.sonBtnDelete});
            this.dgvCustGrade.DataSource = this.ruleCustGrade;
            this.dgvCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.dgvCustGrade.Name = "dgvCustGrade";
            this.dgvCustGrade.Size = new System.Drawing.Size(460, 180);
            this.dgvCustGrade.TabIndex = 40;
            this.dgvCustGrade.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustGrade_CellContentClick);
            this.dgvCustGrade.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLink_CellFormatting);
            // 
            // palFixed
            // 
            this.palFixed.Margin = new System.Windows.Forms.Padding(6);
            this.palFixed.Name = "palFixed";
            this.palFixed.Size = new System.Drawing.Size(960, 40);
            this.palFixed.TabIndex = 41;
            // 
            // lblStageTtlTime
            // 
            this.lblStageTtlTime.AutoSize = true;
            this.lblStageTtlTime.Margin = new System.Windows.Forms.Padding(6);
            this.lblStageTtlTime.Name = "lblStageTtlTime";
            this.lblStageTtlTime.TabIndex = 42;
            this.lblStageTtlTime.Text = "阶梯时长";
            // 
            // txtStageTtlTime
            // 
            this.txtStageTtlTime.Margin = new System.Windows.Forms.Padding(6);
            this.txtStageTtlTime.Name = "txtStageTtlTime";
            this.txtStageTtlTime.Size = new System.Drawing.Size(80, 21);
            this.txtStageTtlTime.TabIndex = 43;
            // 
            // lblStageValue
            // 
            this.lblStageValue.AutoSize = true;
            this.lblStageValue.Margin = new System.Windows.Forms.Padding(6);
            this.lblStageValue.Name = "lblStageValue";
            this.lblStageValue.TabIndex = 44;
            this.lblStageValue.Text = "阶梯价格";
            // 
            // txtStageValue
            // 
            this.txtStageValue.Margin = new System.Windows.Forms.Padding(6);
            this.txtStageValue.Name = "txtStageValue";
            this.txtStageValue.Size = new System.Drawing.Size(80, 21);
            this.txtStageValue.TabIndex = 45;
            // 
            // btnLadderAdd
            // 
            this.btnLadderAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLadderAdd.UseVisualStyleBackColor = true;
            this.btnLadderAdd.Margin = new System.Windows.Forms.Padding(6);
            this.btnLadderAdd.Name = "btnLadderAdd";
            this.btnLadderAdd.Size = new System.Drawing.Size(90, 28);
            this.btnLadderAdd.TabIndex = 46;
            this.btnLadderAdd.Text = "添加阶梯";
            this.btnLadderAdd.Click += new System.EventHandler(this.btnLadderAdd_Click);
            // 
            // btnLadderUpdate
            // 
            this.btnLadderUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLadderUpdate.UseVisualStyleBackColor = true;
            this.btnLadderUpdate.Margin = new System.Windows.Forms.Padding(6);
            this.btnLadderUpdate.Name = "btnLadderUpdate";
            this.btnLadderUpdate.Size = new System.Drawing.Size(90, 28);
            this.btnLadderUpdate.TabIndex = 47;
            this.btnLadderUpdate.Text = "修改阶梯";
            this.btnLadderUpdate.Click += new System.EventHandler(this.btnLadderUpdate_Click);
            // 
            // btnFixedLadderCustGrade
            // 
            this.btnFixedLadderCustGrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFixedLadderCustGrade.UseVisualStyleBackColor = true;
            this.btnFixedLadderCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.btnFixedLadderCustGrade.Name = "btnFixedLadderCustGrade";
            this.btnFixedLadderCustGrade.Size = new System.Drawing.Size(100, 28);
            this.btnFixedLadderCustGrade.TabIndex = 48;
            this.btnFixedLadderCustGrade.Text = "添加会员价";
            this.btnFixedLadderCustGrade.Click += new System.EventHandler(this.btnFixedLadderCustGrade_Click);
            // 
            // lklLadder
            // 
            this.lklLadder.AutoSize = true;
            this.lklLadder.Margin = new System.Windows.Forms.Padding(6);
            this.lklLadder.Name = "lklLadder";
            this.lklLadder.TabIndex = 49;
            this.lklLadder.Text = "阶梯说明";
            this.lklLadder.Click += new System.EventHandler(this.lklLadder_Click);
            // 
            // tButton36
            // 
            this.tButton36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton36.UseVisualStyleBackColor = true;
            this.tButton36.Margin = new System.Windows.Forms.Padding(6);
            this.tButton36.Name = "tButton36";
            this.tButton36.Size = new System.Drawing.Size(90, 28);
            this.tButton36.TabIndex = 50;
            this.tButton36.Text = "阶梯";
            // 
            // dgvLadder
            // 
            this.dgvLadder.AllowUserToAddRows = false;
            this.dgvLadder.AllowUserToDeleteRows = false;
            this.dgvLadder.BackgroundColor = System.Drawing.Color.White;
            this.dgvLadder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLadder.RowHeadersVisible = false;
            this.dgvLadder.MultiSelect = false;
            this.dgvLadder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLadder.RowTemplate.Height = 32;
            this.dgvLadder.AutoGenerateColumns = false;
            this.dgvLadder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.ladderLineNo, this.stageTtlTimeColumn, this.stageValueColumn, this.btnLadderDelete, this.ladderIdColumn});
            this.dgvLadder.Margin = new System.Windows.Forms.Padding(6);
            this.dgvLadder.Name = "dgvLadder";
            this.dgvLadder.Size = new System.Drawing.Size(460, 180);
            this.dgvLadder.TabIndex = 51;
            this.dgvLadder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLadder_CellClick);
            this.dgvLadder.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLadder_CellContentClick);
            this.dgvLadder.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLink_CellFormatting);
            // 
            // dgvFixedLadderCustGrade
            // 
            this.dgvFixedLadderCustGrade.AllowUserToAddRows = false;
            this.dgvFixedLadderCustGrade.AllowUserToDeleteRows = false;
            this.dgvFixedLadderCustGrade.BackgroundColor = System.Drawing.Color.White;
            this.dgvFixedLadderCustGrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFixedLadderCustGrade.RowHeadersVisible = false;
            this.dgvFixedLadderCustGrade.RowTemplate.Height = 32;
            this.dgvFixedLadderCustGrade.AutoGenerateColumns = false;
            this.dgvFixedLadderCustGrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dataGridViewComboBoxColumn3, this.ladderGradePriceColumn, this.sonBtnLadderCustDelete});
            this.dgvFixedLadderCustGrade.DataSource = this.ruleFixedLadderCustGrade;
            this.dgvFixedLadderCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.dgvFixedLadderCustGrade.Name = "dgvFixedLadderCustGrade";
            this.dgvFixedLadderCustGrade.Size = new System.Drawing.Size(460, 180);
            this.dgvFixedLadderCustGrade.TabIndex = 52;
            this.dgvFixedLadderCustGrade.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFixedLadderCustGrade_CellContentClick);
            this.dgvFixedLadderCustGrade.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLink_CellFormatting);
            // 
            // btnFixedCustGrade
            // 
            this.btnFixedCustGrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFixedCustGrade.UseVisualStyleBackColor = true;
            this.btnFixedCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.btnFixedCustGrade.Name = "btnFixedCustGrade";
            this.btnFixedCustGrade.Size = new System.Drawing.Size(120, 28);
            this.btnFixedCustGrade.TabIndex = 53;
            this.btnFixedCustGrade.Text = "添加固定会员价";
            this.btnFixedCustGrade.Click += new System.EventHandler(this.btnFixedCustGrade_Click);
            // 
            // tButton38
            // 
            this.tButton38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton38.UseVisualStyleBackColor = true;
            this.tButton38.Margin = new System.Windows.Forms.Padding(6);
            this.tButton38.Name = "tButton38";
            this.tButton38.Size = new System.Drawing.Size(90, 28);
            this.tButton38.TabIndex = 54;
            this.tButton38.Text = "固定";
            // 
            // dgvRuleFixedCustGrade
            // 
            this.dgvRuleFixedCustGrade.AllowUserToAddRows = false;
            this.dgvRuleFixedCustGrade.AllowUserToDeleteRows = false;
            this.dgvRuleFixedCustGrade.BackgroundColor = System.Drawing.Color.White;
            this.dgvRuleFixedCustGrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRuleFixedCustGrade.RowHeadersVisible = false;
            this.dgvRuleFixedCustGrade.RowTemplate.Height = 32;
            this.dgvRuleFixedCustGrade.AutoGenerateColumns = false;
            this.dgvRuleFixedCustGrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dataGridViewComboBoxColumn2, this.fixedGradePriceColumn, this.sonBtnFixedDelete});
            this.dgvRuleFixedCustGrade.DataSource = this.ruleFixedCustGrade;
            this.dgvRuleFixedCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.dgvRuleFixedCustGrade.Name = "dgvRuleFixedCustGrade";
            this.dgvRuleFixedCustGrade.Size = new System.Drawing.Size(460, 150);
            this.dgvRuleFixedCustGrade.TabIndex = 55;
            this.dgvRuleFixedCustGrade.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRuleFixedCustGrade_CellContentClick);
            this.dgvRuleFixedCustGrade.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLink_CellFormatting);
            // 
            // btnShortageCustGrade
            // 
            this.btnShortageCustGrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShortageCustGrade.UseVisualStyleBackColor = true;
            this.btnShortageCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.btnShortageCustGrade.Name = "btnShortageCustGrade";
            this.btnShortageCustGrade.Size = new System.Drawing.Size(120, 28);
            this.btnShortageCustGrade.TabIndex = 56;
            this.btnShortageCustGrade.Text = "添加不足会员价";
            this.btnShortageCustGrade.Click += new System.EventHandler(this.btnShortageCustGrade_Click);
            // 
            // dgvShortageCustGrade
            // 
            this.dgvShortageCustGrade.AllowUserToAddRows = false;
            this.dgvShortageCustGrade.AllowUserToDeleteRows = false;
            this.dgvShortageCustGrade.BackgroundColor = System.Drawing.Color.White;
            this.dgvShortageCustGrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShortageCustGrade.RowHeadersVisible = false;
            this.dgvShortageCustGrade.RowTemplate.Height = 32;
            this.dgvShortageCustGrade.AutoGenerateColumns = false;
            this.dgvShortageCustGrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dataGridViewComboBoxColumn1, this.shortageGradePriceColumn, this.sonBtnShortageCustDelete});
            this.dgvShortageCustGrade.DataSource = this.ruleShortageCustGrade;
            this.dgvShortageCustGrade.Margin = new System.Windows.Forms.Padding(6);
            this.dgvShortageCustGrade.Name = "dgvShortageCustGrade";
            this.dgvShortageCustGrade.Size = new System.Drawing.Size(460, 150);
            this.dgvShortageCustGrade.TabIndex = 57;
            this.dgvShortageCustGrade.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShortageCustGrade_CellContentClick);
            this.dgvShortageCustGrade.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLink_CellFormatting);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Margin = new System.Windows.Forms.Padding(6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 58;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 59;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.lblRuleCode);
            this.flpTop.Controls.Add(this.txtRuleCode);
            this.flpTop.Controls.Add(this.lblRuleName);
            this.flpTop.Controls.Add(this.txtRuleName);
            this.flpTop.Controls.Add(this.lblRuleType);
            this.flpTop.Controls.Add(this.cmbRuleType);
            this.flpTop.Controls.Add(this.lklRuleExplain);
            this.flpTop.Controls.Add(this.tButton10);
            this.flpTop.Controls.Add(this.txtZsTime);
            this.flpTop.Controls.Add(this.lblRemindTime);
            this.flpTop.Controls.Add(this.txtRemindTime);
            this.flpTop.Controls.Add(this.lblFixPrice);
            this.flpTop.Controls.Add(this.txtFixPrice);
            this.flpTop.Controls.Add(this.lblStageUnit);
            this.flpTop.Controls.Add(this.cmbStageUnit);
            this.flpTop.Controls.Add(this.btnGdMinute);
            this.flpTop.Controls.Add(this.btnJsMinute);
            this.flpTop.Controls.Add(this.lblIncludeAll);
            this.flpTop.Controls.Add(this.cmbIncludeAll);
            this.flpTop.Controls.Add(this.lblNotEnoughTime);
            this.flpTop.Controls.Add(this.txtNotEnoughTime);
            this.flpTop.Controls.Add(this.lblShouqu);
            this.flpTop.Controls.Add(this.lblBuzu);
            this.flpTop.Controls.Add(this.txtNotEnoughRate);
            this.flpTop.Controls.Add(this.lblRemark);
            this.flpTop.Controls.Add(this.txtRemark);
            this.flpTop.Controls.Add(this.lblIsDisabled);
            this.flpTop.Controls.Add(this.picIsDisabled);
            this.flpTop.Controls.Add(this.lblStartTime);
            this.flpTop.Controls.Add(this.dtpStartTime);
            this.flpTop.Controls.Add(this.lblEndTime);
            this.flpTop.Controls.Add(this.dtpEndTime);
            this.flpTop.Controls.Add(this.lblNoVipPrice);
            this.flpTop.Controls.Add(this.txtNoVipPrice);
            this.flpTop.Controls.Add(this.btnTime);
            this.flpTop.Controls.Add(this.btnTimeEdit);
            this.flpTop.Controls.Add(this.btnCustGrade);
            this.flpTop.Controls.Add(this.lblStageTtlTime);
            this.flpTop.Controls.Add(this.txtStageTtlTime);
            this.flpTop.Controls.Add(this.lblStageValue);
            this.flpTop.Controls.Add(this.txtStageValue);
            this.flpTop.Controls.Add(this.btnLadderAdd);
            this.flpTop.Controls.Add(this.btnLadderUpdate);
            this.flpTop.Controls.Add(this.btnFixedLadderCustGrade);
            this.flpTop.Controls.Add(this.lklLadder);
            this.flpTop.Controls.Add(this.tButton36);
            this.flpTop.Controls.Add(this.btnFixedCustGrade);
            this.flpTop.Controls.Add(this.tButton38);
            this.flpTop.Controls.Add(this.btnShortageCustGrade);
            this.flpTop.AutoSize = true;
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Name = "flpTop";
            this.flpTop.TabIndex = 60;
            // 
            // flpGrid
            // 
            this.flpGrid.Controls.Add(this.palTime);
            this.flpGrid.Controls.Add(this.dgvTime);
            this.flpGrid.Controls.Add(this.dgvCustGrade);
            this.flpGrid.Controls.Add(this.palFixed);
            this.flpGrid.Controls.Add(this.dgvLadder);
            this.flpGrid.Controls.Add(this.dgvFixedLadderCustGrade);
            this.flpGrid.Controls.Add(this.dgvRuleFixedCustGrade);
            this.flpGrid.Controls.Add(this.dgvShortageCustGrade);
            this.flpGrid.AutoScroll = true;
            this.flpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGrid.Name = "flpGrid";
            this.flpGrid.TabIndex = 61;
            // 
            // flpBottom
            // 
            this.flpBottom.Controls.Add(this.btnOK);
            this.flpBottom.Controls.Add(this.btnCancel);
            this.flpBottom.AutoSize = true;
            this.flpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpBottom.Name = "flpBottom";
            this.flpBottom.TabIndex = 62;
            // 
            // timeLineNo
            // 
            this.timeLineNo.DataPropertyName = "lineNo";
            this.timeLineNo.HeaderText = "序号";
            this.timeLineNo.Name = "timeLineNo";
            // 
            // startTimeColumn
            // 
            this.startTimeColumn.DataPropertyName = "startTime";
            this.startTimeColumn.HeaderText = "开始时间";
            this.startTimeColumn.Name = "startTimeColumn";
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.DataPropertyName = "endTime";
            this.endTimeColumn.HeaderText = "结束时间";
            this.endTimeColumn.Name = "endTimeColumn";
            // 
            // noVipPriceColumn
            // 
            this.noVipPriceColumn.DataPropertyName = "noVipPrice";
            this.noVipPriceColumn.HeaderText = "非会员价";
            this.noVipPriceColumn.Name = "noVipPriceColumn";
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "删除";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.UseColumnTextForLinkValue = true;
            // 
            // timeIdColumn
            // 
            this.timeIdColumn.DataPropertyName = "id";
            this.timeIdColumn.HeaderText = "";
            this.timeIdColumn.Name = "timeIdColumn";
            this.timeIdColumn.Visible = false;
            // 
            // gradeIdDataGridViewTextBoxColumn
            // 
            this.gradeIdDataGridViewTextBoxColumn.DataPropertyName = "gradeId";
            this.gradeIdDataGridViewTextBoxColumn.HeaderText = "会员级别";
            this.gradeIdDataGridViewTextBoxColumn.Name = "gradeIdDataGridViewTextBoxColumn";
            // 
            // gradePriceColumn
            // 
            this.gradePriceColumn.DataPropertyName = "gradePrice";
            this.gradePriceColumn.HeaderText = "会员价";
            this.gradePriceColumn.Name = "gradePriceColumn";
            // 
            // sonBtnDelete
            // 
            this.sonBtnDelete.HeaderText = "删除";
            this.sonBtnDelete.Name = "sonBtnDelete";
            this.sonBtnDelete.Text = "删除";
            this.sonBtnDelete.UseColumnTextForLinkValue = true;
            // 
            // ladderLineNo
            // 
            this.ladderLineNo.DataPropertyName = "lineNo";
            this.ladderLineNo.HeaderText = "序号";
            this.ladderLineNo.Name = "ladderLineNo";
            // 
            // stageTtlTimeColumn
            // 
            this.stageTtlTimeColumn.DataPropertyName = "stageTtlTime";
            this.stageTtlTimeColumn.HeaderText = "阶梯时长";
            this.stageTtlTimeColumn.Name = "stageTtlTimeColumn";
            // 
            // stageValueColumn
            // 
            this.stageValueColumn.DataPropertyName = "stageValue";
            this.stageValueColumn.HeaderText = "阶梯价格";
            this.stageValueColumn.Name = "stageValueColumn";
            // 
            // btnLadderDelete
            // 
            this.btnLadderDelete.HeaderText = "删除";
            this.btnLadderDelete.Name = "btnLadderDelete";
            this.btnLadderDelete.Text = "删除";
            this.btnLadderDelete.UseColumnTextForLinkValue = true;
            // 
            // ladderIdColumn
            // 
            this.ladderIdColumn.DataPropertyName = "id";
            this.ladderIdColumn.HeaderText = "";
            this.ladderIdColumn.Name = "ladderIdColumn";
            this.ladderIdColumn.Visible = false;
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.DataPropertyName = "gradeId";
            this.dataGridViewComboBoxColumn3.HeaderText = "会员级别";
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            // 
            // ladderGradePriceColumn
            // 
            this.ladderGradePriceColumn.DataPropertyName = "gradePrice";
            this.ladderGradePriceColumn.HeaderText = "会员价";
            this.ladderGradePriceColumn.Name = "ladderGradePriceColumn";
            // 
            // sonBtnLadderCustDelete
            // 
            this.sonBtnLadderCustDelete.HeaderText = "删除";
            this.sonBtnLadderCustDelete.Name = "sonBtnLadderCustDelete";
            this.sonBtnLadderCustDelete.Text = "删除";
            this.sonBtnLadderCustDelete.UseColumnTextForLinkValue = true;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.DataPropertyName = "gradeId";
            this.dataGridViewComboBoxColumn2.HeaderText = "会员级别";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            // 
            // fixedGradePriceColumn
            // 
            this.fixedGradePriceColumn.DataPropertyName = "gradePrice";
            this.fixedGradePriceColumn.HeaderText = "会员价";
            this.fixedGradePriceColumn.Name = "fixedGradePriceColumn";
            // 
            // sonBtnFixedDelete
            // 
            this.sonBtnFixedDelete.HeaderText = "删除";
            this.sonBtnFixedDelete.Name = "sonBtnFixedDelete";
            this.sonBtnFixedDelete.Text = "删除";
            this.sonBtnFixedDelete.UseColumnTextForLinkValue = true;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DataPropertyName = "gradeId";
            this.dataGridViewComboBoxColumn1.HeaderText = "会员级别";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // shortageGradePriceColumn
            // 
            this.shortageGradePriceColumn.DataPropertyName = "gradePrice";
            this.shortageGradePriceColumn.HeaderText = "会员价";
            this.shortageGradePriceColumn.Name = "shortageGradePriceColumn";
            // 
            // sonBtnShortageCustDelete
            // 
            this.sonBtnShortageCustDelete.HeaderText = "删除";
            this.sonBtnShortageCustDelete.Name = "sonBtnShortageCustDelete";
            this.sonBtnShortageCustDelete.Text = "删除";
            this.sonBtnShortageCustDelete.UseColumnTextForLinkValue = true;
            // 
            // FrmTableTimingRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.flpGrid);
            this.Controls.Add(this.flpBottom);
            this.Controls.Add(this.flpTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmTableTimingRules";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "计时规则";
            this.Shown += new System.EventHandler(this.FrmTableTimingRules_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmZhongbao_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAreaAdd_KeyDown);
            this.Load += new System.EventHandler(this.FrmTableTimingRules_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLadder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixedLadderCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRuleFixedCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShortageCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleLadder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleShortageCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleFixedCustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleFixedLadderCustGrade)).EndInit();
            this.flpGrid.ResumeLayout(false);
            this.flpGrid.PerformLayout();
            this.flpBottom.ResumeLayout(false);
            this.flpBottom.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private System.Windows.Forms.FlowLayoutPanel flpGrid;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Label lblRuleCode;
        private System.Windows.Forms.TextBox txtRuleCode;
        private System.Windows.Forms.Label lblRuleName;
        private System.Windows.Forms.TextBox txtRuleName;
        private System.Windows.Forms.Label lblRuleType;
        private System.Windows.Forms.ComboBox cmbRuleType;
        private System.Windows.Forms.LinkLabel lklRuleExplain;
        private System.Windows.Forms.TextBox txtZsTime;
        private System.Windows.Forms.Label lblRemindTime;
        private System.Windows.Forms.TextBox txtRemindTime;
        private System.Windows.Forms.Label lblFixPrice;
        private System.Windows.Forms.TextBox txtFixPrice;
        private System.Windows.Forms.Label lblStageUnit;
        private System.Windows.Forms.ComboBox cmbStageUnit;
        private DrasaRia.TControl.TButton btnGdMinute;
        private DrasaRia.TControl.TButton btnJsMinute;
        private System.Windows.Forms.Label lblIncludeAll;
        private System.Windows.Forms.ComboBox cmbIncludeAll;
        private System.Windows.Forms.Label lblNotEnoughTime;
        private System.Windows.Forms.TextBox txtNotEnoughTime;
        private System.Windows.Forms.Label lblShouqu;
        private System.Windows.Forms.Label lblBuzu;
        private System.Windows.Forms.TextBox txtNotEnoughRate;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblIsDisabled;
        private System.Windows.Forms.PictureBox picIsDisabled;
        private System.Windows.Forms.Panel palTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label lblNoVipPrice;
        private System.Windows.Forms.TextBox txtNoVipPrice;
        private DrasaRia.TControl.TButton btnTime;
        private DrasaRia.TControl.TButton btnTimeEdit;
        private DrasaRia.TControl.TButton btnCustGrade;
        private DrasaRia.TControl.TButton tButton10;
        private DrasaRia.TControl.TDataGridView dgvTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn startTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noVipPriceColumn;
        private System.Windows.Forms.DataGridViewLinkColumn btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeIdColumn;
        private DrasaRia.TControl.TDataGridView dgvCustGrade;
        private System.Windows.Forms.DataGridViewComboBoxColumn gradeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gradePriceColumn;
        private System.Windows.Forms.DataGridViewLinkColumn sonBtnDelete;
        private System.Windows.Forms.Panel palFixed;
        private System.Windows.Forms.Label lblStageTtlTime;
        private System.Windows.Forms.TextBox txtStageTtlTime;
        private System.Windows.Forms.Label lblStageValue;
        private System.Windows.Forms.TextBox txtStageValue;
        private DrasaRia.TControl.TButton btnLadderAdd;
        private DrasaRia.TControl.TButton btnLadderUpdate;
        private DrasaRia.TControl.TButton btnFixedLadderCustGrade;
        private System.Windows.Forms.LinkLabel lklLadder;
        private DrasaRia.TControl.TButton tButton36;
        private DrasaRia.TControl.TDataGridView dgvLadder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ladderLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn stageTtlTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stageValueColumn;
        private System.Windows.Forms.DataGridViewLinkColumn btnLadderDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ladderIdColumn;
        private DrasaRia.TControl.TDataGridView dgvFixedLadderCustGrade;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ladderGradePriceColumn;
        private System.Windows.Forms.DataGridViewLinkColumn sonBtnLadderCustDelete;
        private DrasaRia.TControl.TButton btnFixedCustGrade;
        private DrasaRia.TControl.TButton tButton38;
        private DrasaRia.TControl.TDataGridView dgvRuleFixedCustGrade;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fixedGradePriceColumn;
        private System.Windows.Forms.DataGridViewLinkColumn sonBtnFixedDelete;
        private DrasaRia.TControl.TButton btnShortageCustGrade;
        private DrasaRia.TControl.TDataGridView dgvShortageCustGrade;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn shortageGradePriceColumn;
        private System.Windows.Forms.DataGridViewLinkColumn sonBtnShortageCustDelete;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.BindingSource ruleTime;
        private System.Windows.Forms.BindingSource ruleLadder;
        private System.Windows.Forms.BindingSource ruleCustGrade;
        private System.Windows.Forms.BindingSource ruleShortageCustGrade;
        private System.Windows.Forms.BindingSource ruleFixedCustGrade;
        private System.Windows.Forms.BindingSource ruleFixedLadderCustGrade;
    }
}
