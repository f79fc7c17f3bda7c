namespace DrasaRia.MainMenu
{
    partial class UCSpecificationsRow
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
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemNameCode.Location = new System.Drawing.Point(2, 2);
            this.lblItemNameCode.Margin = new System.Windows.Forms.Padding(2, 2, 1, 0);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(197, 59);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称";
            this.lblItemNameCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemNameCode.UseMnemonic = false;
            this.lblItemNameCode.Click += new System.EventHandler(this.lblItemNameCodeClick);
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSalesPrice.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblSalesPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesPrice.Location = new System.Drawing.Point(2, 62);
            this.lblSalesPrice.Margin = new System.Windows.Forms.Padding(2, 1, 1, 0);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(197, 39);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            this.lblSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalesPrice.Click += new System.EventHandler(this.lblSalesPriceClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblItemNameCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesPrice, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 102);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 101);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(200, 1);
            this.ucSplitHLine1.TabIndex = 4;
            this.ucSplitHLine1.TabStop = false;
            // 
            // UCSpecificationsRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSpecificationsRow";
            this.Size = new System.Drawing.Size(200, 102);
            this.Click += new System.EventHandler(this.UCSpecificationsRowClick);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblItemNameCode;
        public System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TControl.UCSplitHLine ucSplitHLine1;

    }

}
