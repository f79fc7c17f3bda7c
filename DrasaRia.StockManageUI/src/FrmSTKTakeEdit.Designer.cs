namespace DrasaRia.StockManageUI
{
    partial class FrmSTKTakeEdit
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnImport = new DrasaRia.TControl.TButton();
            this.btnDiff = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.SortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STKQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDiff);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtcode);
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
            this.label1.Text = "商品";
            this.label1.AutoSize = true;
            // 
            // txtcode
            // 
            this.txtcode.Location = new System.Drawing.Point(52, 12);
            this.txtcode.Size = new System.Drawing.Size(160, 21);
            this.txtcode.Name = "txtcode";
            this.txtcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcode_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(225, 16);
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Name = "label2";
            this.label2.Text = "备注";
            this.label2.AutoSize = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(265, 12);
            this.txtRemark.Size = new System.Drawing.Size(260, 21);
            this.txtRemark.Name = "txtRemark";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(540, 6);
            this.btnImport.Size = new System.Drawing.Size(80, 34);
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDiff
            // 
            this.btnDiff.Location = new System.Drawing.Point(625, 6);
            this.btnDiff.Size = new System.Drawing.Size(80, 34);
            this.btnDiff.Name = "btnDiff";
            this.btnDiff.Text = "差异";
            this.btnDiff.Click += new System.EventHandler(this.btnDiff_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 48;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(600, 6);
            this.btnSave.Size = new System.Drawing.Size(80, 34);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(690, 6);
            this.btnCancel.Size = new System.Drawing.Size(80, 34);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SortNo,
            this.ItemCode,
            this.ItemName,
            this.UnitName,
            this.ImageQty,
            this.STKQty,
            this.ProfitQty,
            this.ProfitPrice});
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellEndEdit);
            // 
            // SortNo
            // 
            this.SortNo.DataPropertyName = "SortNo";
            this.SortNo.HeaderText = "序号";
            this.SortNo.Name = "SortNo";
            this.SortNo.ReadOnly = true;
            // 
            // ItemCode
            // 
            this.ItemCode.DataPropertyName = "ItemCode";
            this.ItemCode.HeaderText = "商品编码";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品名称";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // ImageQty
            // 
            this.ImageQty.DataPropertyName = "ImageQty";
            this.ImageQty.HeaderText = "库存数量";
            this.ImageQty.Name = "ImageQty";
            this.ImageQty.ReadOnly = true;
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
            this.ProfitQty.ReadOnly = true;
            // 
            // ProfitPrice
            // 
            this.ProfitPrice.DataPropertyName = "ProfitPrice";
            this.ProfitPrice.HeaderText = "盈亏金额";
            this.ProfitPrice.Name = "ProfitPrice";
            this.ProfitPrice.ReadOnly = true;
            // 
            // FrmSTKTakeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSTKTakeEdit";
            this.Text = "新增盘点单";
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton btnImport;
        private DrasaRia.TControl.TButton btnDiff;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn STKQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitPrice;
    }
}
