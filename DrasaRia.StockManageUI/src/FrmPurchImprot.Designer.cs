namespace DrasaRia.StockManageUI
{
    partial class FrmPurchImprot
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchImprot));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDownload = new DrasaRia.TControl.TButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tBtnCount = new DrasaRia.TControl.TButton();
            this.tBtnSave = new DrasaRia.TControl.TButton();
            this.tBtnCancle = new DrasaRia.TControl.TButton();
            this.tBtnReimport = new DrasaRia.TControl.TButton();
            this.tBtnImport = new DrasaRia.TControl.TButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tDgvImportItem = new DrasaRia.TControl.TDataGridView();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tDgvImportItem)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDownload);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tBtnCount);
            this.groupBox1.Controls.Add(this.tBtnSave);
            this.groupBox1.Controls.Add(this.tBtnCancle);
            this.groupBox1.Controls.Add(this.tBtnReimport);
            this.groupBox1.Controls.Add(this.tBtnImport);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "说明：";
            // 
            // btnDownload
            // 
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.FunctionName = null;
            this.btnDownload.Location = new System.Drawing.Point(231, 130);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(130, 26);
            this.btnDownload.TabIndex = 10;
            this.btnDownload.Text = "下载导入模板数据";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Visible = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label5.Location = new System.Drawing.Point(16, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(637, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "5.是采购收货其中的数量=收货数量,价格=收货价格,是采购退货其中的数量=退货数量,价格=退货价格.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(16, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(364, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "4.列名按\"商品条码\"、\"数量\"(\"价格\"、\"赠送数量\")排序.";
            // 
            // tBtnCount
            // 
            this.tBtnCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnCount.FunctionName = null;
            this.tBtnCount.Location = new System.Drawing.Point(170, 130);
            this.tBtnCount.Name = "tBtnCount";
            this.tBtnCount.Size = new System.Drawing.Size(55, 26);
            this.tBtnCount.TabIndex = 7;
            this.tBtnCount.Text = "汇总";
            this.tBtnCount.UseVisualStyleBackColor = true;
            this.tBtnCount.Click += new System.EventHandler(this.tBtnCount_Click);
            // 
            // tBtnSave
            // 
            this.tBtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tBtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnSave.FunctionName = null;
            this.tBtnSave.Location = new System.Drawing.Point(642, 128);
            this.tBtnSave.Name = "tBtnSave";
            this.tBtnSave.Size = new System.Drawing.Size(55, 28);
            this.tBtnSave.TabIndex = 6;
            this.tBtnSave.Text = "保存";
            this.tBtnSave.UseVisualStyleBackColor = true;
            this.tBtnSave.Click += new System.EventHandler(this.tBtnSave_Click);
            // 
            // tBtnCancle
            // 
            this.tBtnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tBtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnCancle.FunctionName = null;
            this.tBtnCancle.Location = new System.Drawing.Point(704, 128);
            this.tBtnCancle.Name = "tBtnCancle";
            this.tBtnCancle.Size = new System.Drawing.Size(55, 28);
            this.tBtnCancle.TabIndex = 5;
            this.tBtnCancle.Text = "取消";
            this.tBtnCancle.UseVisualStyleBackColor = true;
            this.tBtnCancle.Click += new System.EventHandler(this.tBtnCancle_Click);
            // 
            // tBtnReimport
            // 
            this.tBtnReimport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnReimport.FunctionName = null;
            this.tBtnReimport.Location = new System.Drawing.Point(93, 130);
            this.tBtnReimport.Name = "tBtnReimport";
            this.tBtnReimport.Size = new System.Drawing.Size(75, 26);
            this.tBtnReimport.TabIndex = 4;
            this.tBtnReimport.Text = "重导商品";
            this.tBtnReimport.UseVisualStyleBackColor = true;
            this.tBtnReimport.Click += new System.EventHandler(this.tBtnReimport_Click);
            // 
            // tBtnImport
            // 
            this.tBtnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnImport.FunctionName = null;
            this.tBtnImport.Location = new System.Drawing.Point(16, 130);
            this.tBtnImport.Name = "tBtnImport";
            this.tBtnImport.Size = new System.Drawing.Size(75, 26);
            this.tBtnImport.TabIndex = 3;
            this.tBtnImport.Text = "选择文件";
            this.tBtnImport.UseVisualStyleBackColor = true;
            this.tBtnImport.Click += new System.EventHandler(this.tBtnImport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(16, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(658, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "3.txt格式的文件中\"商品条码\",\"数量”,\"价格\"和\"赠送数量\"间用空格或逗号隔开，两条记录间换行隔开.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(16, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(588, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "2.文件内容必须含有\"商品条码\",\"数量\"(也可以含有\"价格\",\"赠送数量\")，不能含有其他信息.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "1.支持excel文件（xls、xlsx）和txt文件.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tDgvImportItem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 160);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 452);
            this.panel1.TabIndex = 1;
            // 
            // tDgvImportItem
            // 
            this.tDgvImportItem.AllowUserToAddRows = false;
            this.tDgvImportItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.tDgvImportItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.tDgvImportItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.tDgvImportItem.BackgroundColor = System.Drawing.Color.White;
            this.tDgvImportItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tDgvImportItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tDgvImportItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tDgvImportItem.ColumnHeadersHeight = 35;
            this.tDgvImportItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tDgvImportItem.CustomFormats = "NNNNNNNN2";
            this.tDgvImportItem.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tDgvImportItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.tDgvImportItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tDgvImportItem.EnableHeadersVisualStyles = false;
            this.tDgvImportItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tDgvImportItem.Location = new System.Drawing.Point(0, 0);
            this.tDgvImportItem.Name = "tDgvImportItem";
            this.tDgvImportItem.RowHeadersVisible = false;
            this.tDgvImportItem.RowHeadersWidth = 35;
            this.tDgvImportItem.RowTemplate.Height = 40;
            this.tDgvImportItem.Size = new System.Drawing.Size(784, 452);
            this.tDgvImportItem.TabIndex = 0;
            // 
            // FrmPurchImprot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 612);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchImprot";
            this.Text = "导入采购商品";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tDgvImportItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DrasaRia.TControl.TButton tBtnCancle;
        private DrasaRia.TControl.TButton tBtnReimport;
        private DrasaRia.TControl.TButton tBtnImport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TDataGridView tDgvImportItem;
        private DrasaRia.TControl.TButton tBtnSave;
        private DrasaRia.TControl.TButton tBtnCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DrasaRia.TControl.TButton btnDownload;
    }
}
