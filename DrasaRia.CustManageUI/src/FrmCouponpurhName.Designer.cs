namespace DrasaRia.CustManageUI
{
    partial class FrmCouponpurhName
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCouponpurhName));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.termValidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponRetialPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(563, 45);
            this.panel1.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(513, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 45);
            this.btnClose.TabIndex = 20;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(219, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "选择礼券类型";
            // 
            // lblLine3
            // 
            this.lblLine3.ForeColor = System.Drawing.Color.Black;
            this.lblLine3.Location = new System.Drawing.Point(-8, 373);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(570, 1);
            this.lblLine3.TabIndex = 43;
            this.lblLine3.Text = "label1";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(357, 384);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(456, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvAct);
            this.panel3.Controls.Add(this.lblLine3);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Location = new System.Drawing.Point(1, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(561, 434);
            this.panel3.TabIndex = 37;
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.ColumnHeadersHeight = 35;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.couponName,
            this.termValidity,
            this.couponRetialPrice,
            this.couponType,
            this.couponValue});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(1, 0);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.ReadOnly = true;
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(560, 367);
            this.dgvAct.TabIndex = 46;
            this.dgvAct.DoubleClick += new System.EventHandler(this.dgvAct_DoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // couponName
            // 
            this.couponName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.couponName.DataPropertyName = "couponName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.couponName.DefaultCellStyle = dataGridViewCellStyle5;
            this.couponName.HeaderText = "礼券名称";
            this.couponName.Name = "couponName";
            this.couponName.ReadOnly = true;
            // 
            // termValidity
            // 
            this.termValidity.DataPropertyName = "termValidity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.termValidity.DefaultCellStyle = dataGridViewCellStyle6;
            this.termValidity.HeaderText = "有效期";
            this.termValidity.Name = "termValidity";
            this.termValidity.ReadOnly = true;
            this.termValidity.Width = 300;
            // 
            // couponRetialPrice
            // 
            this.couponRetialPrice.DataPropertyName = "couponRetialPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.couponRetialPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.couponRetialPrice.HeaderText = "售价";
            this.couponRetialPrice.Name = "couponRetialPrice";
            this.couponRetialPrice.ReadOnly = true;
            // 
            // couponType
            // 
            this.couponType.DataPropertyName = "couponType";
            this.couponType.HeaderText = "类型";
            this.couponType.Name = "couponType";
            this.couponType.ReadOnly = true;
            this.couponType.Visible = false;
            this.couponType.Width = 40;
            // 
            // couponValue
            // 
            this.couponValue.DataPropertyName = "couponValue";
            this.couponValue.HeaderText = "面值/折扣";
            this.couponValue.Name = "couponValue";
            this.couponValue.ReadOnly = true;
            this.couponValue.Visible = false;
            this.couponValue.Width = 40;
            // 
            // FrmCouponpurhName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 481);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCouponpurhName";
            this.Text = "会员充值";
            this.Load += new System.EventHandler(this.FrmCouponpurhName_Load);
            this.Shown += new System.EventHandler(this.FrmCouponpurhName_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCouponpurhName_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.PictureBox btnClose;
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponName;
        private System.Windows.Forms.DataGridViewTextBoxColumn termValidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponRetialPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponType;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponValue;
    }
}
