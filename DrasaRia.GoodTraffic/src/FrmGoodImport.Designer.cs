namespace DrasaRia.GoodTraffic
{
    partial class FrmGoodImport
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tDgvImportItem = new DrasaRia.TControl.TDataGridView();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tBtnCount = new DrasaRia.TControl.TButton();
            this.tBtnSave = new DrasaRia.TControl.TButton();
            this.tBtnCancle = new DrasaRia.TControl.TButton();
            this.tBtnReimport = new DrasaRia.TControl.TButton();
            this.tBtnImport = new DrasaRia.TControl.TButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tDgvImportItem)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tDgvImportItem, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(928, 670);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tDgvImportItem
            // 
            this.tDgvImportItem.AllowUserToAddRows = false;
            this.tDgvImportItem.AllowUserToDeleteRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.tDgvImportItem.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.tDgvImportItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.tDgvImportItem.BackgroundColor = System.Drawing.Color.White;
            this.tDgvImportItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tDgvImportItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            headerCellStyle.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.Color.Navy;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tDgvImportItem.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.tDgvImportItem.ColumnHeadersHeight = 35;
            this.tDgvImportItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tDgvImportItem.CustomFormats = "NNNNNNNNNNNNNNNN2";
            this.tDgvImportItem.CustomGridColumns = null;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tDgvImportItem.DefaultCellStyle = defaultCellStyle;
            this.tDgvImportItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tDgvImportItem.EnableHeadersVisualStyles = false;
            this.tDgvImportItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tDgvImportItem.Location = new System.Drawing.Point(3, 206);
            this.tDgvImportItem.Name = "tDgvImportItem";
            this.tDgvImportItem.RowHeadersVisible = false;
            this.tDgvImportItem.RowHeadersWidth = 35;
            this.tDgvImportItem.RowTemplate.Height = 40;
            this.tDgvImportItem.Size = new System.Drawing.Size(922, 461);
            this.tDgvImportItem.TabIndex = 3;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(928, 45);
            this.pnlTitle.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(886, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(385, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(154, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "导入商品信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tBtnCount);
            this.groupBox1.Controls.Add(this.tBtnSave);
            this.groupBox1.Controls.Add(this.tBtnCancle);
            this.groupBox1.Controls.Add(this.tBtnReimport);
            this.groupBox1.Controls.Add(this.tBtnImport);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("黑体", 11F);
            this.groupBox1.Location = new System.Drawing.Point(3, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(919, 152);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "关于导入商品说明：";
            // 
            // tBtnCount
            // 
            this.tBtnCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnCount.FunctionName = null;
            this.tBtnCount.Location = new System.Drawing.Point(178, 120);
            this.tBtnCount.Name = "tBtnCount";
            this.tBtnCount.Size = new System.Drawing.Size(82, 26);
            this.tBtnCount.TabIndex = 14;
            this.tBtnCount.Text = "汇总";
            this.tBtnCount.UseVisualStyleBackColor = true;
            this.tBtnCount.Click += new System.EventHandler(this.tBtnCount_Click);
            // 
            // tBtnSave
            // 
            this.tBtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tBtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnSave.FunctionName = null;
            this.tBtnSave.Location = new System.Drawing.Point(623, 118);
            this.tBtnSave.Name = "tBtnSave";
            this.tBtnSave.Size = new System.Drawing.Size(55, 28);
            this.tBtnSave.TabIndex = 13;
            this.tBtnSave.Text = "保存";
            this.tBtnSave.UseVisualStyleBackColor = true;
            this.tBtnSave.Click += new System.EventHandler(this.tBtnSave_Click);
            // 
            // tBtnCancle
            // 
            this.tBtnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tBtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnCancle.FunctionName = null;
            this.tBtnCancle.Location = new System.Drawing.Point(685, 118);
            this.tBtnCancle.Name = "tBtnCancle";
            this.tBtnCancle.Size = new System.Drawing.Size(55, 28);
            this.tBtnCancle.TabIndex = 12;
            this.tBtnCancle.Text = "取消";
            this.tBtnCancle.UseVisualStyleBackColor = true;
            this.tBtnCancle.Click += new System.EventHandler(this.tBtnCancle_Click);
            // 
            // tBtnReimport
            // 
            this.tBtnReimport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnReimport.FunctionName = null;
            this.tBtnReimport.Location = new System.Drawing.Point(92, 120);
            this.tBtnReimport.Name = "tBtnReimport";
            this.tBtnReimport.Size = new System.Drawing.Size(82, 26);
            this.tBtnReimport.TabIndex = 11;
            this.tBtnReimport.Text = "重导商品";
            this.tBtnReimport.UseVisualStyleBackColor = true;
            this.tBtnReimport.Click += new System.EventHandler(this.tBtnReimport_Click);
            // 
            // tBtnImport
            // 
            this.tBtnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnImport.FunctionName = null;
            this.tBtnImport.Location = new System.Drawing.Point(6, 120);
            this.tBtnImport.Name = "tBtnImport";
            this.tBtnImport.Size = new System.Drawing.Size(82, 26);
            this.tBtnImport.TabIndex = 10;
            this.tBtnImport.Text = "选择文件";
            this.tBtnImport.UseVisualStyleBackColor = true;
            this.tBtnImport.Click += new System.EventHandler(this.tBtnImport_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label4.Location = new System.Drawing.Point(9, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(591, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "4.点击汇总，可统计表格中相同的商品，点击重导商品，可重新验证表格中的信息.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 11F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label3.Location = new System.Drawing.Point(9, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(831, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "3.txt格式的文件中“商品条码”,“进货价”，“数量”和“赠送数量”间用空格或逗号隔开，两条记录间换行隔开.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label2.Location = new System.Drawing.Point(9, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(735, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "2.文件内容必须含有“商品条码”和“数量”二列信息，可以含有“进货价”、“赠送数量”其他信息.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(311, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "1.支持excel文件（xls、xlsx）和txt文件.";
            // 
            // FrmGoodImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 670);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGoodImport";
            this.Text = "FrmCloudTakeImport";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tDgvImportItem)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.TButton tBtnSave;
        private DrasaRia.TControl.TButton tBtnCancle;
        private DrasaRia.TControl.TButton tBtnReimport;
        private DrasaRia.TControl.TButton tBtnImport;
        private DrasaRia.TControl.TDataGridView tDgvImportItem;
        private DrasaRia.TControl.TButton tBtnCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
    }
}
