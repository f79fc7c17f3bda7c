namespace DrasaRia.MainMenu
{
    partial class FrmHandleOrder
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
            this.dgvTable = new DrasaRia.TControl.TDataGridView();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.colAreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTableCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnHandle = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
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
            // dgvTable
            // 
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AllowUserToResizeRows = false;
            this.dgvTable.BackgroundColor = System.Drawing.Color.White;
            this.dgvTable.ColumnHeadersHeight = 36;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colAreaName, this.colTableCode, this.colTableName });
            this.dgvTable.Location = new System.Drawing.Point(10, 54);
            this.dgvTable.MultiSelect = false;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.ReadOnly = true;
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.RowTemplate.Height = 34;
            this.dgvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTable.Size = new System.Drawing.Size(330, 440);
            this.dgvTable.TabIndex = 1;
            this.dgvTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellClick);
            // 
            // colAreaName
            // 
            this.colAreaName.DataPropertyName = "areaName";
            this.colAreaName.HeaderText = "区域";
            this.colAreaName.Name = "colAreaName";
            this.colAreaName.ReadOnly = true;
            this.colAreaName.Width = 100;
            // 
            // colTableCode
            // 
            this.colTableCode.DataPropertyName = "tableCode";
            this.colTableCode.HeaderText = "桌台编号";
            this.colTableCode.Name = "colTableCode";
            this.colTableCode.ReadOnly = true;
            this.colTableCode.Width = 100;
            // 
            // colTableName
            // 
            this.colTableName.DataPropertyName = "tableName";
            this.colTableName.HeaderText = "桌台名称";
            this.colTableName.Name = "colTableName";
            this.colTableName.ReadOnly = true;
            this.colTableName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.ColumnHeadersHeight = 36;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colItemName, this.colSalesQty, this.colSalesAmt, this.colSalesPrice });
            this.dgvItem.Location = new System.Drawing.Point(350, 54);
            this.dgvItem.MultiSelect = false;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.ReadOnly = true;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 34;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(540, 440);
            this.dgvItem.TabIndex = 2;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "itemName";
            this.colItemName.HeaderText = "商品名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colSalesQty
            // 
            this.colSalesQty.DataPropertyName = "salesQty";
            this.colSalesQty.HeaderText = "数量";
            this.colSalesQty.Name = "colSalesQty";
            this.colSalesQty.ReadOnly = true;
            this.colSalesQty.Width = 70;
            // 
            // colSalesAmt
            // 
            this.colSalesAmt.DataPropertyName = "salesAmt";
            this.colSalesAmt.HeaderText = "金额";
            this.colSalesAmt.Name = "colSalesAmt";
            this.colSalesAmt.ReadOnly = true;
            this.colSalesAmt.Width = 90;
            // 
            // colSalesPrice
            // 
            this.colSalesPrice.DataPropertyName = "salesPrice";
            this.colSalesPrice.HeaderText = "单价";
            this.colSalesPrice.Name = "colSalesPrice";
            this.colSalesPrice.ReadOnly = true;
            this.colSalesPrice.Width = 120;
            // 
            // btnHandle
            // 
            this.btnHandle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(154)))), ((int)(((byte)(202)))));
            this.btnHandle.ForeColor = System.Drawing.Color.White;
            this.btnHandle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHandle.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHandle.Location = new System.Drawing.Point(610, 506);
            this.btnHandle.Name = "btnHandle";
            this.btnHandle.Size = new System.Drawing.Size(130, 46);
            this.btnHandle.TabIndex = 3;
            this.btnHandle.Text = "确认处理";
            this.btnHandle.UseVisualStyleBackColor = false;
            this.btnHandle.Click += new System.EventHandler(this.btnHandle_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(760, 506);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 46);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmHandleOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 566);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHandle);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.dgvTable);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmHandleOrder";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmHandleOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private DrasaRia.TControl.TDataGridView dgvTable;
        private DrasaRia.TControl.TDataGridView dgvItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAreaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTableCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesPrice;
        private DrasaRia.TControl.TButton btnHandle;
        private DrasaRia.TControl.TButton btnClose;
    }
}
