namespace DrasaRia.MainMenu
{
    partial class FrmSaleRemark
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel PanelTitle;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tableBody;
        private System.Windows.Forms.TableLayoutPanel tableCenter;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TButton BtnOk;
        private DrasaRia.TControl.TButton BtnCancel;
        private DrasaRia.TControl.UCLFSelector BtnSwitch;
        private System.Windows.Forms.Label lblPage;
        private DrasaRia.TControl.UCButton BtnRight;
        private DrasaRia.TControl.UCButton BtnLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutNav;
        private UCIdentity UCIdentitys;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaleRemark));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.PanelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableBody = new System.Windows.Forms.TableLayoutPanel();
            this.UCIdentitys = new UCIdentity();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnOk = new DrasaRia.TControl.TButton();
            this.BtnCancel = new DrasaRia.TControl.TButton();
            this.tableLayoutNav = new System.Windows.Forms.TableLayoutPanel();
            this.BtnRight = new DrasaRia.TControl.UCButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.BtnLeft = new DrasaRia.TControl.UCButton();
            this.BtnSwitch = new DrasaRia.TControl.UCLFSelector();
            this.tableLayoutPanel1.SuspendLayout();
            this.PanelTitle.SuspendLayout();
            this.tableBody.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.PanelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableBody, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtRemark, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(836, 512);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 45);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine1, 3);
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 466);
            this.ucSplitVLine1.TabIndex = 1;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(835, 45);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine2, 3);
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 466);
            this.ucSplitVLine2.TabIndex = 2;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 511);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(834, 1);
            this.ucSplitHLine1.TabIndex = 3;
            this.ucSplitHLine1.TabStop = false;
            // 
            // PanelTitle
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.PanelTitle, 3);
            this.PanelTitle.Controls.Add(this.lblTitle);
            this.PanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTitle.Location = new System.Drawing.Point(0, 0);
            this.PanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.Size = new System.Drawing.Size(836, 45);
            this.PanelTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(369, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(98, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "单品备注";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableBody
            // 
            this.tableBody.ColumnCount = 1;
            this.tableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBody.Controls.Add(this.UCIdentitys, 0, 0);
            this.tableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableBody.Location = new System.Drawing.Point(1, 195);
            this.tableBody.Margin = new System.Windows.Forms.Padding(0);
            this.tableBody.Name = "tableBody";
            this.tableBody.RowCount = 2;
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBody.Size = new System.Drawing.Size(834, 256);
            this.tableBody.TabIndex = 4;
            // 
            // UCIdentitys
            // 
            this.UCIdentitys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCIdentitys.IdentityCards = null;
            this.UCIdentitys.Identitys = null;
            this.UCIdentitys.Location = new System.Drawing.Point(0, 0);
            this.UCIdentitys.Margin = new System.Windows.Forms.Padding(0);
            this.UCIdentitys.Name = "UCIdentitys";
            this.UCIdentitys.Size = new System.Drawing.Size(834, 50);
            this.UCIdentitys.TabIndex = 0;
            // 
            // txtRemark
            // 
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 20F);
            this.txtRemark.Location = new System.Drawing.Point(1, 45);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemark.MaxLength = 200;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(834, 150);
            this.txtRemark.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.flowLayoutPanel1.Controls.Add(this.BtnOk);
            this.flowLayoutPanel1.Controls.Add(this.BtnCancel);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutNav);
            this.flowLayoutPanel1.Controls.Add(this.BtnSwitch);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 451);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(834, 60);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(84)))), ((int)(((byte)(87)))));
            this.BtnOk.FlatAppearance.BorderSize = 0;
            this.BtnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOk.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.BtnOk.ForeColor = System.Drawing.Color.White;
            this.BtnOk.FunctionName = null;
            this.BtnOk.KeyCode = System.Windows.Forms.Keys.F12;
            this.BtnOk.Location = new System.Drawing.Point(716, 3);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(108, 52);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "确定\r\nF12";
            this.BtnOk.UseVisualStyleBackColor = false;
            this.BtnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(205)))));
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.FunctionName = null;
            this.BtnCancel.Location = new System.Drawing.Point(602, 3);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(108, 52);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "取消\r\nESC";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // tableLayoutNav
            // 
            this.tableLayoutNav.ColumnCount = 3;
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutNav.Controls.Add(this.BtnRight, 0, 0);
            this.tableLayoutNav.Controls.Add(this.lblPage, 1, 0);
            this.tableLayoutNav.Controls.Add(this.BtnLeft, 2, 0);
            this.tableLayoutNav.Location = new System.Drawing.Point(299, 10);
            this.tableLayoutNav.Margin = new System.Windows.Forms.Padding(100, 10, 3, 3);
            this.tableLayoutNav.Name = "tableLayoutNav";
            this.tableLayoutNav.RowCount = 1;
            this.tableLayoutNav.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutNav.Size = new System.Drawing.Size(200, 40);
            this.tableLayoutNav.TabIndex = 8;
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.White;
            this.BtnRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRight.BackgroundImage")));
            this.BtnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRight.BtnBackColor = System.Drawing.Color.White;
            this.BtnRight.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRight.BtnForeColor = System.Drawing.Color.White;
            this.BtnRight.BtnText = null;
            this.BtnRight.ConerRadius = 10;
            this.BtnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRight.EnabledMouseEffect = false;
            this.BtnRight.FillColor = System.Drawing.Color.Empty;
            this.BtnRight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRight.IsRadius = true;
            this.BtnRight.IsShowRect = true;
            this.BtnRight.IsShowTips = false;
            this.BtnRight.Location = new System.Drawing.Point(130, 0);
            this.BtnRight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnRight.RectWidth = 1;
            this.BtnRight.Size = new System.Drawing.Size(70, 40);
            this.BtnRight.TabIndex = 4;
            this.BtnRight.TabStop = false;
            this.BtnRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnRight.TipsText = "";
            this.BtnRight.BtnClick += new System.EventHandler(this.BtnRightClick);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPage.Font = new System.Drawing.Font("Impact", 12F);
            this.lblPage.Location = new System.Drawing.Point(73, 3);
            this.lblPage.Margin = new System.Windows.Forms.Padding(3);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(54, 34);
            this.lblPage.TabIndex = 6;
            this.lblPage.Text = "1/1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnLeft
            // 
            this.BtnLeft.BackColor = System.Drawing.Color.White;
            this.BtnLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLeft.BackgroundImage")));
            this.BtnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLeft.BtnBackColor = System.Drawing.Color.White;
            this.BtnLeft.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLeft.BtnForeColor = System.Drawing.Color.White;
            this.BtnLeft.BtnText = null;
            this.BtnLeft.ConerRadius = 10;
            this.BtnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLeft.EnabledMouseEffect = false;
            this.BtnLeft.FillColor = System.Drawing.Color.Empty;
            this.BtnLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnLeft.IsRadius = true;
            this.BtnLeft.IsShowRect = true;
            this.BtnLeft.IsShowTips = false;
            this.BtnLeft.Location = new System.Drawing.Point(0, 0);
            this.BtnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnLeft.RectWidth = 1;
            this.BtnLeft.Size = new System.Drawing.Size(70, 40);
            this.BtnLeft.TabIndex = 3;
            this.BtnLeft.TabStop = false;
            this.BtnLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnLeft.TipsText = "";
            this.BtnLeft.BtnClick += new System.EventHandler(this.BtnLeftClick);
            // 
            // BtnSwitch
            // 
            this.BtnSwitch.BackColor = System.Drawing.Color.Transparent;
            this.BtnSwitch.Checked = false;
            this.BtnSwitch.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnSwitch.FalseTextColr = System.Drawing.Color.White;
            this.BtnSwitch.Font = new System.Drawing.Font("宋体", 10F);
            this.BtnSwitch.Location = new System.Drawing.Point(18, 10);
            this.BtnSwitch.Margin = new System.Windows.Forms.Padding(165, 10, 0, 0);
            this.BtnSwitch.Name = "BtnSwitch";
            this.BtnSwitch.SelectType = DrasaRia.TControl.SelectType.S1;
            this.BtnSwitch.Size = new System.Drawing.Size(113, 39);
            this.BtnSwitch.TabIndex = 2;
            this.BtnSwitch.Texts = new string[]{"快捷模式","普通模式    "};
            this.BtnSwitch.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.BtnSwitch.TrueTextColr = System.Drawing.Color.White;
            this.BtnSwitch.CheckedChanged += new System.EventHandler(this.BtnSwitchChanged);
            // 
            // FrmSaleRemark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 512);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmSaleRemark";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSaleRemark";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSaleRemarkeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            this.tableBody.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutNav.ResumeLayout(false);
            this.tableLayoutNav.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
