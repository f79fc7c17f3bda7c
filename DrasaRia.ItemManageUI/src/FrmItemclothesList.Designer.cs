namespace DrasaRia.ItemManageUI
{
    partial class FrmItemclothesList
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtSeach = new System.Windows.Forms.TextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.dgvSpu = new DrasaRia.TControl.TDataGridView();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.SpuCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VipPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpu)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtSeach);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnAdd);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 40);
            // 
            // txtSeach
            // 
            this.txtSeach.Font = new System.Drawing.Font("宋体", 11.25F);
            this.txtSeach.Location = new System.Drawing.Point(10, 7);
            this.txtSeach.MaxLength = 50;
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.Size = new System.Drawing.Size(222, 25);
            this.txtSeach.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(240, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 26);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(306, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvSpu
            // 
            this.dgvSpu.AllowUserToAddRows = false;
            this.dgvSpu.AllowUserToDeleteRows = false;
            this.dgvSpu.AutoGenerateColumns = false;
            this.dgvSpu.BackgroundColor = System.Drawing.Color.White;
            this.dgvSpu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.dgvBtnUpdate,
            this.SpuCode,
            this.SpuName,
            this.CateName,
            this.UnitName,
            this.RetailPrice,
            this.VipPrice1,
            this.StatusName});
            this.dgvSpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSpu.Location = new System.Drawing.Point(0, 40);
            this.dgvSpu.Name = "dgvSpu";
            this.dgvSpu.ReadOnly = true;
            this.dgvSpu.RowHeadersVisible = false;
            this.dgvSpu.RowTemplate.Height = 35;
            this.dgvSpu.Size = new System.Drawing.Size(1000, 520);
            this.dgvSpu.TabIndex = 3;
            this.dgvSpu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSpu_CellClick);
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.Width = 50;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.HeaderText = "操作";
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.Width = 60;
            // 
            // SpuCode
            // 
            this.SpuCode.DataPropertyName = "SpuCode";
            this.SpuCode.HeaderText = "商品款号";
            this.SpuCode.Name = "SpuCode";
            this.SpuCode.Width = 140;
            // 
            // SpuName
            // 
            this.SpuName.DataPropertyName = "SpuName";
            this.SpuName.HeaderText = "商品名称";
            this.SpuName.Name = "SpuName";
            this.SpuName.Width = 200;
            // 
            // CateName
            // 
            this.CateName.DataPropertyName = "CateName";
            this.CateName.HeaderText = "类别";
            this.CateName.Name = "CateName";
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.Width = 60;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "销售价";
            this.RetailPrice.Name = "RetailPrice";
            // 
            // VipPrice1
            // 
            this.VipPrice1.DataPropertyName = "VipPrice1";
            this.VipPrice1.HeaderText = "会员价";
            this.VipPrice1.Name = "VipPrice1";
            // 
            // StatusName
            // 
            this.StatusName.DataPropertyName = "StatusName";
            this.StatusName.HeaderText = "状态";
            this.StatusName.Name = "StatusName";
            this.StatusName.Width = 60;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Location = new System.Drawing.Point(0, 560);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.Size = new System.Drawing.Size(1000, 40);
            this.pagerControl1.TabIndex = 4;
            this.pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
            // 
            // FrmItemclothesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dgvSpu);
            this.Controls.Add(this.pagerControl1);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmItemclothesList";
            this.Text = "服装商品资料";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpu)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.TextBox txtSeach;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TDataGridView dgvSpu;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpuCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn VipPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private DrasaRia.TControl.PagerControl pagerControl1;
    }
}
