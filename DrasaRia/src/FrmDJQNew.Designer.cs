namespace DrasaRia
{
    partial class FrmDJQNew
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDJQNew));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.lblunpaidAmt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblpaidAmt = new System.Windows.Forms.Label();
            this.lbldueAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblpaid = new System.Windows.Forms.Label();
            this.lbldue = new System.Windows.Forms.Label();
            this.btnOk = new DrasaRia.TControl.TEscButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.chbUser = new System.Windows.Forms.CheckBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.txtCouponCode = new TextBoxWatermark.WatermarkTextBox();
            this.pnlform = new System.Windows.Forms.Panel();
            this.dgvCoupon = new DrasaRia.TControl.TDataGridView();
            this.ChOK = new System.Windows.Forms.DataGridViewImageColumn();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consume_second = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnlAddCoupon = new System.Windows.Forms.Panel();
            this.tbpCoupon = new System.Windows.Forms.TableLayoutPanel();
            this.tbpAddCoupon = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPayCode = new System.Windows.Forms.Panel();
            this.lblKS = new System.Windows.Forms.Label();
            this.ptbKS = new System.Windows.Forms.PictureBox();
            this.lblDanQuan = new System.Windows.Forms.Label();
            this.PicDanQuan = new System.Windows.Forms.PictureBox();
            this.lblMTLS = new System.Windows.Forms.Label();
            this.ptbMTLS = new System.Windows.Forms.PictureBox();
            this.lblMT = new System.Windows.Forms.Label();
            this.ptbMT = new System.Windows.Forms.PictureBox();
            this.lblDY = new System.Windows.Forms.Label();
            this.ptbDY = new System.Windows.Forms.PictureBox();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlFun.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.pnlform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).BeginInit();
            this.pnlAddCoupon.SuspendLayout();
            this.tbpCoupon.SuspendLayout();
            this.pnlPayCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbKS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDanQuan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbMTLS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDY)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 5);
            this.tbpHome.Controls.Add(this.pnlSelect, 0, 2);
            this.tbpHome.Controls.Add(this.pnlform, 0, 4);
            this.tbpHome.Controls.Add(this.pnlAddCoupon, 0, 3);
            this.tbpHome.Controls.Add(this.pnlPayCode, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 6;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.Size = new System.Drawing.Size(906, 720);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(906, 55);
            this.pnlTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(719, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "注意:不支持计重商品核销";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(358, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(177, 37);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "代金券支付";
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.lblunpaidAmt);
            this.pnlFun.Controls.Add(this.label3);
            this.pnlFun.Controls.Add(this.lblNumber);
            this.pnlFun.Controls.Add(this.lblpaidAmt);
            this.pnlFun.Controls.Add(this.lbldueAmt);
            this.pnlFun.Controls.Add(this.label2);
            this.pnlFun.Controls.Add(this.lblpaid);
            this.pnlFun.Controls.Add(this.lbldue);
            this.pnlFun.Controls.Add(this.btnOk);
            this.pnlFun.Controls.Add(this.btnCancel);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 655);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(906, 65);
            this.pnlFun.TabIndex = 1;
            // 
            // lblunpaidAmt
            // 
            this.lblunpaidAmt.AutoSize = true;
            this.lblunpaidAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lblunpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblunpaidAmt.Location = new System.Drawing.Point(436, 21);
            this.lblunpaidAmt.Name = "lblunpaidAmt";
            this.lblunpaidAmt.Size = new System.Drawing.Size(19, 20);
            this.lblunpaidAmt.TabIndex = 76;
            this.lblunpaidAmt.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F);
            this.label3.Location = new System.Drawing.Point(347, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 20);
            this.label3.TabIndex = 75;
            this.label3.Text = "未付金额:";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("宋体", 15F);
            this.lblNumber.ForeColor = System.Drawing.Color.Red;
            this.lblNumber.Location = new System.Drawing.Point(611, 21);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(19, 20);
            this.lblNumber.TabIndex = 74;
            this.lblNumber.Text = "0";
            // 
            // lblpaidAmt
            // 
            this.lblpaidAmt.AutoSize = true;
            this.lblpaidAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lblpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblpaidAmt.Location = new System.Drawing.Point(277, 21);
            this.lblpaidAmt.Name = "lblpaidAmt";
            this.lblpaidAmt.Size = new System.Drawing.Size(19, 20);
            this.lblpaidAmt.TabIndex = 73;
            this.lblpaidAmt.Text = "0";
            // 
            // lbldueAmt
            // 
            this.lbldueAmt.AutoSize = true;
            this.lbldueAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.lbldueAmt.ForeColor = System.Drawing.Color.Red;
            this.lbldueAmt.Location = new System.Drawing.Point(96, 21);
            this.lbldueAmt.Name = "lbldueAmt";
            this.lbldueAmt.Size = new System.Drawing.Size(19, 20);
            this.lbldueAmt.TabIndex = 72;
            this.lbldueAmt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(520, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 71;
            this.label2.Text = "已选择券:";
            // 
            // lblpaid
            // 
            this.lblpaid.AutoSize = true;
            this.lblpaid.Font = new System.Drawing.Font("宋体", 15F);
            this.lblpaid.Location = new System.Drawing.Point(186, 21);
            this.lblpaid.Name = "lblpaid";
            this.lblpaid.Size = new System.Drawing.Size(99, 20);
            this.lblpaid.TabIndex = 70;
            this.lblpaid.Text = "优惠金额:";
            // 
            // lbldue
            // 
            this.lbldue.AutoSize = true;
            this.lbldue.Font = new System.Drawing.Font("宋体", 15F);
            this.lbldue.Location = new System.Drawing.Point(2, 21);
            this.lbldue.Name = "lbldue";
            this.lbldue.Size = new System.Drawing.Size(99, 20);
            this.lbldue.TabIndex = 69;
            this.lbldue.Text = "应付金额:";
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
            this.btnOk.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOk.Location = new System.Drawing.Point(650, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 48);
            this.btnOk.TabIndex = 13;
            this.btnOk.Tag = "H";
            this.btnOk.Text = "核券Enter";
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
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(777, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 48);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSelect
            // 
            this.pnlSelect.BackColor = System.Drawing.Color.White;
            this.pnlSelect.Controls.Add(this.label4);
            this.pnlSelect.Controls.Add(this.chbUser);
            this.pnlSelect.Controls.Add(this.btnSearch);
            this.pnlSelect.Controls.Add(this.pnlQuery);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelect.Location = new System.Drawing.Point(0, 103);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(906, 55);
            this.pnlSelect.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(658, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(210, 15);
            this.label4.TabIndex = 20;
            this.label4.Text = "注意:勾选以后下次将自动勾选";
            // 
            // chbUser
            // 
            this.chbUser.AutoSize = true;
            this.chbUser.Font = new System.Drawing.Font("宋体", 11F);
            this.chbUser.Location = new System.Drawing.Point(658, 10);
            this.chbUser.Name = "chbUser";
            this.chbUser.Size = new System.Drawing.Size(222, 19);
            this.chbUser.TabIndex = 19;
            this.chbUser.Text = "扫码自动核销(仅支持一张券)";
            this.chbUser.UseVisualStyleBackColor = true;
            this.chbUser.Click += new System.EventHandler(this.chbUser_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = global::DrasaRia.Properties.Resources.CouponQuery;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 14F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(540, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(103, 48);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlQuery
            // 
            this.pnlQuery.BackgroundImage = global::DrasaRia.Properties.Resources.Couponbg;
            this.pnlQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlQuery.Controls.Add(this.txtCouponCode);
            this.pnlQuery.Location = new System.Drawing.Point(96, 3);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(438, 48);
            this.pnlQuery.TabIndex = 0;
            // 
            // txtCouponCode
            // 
            this.txtCouponCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCouponCode.EmptyTextTip = null;
            this.txtCouponCode.Font = new System.Drawing.Font("宋体", 21F);
            this.txtCouponCode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtCouponCode.Location = new System.Drawing.Point(6, 8);
            this.txtCouponCode.MaxLength = 50;
            this.txtCouponCode.Name = "txtCouponCode";
            this.txtCouponCode.Size = new System.Drawing.Size(400, 32);
            this.txtCouponCode.TabIndex = 53;
            // 
            // pnlform
            // 
            this.pnlform.BackColor = System.Drawing.Color.White;
            this.pnlform.Controls.Add(this.dgvCoupon);
            this.pnlform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlform.Location = new System.Drawing.Point(0, 159);
            this.pnlform.Margin = new System.Windows.Forms.Padding(0);
            this.pnlform.Name = "pnlform";
            this.pnlform.Size = new System.Drawing.Size(906, 496);
            this.pnlform.TabIndex = 4;
            // 
            // dgvCoupon
            // 
            this.dgvCoupon.AllowUserToAddRows = false;
            this.dgvCoupon.AllowUserToDeleteRows = false;
            this.dgvCoupon.AllowUserToResizeColumns = false;
            this.dgvCoupon.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.dgvCoupon.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCoupon.BackgroundColor = System.Drawing.Color.White;
            this.dgvCoupon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCoupon.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvCoupon.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCoupon.ColumnHeadersHeight = 40;
            this.dgvCoupon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCoupon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChOK,
            this.seq,
            this.couponCode,
            this.couponType,
            this.couponName,
            this.discount,
            this.consume_second,
            this.statusName,
            this.dgvBtnDelete});
            this.dgvCoupon.CustomFormats = "NNNNNNNNNN2";
            this.dgvCoupon.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCoupon.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCoupon.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCoupon.EnableHeadersVisualStyles = false;
            this.dgvCoupon.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCoupon.Location = new System.Drawing.Point(0, 0);
            this.dgvCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCoupon.MultiSelect = false;
            this.dgvCoupon.Name = "dgvCoupon";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCoupon.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCoupon.RowHeadersVisible = false;
            this.dgvCoupon.RowHeadersWidth = 45;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCoupon.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCoupon.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCoupon.RowTemplate.Height = 45;
            this.dgvCoupon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCoupon.Size = new System.Drawing.Size(906, 496);
            this.dgvCoupon.TabIndex = 48;
            this.dgvCoupon.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoupon_CellClick);
            this.dgvCoupon.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCoupon_DataError);
            // 
            // ChOK
            // 
            this.ChOK.DataPropertyName = "actImage";
            this.ChOK.HeaderText = "";
            this.ChOK.MinimumWidth = 60;
            this.ChOK.Name = "ChOK";
            this.ChOK.Width = 60;
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.seq.DefaultCellStyle = dataGridViewCellStyle6;
            this.seq.HeaderText = "序号";
            this.seq.MinimumWidth = 55;
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            this.seq.Width = 55;
            // 
            // couponCode
            // 
            this.couponCode.DataPropertyName = "couponCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.couponCode.DefaultCellStyle = dataGridViewCellStyle7;
            this.couponCode.HeaderText = "券码";
            this.couponCode.Name = "couponCode";
            this.couponCode.ReadOnly = true;
            this.couponCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.couponCode.Width = 140;
            // 
            // couponType
            // 
            this.couponType.DataPropertyName = "couponType";
            this.couponType.HeaderText = "券类型";
            this.couponType.Name = "couponType";
            this.couponType.ReadOnly = true;
            this.couponType.Width = 90;
            // 
            // couponName
            // 
            this.couponName.DataPropertyName = "couponName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.couponName.DefaultCellStyle = dataGridViewCellStyle12;
            this.couponName.HeaderText = "描述/规则";
            this.couponName.Name = "couponName";
            this.couponName.ReadOnly = true;
            this.couponName.Width = 205;
            // 
            // discount
            // 
            this.discount.DataPropertyName = "discount";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.discount.DefaultCellStyle = dataGridViewCellStyle13;
            this.discount.HeaderText = "可抵扣金额";
            this.discount.Name = "discount";
            this.discount.ReadOnly = true;
            this.discount.Width = 110;
            // 
            // consume_second
            // 
            this.consume_second.DataPropertyName = "consume_second";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Red;
            this.consume_second.DefaultCellStyle = dataGridViewCellStyle15;
            this.consume_second.HeaderText = "使用张数";
            this.consume_second.Name = "consume_second";
            this.consume_second.ReadOnly = true;
            this.consume_second.Width = 90;
            // 
            // statusName
            // 
            this.statusName.DataPropertyName = "statusName";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.statusName.DefaultCellStyle = dataGridViewCellStyle16;
            this.statusName.HeaderText = "当前状态";
            this.statusName.Name = "statusName";
            this.statusName.ReadOnly = true;
            this.statusName.Width = 90;
            // 
            // dgvBtnDelete
            // 
            this.dgvBtnDelete.DataPropertyName = "dgvBtnDelete";
            this.dgvBtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dgvBtnDelete.HeaderText = "操作";
            this.dgvBtnDelete.MinimumWidth = 50;
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            this.dgvBtnDelete.Text = "删除";
            this.dgvBtnDelete.UseColumnTextForButtonValue = true;
            this.dgvBtnDelete.Width = 65;
            // 
            // pnlAddCoupon
            // 
            this.pnlAddCoupon.BackColor = System.Drawing.Color.White;
            this.pnlAddCoupon.Controls.Add(this.tbpCoupon);
            this.pnlAddCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddCoupon.Location = new System.Drawing.Point(0, 158);
            this.pnlAddCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAddCoupon.Name = "pnlAddCoupon";
            this.pnlAddCoupon.Size = new System.Drawing.Size(906, 1);
            this.pnlAddCoupon.TabIndex = 5;
            // 
            // tbpCoupon
            // 
            this.tbpCoupon.ColumnCount = 3;
            this.tbpCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tbpCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 644F));
            this.tbpCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tbpCoupon.Controls.Add(this.tbpAddCoupon, 1, 0);
            this.tbpCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpCoupon.Location = new System.Drawing.Point(0, 0);
            this.tbpCoupon.Margin = new System.Windows.Forms.Padding(1);
            this.tbpCoupon.Name = "tbpCoupon";
            this.tbpCoupon.RowCount = 1;
            this.tbpCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpCoupon.Size = new System.Drawing.Size(906, 1);
            this.tbpCoupon.TabIndex = 3;
            // 
            // tbpAddCoupon
            // 
            this.tbpAddCoupon.ColumnCount = 1;
            this.tbpAddCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpAddCoupon.Location = new System.Drawing.Point(129, 3);
            this.tbpAddCoupon.Name = "tbpAddCoupon";
            this.tbpAddCoupon.RowCount = 1;
            this.tbpAddCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpAddCoupon.Size = new System.Drawing.Size(638, 1);
            this.tbpAddCoupon.TabIndex = 2;
            // 
            // pnlPayCode
            // 
            this.pnlPayCode.BackColor = System.Drawing.Color.White;
            this.pnlPayCode.Controls.Add(this.lblKS);
            this.pnlPayCode.Controls.Add(this.ptbKS);
            this.pnlPayCode.Controls.Add(this.lblDanQuan);
            this.pnlPayCode.Controls.Add(this.PicDanQuan);
            this.pnlPayCode.Controls.Add(this.lblMTLS);
            this.pnlPayCode.Controls.Add(this.ptbMTLS);
            this.pnlPayCode.Controls.Add(this.lblMT);
            this.pnlPayCode.Controls.Add(this.ptbMT);
            this.pnlPayCode.Controls.Add(this.lblDY);
            this.pnlPayCode.Controls.Add(this.ptbDY);
            this.pnlPayCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPayCode.Location = new System.Drawing.Point(0, 55);
            this.pnlPayCode.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPayCode.Name = "pnlPayCode";
            this.pnlPayCode.Size = new System.Drawing.Size(906, 48);
            this.pnlPayCode.TabIndex = 6;
            // 
            // lblKS
            // 
            this.lblKS.AutoSize = true;
            this.lblKS.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblKS.Location = new System.Drawing.Point(518, 14);
            this.lblKS.Name = "lblKS";
            this.lblKS.Size = new System.Drawing.Size(91, 19);
            this.lblKS.TabIndex = 8;
            this.lblKS.Tag = "KS";
            this.lblKS.Text = "快手券F4";
            // 
            // ptbKS
            // 
            this.ptbKS.Location = new System.Drawing.Point(501, 4);
            this.ptbKS.Name = "ptbKS";
            this.ptbKS.Size = new System.Drawing.Size(130, 40);
            this.ptbKS.TabIndex = 9;
            this.ptbKS.TabStop = false;
            this.ptbKS.Tag = "KS";
            // 
            // lblDanQuan
            // 
            this.lblDanQuan.AutoSize = true;
            this.lblDanQuan.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblDanQuan.Location = new System.Drawing.Point(645, 14);
            this.lblDanQuan.Name = "lblDanQuan";
            this.lblDanQuan.Size = new System.Drawing.Size(111, 19);
            this.lblDanQuan.TabIndex = 6;
            this.lblDanQuan.Tag = "DQ";
            this.lblDanQuan.Text = "蛋券核销F5";
            this.lblDanQuan.Click += new System.EventHandler(this.DanQuanClick);
            // 
            // PicDanQuan
            // 
            this.PicDanQuan.Location = new System.Drawing.Point(637, 4);
            this.PicDanQuan.Name = "PicDanQuan";
            this.PicDanQuan.Size = new System.Drawing.Size(130, 40);
            this.PicDanQuan.TabIndex = 7;
            this.PicDanQuan.TabStop = false;
            this.PicDanQuan.Tag = "DQ";
            this.PicDanQuan.Click += new System.EventHandler(this.DanQuanClick);
            // 
            // lblMTLS
            // 
            this.lblMTLS.AutoSize = true;
            this.lblMTLS.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblMTLS.Location = new System.Drawing.Point(376, 14);
            this.lblMTLS.Name = "lblMTLS";
            this.lblMTLS.Size = new System.Drawing.Size(111, 19);
            this.lblMTLS.TabIndex = 4;
            this.lblMTLS.Tag = "MLS";
            this.lblMTLS.Text = "美团零售F4";
            // 
            // ptbMTLS
            // 
            this.ptbMTLS.Location = new System.Drawing.Point(365, 4);
            this.ptbMTLS.Name = "ptbMTLS";
            this.ptbMTLS.Size = new System.Drawing.Size(130, 40);
            this.ptbMTLS.TabIndex = 5;
            this.ptbMTLS.TabStop = false;
            this.ptbMTLS.Tag = "MLS";
            // 
            // lblMT
            // 
            this.lblMT.AutoSize = true;
            this.lblMT.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblMT.Location = new System.Drawing.Point(239, 14);
            this.lblMT.Name = "lblMT";
            this.lblMT.Size = new System.Drawing.Size(111, 19);
            this.lblMT.TabIndex = 2;
            this.lblMT.Tag = "M";
            this.lblMT.Text = "美团餐饮F3";
            // 
            // ptbMT
            // 
            this.ptbMT.Location = new System.Drawing.Point(230, 4);
            this.ptbMT.Name = "ptbMT";
            this.ptbMT.Size = new System.Drawing.Size(130, 40);
            this.ptbMT.TabIndex = 3;
            this.ptbMT.TabStop = false;
            this.ptbMT.Tag = "M";
            // 
            // lblDY
            // 
            this.lblDY.AutoSize = true;
            this.lblDY.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblDY.Location = new System.Drawing.Point(113, 14);
            this.lblDY.Name = "lblDY";
            this.lblDY.Size = new System.Drawing.Size(91, 19);
            this.lblDY.TabIndex = 0;
            this.lblDY.Tag = "D";
            this.lblDY.Text = "抖音券F2";
            // 
            // ptbDY
            // 
            this.ptbDY.Location = new System.Drawing.Point(95, 4);
            this.ptbDY.Name = "ptbDY";
            this.ptbDY.Size = new System.Drawing.Size(130, 40);
            this.ptbDY.TabIndex = 1;
            this.ptbDY.TabStop = false;
            this.ptbDY.Tag = "D";
            // 
            // FrmDJQNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 720);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDJQNew";
            this.Text = "代金券";
            this.Shown += new System.EventHandler(this.FrmDJQNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDJQNew_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlFun.ResumeLayout(false);
            this.pnlFun.PerformLayout();
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.pnlform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoupon)).EndInit();
            this.pnlAddCoupon.ResumeLayout(false);
            this.tbpCoupon.ResumeLayout(false);
            this.pnlPayCode.ResumeLayout(false);
            this.pnlPayCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbKS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDanQuan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbMTLS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDY)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
