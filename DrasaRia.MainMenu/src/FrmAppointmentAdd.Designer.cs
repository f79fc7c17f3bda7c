namespace DrasaRia.MainMenu
{
    partial class FrmAppointmentAdd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.palTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblCustPhone = new System.Windows.Forms.Label();
            this.txtCustPhone = new System.Windows.Forms.TextBox();
            this.lblCustName = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.lblAppointDate = new System.Windows.Forms.Label();
            this.dtpAppointDate = new System.Windows.Forms.DateTimePicker();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.btnAddItem = new DrasaRia.TControl.TButton();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.colSortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.palTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.SuspendLayout();
            // 
            // palTitle
            // 
            this.palTitle.Controls.Add(this.lblTitle);
            this.palTitle.Controls.Add(this.picClose);
            this.palTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTitle.Location = new System.Drawing.Point(0, 0);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(700, 48);
            this.palTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(86, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "新增预约";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = ResourceMain.p_close;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.picClose.Location = new System.Drawing.Point(652, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(48, 48);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.AutoSize = true;
            this.lblCustPhone.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCustPhone.Location = new System.Drawing.Point(20, 66);
            this.lblCustPhone.Name = "lblCustPhone";
            this.lblCustPhone.Size = new System.Drawing.Size(74, 21);
            this.lblCustPhone.TabIndex = 1;
            this.lblCustPhone.Text = "顾客电话:";
            // 
            // txtCustPhone
            // 
            this.txtCustPhone.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustPhone.Location = new System.Drawing.Point(100, 62);
            this.txtCustPhone.MaxLength = 20;
            this.txtCustPhone.Name = "txtCustPhone";
            this.txtCustPhone.Size = new System.Drawing.Size(220, 29);
            this.txtCustPhone.TabIndex = 2;
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCustName.Location = new System.Drawing.Point(360, 66);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(74, 21);
            this.lblCustName.TabIndex = 3;
            this.lblCustName.Text = "顾客姓名:";
            // 
            // txtCustName
            // 
            this.txtCustName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustName.Location = new System.Drawing.Point(440, 62);
            this.txtCustName.MaxLength = 50;
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(240, 29);
            this.txtCustName.TabIndex = 4;
            // 
            // lblAppointDate
            // 
            this.lblAppointDate.AutoSize = true;
            this.lblAppointDate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblAppointDate.Location = new System.Drawing.Point(20, 106);
            this.lblAppointDate.Name = "lblAppointDate";
            this.lblAppointDate.Size = new System.Drawing.Size(74, 21);
            this.lblAppointDate.TabIndex = 5;
            this.lblAppointDate.Text = "预约日期:";
            // 
            // dtpAppointDate
            // 
            this.dtpAppointDate.CustomFormat = "yyyy-MM-dd";
            this.dtpAppointDate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dtpAppointDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAppointDate.Location = new System.Drawing.Point(100, 102);
            this.dtpAppointDate.Name = "dtpAppointDate";
            this.dtpAppointDate.Size = new System.Drawing.Size(220, 29);
            this.dtpAppointDate.TabIndex = 6;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTime.Location = new System.Drawing.Point(360, 106);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(74, 21);
            this.lblTime.TabIndex = 7;
            this.lblTime.Text = "预约时段:";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "HH:mm";
            this.dtpStartTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(440, 102);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new System.Drawing.Size(100, 29);
            this.dtpStartTime.TabIndex = 8;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTo.Location = new System.Drawing.Point(548, 106);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 21);
            this.lblTo.TabIndex = 9;
            this.lblTo.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "HH:mm";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(580, 102);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new System.Drawing.Size(100, 29);
            this.dtpEndTime.TabIndex = 10;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblRemark.Location = new System.Drawing.Point(20, 146);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(74, 21);
            this.lblRemark.TabIndex = 11;
            this.lblRemark.Text = "备       注:";
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtRemark.Location = new System.Drawing.Point(100, 142);
            this.txtRemark.MaxLength = 200;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(580, 29);
            this.txtRemark.TabIndex = 12;
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblItemCode.Location = new System.Drawing.Point(20, 186);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(74, 21);
            this.lblItemCode.TabIndex = 13;
            this.lblItemCode.Text = "商品条码:";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtItemCode.Location = new System.Drawing.Point(100, 182);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(220, 29);
            this.txtItemCode.TabIndex = 14;
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            // 
            // btnAddItem
            // 
            this.btnAddItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnAddItem.FlatAppearance.BorderSize = 0;
            this.btnAddItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddItem.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnAddItem.ForeColor = System.Drawing.Color.White;
            this.btnAddItem.FunctionName = null;
            this.btnAddItem.Location = new System.Drawing.Point(330, 180);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(90, 33);
            this.btnAddItem.TabIndex = 15;
            this.btnAddItem.Text = "添加";
            this.btnAddItem.UseVisualStyleBackColor = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.ColumnHeadersHeight = 40;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSortNo,
            this.colItemCode,
            this.colItemName,
            this.colRetailPrice,
            this.colItemQty,
            this.colDelete});
            this.dgvItem.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.dgvItem.Location = new System.Drawing.Point(20, 224);
            this.dgvItem.MultiSelect = false;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 40;
            this.dgvItem.Size = new System.Drawing.Size(660, 260);
            this.dgvItem.TabIndex = 16;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            this.dgvItem.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellEndEdit);
            // 
            // colSortNo
            // 
            this.colSortNo.DataPropertyName = "sortNo";
            this.colSortNo.HeaderText = "序号";
            this.colSortNo.Name = "colSortNo";
            this.colSortNo.ReadOnly = true;
            this.colSortNo.Width = 60;
            // 
            // colItemCode
            // 
            this.colItemCode.DataPropertyName = "itemCode";
            this.colItemCode.HeaderText = "商品条码";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 140;
            // 
            // colItemName
            // 
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItemName.DataPropertyName = "itemName";
            this.colItemName.HeaderText = "项目名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            // 
            // colRetailPrice
            // 
            this.colRetailPrice.DataPropertyName = "itemRetailPrice";
            this.colRetailPrice.HeaderText = "零售价";
            this.colRetailPrice.Name = "colRetailPrice";
            this.colRetailPrice.ReadOnly = true;
            this.colRetailPrice.Width = 90;
            // 
            // colItemQty
            // 
            this.colItemQty.DataPropertyName = "itemQty";
            this.colItemQty.HeaderText = "预约数量";
            this.colItemQty.Name = "colItemQty";
            this.colItemQty.Width = 90;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "操作";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "删除";
            this.colDelete.UseColumnTextForLinkValue = true;
            this.colDelete.Width = 70;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTotal.ForeColor = System.Drawing.Color.Red;
            this.lblTotal.Location = new System.Drawing.Point(20, 506);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(58, 21);
            this.lblTotal.TabIndex = 17;
            this.lblTotal.Text = "合计：0";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(570, 496);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 44);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(450, 496);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 44);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "取消 ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.picClose_Click);
            // 
            // FrmAppointmentAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 556);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.lblItemCode);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.dtpAppointDate);
            this.Controls.Add(this.lblAppointDate);
            this.Controls.Add(this.txtCustName);
            this.Controls.Add(this.lblCustName);
            this.Controls.Add(this.txtCustPhone);
            this.Controls.Add(this.lblCustPhone);
            this.Controls.Add(this.palTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAppointmentAdd";
            this.Text = "FrmAppointmentAdd";
            this.Load += new System.EventHandler(this.FrmAppointmentAdd_Load);
            this.palTitle.ResumeLayout(false);
            this.palTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblCustPhone;
        private System.Windows.Forms.TextBox txtCustPhone;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.Label lblAppointDate;
        private System.Windows.Forms.DateTimePicker dtpAppointDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private DrasaRia.TControl.TButton btnAddItem;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemQty;
        private System.Windows.Forms.DataGridViewLinkColumn colDelete;
        private System.Windows.Forms.Label lblTotal;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
    }
}
