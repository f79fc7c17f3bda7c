namespace DrasaRia.MainMenu
{
    partial class UCMsItemMax
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSpuName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.tableMsItem = new System.Windows.Forms.TableLayoutPanel();
            this.PanelImage = new System.Windows.Forms.Panel();
            this.picWeight = new System.Windows.Forms.PictureBox();
            this.tableRight = new System.Windows.Forms.TableLayoutPanel();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.tableMsItem.SuspendLayout();
            this.PanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
            this.tableRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSpuName
            // 
            this.lblSpuName.BackColor = System.Drawing.Color.Transparent;
            this.lblSpuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSpuName.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpuName.Location = new System.Drawing.Point(1, 1);
            this.lblSpuName.Margin = new System.Windows.Forms.Padding(1);
            this.lblSpuName.Name = "lblSpuName";
            this.tableRight.SetRowSpan(this.lblSpuName, 2);
            this.lblSpuName.Size = new System.Drawing.Size(178, 56);
            this.lblSpuName.TabIndex = 3;
            this.lblSpuName.Text = "SpuName";
            this.lblSpuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpuName.UseMnemonic = false;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(1, 59);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(1, 1, 1, 3);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(178, 26);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "Price";
            // 
            // tableMsItem
            // 
            this.tableMsItem.BackColor = System.Drawing.Color.Transparent;
            this.tableMsItem.ColumnCount = 1;
            this.tableMsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMsItem.Controls.Add(this.PanelImage, 0, 0);
            this.tableMsItem.Controls.Add(this.tableRight, 0, 1);
            this.tableMsItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMsItem.Location = new System.Drawing.Point(0, 0);
            this.tableMsItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableMsItem.Name = "tableMsItem";
            this.tableMsItem.RowCount = 2;
            this.tableMsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56F));
            this.tableMsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.tableMsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableMsItem.Size = new System.Drawing.Size(180, 200);
            this.tableMsItem.TabIndex = 5;
            // 
            // PanelImage
            // 
            this.PanelImage.BackColor = System.Drawing.Color.Transparent;
            this.PanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelImage.Controls.Add(this.picWeight);
            this.PanelImage.Controls.Add(this.lblVipPrice);
            this.PanelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelImage.Location = new System.Drawing.Point(0, 0);
            this.PanelImage.Margin = new System.Windows.Forms.Padding(0);
            this.PanelImage.Name = "PanelImage";
            this.PanelImage.Size = new System.Drawing.Size(180, 112);
            this.PanelImage.TabIndex = 0;
            // 
            // picWeight
            // 
            this.picWeight.Location = new System.Drawing.Point(0, 0);
            this.picWeight.Margin = new System.Windows.Forms.Padding(0);
            this.picWeight.Name = "picWeight";
            this.picWeight.Size = new System.Drawing.Size(24, 24);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
            // 
            // tableRight
            // 
            this.tableRight.ColumnCount = 1;
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableRight.Controls.Add(this.lblSpuName, 0, 0);
            this.tableRight.Controls.Add(this.lblPrice, 0, 2);
            this.tableRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableRight.Location = new System.Drawing.Point(0, 112);
            this.tableRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableRight.Name = "tableRight";
            this.tableRight.RowCount = 3;
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableRight.Size = new System.Drawing.Size(180, 88);
            this.tableRight.TabIndex = 1;
            // 
            // lblVipPrice
            // 
            this.lblVipPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVipPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(153)))), ((int)(((byte)(57)))));
            this.lblVipPrice.Location = new System.Drawing.Point(0, 0);
            this.lblVipPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblVipPrice.Name = "lblVipPrice";
            this.lblVipPrice.Size = new System.Drawing.Size(180, 24);
            this.lblVipPrice.TabIndex = 6;
            this.lblVipPrice.Text = "VipPrice";
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice.Visible = false;
            // 
            // UCMsItemMax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.tableMsItem);
            this.Name = "UCMsItemMax";
            this.Size = new System.Drawing.Size(180, 200);
            this.Click += new System.EventHandler(this.UCMsItemClick);
            this.tableMsItem.ResumeLayout(false);
            this.PanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            this.tableRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSpuName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.PictureBox picWeight;
        private System.Windows.Forms.TableLayoutPanel tableMsItem;
        private System.Windows.Forms.Panel PanelImage;
        private System.Windows.Forms.TableLayoutPanel tableRight;
        private System.Windows.Forms.Label lblVipPrice;
    }
}
