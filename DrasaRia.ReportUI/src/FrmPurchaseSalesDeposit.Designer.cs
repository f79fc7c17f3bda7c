namespace DrasaRia.ReportUI
{
    partial class FrmPurchaseSalesDeposit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseSalesDeposit));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.btnOther = new DrasaRia.TControl.TButton();
            this.btnExportAll = new DrasaRia.TControl.TButton();
            this.btnExportPage = new DrasaRia.TControl.TButton();
            this.btnOneMonty = new DrasaRia.TControl.TButton();
            this.btnSevenDay = new DrasaRia.TControl.TButton();
            this.btnYesterday = new DrasaRia.TControl.TButton();
            this.btnToDay = new DrasaRia.TControl.TButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtSearch = new TextBoxWatermark.WatermarkTextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvHeadView = new DrasaRia.ReportUI.HeadControl.HeaderUnitView(this.components);
            this.salesHMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkTotalAll = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeadView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesHMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkTotalAll);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbDB);
            this.panel1.Controls.Add(this.btnOther);
            this.panel1.Controls.Add(this.btnExportAll);
            this.panel1.Controls.Add(this.btnExportPage);
            this.panel1.Controls.Add(this.btnOneMonty);
            this.panel1.Controls.Add(this.btnSevenDay);
            this.panel1.Controls.Add(this.btnYesterday);
            this.panel1.Controls.Add(this.btnToDay);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1880, 70);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(11, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "数据访问源：";
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDB.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Location = new System.Drawing.Point(89, 41);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(138, 21);
            this.cmbDB.TabIndex = 31;
            // 
            // btnOther
            // 
            this.btnOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOther.FunctionName = null;
            this.btnOther.Location = new System.Drawing.Point(975, 10);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(60, 26);
            this.btnOther.TabIndex = 26;
            this.btnOther.Text = "更多";
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnExportAll
            // 
            this.btnExportAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportAll.FunctionName = null;
            this.btnExportAll.Location = new System.Drawing.Point(889, 10);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(80, 26);
            this.btnExportAll.TabIndex = 13;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // btnExportPage
            // 
            this.btnExportPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportPage.FunctionName = null;
            this.btnExportPage.Location = new System.Drawing.Point(805, 10);
            this.btnExportPage.Name = "btnExportPage";
            this.btnExportPage.Size = new System.Drawing.Size(80, 26);
            this.btnExportPage.TabIndex = 12;
            this.btnExportPage.Text = "导出当前页";
            this.btnExportPage.UseVisualStyleBackColor = true;
            this.btnExportPage.Click += new System.EventHandler(this.btnExportPage_Click);
            // 
            // btnOneMonty
            // 
            this.btnOneMonty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOneMonty.FunctionName = null;
            this.btnOneMonty.Location = new System.Drawing.Point(648, 10);
            this.btnOneMonty.Name = "btnOneMonty";
            this.btnOneMonty.Size = new System.Drawing.Size(60, 26);
            this.btnOneMonty.TabIndex = 11;
            this.btnOneMonty.Text = "30天";
            this.btnOneMonty.UseVisualStyleBackColor = true;
            this.btnOneMonty.Click += new System.EventHandler(this.btnOneMonty_Click);
            // 
            // btnSevenDay
            // 
            this.btnSevenDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSevenDay.FunctionName = null;
            this.btnSevenDay.Location = new System.Drawing.Point(582, 10);
            this.btnSevenDay.Name = "btnSevenDay";
            this.btnSevenDay.Size = new System.Drawing.Size(60, 26);
            this.btnSevenDay.TabIndex = 10;
            this.btnSevenDay.Text = "7天";
            this.btnSevenDay.UseVisualStyleBackColor = true;
            this.btnSevenDay.Click += new System.EventHandler(this.btnSevenDay_Click);
            // 
            // btnYesterday
            // 
            this.btnYesterday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYesterday.FunctionName = null;
            this.btnYesterday.Location = new System.Drawing.Point(516, 10);
            this.btnYesterday.Name = "btnYesterday";
            this.btnYesterday.Size = new System.Drawing.Size(60, 26);
            this.btnYesterday.TabIndex = 9;
            this.btnYesterday.Text = "昨天";
            this.btnYesterday.UseVisualStyleBackColor = true;
            this.btnYesterday.Click += new System.EventHandler(this.btnYesterday_Click);
            // 
            // btnToDay
            // 
            this.btnToDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToDay.FunctionName = null;
            this.btnToDay.Location = new System.Drawing.Point(450, 10);
            this.btnToDay.Name = "btnToDay";
            this.btnToDay.Size = new System.Drawing.Size(60, 26);
            this.btnToDay.TabIndex = 8;
            this.btnToDay.Text = "今天";
            this.btnToDay.UseVisualStyleBackColor = true;
            this.btnToDay.Click += new System.EventHandler(this.btnToDay_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.Location = new System.Drawing.Point(409, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "最近:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(278, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 10F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(304, 11);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(98, 23);
            this.dtpEndTime.TabIndex = 5;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 10F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(176, 11);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(98, 23);
            this.dtpStartTime.TabIndex = 4;
            // 
            // txtSearch
            // 
            this.txtSearch.EmptyTextTip = null;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 10F);
            this.txtSearch.Location = new System.Drawing.Point(12, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(158, 23);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(715, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 26);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 698);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1880, 40);
            this.panel2.TabIndex = 1;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1880, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvHeadView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 70);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1880, 628);
            this.panel3.TabIndex = 2;
            // 
            // dgvHeadView
            // 
            this.dgvHeadView.BackgroundColor = System.Drawing.Color.White;
            this.dgvHeadView.CellHeight = 35;
            this.dgvHeadView.ColumnDeep = 1;
            this.dgvHeadView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHeadView.ColumnTreeView = null;
            this.dgvHeadView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHeadView.Location = new System.Drawing.Point(0, 0);
            this.dgvHeadView.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvHeadView.MergeColumnNames")));
            this.dgvHeadView.Name = "dgvHeadView";
            this.dgvHeadView.RefreshAtHscroll = false;
            this.dgvHeadView.RowTemplate.Height = 23;
            this.dgvHeadView.Size = new System.Drawing.Size(1880, 628);
            this.dgvHeadView.TabIndex = 0;
            // 
            // salesHMasterBindingSource
            // 
            this.salesHMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.SalesHMaster);
            // 
            // chkTotalAll
            // 
            this.chkTotalAll.AutoSize = true;
            this.chkTotalAll.Font = new System.Drawing.Font("宋体", 10F);
            this.chkTotalAll.Location = new System.Drawing.Point(250, 44);
            this.chkTotalAll.Name = "chkTotalAll";
            this.chkTotalAll.Size = new System.Drawing.Size(82, 18);
            this.chkTotalAll.TabIndex = 33;
            this.chkTotalAll.Text = "统计全部";
            this.chkTotalAll.UseVisualStyleBackColor = true;
            // 
            // FrmPurchaseSalesDeposit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1880, 738);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmPurchaseSalesDeposit";
            this.Text = "进销存报表";
            this.Load += new System.EventHandler(this.FrmPurchaseSalesDeposit_Load);
            this.Shown += new System.EventHandler(this.FrmPurchaseSalesDeposit_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeadView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesHMasterBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private TextBoxWatermark.WatermarkTextBox txtSearch;
        private TControl.TButton btnSearch;
        private System.Windows.Forms.Panel panel2;
        private TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource salesHMasterBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesTypeDataGridViewTextBoxColumn;
        private TControl.TButton btnOneMonty;
        private TControl.TButton btnSevenDay;
        private TControl.TButton btnYesterday;
        private TControl.TButton btnToDay;
        private System.Windows.Forms.Label label2;
        private HeadControl.HeaderUnitView dgvHeadView;
        private TControl.TButton btnExportAll;
        private TControl.TButton btnExportPage;
        private TControl.TButton btnOther;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbDB;
        private System.Windows.Forms.CheckBox chkTotalAll;
    }
}
