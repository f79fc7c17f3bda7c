namespace DrasaRia.CustManageUI
{
    partial class FrmCustExRuleEdit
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustExRuleEdit));
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtcode = new TextBoxWatermark.WatermarkTextBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.dgvCustExRuleDetail = new DrasaRia.TControl.TDataGridView();
            this.delete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Item_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seller_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Store_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExRuleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remar_k = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDelete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsUpload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastUpdateBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Define1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Define2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblname = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncal = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.qtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPointValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustPointFinishing = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustExRuleDetail)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtRemark.Location = new System.Drawing.Point(67, 51);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(457, 28);
            this.txtRemark.TabIndex = 1;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 11.5F);
            this.lblRemark.Location = new System.Drawing.Point(21, 54);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(48, 16);
            this.lblRemark.TabIndex = 48;
            this.lblRemark.Text = "备注:";
            // 
            // txtcode
            // 
            this.txtcode.EmptyTextTip = null;
            this.txtcode.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtcode.Location = new System.Drawing.Point(6, 89);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(189, 25);
            this.txtcode.TabIndex = 2;
            this.txtcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcode_KeyDown);
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(199, 89);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 26);
            this.btnOption.TabIndex = 58;
            this.btnOption.Text = "选择商品";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvCustExRuleDetail
            // 
            this.dgvCustExRuleDetail.AllowUserToAddRows = false;
            this.dgvCustExRuleDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvCustExRuleDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCustExRuleDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustExRuleDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustExRuleDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCustExRuleDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCustExRuleDetail.ColumnHeadersHeight = 40;
            this.dgvCustExRuleDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustExRuleDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.delete,
            this.Item_Name,
            this.RetailPrice,
            this.Id,
            this.Seller_Id,
            this.Store_Code,
            this.ExRuleId,
            this.ItemId,
            this.Remar_k,
            this.IsDelete,
            this.IsUpload,
            this.CreatedTime,
            this.CreatedBy,
            this.LastUpdateTime,
            this.LastUpdateBy,
            this.Define1,
            this.Define2});
            this.dgvCustExRuleDetail.CustomFormats = "NNNNNNNNN2";
            this.dgvCustExRuleDetail.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCustExRuleDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCustExRuleDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCustExRuleDetail.EnableHeadersVisualStyles = false;
            this.dgvCustExRuleDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCustExRuleDetail.Location = new System.Drawing.Point(6, 117);
            this.dgvCustExRuleDetail.Name = "dgvCustExRuleDetail";
            this.dgvCustExRuleDetail.RowHeadersVisible = false;
            this.dgvCustExRuleDetail.RowTemplate.Height = 30;
            this.dgvCustExRuleDetail.Size = new System.Drawing.Size(518, 430);
            this.dgvCustExRuleDetail.TabIndex = 60;
            this.dgvCustExRuleDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemS_CellClick);
            // 
            // delete
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.delete.DefaultCellStyle = dataGridViewCellStyle4;
            this.delete.HeaderText = "操作";
            this.delete.Name = "delete";
            this.delete.Text = "删除";
            this.delete.UseColumnTextForLinkValue = true;
            this.delete.Width = 50;
            // 
            // Item_Name
            // 
            this.Item_Name.DataPropertyName = "ItemName";
            this.Item_Name.HeaderText = "商品名称";
            this.Item_Name.Name = "Item_Name";
            this.Item_Name.ReadOnly = true;
            this.Item_Name.Width = 265;
            // 
            // RetailPrice
            // 
            this.RetailPrice.DataPropertyName = "RetailPrice";
            this.RetailPrice.HeaderText = "价格";
            this.RetailPrice.Name = "RetailPrice";
            this.RetailPrice.ReadOnly = true;
            this.RetailPrice.Width = 200;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "编号";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // Seller_Id
            // 
            this.Seller_Id.DataPropertyName = "StoreId";
            this.Seller_Id.HeaderText = "商家编号";
            this.Seller_Id.Name = "Seller_Id";
            this.Seller_Id.Visible = false;
            // 
            // Store_Code
            // 
            this.Store_Code.DataPropertyName = "StoreCode";
            this.Store_Code.HeaderText = "店铺编号";
            this.Store_Code.Name = "Store_Code";
            this.Store_Code.Visible = false;
            // 
            // ExRuleId
            // 
            this.ExRuleId.DataPropertyName = "ExRuleId";
            this.ExRuleId.HeaderText = "兑换规则编号";
            this.ExRuleId.Name = "ExRuleId";
            this.ExRuleId.Visible = false;
            // 
            // ItemId
            // 
            this.ItemId.DataPropertyName = "ItemId";
            this.ItemId.HeaderText = "商品编号";
            this.ItemId.Name = "ItemId";
            this.ItemId.Visible = false;
            // 
            // Remar_k
            // 
            this.Remar_k.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remar_k.DataPropertyName = "Remark";
            this.Remar_k.HeaderText = "备注";
            this.Remar_k.Name = "Remar_k";
            this.Remar_k.Visible = false;
            // 
            // IsDelete
            // 
            this.IsDelete.DataPropertyName = "IsDelete";
            this.IsDelete.HeaderText = "删除标识";
            this.IsDelete.Name = "IsDelete";
            this.IsDelete.Visible = false;
            // 
            // IsUpload
            // 
            this.IsUpload.DataPropertyName = "IsUpload";
            this.IsUpload.HeaderText = "IsUpload";
            this.IsUpload.Name = "IsUpload";
            this.IsUpload.Visible = false;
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
            // lblname
            // 
            this.lblname.Location = new System.Drawing.Point(0, 0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(100, 23);
            this.lblname.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btncal);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 553);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(532, 40);
            this.panel1.TabIndex = 75;
            // 
            // btncal
            // 
            this.btncal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncal.Font = new System.Drawing.Font("宋体", 10F);
            this.btncal.FunctionName = null;
            this.btncal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncal.Location = new System.Drawing.Point(440, 3);
            this.btncal.Name = "btncal";
            this.btncal.Size = new System.Drawing.Size(75, 32);
            this.btncal.TabIndex = 4;
            this.btncal.Text = "取消";
            this.btncal.UseVisualStyleBackColor = false;
            this.btncal.Click += new System.EventHandler(this.btncal_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(359, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // qtyDataGridViewTextBoxColumn
            // 
            this.qtyDataGridViewTextBoxColumn.Name = "qtyDataGridViewTextBoxColumn";
            // 
            // txtPointValue
            // 
            this.txtPointValue.Font = new System.Drawing.Font("宋体", 11.5F);
            this.txtPointValue.Location = new System.Drawing.Point(67, 9);
            this.txtPointValue.MaxLength = 100;
            this.txtPointValue.Multiline = true;
            this.txtPointValue.Name = "txtPointValue";
            this.txtPointValue.Size = new System.Drawing.Size(98, 27);
            this.txtPointValue.TabIndex = 0;
            this.txtPointValue.Text = "1";
            this.txtPointValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPointValue_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11.5F);
            this.label1.Location = new System.Drawing.Point(5, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 76;
            this.label1.Text = "积分值:";
            // 
            // lblCustPointFinishing
            // 
            this.lblCustPointFinishing.AutoSize = true;
            this.lblCustPointFinishing.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblCustPointFinishing.ForeColor = System.Drawing.Color.Red;
            this.lblCustPointFinishing.Location = new System.Drawing.Point(172, 15);
            this.lblCustPointFinishing.Name = "lblCustPointFinishing";
            this.lblCustPointFinishing.Size = new System.Drawing.Size(107, 12);
            this.lblCustPointFinishing.TabIndex = 77;
            this.lblCustPointFinishing.Text = "积分值最多1位小数";
            // 
            // FrmCustExRuleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 593);
            this.Controls.Add(this.lblCustPointFinishing);
            this.Controls.Add(this.txtPointValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvCustExRuleDetail);
            this.Controls.Add(this.txtcode);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCustExRuleEdit";
            this.Text = "会员兑换商品规则";
            this.Load += new System.EventHandler(this.FrmCustExRuleEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustExRuleDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private TextBoxWatermark.WatermarkTextBox txtcode;
        private DrasaRia.TControl.TButton btnOption;
        private DrasaRia.TControl.TDataGridView dgvCustExRuleDetail;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btncal;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox txtPointValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewLinkColumn delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seller_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Store_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExRuleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remar_k;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsUpload;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastUpdateBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Define2;
        private System.Windows.Forms.Label lblCustPointFinishing;
    }
}
