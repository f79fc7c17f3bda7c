using DrasaRia.Properties;

namespace DrasaRia
{
    partial class FrmDJQSelect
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDJQSelect));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.lbldueAmt = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lbldiscount = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblselectedCount = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.btnOk = new DrasaRia.TControl.TEscButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlHome = new System.Windows.Forms.Panel();
            this.dgvCoupon = new DrasaRia.TControl.TDataGridView();
            this.chkOk = new System.Windows.Forms.DataGridViewImageColumn();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Validity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consume_second = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpHome.SuspendLayout();
            this.pnlFun.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlFun, 0, 2);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlHome, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tbpHome.Size = new System.Drawing.Size(906, 720);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlFun
            // 
            this.pnlFun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.pnlFun.Controls.Add(this.lbldueAmt);
            this.pnlFun.Controls.Add(this.lblText3);
            this.pnlFun.Controls.Add(this.lbldiscount);
            this.pnlFun.Controls.Add(this.lblText2);
            this.pnlFun.Controls.Add(this.lblselectedCount);
            this.pnlFun.Controls.Add(this.lblText1);
            this.pnlFun.Controls.Add(this.btnOk);
            this.pnlFun.Controls.Add(this.btnCancel);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 650);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(906, 70);
            this.pnlFun.TabIndex = 2;
            // 
            // lbldueAmt
            // 
            this.lbldueAmt.AutoSize = true;
            this.lbldueAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lbldueAmt.ForeColor = System.Drawing.Color.Red;
            this.lbldueAmt.Location = new System.Drawing.Point(96, 26);
            this.lbldueAmt.Name = "lbldueAmt";
            this.lbldueAmt.Size = new System.Drawing.Size(19, 20);
            this.lbldueAmt.TabIndex = 78;
            this.lbldueAmt.Text = "0";
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Font = new System.Drawing.Font("宋体", 15F);
            this.lblText3.Location = new System.Drawing.Point(6, 25);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(99, 20);
            this.lblText3.TabIndex = 77;
            this.lblText3.Text = "应付金额:";
            // 
            // lbldiscount
            // 
            this.lbldiscount.AutoSize = true;
            this.lbldiscount.Font = new System.Drawing.Font("宋体", 15F);
            this.lbldiscount.ForeColor = System.Drawing.Color.Red;
            this.lbldiscount.Location = new System.Drawing.Point(359, 25);
            this.lbldiscount.Name = "lbldiscount";
            this.lbldiscount.Size = new System.Drawing.Size(19, 20);
            this.lbldiscount.TabIndex = 76;
            this.lbldiscount.Text = "0";
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("宋体", 15F);
            this.lblText2.Location = new System.Drawing.Point(229, 25);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(139, 20);
            this.lblText2.TabIndex = 75;
            this.lblText2.Text = "可抵扣总金额:";
            // 
            // lblselectedCount
            // 
            this.lblselectedCount.AutoSize = true;
            this.lblselectedCount.Font = new System.Drawing.Font("宋体", 15F);
            this.lblselectedCount.ForeColor = System.Drawing.Color.Red;
            this.lblselectedCount.Location = new System.Drawing.Point(550, 25);
            this.lblselectedCount.Name = "lblselectedCount";
            this.lblselectedCount.Size = new System.Drawing.Size(19, 20);
            this.lblselectedCount.TabIndex = 74;
            this.lblselectedCount.Text = "0";
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new System.Drawing.Font("宋体", 15F);
            this.lblText1.Location = new System.Drawing.Point(459, 25);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(99, 20);
            this.lblText1.TabIndex = 71;
            this.lblText1.Text = "已选张数:";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BackgroundImage = global::DrasaRia.Properties.Resources.CouponOK;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("宋体", 16F);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.FunctionName = null;
            this.btnOk.Location = new System.Drawing.Point(650, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 48);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "确认Enter";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = global::DrasaRia.Properties.Resources.CouponNo;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 16F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new System.Drawing.Point(777, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 48);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 55);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(365, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(145, 37);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "选择券码";
            // 
            // pnlHome
            // 
            this.pnlHome.Controls.Add(this.dgvCoupon);
            this.pnlHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHome.Location = new System.Drawing.Point(0, 55);
            this.pnlHome.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(906, 595);
            this.pnlHome.TabIndex = 1;
            // 
            // dgvCoupon
            // 
            this.dgvCoupon.AllowUserToAddRows = false;
            this.dgvCoupon.AllowUserToDeleteRows = false;
            this.dgvCoupon.AllowUserToResizeColumns = false;
            this.dgvCoupon.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.dgvCoupon.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCoupon.BackgroundColor = System.Drawing.Color.White;
            this.dgvCoupon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCoupon.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCoupon.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCoupon.ColumnHeadersHeight = 40;
            this.dgvCoupon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCoupon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkOk,
            this.seq,
            this.couponCode,
            this.couponName,
            this.couponType,
            this.discount,
            this.Validity,
            this.consume_second,
            this.statusName});
            this.dgvCoupon.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvCoupon.CustomGridColumns = null;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCoupon.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCoupon.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCoupon.EnableHeadersVisualStyles = false;
            this.dgvCoupon.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCoupon.Location = new System.Drawing.Point(0, 0);
            this.dgvCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCoupon.MultiSelect = false;
            this.dgvCoupon.Name = "dgvCoupon";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCoupon.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCoupon.RowHeadersVisible = false;
            this.dgvCoupon.RowHeadersWidth = 45;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCoupon.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvCoupon.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCoupon.RowTemplate.Height = 45;
            this.dgvCoupon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCoupon.Size = new System.Drawing.Size(906, 595);
            this.dgvCoupon.TabIndex = 49;
            this.dgvCoupon.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoupon_CellClick);
            // 
            // chkOk
            // 
            this.chkOk.DataPropertyName = "actImage";
            this.chkOk.HeaderText = "";
            this.chkOk.MinimumWidth = 55;
            this.chkOk.Name = "chkOk";
            this.chkOk.Width = 55;
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.seq.DefaultCellStyle = dataGridViewCellStyle7;
            this.seq.HeaderText = "序号";
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            this.seq.Width = 55;
            // 
            // couponCode
            // 
            this.couponCode.DataPropertyName = "couponCode";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.couponCode.DefaultCellStyle = dataGridViewCellStyle8;
            this.couponCode.HeaderText = "券码";
            this.couponCode.Name = "couponCode";
            this.couponCode.ReadOnly = true;
            this.couponCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.couponCode.Visible = false;
            this.couponCode.Width = 121;
            // 
            // couponName
            // 
            this.couponName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.couponName.DataPropertyName = "couponName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.couponName.DefaultCellStyle = dataGridViewCellStyle9;
            this.couponName.HeaderText = "券名称";
            this.couponName.Name = "couponName";
            this.couponName.ReadOnly = true;
            // 
            // couponType
            // 
            this.couponType.DataPropertyName = "couponType";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.couponType.DefaultCellStyle = dataGridViewCellStyle10;
            this.couponType.HeaderText = "券类型";
            this.couponType.Name = "couponType";
            this.couponType.ReadOnly = true;
            this.couponType.Width = 90;
            // 
            // discount
            // 
            this.discount.DataPropertyName = "discount";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.discount.DefaultCellStyle = dataGridViewCellStyle11;
            this.discount.HeaderText = "可抵扣金额";
            this.discount.Name = "discount";
            this.discount.ReadOnly = true;
            this.discount.Width = 120;
            // 
            // Validity
            // 
            this.Validity.DataPropertyName = "Validity";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Validity.DefaultCellStyle = dataGridViewCellStyle12;
            this.Validity.HeaderText = "有效期";
            this.Validity.Name = "Validity";
            this.Validity.ReadOnly = true;
            // 
            // consume_second
            // 
            this.consume_second.DataPropertyName = "consume_second";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Red;
            this.consume_second.DefaultCellStyle = dataGridViewCellStyle13;
            this.consume_second.HeaderText = "使用次数";
            this.consume_second.Name = "consume_second";
            this.consume_second.ReadOnly = true;
            this.consume_second.Width = 90;
            // 
            // statusName
            // 
            this.statusName.DataPropertyName = "statusName";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.statusName.DefaultCellStyle = dataGridViewCellStyle14;
            this.statusName.HeaderText = "当前状态";
            this.statusName.Name = "statusName";
            this.statusName.ReadOnly = true;
            this.statusName.Width = 105;
            // 
            // FrmDJQSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 720);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDJQSelect";
            this.Text = "选择券";
            this.Shown += new System.EventHandler(this.FrmDJQSelect_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDJQSelect_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlFun.ResumeLayout(false);
            this.pnlFun.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlHome;
        private TControl.TDataGridView dgvCoupon;
        private System.Windows.Forms.Panel pnlFun;
        private System.Windows.Forms.Label lblselectedCount;
        private System.Windows.Forms.Label lblText1;
        private TControl.TEscButton btnOk;
        private TControl.TEscButton btnCancel;
        /// <summary>
        /// 获取或设置选定的图像
        /// </summary>
        private System.Drawing.Image ChkImage
        {
            get;
            set;
        }
        /// <summary>
        /// 获取或设置非选定的图像
        /// </summary>
        private System.Drawing.Image UnChkImage
        {
            get;
            set;
        }
        private System.Windows.Forms.Label lbldiscount;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lbldueAmt;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.DataGridViewImageColumn chkOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponName;
        private System.Windows.Forms.DataGridViewTextBoxColumn couponType;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Validity;
        private System.Windows.Forms.DataGridViewTextBoxColumn consume_second;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusName;
    }
}
