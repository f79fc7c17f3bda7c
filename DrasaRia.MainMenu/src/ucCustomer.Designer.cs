namespace DrasaRia.MainMenu
{
    partial class ucCustomer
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustPoint = new System.Windows.Forms.Label();
            this.lblMobileTitle = new System.Windows.Forms.Label();
            this.lblCustBalance = new System.Windows.Forms.Label();
            this.lblCustCodeTitle = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.btnDh = new DrasaRia.TControl.TButton();
            this.btnAddCust = new DrasaRia.TControl.TButton();
            this.btnRecharge = new DrasaRia.TControl.TButton();
            this.tlpCust = new System.Windows.Forms.TableLayoutPanel();
            this.panelCust = new System.Windows.Forms.Panel();
            this.panelSalesStatus = new System.Windows.Forms.Panel();
            this.tlpCust.SuspendLayout();
            this.panelCust.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCustPoint
            // 
            this.lblCustPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblCustPoint.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustPoint.Location = new System.Drawing.Point(180, 35);
            this.lblCustPoint.Name = "lblCustPoint";
            this.lblCustPoint.Size = new System.Drawing.Size(50, 15);
            this.lblCustPoint.TabIndex = 7;
            this.lblCustPoint.Text = "积分：";
            this.lblCustPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMobileTitle
            // 
            this.lblMobileTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMobileTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMobileTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMobileTitle.Location = new System.Drawing.Point(180, 8);
            this.lblMobileTitle.Name = "lblMobileTitle";
            this.lblMobileTitle.Size = new System.Drawing.Size(50, 15);
            this.lblMobileTitle.TabIndex = 8;
            this.lblMobileTitle.Text = "手机：";
            this.lblMobileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustBalance
            // 
            this.lblCustBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblCustBalance.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustBalance.Location = new System.Drawing.Point(6, 35);
            this.lblCustBalance.Margin = new System.Windows.Forms.Padding(0);
            this.lblCustBalance.Name = "lblCustBalance";
            this.lblCustBalance.Size = new System.Drawing.Size(45, 15);
            this.lblCustBalance.TabIndex = 2;
            this.lblCustBalance.Text = "余额：";
            this.lblCustBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustCodeTitle
            // 
            this.lblCustCodeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCustCodeTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustCodeTitle.Location = new System.Drawing.Point(6, 8);
            this.lblCustCodeTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblCustCodeTitle.Name = "lblCustCodeTitle";
            this.lblCustCodeTitle.Size = new System.Drawing.Size(45, 15);
            this.lblCustCodeTitle.TabIndex = 3;
            this.lblCustCodeTitle.Text = "会员：";
            this.lblCustCodeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCustCode.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustCode.Location = new System.Drawing.Point(55, 8);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(44, 16);
            this.lblCustCode.TabIndex = 3;
            this.lblCustCode.Text = "会员号";
            // 
            // lblMobile
            // 
            this.lblMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMobile.BackColor = System.Drawing.Color.Transparent;
            this.lblMobile.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMobile.Location = new System.Drawing.Point(230, 8);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(87, 15);
            this.lblMobile.TabIndex = 8;
            this.lblMobile.Text = "13066668888";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBalance.Location = new System.Drawing.Point(57, 35);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(32, 16);
            this.lblBalance.TabIndex = 2;
            this.lblBalance.Text = "余额";
            // 
            // lblPoint
            // 
            this.lblPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPoint.AutoSize = true;
            this.lblPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblPoint.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoint.Location = new System.Drawing.Point(230, 35);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(32, 16);
            this.lblPoint.TabIndex = 7;
            this.lblPoint.Text = "积分";
            // 
            // btnDh
            // 
            this.btnDh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDh.FunctionName = null;
            this.btnDh.Location = new System.Drawing.Point(323, 32);
            this.btnDh.Name = "btnDh";
            this.btnDh.Size = new System.Drawing.Size(46, 22);
            this.btnDh.TabIndex = 4;
            this.btnDh.Text = "兑换";
            this.btnDh.UseVisualStyleBackColor = true;
            this.btnDh.Click += new System.EventHandler(this.btnDh_Click);
            // 
            // btnAddCust
            // 
            this.btnAddCust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddCust.FunctionName = null;
            this.btnAddCust.Location = new System.Drawing.Point(323, 4);
            this.btnAddCust.Name = "btnAddCust";
            this.btnAddCust.Size = new System.Drawing.Size(46, 22);
            this.btnAddCust.TabIndex = 5;
            this.btnAddCust.Text = "新增";
            this.btnAddCust.UseVisualStyleBackColor = true;
            this.btnAddCust.Click += new System.EventHandler(this.btnAddCust_Click);
            // 
            // btnRecharge
            // 
            this.btnRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecharge.FunctionName = null;
            this.btnRecharge.Location = new System.Drawing.Point(127, 32);
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.Size = new System.Drawing.Size(46, 22);
            this.btnRecharge.TabIndex = 6;
            this.btnRecharge.Text = "充值";
            this.btnRecharge.UseVisualStyleBackColor = true;
            this.btnRecharge.Click += new System.EventHandler(this.btnRecharge_Click);
            // 
            // tlpCust
            // 
            this.tlpCust.ColumnCount = 1;
            this.tlpCust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCust.Controls.Add(this.panelCust, 0, 1);
            this.tlpCust.Controls.Add(this.panelSalesStatus, 0, 0);
            this.tlpCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCust.Location = new System.Drawing.Point(0, 0);
            this.tlpCust.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCust.Name = "tlpCust";
            this.tlpCust.RowCount = 2;
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCust.Size = new System.Drawing.Size(372, 106);
            this.tlpCust.TabIndex = 9;
            // 
            // panelCust
            // 
            this.panelCust.Controls.Add(this.btnDh);
            this.panelCust.Controls.Add(this.lblCustCodeTitle);
            this.panelCust.Controls.Add(this.btnAddCust);
            this.panelCust.Controls.Add(this.lblCustCode);
            this.panelCust.Controls.Add(this.btnRecharge);
            this.panelCust.Controls.Add(this.lblCustBalance);
            this.panelCust.Controls.Add(this.lblPoint);
            this.panelCust.Controls.Add(this.lblBalance);
            this.panelCust.Controls.Add(this.lblCustPoint);
            this.panelCust.Controls.Add(this.lblMobileTitle);
            this.panelCust.Controls.Add(this.lblMobile);
            this.panelCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCust.Location = new System.Drawing.Point(0, 36);
            this.panelCust.Margin = new System.Windows.Forms.Padding(0);
            this.panelCust.Name = "panelCust";
            this.panelCust.Size = new System.Drawing.Size(372, 70);
            this.panelCust.TabIndex = 0;
            // 
            // panelSalesStatus
            // 
            this.panelSalesStatus.BackColor = System.Drawing.Color.Transparent;
            this.panelSalesStatus.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.TuchNormalSales;
            this.panelSalesStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelSalesStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSalesStatus.Location = new System.Drawing.Point(0, 0);
            this.panelSalesStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelSalesStatus.Name = "panelSalesStatus";
            this.panelSalesStatus.Size = new System.Drawing.Size(372, 36);
            this.panelSalesStatus.TabIndex = 1;
            this.panelSalesStatus.Click += new System.EventHandler(this.panelSalesStatus_Click);
            // 
            // ucCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.tlpCust);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "ucCustomer";
            this.Size = new System.Drawing.Size(372, 106);
            this.tlpCust.ResumeLayout(false);
            this.panelCust.ResumeLayout(false);
            this.panelCust.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton btnDh;
        private DrasaRia.TControl.TButton btnAddCust;
        private DrasaRia.TControl.TButton btnRecharge;
        private System.Windows.Forms.Label lblCustPoint;
        private System.Windows.Forms.Label lblMobileTitle;
        private System.Windows.Forms.Label lblCustBalance;
        private System.Windows.Forms.Label lblCustCodeTitle;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.TableLayoutPanel tlpCust;
        private System.Windows.Forms.Panel panelCust;
        private System.Windows.Forms.Panel panelSalesStatus;
    }
}
