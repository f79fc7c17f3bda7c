namespace DrasaRia.ItemManageUI
{
    partial class FrmAdjustList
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFunct = new System.Windows.Forms.Panel();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnEdit = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.dgvAdjust = new System.Windows.Forms.DataGridView();
            this.colAdjPNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdjPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatuts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApproedByName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApproedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlFunct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjust)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1024, 60);
            this.pnlTitle.TabIndex = 0;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = DrasaRia.ItemManageUI.Properties.Resources.all_closeMin;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(0, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(80, 60);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 20F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(412, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "调价单";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFunct
            // 
            this.pnlFunct.Controls.Add(this.txtKeyword);
            this.pnlFunct.Controls.Add(this.btnSearch);
            this.pnlFunct.Controls.Add(this.btnAdd);
            this.pnlFunct.Controls.Add(this.btnEdit);
            this.pnlFunct.Controls.Add(this.btnDelete);
            this.pnlFunct.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFunct.Location = new System.Drawing.Point(0, 60);
            this.pnlFunct.Name = "pnlFunct";
            this.pnlFunct.Size = new System.Drawing.Size(1024, 50);
            this.pnlFunct.TabIndex = 1;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 14F);
            this.txtKeyword.Location = new System.Drawing.Point(12, 10);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(300, 29);
            this.txtKeyword.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(320, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(410, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 40);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEdit.FunctionName = null;
            this.btnEdit.Location = new System.Drawing.Point(500, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 40);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(590, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 40);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvAdjust
            // 
            this.dgvAdjust.AllowUserToAddRows = false;
            this.dgvAdjust.AllowUserToDeleteRows = false;
            this.dgvAdjust.BackgroundColor = System.Drawing.Color.White;
            this.dgvAdjust.ColumnHeadersHeight = 40;
            this.dgvAdjust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colAdjPNo, this.colPtype, this.colAdjPDate, this.colStatuts, this.colCreatedBy, this.colCreatedTime, this.colApproedByName, this.colApproedDate });
            this.dgvAdjust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAdjust.Location = new System.Drawing.Point(0, 110);
            this.dgvAdjust.MultiSelect = false;
            this.dgvAdjust.Name = "dgvAdjust";
            this.dgvAdjust.ReadOnly = true;
            this.dgvAdjust.RowHeadersVisible = false;
            this.dgvAdjust.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdjust.Size = new System.Drawing.Size(1024, 618);
            this.dgvAdjust.TabIndex = 2;
            this.dgvAdjust.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAdjust_CellDoubleClick);
            // 
            // colAdjPNo
            // 
            this.colAdjPNo.DataPropertyName = "AdjPNo";
            this.colAdjPNo.HeaderText = "调价单号";
            this.colAdjPNo.Name = "colAdjPNo";
            this.colAdjPNo.ReadOnly = true;
            this.colAdjPNo.Width = 170;
            // 
            // colPtype
            // 
            this.colPtype.DataPropertyName = "Ptype";
            this.colPtype.HeaderText = "调价类型";
            this.colPtype.Name = "colPtype";
            this.colPtype.ReadOnly = true;
            this.colPtype.Width = 100;
            // 
            // colAdjPDate
            // 
            this.colAdjPDate.DataPropertyName = "AdjPDate";
            this.colAdjPDate.HeaderText = "调价日期";
            this.colAdjPDate.Name = "colAdjPDate";
            this.colAdjPDate.ReadOnly = true;
            this.colAdjPDate.Width = 160;
            // 
            // colStatuts
            // 
            this.colStatuts.DataPropertyName = "Statuts";
            this.colStatuts.HeaderText = "状态";
            this.colStatuts.Name = "colStatuts";
            this.colStatuts.ReadOnly = true;
            this.colStatuts.Width = 90;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.DataPropertyName = "CreatedBy";
            this.colCreatedBy.HeaderText = "制单人";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.ReadOnly = true;
            this.colCreatedBy.Width = 100;
            // 
            // colCreatedTime
            // 
            this.colCreatedTime.DataPropertyName = "CreatedTime";
            this.colCreatedTime.HeaderText = "制单时间";
            this.colCreatedTime.Name = "colCreatedTime";
            this.colCreatedTime.ReadOnly = true;
            this.colCreatedTime.Width = 160;
            // 
            // colApproedByName
            // 
            this.colApproedByName.DataPropertyName = "ApproedByName";
            this.colApproedByName.HeaderText = "审核人";
            this.colApproedByName.Name = "colApproedByName";
            this.colApproedByName.ReadOnly = true;
            this.colApproedByName.Width = 100;
            // 
            // colApproedDate
            // 
            this.colApproedDate.DataPropertyName = "ApproedDate";
            this.colApproedDate.HeaderText = "审核时间";
            this.colApproedDate.Name = "colApproedDate";
            this.colApproedDate.ReadOnly = true;
            this.colApproedDate.Width = 160;
            // 
            // pagerControl1
            // 
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Location = new System.Drawing.Point(0, 728);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.Size = new System.Drawing.Size(1024, 40);
            this.pagerControl1.TabIndex = 3;
            this.pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
            // 
            // FrmAdjustList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.dgvAdjust);
            this.Controls.Add(this.pagerControl1);
            this.Controls.Add(this.pnlFunct);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmAdjustList";
            this.Text = "调价单";
            this.Load += new System.EventHandler(this.FrmAdjustList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAdjustList_KeyDown);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlFunct.ResumeLayout(false);
            this.pnlFunct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjust)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFunct;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnEdit;
        private DrasaRia.TControl.TButton btnDelete;
        private System.Windows.Forms.DataGridView dgvAdjust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdjPNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdjPDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatuts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colApproedByName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colApproedDate;
        private DrasaRia.TControl.PagerControl pagerControl1;
    }
}
