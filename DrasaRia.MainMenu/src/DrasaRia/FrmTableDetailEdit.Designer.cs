namespace DrasaRia
{
    partial class FrmTableDetailEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.flpGrid = new System.Windows.Forms.FlowLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.PanelClise = new System.Windows.Forms.Panel();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.txtCustCode = new System.Windows.Forms.TextBox();
            this.btnSelectCust = new DrasaRia.TControl.TButton();
            this.btnClearCust = new DrasaRia.TControl.TButton();
            this.lblPersonNum = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.lblSalesmanName = new System.Windows.Forms.Label();
            this.txtSalesmanName = new System.Windows.Forms.TextBox();
            this.btnSalesman = new DrasaRia.TControl.TButton();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnStartClock = new DrasaRia.TControl.TButton();
            this.btnEndClock = new DrasaRia.TControl.TButton();
            this.btnResetClock = new DrasaRia.TControl.TButton();
            this.dgvSalesDetail = new DrasaRia.TControl.TDataGridView();
            this.oldItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldSalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDeleteOld = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnShopAdd = new DrasaRia.TControl.TButton();
            this.btnStartClockNew = new DrasaRia.TControl.TButton();
            this.btnEndClockNew = new DrasaRia.TControl.TButton();
            this.btnResetClockNew = new DrasaRia.TControl.TButton();
            this.dgvItemDetail = new DrasaRia.TControl.TDataGridView();
            this.newItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newSalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newSalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newSalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lblSalesQtyTitle = new System.Windows.Forms.Label();
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblSalesAmtTitle = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.btnThisCheckOut = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemDetail)).BeginInit();
            this.flpGrid.SuspendLayout();
            this.flpBottom.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelClise
            // 
            this.PanelClise.Margin = new System.Windows.Forms.Padding(6);
            this.PanelClise.Name = "PanelClise";
            this.PanelClise.Size = new System.Drawing.Size(32, 32);
            this.PanelClise.TabIndex = 0;
            this.PanelClise.Click += new System.EventHandler(this.PanelClise_Click);
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.Margin = new System.Windows.Forms.Padding(6);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.TabIndex = 1;
            this.lblCustCode.Text = "会员";
            // 
            // txtCustCode
            // 
            this.txtCustCode.Margin = new System.Windows.Forms.Padding(6);
            this.txtCustCode.Name = "txtCustCode";
            this.txtCustCode.Size = new System.Drawing.Size(160, 21);
            this.txtCustCode.TabIndex = 2;
            // 
            // btnSelectCust
            // 
            this.btnSelectCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectCust.UseVisualStyleBackColor = true;
            this.btnSelectCust.Margin = new System.Windows.Forms.Padding(6);
            this.btnSelectCust.Name = "btnSelectCust";
            this.btnSelectCust.Size = new System.Drawing.Size(90, 28);
            this.btnSelectCust.TabIndex = 3;
            this.btnSelectCust.Text = "选择会员";
            this.btnSelectCust.Click += new System.EventHandler(this.btnSelectCust_Click);
            // 
            // btnClearCust
            // 
            this.btnClearCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearCust.UseVisualStyleBackColor = true;
            this.btnClearCust.Margin = new System.Windows.Forms.Padding(6);
            this.btnClearCust.Name = "btnClearCust";
            this.btnClearCust.Size = new System.Drawing.Size(90, 28);
            this.btnClearCust.TabIndex = 4;
            this.btnClearCust.Text = "清除会员";
            this.btnClearCust.Click += new System.EventHandler(this.btnClearCust_Click);
            // 
            // lblPersonNum
            // 
            this.lblPersonNum.AutoSize = true;
            this.lblPersonNum.Margin = new System.Windows.Forms.Padding(6);
            this.lblPersonNum.Name = "lblPersonNum";
            this.lblPersonNum.TabIndex = 5;
            this.lblPersonNum.Text = "人数";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Margin = new System.Windows.Forms.Padding(6);
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(60, 21);
            this.txtPersonNum.TabIndex = 6;
            this.txtPersonNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPersonNum_KeyPress);
            // 
            // lblSalesmanName
            // 
            this.lblSalesmanName.AutoSize = true;
            this.lblSalesmanName.Margin = new System.Windows.Forms.Padding(6);
            this.lblSalesmanName.Name = "lblSalesmanName";
            this.lblSalesmanName.TabIndex = 7;
            this.lblSalesmanName.Text = "销售员";
            // 
            // txtSalesmanName
            // 
            this.txtSalesmanName.ReadOnly = true;
            this.txtSalesmanName.Margin = new System.Windows.Forms.Padding(6);
            this.txtSalesmanName.Name = "txtSalesmanName";
            this.txtSalesmanName.Size = new System.Drawing.Size(120, 21);
            this.txtSalesmanName.TabIndex = 8;
            // 
            // btnSalesman
            // 
            this.btnSalesman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalesman.UseVisualStyleBackColor = true;
            this.btnSalesman.Margin = new System.Windows.Forms.Padding(6);
            this.btnSalesman.Name = "btnSalesman";
            this.btnSalesman.Size = new System.Drawing.Size(100, 28);
            this.btnSalesman.TabIndex = 9;
            this.btnSalesman.Text = "选择销售员";
            this.btnSalesman.Click += new System.EventHandler(this.btnSalesman_Click);
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Margin = new System.Windows.Forms.Padding(6);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.TabIndex = 10;
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Margin = new System.Windows.Forms.Padding(6);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(240, 21);
            this.txtRemark.TabIndex = 11;
            // 
            // btnStartClock
            // 
            this.btnStartClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartClock.UseVisualStyleBackColor = true;
            this.btnStartClock.Margin = new System.Windows.Forms.Padding(6);
            this.btnStartClock.Name = "btnStartClock";
            this.btnStartClock.Size = new System.Drawing.Size(90, 28);
            this.btnStartClock.TabIndex = 12;
            this.btnStartClock.Text = "开始计时";
            this.btnStartClock.Click += new System.EventHandler(this.btnStartClock_Click);
            // 
            // btnEndClock
            // 
            this.btnEndClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEndClock.UseVisualStyleBackColor = true;
            this.btnEndClock.Margin = new System.Windows.Forms.Padding(6);
            this.btnEndClock.Name = "btnEndClock";
            this.btnEndClock.Size = new System.Drawing.Size(90, 28);
            this.btnEndClock.TabIndex = 13;
            this.btnEndClock.Text = "结束计时";
            this.btnEndClock.Click += new System.EventHandler(this.btnEndClock_Click);
            // 
            // btnResetClock
            // 
            this.btnResetClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetClock.UseVisualStyleBackColor = true;
            this.btnResetClock.Margin = new System.Windows.Forms.Padding(6);
            this.btnResetClock.Name = "btnResetClock";
            this.btnResetClock.Size = new System.Drawing.Size(90, 28);
            this.btnResetClock.TabIndex = 14;
            this.btnResetClock.Text = "重新计时";
            this.btnResetClock.Click += new System.EventHandler(this.btnResetClock_Click);
            // 
            // dgvSalesDetail
            // 
            this.dgvSalesDetail.AllowUserToAddRows = false;
            this.dgvSalesDetail.AllowUserToDeleteRows = false;
            this.dgvSalesDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvSalesDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSalesDetail.RowHeadersVisible = false;
            this.dgvSalesDetail.RowTemplate.Height = 32;
            this.dgvSalesDetail.AutoGenerateColumns = false;
            this.dgvSalesDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.oldItemCode, this.oldItemName, this.oldSalesPrice, this.oldSalesQty, this.oldSalesAmt, this.btnDeleteOld});
            this.dgvSalesDetail.Margin = new System.Windows.Forms.Padding(6);
            this.dgvSalesDetail.Name = "dgvSalesDetail";
            this.dgvSalesDetail.Size = new System.Drawing.Size(960, 220);
            this.dgvSalesDetail.TabIndex = 15;
            this.dgvSalesDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSalesDetail_CellClick);
            this.dgvSalesDetail.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSalesDetail_DataError);
            // 
            // btnShopAdd
            // 
            this.btnShopAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShopAdd.UseVisualStyleBackColor = true;
            this.btnShopAdd.Margin = new System.Windows.Forms.Padding(6);
            this.btnShopAdd.Name = "btnShopAdd";
            this.btnShopAdd.Size = new System.Drawing.Size(90, 28);
            this.btnShopAdd.TabIndex = 16;
            this.btnShopAdd.Text = "加菜";
            this.btnShopAdd.Click += new System.EventHandler(this.btnShopAdd_Click);
            // 
            // btnStartClockNew
            // 
            this.btnStartClockNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartClockNew.UseVisualStyleBackColor = true;
            this.btnStartClockNew.Margin = new System.Windows.Forms.Padding(6);
            this.btnStartClockNew.Name = "btnStartClockNew";
            this.btnStartClockNew.Size = new System.Drawing.Size(90, 28);
            this.btnStartClockNew.TabIndex = 17;
            this.btnStartClockNew.Text = "开始计时";
            this.btnStartClockNew.Click += new System.EventHandler(this.btnStartClockNew_Click);
            // 
            // btnEndClockNew
            // 
            this.btnEndClockNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEndClockNew.UseVisualStyleBackColor = true;
            this.btnEndClockNew.Margin = new System.Windows.Forms.Padding(6);
            this.btnEndClockNew.Name = "btnEndClockNew";
            this.btnEndClockNew.Size = new System.Drawing.Size(90, 28);
            this.btnEndClockNew.TabIndex = 18;
            this.btnEndClockNew.Text = "结束计时";
            this.btnEndClockNew.Click += new System.EventHandler(this.btnEndClockNew_Click);
            // 
            // btnResetClockNew
            // 
            this.btnResetClockNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetClockNew.UseVisualStyleBackColor = true;
            this.btnResetClockNew.Margin = new System.Windows.Forms.Padding(6);
            this.btnResetClockNew.Name = "btnResetClockNew";
            this.btnResetClockNew.Size = new System.Drawing.Size(90, 28);
            this.btnResetClockNew.TabIndex = 19;
            this.btnResetClockNew.Text = "重新计时";
            this.btnResetClockNew.Click += new System.EventHandler(this.btnResetClockNew_Click);
            // 
            // dgvItemDetail
            // 
            this.dgvItemDetail.AllowUserToAddRows = false;
            this.dgvItemDetail.AllowUserToDeleteRows = false;
            this.dgvItemDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemDetail.RowHeadersVisible = false;
            this.dgvItemDetail.RowTemplate.Height = 32;
            this.dgvItemDetail.AutoGenerateColumns = false;
            this.dgvItemDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.newItemCode, this.newItemName, this.newSalesPrice, this.newSalesQty, this.newSalesAmt, this.btnSelect, this.btnDelete});
            this.dgvItemDetail.Margin = new System.Windows.Forms.Padding(6);
            this.dgvItemDetail.Name = "dgvItemDetail";
            this.dgvItemDetail.Size = new System.Drawing.Size(960, 220);
            this.dgvItemDetail.TabIndex = 20;
            this.dgvItemDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemDetail_CellClick);
            this.dgvItemDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemDetail_CellContentClick);
            this.dgvItemDetail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvItemDetail_CellFormatting);
            this.dgvItemDetail.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItemDetail_DataError);
            this.dgvItemDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItemDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellEndEdit);
            // 
            // lblSalesQtyTitle
            // 
            this.lblSalesQtyTitle.AutoSize = true;
            this.lblSalesQtyTitle.Margin = new System.Windows.Forms.Padding(6);
            this.lblSalesQtyTitle.Name = "lblSalesQtyTitle";
            this.lblSalesQtyTitle.TabIndex = 21;
            this.lblSalesQtyTitle.Text = "数量";
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.Margin = new System.Windows.Forms.Padding(6);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.TabIndex = 22;
            this.lblSalesQty.Text = "0.00";
            // 
            // lblSalesAmtTitle
            // 
            this.lblSalesAmtTitle.AutoSize = true;
            this.lblSalesAmtTitle.Margin = new System.Windows.Forms.Padding(6);
            this.lblSalesAmtTitle.Name = "lblSalesAmtTitle";
            this.lblSalesAmtTitle.TabIndex = 23;
            this.lblSalesAmtTitle.Text = "金额";
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.AutoSize = true;
            this.lblSalesAmt.Margin = new System.Windows.Forms.Padding(6);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.TabIndex = 24;
            this.lblSalesAmt.Text = "0.00";
            // 
            // btnThisCheckOut
            // 
            this.btnThisCheckOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThisCheckOut.UseVisualStyleBackColor = true;
            this.btnThisCheckOut.Margin = new System.Windows.Forms.Padding(6);
            this.btnThisCheckOut.Name = "btnThisCheckOut";
            this.btnThisCheckOut.Size = new System.Drawing.Size(100, 36);
            this.btnThisCheckOut.TabIndex = 25;
            this.btnThisCheckOut.Text = "结账";
            this.btnThisCheckOut.Click += new System.EventHandler(this.btnThisCheckOut_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Margin = new System.Windows.Forms.Padding(6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消桌台";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.PanelClise);
            this.flpTop.Controls.Add(this.lblCustCode);
            this.flpTop.Controls.Add(this.txtCustCode);
            this.flpTop.Controls.Add(this.btnSelectCust);
            this.flpTop.Controls.Add(this.btnClearCust);
            this.flpTop.Controls.Add(this.lblPersonNum);
            this.flpTop.Controls.Add(this.txtPersonNum);
            this.flpTop.Controls.Add(this.lblSalesmanName);
            this.flpTop.Controls.Add(this.txtSalesmanName);
            this.flpTop.Controls.Add(this.btnSalesman);
            this.flpTop.Controls.Add(this.lblRemark);
            this.flpTop.Controls.Add(this.txtRemark);
            this.flpTop.Controls.Add(this.btnStartClock);
            this.flpTop.Controls.Add(this.btnEndClock);
            this.flpTop.Controls.Add(this.btnResetClock);
            this.flpTop.AutoSize = true;
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Name = "flpTop";
            this.flpTop.TabIndex = 28;
            // 
            // flpGrid
            // 
            this.flpGrid.Controls.Add(this.dgvSalesDetail);
            this.flpGrid.Controls.Add(this.btnShopAdd);
            this.flpGrid.Controls.Add(this.btnStartClockNew);
            this.flpGrid.Controls.Add(this.btnEndClockNew);
            this.flpGrid.Controls.Add(this.btnResetClockNew);
            this.flpGrid.Controls.Add(this.dgvItemDetail);
            this.flpGrid.AutoScroll = true;
            this.flpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGrid.Name = "flpGrid";
            this.flpGrid.TabIndex = 29;
            // 
            // flpBottom
            // 
            this.flpBottom.Controls.Add(this.lblSalesQtyTitle);
            this.flpBottom.Controls.Add(this.lblSalesQty);
            this.flpBottom.Controls.Add(this.lblSalesAmtTitle);
            this.flpBottom.Controls.Add(this.lblSalesAmt);
            this.flpBottom.Controls.Add(this.btnThisCheckOut);
            this.flpBottom.Controls.Add(this.btnOK);
            this.flpBottom.Controls.Add(this.btnCancel);
            this.flpBottom.AutoSize = true;
            this.flpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpBottom.Name = "flpBottom";
            this.flpBottom.TabIndex = 30;
            // 
            // oldItemCode
            // 
            this.oldItemCode.DataPropertyName = "itemCode";
            this.oldItemCode.HeaderText = "编码";
            this.oldItemCode.Name = "oldItemCode";
            // 
            // oldItemName
            // 
            this.oldItemName.DataPropertyName = "itemName";
            this.oldItemName.HeaderText = "名称";
            this.oldItemName.Name = "oldItemName";
            // 
            // oldSalesPrice
            // 
            this.oldSalesPrice.DataPropertyName = "salesPrice";
            this.oldSalesPrice.HeaderText = "单价";
            this.oldSalesPrice.Name = "oldSalesPrice";
            // 
            // oldSalesQty
            // 
            this.oldSalesQty.DataPropertyName = "salesQty";
            this.oldSalesQty.HeaderText = "数量";
            this.oldSalesQty.Name = "oldSalesQty";
            // 
            // oldSalesAmt
            // 
            this.oldSalesAmt.DataPropertyName = "salesAmt";
            this.oldSalesAmt.HeaderText = "金额";
            this.oldSalesAmt.Name = "oldSalesAmt";
            // 
            // btnDeleteOld
            // 
            this.btnDeleteOld.HeaderText = "删除";
            this.btnDeleteOld.Name = "btnDeleteOld";
            this.btnDeleteOld.Text = "删除";
            this.btnDeleteOld.UseColumnTextForLinkValue = true;
            // 
            // newItemCode
            // 
            this.newItemCode.DataPropertyName = "ItemCode";
            this.newItemCode.HeaderText = "编码";
            this.newItemCode.Name = "newItemCode";
            // 
            // newItemName
            // 
            this.newItemName.DataPropertyName = "ItemName";
            this.newItemName.HeaderText = "名称";
            this.newItemName.Name = "newItemName";
            // 
            // newSalesPrice
            // 
            this.newSalesPrice.DataPropertyName = "SalesPrice";
            this.newSalesPrice.HeaderText = "单价";
            this.newSalesPrice.Name = "newSalesPrice";
            // 
            // newSalesQty
            // 
            this.newSalesQty.DataPropertyName = "SalesQty";
            this.newSalesQty.HeaderText = "数量";
            this.newSalesQty.Name = "newSalesQty";
            // 
            // newSalesAmt
            // 
            this.newSalesAmt.DataPropertyName = "SalesAmt";
            this.newSalesAmt.HeaderText = "金额";
            this.newSalesAmt.Name = "newSalesAmt";
            // 
            // btnSelect
            // 
            this.btnSelect.HeaderText = "选择";
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "选择";
            this.btnSelect.UseColumnTextForLinkValue = true;
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "删除";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.UseColumnTextForLinkValue = true;
            // 
            // FrmTableDetailEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.flpGrid);
            this.Controls.Add(this.flpBottom);
            this.Controls.Add(this.flpTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmTableDetailEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "桌台修改";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmZhongbao_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTableDetailEdit_KeyDown);
            this.Shown += new System.EventHandler(this.FrmItemAccurateSelect_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemDetail)).EndInit();
            this.flpGrid.ResumeLayout(false);
            this.flpGrid.PerformLayout();
            this.flpBottom.ResumeLayout(false);
            this.flpBottom.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private System.Windows.Forms.FlowLayoutPanel flpGrid;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Panel PanelClise;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.TextBox txtCustCode;
        private DrasaRia.TControl.TButton btnSelectCust;
        private DrasaRia.TControl.TButton btnClearCust;
        private System.Windows.Forms.Label lblPersonNum;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label lblSalesmanName;
        private System.Windows.Forms.TextBox txtSalesmanName;
        private DrasaRia.TControl.TButton btnSalesman;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private DrasaRia.TControl.TButton btnStartClock;
        private DrasaRia.TControl.TButton btnEndClock;
        private DrasaRia.TControl.TButton btnResetClock;
        private DrasaRia.TControl.TDataGridView dgvSalesDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldSalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldSalesAmt;
        private System.Windows.Forms.DataGridViewLinkColumn btnDeleteOld;
        private DrasaRia.TControl.TButton btnShopAdd;
        private DrasaRia.TControl.TButton btnStartClockNew;
        private DrasaRia.TControl.TButton btnEndClockNew;
        private DrasaRia.TControl.TButton btnResetClockNew;
        private DrasaRia.TControl.TDataGridView dgvItemDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn newItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn newItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn newSalesPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn newSalesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn newSalesAmt;
        private System.Windows.Forms.DataGridViewLinkColumn btnSelect;
        private System.Windows.Forms.DataGridViewLinkColumn btnDelete;
        private System.Windows.Forms.Label lblSalesQtyTitle;
        private System.Windows.Forms.Label lblSalesQty;
        private System.Windows.Forms.Label lblSalesAmtTitle;
        private System.Windows.Forms.Label lblSalesAmt;
        private DrasaRia.TControl.TButton btnThisCheckOut;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
