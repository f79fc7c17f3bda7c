namespace DrasaRia.StockManageUI
{
    partial class FrmCloudTakeAdd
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
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSheetNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnSubmit = new DrasaRia.TControl.TButton();
            this.dgvSheetItem = new DrasaRia.TControl.TDataGridView();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSheetItem)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Height = 50;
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
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(980, 12);
            this.btnClose.Size = new System.Drawing.Size(26, 26);
            this.btnClose.Name = "btnClose";
            this.btnClose.BackgroundImage = global::DrasaRia.StockManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtcode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtSheetNo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 48;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Name = "label1";
            this.label1.Text = "盘点单号";
            this.label1.AutoSize = true;
            // 
            // txtSheetNo
            // 
            this.txtSheetNo.Location = new System.Drawing.Point(75, 12);
            this.txtSheetNo.Size = new System.Drawing.Size(180, 21);
            this.txtSheetNo.Name = "txtSheetNo";
            this.txtSheetNo.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(270, 16);
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Name = "label2";
            this.label2.Text = "商品条码";
            this.label2.AutoSize = true;
            // 
            // txtcode
            // 
            this.txtcode.Location = new System.Drawing.Point(335, 12);
            this.txtcode.Size = new System.Drawing.Size(220, 21);
            this.txtcode.Name = "txtcode";
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(570, 16);
            this.label3.Size = new System.Drawing.Size(40, 20);
            this.label3.Name = "label3";
            this.label3.Text = "备注";
            this.label3.AutoSize = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(610, 12);
            this.txtRemark.Size = new System.Drawing.Size(390, 21);
            this.txtRemark.Name = "txtRemark";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 60;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 22);
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.Name = "label4";
            this.label4.Text = "合计数量";
            this.label4.AutoSize = true;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(80, 22);
            this.lblCount.Size = new System.Drawing.Size(100, 20);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "0";
            this.lblCount.AutoSize = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(720, 10);
            this.btnSave.Size = new System.Drawing.Size(130, 40);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(870, 10);
            this.btnSubmit.Size = new System.Drawing.Size(130, 40);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Text = "提交";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // dgvSheetItem
            // 
            this.dgvSheetItem.AllowUserToAddRows = false;
            this.dgvSheetItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSheetItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Seq,
            this.itemCode,
            this.itemName,
            this.selfNum,
            this.UnitName,
            this.countQty,
            this.Operation});
            this.dgvSheetItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSheetItem.Name = "dgvSheetItem";
            this.dgvSheetItem.AutoGenerateColumns = false;
            this.dgvSheetItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSheetItem_CellContentClick);
            this.dgvSheetItem.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSheetItem_CellEndEdit);
            this.dgvSheetItem.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSheetItem_DataBindingComplete);
            // 
            // Seq
            // 
            this.Seq.DataPropertyName = "Seq";
            this.Seq.HeaderText = "序号";
            this.Seq.Name = "Seq";
            this.Seq.ReadOnly = true;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "商品条码";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            // 
            // itemName
            // 
            this.itemName.DataPropertyName = "itemName";
            this.itemName.HeaderText = "商品名称";
            this.itemName.Name = "itemName";
            this.itemName.ReadOnly = true;
            // 
            // selfNum
            // 
            this.selfNum.DataPropertyName = "selfNum";
            this.selfNum.HeaderText = "货号";
            this.selfNum.Name = "selfNum";
            this.selfNum.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // countQty
            // 
            this.countQty.DataPropertyName = "countQty";
            this.countQty.HeaderText = "盘点数量";
            this.countQty.Name = "countQty";
            // 
            // Operation
            // 
            this.Operation.DataPropertyName = "Operation";
            this.Operation.HeaderText = "操作";
            this.Operation.Name = "Operation";
            this.Operation.Text = "删除";
            this.Operation.UseColumnTextForLinkValue = true;
            // 
            // FrmCloudTakeAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.dgvSheetItem);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.KeyPreview = true;
            this.Name = "FrmCloudTakeAdd";
            this.Text = "盘点单";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCloudTakeAdd_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSheetItem)).EndInit();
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
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSheetNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCount;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnSubmit;
        private DrasaRia.TControl.TDataGridView dgvSheetItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn countQty;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
    }
}
