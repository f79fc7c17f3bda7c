namespace DrasaRia
{
    partial class FrmShopOrderUpdateQty
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TDataGridView dgvShopOrderDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn barCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn editqty;
        private System.Windows.Forms.DataGridViewLinkColumn psqtyEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn editamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn mapItemJson;
        private System.Windows.Forms.DataGridViewTextBoxColumn weighQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShopOrderUpdateQty));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia
      .TControl
      .TButton();
            this.btnOK = new DrasaRia
      .TControl
      .TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvShopOrderDetail = new DrasaRia
      .TControl
      .TDataGridView();
            this.goodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.psqtyEdit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.editamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mapItemJson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.weighQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShopOrderDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 565);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(970, 70);
            this.panel1.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnCancel.Location = new System.Drawing.Point(866, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 50);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DimGray;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(758, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 50);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(60, 108, 197);
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(970, 50);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "配送改数量";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.dgvShopOrderDetail);
            this.panel2.Location = new System.Drawing.Point(1, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(970, 510);
            this.panel2.TabIndex = 14;
            // 
            // dgvShopOrderDetail
            // 
            this.dgvShopOrderDetail.AllowUserToAddRows = false;
            this.dgvShopOrderDetail.AllowUserToDeleteRows = false;
            this.dgvShopOrderDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(241, 239, 235);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.dgvShopOrderDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvShopOrderDetail.BackgroundColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.dgvShopOrderDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvShopOrderDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvShopOrderDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvShopOrderDetail.ColumnHeadersHeight = 35;
            this.dgvShopOrderDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvShopOrderDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.goodsName,
            this.barCode,
            this.price,
            this.qty,
            this.editqty,
            this.psqtyEdit,
            this.editamt,
            this.remark,
            this.mapItemJson,
            this.weighQty,
            this.total});
            this.dgvShopOrderDetail.CustomFormats = resources.GetString("dgvShopOrderDetail.CustomFormats");
            this.dgvShopOrderDetail.CustomGridColumns = null;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(241, 239, 235);
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvShopOrderDetail.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvShopOrderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShopOrderDetail.EnableHeadersVisualStyles = false;
            this.dgvShopOrderDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvShopOrderDetail.Location = new System.Drawing.Point(0, 0);
            this.dgvShopOrderDetail.Margin = new System.Windows.Forms.Padding(0);
            this.dgvShopOrderDetail.MultiSelect = false;
            this.dgvShopOrderDetail.Name = "dgvShopOrderDetail";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShopOrderDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvShopOrderDetail.RowHeadersVisible = false;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.dgvShopOrderDetail.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvShopOrderDetail.RowTemplate.Height = 40;
            this.dgvShopOrderDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShopOrderDetail.Size = new System.Drawing.Size(970, 510);
            this.dgvShopOrderDetail.TabIndex = 11;
            this.dgvShopOrderDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShopOrderDetail_CellClick);
            // 
            // goodsName
            // 
            this.goodsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.goodsName.DataPropertyName = "goodsName";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.goodsName.DefaultCellStyle = dataGridViewCellStyle17;
            this.goodsName.FillWeight = 279.5918F;
            this.goodsName.HeaderText = "商品名称";
            this.goodsName.Name = "goodsName";
            this.goodsName.ReadOnly = true;
            this.goodsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // barCode
            // 
            this.barCode.DataPropertyName = "barCode";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.barCode.DefaultCellStyle = dataGridViewCellStyle18;
            this.barCode.HeaderText = "商品条码";
            this.barCode.Name = "barCode";
            this.barCode.ReadOnly = true;
            this.barCode.Width = 160;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.price.DefaultCellStyle = dataGridViewCellStyle19;
            this.price.HeaderText = "单价";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Width = 80;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "qty";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.qty.DefaultCellStyle = dataGridViewCellStyle20;
            this.qty.FillWeight = 20.35585F;
            this.qty.HeaderText = "数量";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            this.qty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.qty.Width = 80;
            // 
            // editqty
            // 
            this.editqty.DataPropertyName = "editqty";
            this.editqty.HeaderText = "配送数量";
            this.editqty.Name = "editqty";
            this.editqty.Width = 80;
            // 
            // psqtyEdit
            // 
            this.psqtyEdit.DataPropertyName = "psqtyEdit";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.psqtyEdit.DefaultCellStyle = dataGridViewCellStyle21;
            this.psqtyEdit.HeaderText = "操作";
            this.psqtyEdit.Name = "psqtyEdit";
            this.psqtyEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.psqtyEdit.Width = 60;
            // 
            // editamt
            // 
            this.editamt.DataPropertyName = "editamt";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.editamt.DefaultCellStyle = dataGridViewCellStyle22;
            this.editamt.HeaderText = "退款金额";
            this.editamt.Name = "editamt";
            this.editamt.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.Width = 150;
            // 
            // mapItemJson
            // 
            this.mapItemJson.DataPropertyName = "mapItemJson";
            this.mapItemJson.HeaderText = "份json";
            this.mapItemJson.Name = "mapItemJson";
            this.mapItemJson.Visible = false;
            // 
            // weighQty
            // 
            this.weighQty.DataPropertyName = "weighQty";
            this.weighQty.HeaderText = "份重量";
            this.weighQty.Name = "weighQty";
            this.weighQty.Visible = false;
            // 
            // total
            // 
            this.total.DataPropertyName = "total";
            this.total.HeaderText = "小计";
            this.total.Name = "total";
            this.total.Visible = false;
            // 
            // FrmShopOrderUpdateQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 637);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmShopOrderUpdateQty";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.FrmShopOrderUpdateQty_Load);
            this.Shown += new System.EventHandler(this.FrmShopOrderUpdateQty_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShopOrderDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
