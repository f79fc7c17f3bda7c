namespace DrasaRia.MainMenu
{
    partial class UCMsItemMid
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
            this.lblSpuName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.tableMsItem = new System.Windows.Forms.TableLayoutPanel();
            this.PanelImage = new System.Windows.Forms.Panel();
            this.picWeight = new System.Windows.Forms.PictureBox();
            this.tableRight = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.tableMsItem.SuspendLayout();
            this.PanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
            this.tableRight.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSpuName
            // 
            this.lblSpuName.BackColor = System.Drawing.Color.Transparent;
            this.lblSpuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSpuName.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpuName.Location = new System.Drawing.Point(0, 1);
            this.lblSpuName.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lblSpuName.Name = "lblSpuName";
            this.lblSpuName.Size = new System.Drawing.Size(169, 41);
            this.lblSpuName.TabIndex = 3;
            this.lblSpuName.Text = "SpuName";
            this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpuName.UseMnemonic = false;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(0, 59);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(169, 30);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "Price";
            // 
            // tableMsItem
            // 
            this.tableMsItem.BackColor = System.Drawing.Color.Transparent;
            this.tableMsItem.ColumnCount = 2;
            this.tableMsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableMsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMsItem.Controls.Add(this.PanelImage, 0, 0);
            this.tableMsItem.Controls.Add(this.tableRight, 1, 0);
            this.tableMsItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMsItem.Location = new System.Drawing.Point(0, 0);
            this.tableMsItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableMsItem.Name = "tableMsItem";
            this.tableMsItem.RowCount = 1;
            this.tableMsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMsItem.Size = new System.Drawing.Size(260, 90);
            this.tableMsItem.TabIndex = 5;
            // 
            // PanelImage
            // 
            this.PanelImage.BackColor = System.Drawing.Color.Transparent;
            this.PanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelImage.Controls.Add(this.picWeight);
            this.PanelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelImage.Location = new System.Drawing.Point(1, 1);
            this.PanelImage.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.PanelImage.Name = "PanelImage";
            this.PanelImage.Size = new System.Drawing.Size(89, 88);
            this.PanelImage.TabIndex = 0;
            // 
            // picWeight
            // 
            this.picWeight.Location = new System.Drawing.Point(0, 0);
            this.picWeight.Margin = new System.Windows.Forms.Padding(0);
            this.picWeight.Name = "picWeight";
            this.picWeight.Size = new System.Drawing.Size(34, 34);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
            // 
            // tableRight
            // 
            this.tableRight.ColumnCount = 1;
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRight.Controls.Add(this.lblPrice, 0, 2);
            this.tableRight.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableRight.Location = new System.Drawing.Point(90, 0);
            this.tableRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableRight.Name = "tableRight";
            this.tableRight.RowCount = 3;
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66445F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33555F));
            this.tableRight.Size = new System.Drawing.Size(170, 90);
            this.tableRight.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblVipPrice, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSpuName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.42857F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(170, 59);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblVipPrice
            // 
            this.lblVipPrice.AutoSize = true;
            this.lblVipPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVipPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold);
            this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(166, 153, 57);
            this.lblVipPrice.Location = new System.Drawing.Point(1, 43);
            this.lblVipPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblVipPrice.Name = "lblVipPrice";
            this.lblVipPrice.Size = new System.Drawing.Size(168, 15);
            this.lblVipPrice.TabIndex = 4;
            this.lblVipPrice.Text = "VipPrice";
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVipPrice.Visible = false;
            // 
            // UCMsItemMid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.Controls.Add(this.tableMsItem);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCMsItemMid";
            this.Size = new System.Drawing.Size(260, 90);
            this.Click += new System.EventHandler(this.UCMsItemClick);
            this.tableMsItem.ResumeLayout(false);
            this.PanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            this.tableRight.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSpuName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.PictureBox picWeight;
        private System.Windows.Forms.TableLayoutPanel tableMsItem;
        private System.Windows.Forms.Panel PanelImage;
        private System.Windows.Forms.TableLayoutPanel tableRight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblVipPrice;
    }
}
