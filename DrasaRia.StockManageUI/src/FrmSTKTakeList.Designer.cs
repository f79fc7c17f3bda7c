namespace DrasaRia.StockManageUI
{
    partial class FrmSTKTakeList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSTKNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.btnQuery = new DrasaRia.TControl.TButton();
            this.btnApprove = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.dgvTake = new DrasaRia.TControl.TDataGridView();
            this.STKNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STKDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.handlerBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AprrovedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STKRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetail = new DrasaRia.TControl.TDataGridView();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STKQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pictureBox3);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(960, 50);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Size = new System.Drawing.Size(120, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "盘点单";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.Location = new System.Drawing.Point(920, 12);
            this.pictureBox3.Size = new System.Drawing.Size(26, 26);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.BackgroundImage = global::DrasaRia.StockManageUI.Properties.Resources.all_closeMin;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnApprove);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.comboStatus);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpEnd);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpStart);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtSTKNo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 48;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Name = "label1";
            this.label1.Text = "单号";
            this.label1.AutoSize = true;
            // 
            // txtSTKNo
            // 
            this.txtSTKNo.Location = new System.Drawing.Point(52, 12);
            this.txtSTKNo.Size = new System.Drawing.Size(130, 21);
            this.txtSTKNo.Name = "txtSTKNo";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(190, 16);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Name = "label2";
            this.label2.Text = "开始日期";
            this.label2.AutoSize = true;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(252, 12);
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.Name = "dtpStart";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(370, 16);
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.Name = "label3";
            this.label3.Text = "结束日期";
            this.label3.AutoSize = true;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(432, 12);
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.Name = "dtpEnd";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(550, 16);
            this.label4.Size = new System.Drawing.Size(40, 20);
            this.label4.Name = "label4";
            this.label4.Text = "状态";
            this.label4.AutoSize = true;
            // 
            // comboStatus
            // 
            this.comboStatus.Location = new System.Drawing.Point(590, 12);
            this.comboStatus.Size = new System.Drawing.Size(90, 21);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(690, 6);
            this.btnQuery.Size = new System.Drawing.Size(80, 34);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Location = new System.Drawing.Point(775, 6);
            this.btnApprove.Size = new System.Drawing.Size(80, 34);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Text = "审核";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(860, 6);
            this.btnDelete.Size = new System.Drawing.Size(80, 34);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 56;
            // 
            // pagerControl1
            // 
            this.pagerControl1.Location = new System.Drawing.Point(10, 10);
            this.pagerControl1.Size = new System.Drawing.Size(560, 36);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(820, 11);
            this.btnAdd.Size = new System.Drawing.Size(80, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvTake
            // 
            this.dgvTake.AllowUserToAddRows = false;
            this.dgvTake.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STKNo,
            this.STKDate,
            this.handlerBy,
            this.statusname,
            this.CreatedName,
            this.AprrovedName,
            this.STKRemark});
            this.dgvTake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTake.Name = "dgvTake";
            this.dgvTake.AutoGenerateColumns = false;
            this.dgvTake.ReadOnly = true;
            this.dgvTake.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTake.SelectionChanged += new System.EventHandler(this.dgvTake_SelectionChanged);
            // 
            // STKNo
            // 
            this.STKNo.DataPropertyName = "STKNo";
            this.STKNo.HeaderText = "盘点单号";
            this.STKNo.Name = "STKNo";
            // 
            // STKDate
            // 
            this.STKDate.DataPropertyName = "STKDate";
            this.STKDate.HeaderText = "盘点日期";
            this.STKDate.Name = "STKDate";
            // 
            // handlerBy
            // 
            this.handlerBy.DataPropertyName = "handlerBy";
            this.handlerBy.HeaderText = "盘点人";
            this.handlerBy.Name = "handlerBy";
            // 
            // statusname
            // 
            this.statusname.DataPropertyName = "statusname";
            this.statusname.HeaderText = "状态";
            this.statusname.Name = "statusname";
            // 
            // CreatedName
            // 
            this.CreatedName.DataPropertyName = "CreatedName";
            this.CreatedName.HeaderText = "制单人";
            this.CreatedName.Name = "CreatedName";
            // 
            // AprrovedName
            // 
            this.AprrovedName.DataPropertyName = "AprrovedName";
            this.AprrovedName.HeaderText = "审核人";
            this.AprrovedName.Name = "AprrovedName";
            // 
            // STKRemark
            // 
            this.STKRemark.DataPropertyName = "STKRemark";
            this.STKRemark.HeaderText = "备注";
            this.STKRemark.Name = "STKRemark";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemCode,
            this.ItemName,
            this.UnitName,
            this.STKQty,
            this.ProfitQty,
            this.ProfitPrice});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDetail.Height = 200;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品编码";
            this.ItemCode.Name = "ItemCode";
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            // 
            // STKQty
            // 
            this.STKQty.DataPropertyName = "STKQty";
            this.STKQty.HeaderText = "盘点数量";
            this.STKQty.Name = "STKQty";
            // 
            // ProfitQty
            // 
            this.ProfitQty.DataPropertyName = "ProfitQty";
            this.ProfitQty.HeaderText = "盈亏数量";
            this.ProfitQty.Name = "ProfitQty";
            // 
            // ProfitPrice
            // 
            this.ProfitPrice.DataPropertyName = "ProfitPrice";
            this.ProfitPrice.HeaderText = "盈亏金额";
            this.ProfitPrice.Name = "ProfitPrice";
            // 
            // FrmSTKTakeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.dgvTake);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSTKTakeList";
            this.Text = "盘点单";
            this.Load += new System.EventHandler(this.FrmSTKTakeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSTKNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboStatus;
        private DrasaRia.TControl.TButton btnQuery;
        private DrasaRia.TControl.TButton btnApprove;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnAdd;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private DrasaRia.TControl.TDataGridView dgvTake;
        private System.Windows.Forms.DataGridViewTextBoxColumn STKNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn STKDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn handlerBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusname;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AprrovedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn STKRemark;
        private DrasaRia.TControl.TDataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn STKQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitPrice;
    }
}
