namespace DrasaRia
{
    partial class FrmTableProgrammeRuleList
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabList = new System.Windows.Forms.TabControl();
            this.tabProgramme = new System.Windows.Forms.TabPage();
            this.tabRule = new System.Windows.Forms.TabPage();
            this.dgvProgramme = new DrasaRia.TControl.TDataGridView();
            this.dgvRule = new DrasaRia.TControl.TDataGridView();
            this.colProgrammeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgrammeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsStartClock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsDisabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRuleCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRuleName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemindTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFixPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRuleRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnEdit = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.tabList.SuspendLayout();
            this.tabProgramme.SuspendLayout();
            this.tabRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRule)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(88)))), ((int)(((byte)(170)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(900, 44);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabList
            // 
            this.tabList.Controls.Add(this.tabProgramme);
            this.tabList.Controls.Add(this.tabRule);
            this.tabList.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabList.Location = new System.Drawing.Point(10, 54);
            this.tabList.Name = "tabList";
            this.tabList.SelectedIndex = 0;
            this.tabList.Size = new System.Drawing.Size(880, 470);
            this.tabList.TabIndex = 1;
            // 
            // tabProgramme
            // 
            this.tabProgramme.Controls.Add(this.dgvProgramme);
            this.tabProgramme.Name = "tabProgramme";
            this.tabProgramme.Padding = new System.Windows.Forms.Padding(3);
            this.tabProgramme.TabIndex = 0;
            this.tabProgramme.Text = "计时方案";
            this.tabProgramme.UseVisualStyleBackColor = true;
            // 
            // dgvProgramme
            // 
            this.dgvProgramme.AllowUserToAddRows = false;
            this.dgvProgramme.AllowUserToDeleteRows = false;
            this.dgvProgramme.AllowUserToResizeRows = false;
            this.dgvProgramme.BackgroundColor = System.Drawing.Color.White;
            this.dgvProgramme.ColumnHeadersHeight = 36;
            this.dgvProgramme.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colProgrammeCode, this.colProgrammeName, this.colItemName, this.colRuleName, this.colIsStartClock, this.colIsDisabled, this.colRemark });
            this.dgvProgramme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProgramme.MultiSelect = false;
            this.dgvProgramme.Name = "dgvProgramme";
            this.dgvProgramme.ReadOnly = true;
            this.dgvProgramme.RowHeadersVisible = false;
            this.dgvProgramme.RowTemplate.Height = 34;
            this.dgvProgramme.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgramme.TabIndex = 0;
            this.dgvProgramme.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.btnEdit_Click);
            // 
            // colProgrammeCode
            // 
            this.colProgrammeCode.DataPropertyName = "programmeCode";
            this.colProgrammeCode.HeaderText = "方案编号";
            this.colProgrammeCode.Name = "colProgrammeCode";
            this.colProgrammeCode.ReadOnly = true;
            this.colProgrammeCode.Width = 110;
            // 
            // colProgrammeName
            // 
            this.colProgrammeName.DataPropertyName = "programmeName";
            this.colProgrammeName.HeaderText = "方案名称";
            this.colProgrammeName.Name = "colProgrammeName";
            this.colProgrammeName.ReadOnly = true;
            this.colProgrammeName.Width = 150;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "itemName";
            this.colItemName.HeaderText = "计时商品";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 150;
            // 
            // colRuleName
            // 
            this.colRuleName.DataPropertyName = "ruleName";
            this.colRuleName.HeaderText = "计时规则";
            this.colRuleName.Name = "colRuleName";
            this.colRuleName.ReadOnly = true;
            this.colRuleName.Width = 150;
            // 
            // colIsStartClock
            // 
            this.colIsStartClock.DataPropertyName = "isStartClockName";
            this.colIsStartClock.HeaderText = "自动起钟";
            this.colIsStartClock.Name = "colIsStartClock";
            this.colIsStartClock.ReadOnly = true;
            this.colIsStartClock.Width = 90;
            // 
            // colIsDisabled
            // 
            this.colIsDisabled.DataPropertyName = "isDisabledName";
            this.colIsDisabled.HeaderText = "启用";
            this.colIsDisabled.Name = "colIsDisabled";
            this.colIsDisabled.ReadOnly = true;
            this.colIsDisabled.Width = 70;
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "remark";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // tabRule
            // 
            this.tabRule.Controls.Add(this.dgvRule);
            this.tabRule.Name = "tabRule";
            this.tabRule.Padding = new System.Windows.Forms.Padding(3);
            this.tabRule.TabIndex = 0;
            this.tabRule.Text = "计时规则";
            this.tabRule.UseVisualStyleBackColor = true;
            // 
            // dgvRule
            // 
            this.dgvRule.AllowUserToAddRows = false;
            this.dgvRule.AllowUserToDeleteRows = false;
            this.dgvRule.AllowUserToResizeRows = false;
            this.dgvRule.BackgroundColor = System.Drawing.Color.White;
            this.dgvRule.ColumnHeadersHeight = 36;
            this.dgvRule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colRuleCode, this.colRuleName2, this.colZsTime, this.colRemindTime, this.colFixPrice, this.colRuleRemark });
            this.dgvRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRule.MultiSelect = false;
            this.dgvRule.Name = "dgvRule";
            this.dgvRule.ReadOnly = true;
            this.dgvRule.RowHeadersVisible = false;
            this.dgvRule.RowTemplate.Height = 34;
            this.dgvRule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRule.TabIndex = 0;
            this.dgvRule.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.btnEdit_Click);
            // 
            // colRuleCode
            // 
            this.colRuleCode.DataPropertyName = "ruleCode";
            this.colRuleCode.HeaderText = "规则编号";
            this.colRuleCode.Name = "colRuleCode";
            this.colRuleCode.ReadOnly = true;
            this.colRuleCode.Width = 110;
            // 
            // colRuleName2
            // 
            this.colRuleName2.DataPropertyName = "ruleName";
            this.colRuleName2.HeaderText = "规则名称";
            this.colRuleName2.Name = "colRuleName2";
            this.colRuleName2.ReadOnly = true;
            this.colRuleName2.Width = 150;
            // 
            // colZsTime
            // 
            this.colZsTime.DataPropertyName = "zsTime";
            this.colZsTime.HeaderText = "计时单位/固定时长";
            this.colZsTime.Name = "colZsTime";
            this.colZsTime.ReadOnly = true;
            this.colZsTime.Width = 120;
            // 
            // colRemindTime
            // 
            this.colRemindTime.DataPropertyName = "remindTime";
            this.colRemindTime.HeaderText = "提醒时长(分钟)";
            this.colRemindTime.Name = "colRemindTime";
            this.colRemindTime.ReadOnly = true;
            this.colRemindTime.Width = 120;
            // 
            // colFixPrice
            // 
            this.colFixPrice.DataPropertyName = "fixPrice";
            this.colFixPrice.HeaderText = "固定费用";
            this.colFixPrice.Name = "colFixPrice";
            this.colFixPrice.ReadOnly = true;
            this.colFixPrice.Width = 100;
            // 
            // colRuleRemark
            // 
            this.colRuleRemark.DataPropertyName = "remark";
            this.colRuleRemark.HeaderText = "备注";
            this.colRuleRemark.Name = "colRuleRemark";
            this.colRuleRemark.ReadOnly = true;
            this.colRuleRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(154)))), ((int)(((byte)(202)))));
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(10, 534);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 46);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.Location = new System.Drawing.Point(140, 534);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(120, 46);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "修改";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(270, 534);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 46);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(770, 534);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 46);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmTableProgrammeRuleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 595);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tabList);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTableProgrammeRuleList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmTableProgrammeRuleList_Load);
            this.tabList.ResumeLayout(false);
            this.tabProgramme.ResumeLayout(false);
            this.tabRule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRule)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabList;
        private System.Windows.Forms.TabPage tabProgramme;
        private System.Windows.Forms.TabPage tabRule;
        private DrasaRia.TControl.TDataGridView dgvProgramme;
        private DrasaRia.TControl.TDataGridView dgvRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgrammeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgrammeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsStartClock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsDisabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRuleCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRuleName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemindTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRuleRemark;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnEdit;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnClose;
    }
}
