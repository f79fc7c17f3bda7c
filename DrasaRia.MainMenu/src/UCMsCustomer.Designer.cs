namespace DrasaRia.MainMenu
{
    partial class UCMsCustomer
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

        private void InitializeComponent()
        {
            this.lblCustCode = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.panelCust = new System.Windows.Forms.Panel();
            this.btnLogin = new DrasaRia.TControl.UCButton();
            this.PanelTable = new System.Windows.Forms.Panel();
            this.BtnTable = new DrasaRia.TControl.UCImgButton();
            this.lblPeopleNum = new System.Windows.Forms.Label();
            this.lblTableNo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelCust.SuspendLayout();
            this.PanelTable.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCustCode
            // 
            this.lblCustCode.AutoSize = true;
            this.lblCustCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCustCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustCode.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustCode.Location = new System.Drawing.Point(68, 10);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(32, 16);
            this.lblCustCode.TabIndex = 3;
            this.lblCustCode.Text = "卡号";
            this.lblCustCode.Click += new System.EventHandler(this.CustCodeClick);
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBalance.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBalance.Location = new System.Drawing.Point(69, 33);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(32, 16);
            this.lblBalance.TabIndex = 2;
            this.lblBalance.Text = "余额";
            this.lblBalance.Click += new System.EventHandler(this.BalanceClick);
            // 
            // panelCust
            // 
            this.panelCust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(241)))), ((int)(((byte)(218)))));
            this.panelCust.Controls.Add(this.btnLogin);
            this.panelCust.Controls.Add(this.lblCustCode);
            this.panelCust.Controls.Add(this.lblBalance);
            this.panelCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCust.Location = new System.Drawing.Point(0, 0);
            this.panelCust.Margin = new System.Windows.Forms.Padding(0);
            this.panelCust.Name = "panelCust";
            this.panelCust.Size = new System.Drawing.Size(211, 60);
            this.panelCust.TabIndex = 0;
            this.panelCust.Click += new System.EventHandler(this.PanelCustClick);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.White;
            this.btnLogin.BtnBackColor = System.Drawing.Color.White;
            this.btnLogin.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnLogin.BtnText = "会员";
            this.btnLogin.ConerRadius = 40;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.EnabledMouseEffect = false;
            this.btnLogin.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLogin.IsRadius = true;
            this.btnLogin.IsShowRect = true;
            this.btnLogin.IsShowTips = false;
            this.btnLogin.Location = new System.Drawing.Point(11, 8);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.btnLogin.RectWidth = 1;
            this.btnLogin.Size = new System.Drawing.Size(44, 44);
            this.btnLogin.TabIndex = 9;
            this.btnLogin.TabStop = false;
            this.btnLogin.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLogin.TipsText = "";
            this.btnLogin.BtnClick += new System.EventHandler(this.BtnLoginClick);
            // 
            // PanelTable
            // 
            this.PanelTable.Controls.Add(this.BtnTable);
            this.PanelTable.Controls.Add(this.lblPeopleNum);
            this.PanelTable.Controls.Add(this.lblTableNo);
            this.PanelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTable.Location = new System.Drawing.Point(211, 0);
            this.PanelTable.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTable.Name = "PanelTable";
            this.PanelTable.Size = new System.Drawing.Size(212, 60);
            this.PanelTable.TabIndex = 10;
            // 
            // BtnTable
            // 
            this.BtnTable.BackColor = System.Drawing.Color.White;
            this.BtnTable.BtnBackColor = System.Drawing.Color.White;
            this.BtnTable.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.BtnTable.BtnText = "";
            this.BtnTable.ConerRadius = 40;
            this.BtnTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTable.EnabledMouseEffect = false;
            this.BtnTable.FillColor = System.Drawing.Color.White;
            this.BtnTable.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnTable.Image = ResourceMain.Table_Ms;
            this.BtnTable.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnTable.IsRadius = true;
            this.BtnTable.IsShowRect = true;
            this.BtnTable.IsShowTips = false;
            this.BtnTable.Location = new System.Drawing.Point(14, 10);
            this.BtnTable.Margin = new System.Windows.Forms.Padding(0);
            this.BtnTable.Name = "BtnTable";
            this.BtnTable.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.BtnTable.RectWidth = 1;
            this.BtnTable.Size = new System.Drawing.Size(44, 44);
            this.BtnTable.TabIndex = 11;
            this.BtnTable.TabStop = false;
            this.BtnTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnTable.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnTable.TipsText = "";
            this.BtnTable.BtnClick += new System.EventHandler(this.BtnTableClick);
            // 
            // lblPeopleNum
            // 
            this.lblPeopleNum.AutoSize = true;
            this.lblPeopleNum.BackColor = System.Drawing.Color.Transparent;
            this.lblPeopleNum.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPeopleNum.Location = new System.Drawing.Point(68, 33);
            this.lblPeopleNum.Name = "lblPeopleNum";
            this.lblPeopleNum.Size = new System.Drawing.Size(32, 16);
            this.lblPeopleNum.TabIndex = 10;
            this.lblPeopleNum.Text = "人数";
            // 
            // lblTableNo
            // 
            this.lblTableNo.AutoSize = true;
            this.lblTableNo.BackColor = System.Drawing.Color.Transparent;
            this.lblTableNo.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTableNo.Location = new System.Drawing.Point(68, 10);
            this.lblTableNo.Name = "lblTableNo";
            this.lblTableNo.Size = new System.Drawing.Size(32, 16);
            this.lblTableNo.TabIndex = 4;
            this.lblTableNo.Text = "桌号";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(241)))), ((int)(((byte)(218)))));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.PanelTable, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelCust, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(423, 60);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // UCMsCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 60);
            this.Name = "UCMsCustomer";
            this.Size = new System.Drawing.Size(423, 60);
            this.panelCust.ResumeLayout(false);
            this.panelCust.PerformLayout();
            this.PanelTable.ResumeLayout(false);
            this.PanelTable.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Panel panelCust;
        private DrasaRia.TControl.UCButton btnLogin;
        private System.Windows.Forms.Panel PanelTable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPeopleNum;
        private DrasaRia.TControl.UCImgButton BtnTable;
        public System.Windows.Forms.Label lblTableNo;
    }
}
