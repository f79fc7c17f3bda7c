namespace DrasaRia.MainMenu
{
    partial class UCItemMax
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
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.tableMsItem = new DrasaRia.TControl.TablePanelEx();
            this.PanelImage = new System.Windows.Forms.Panel();
            this.picWeight = new System.Windows.Forms.PictureBox();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.tableRight = new DrasaRia.TControl.TablePanelEx();
            this.tableMsItem.SuspendLayout();
            this.PanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
            this.tableRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItemName
            // 
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemName.Location = new System.Drawing.Point(0, 0);
            this.lblItemName.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(180, 36);
            this.lblItemName.TabIndex = 3;
            this.lblItemName.Text = "ItemName";
            this.lblItemName.UseMnemonic = false;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(0, 36);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(180, 24);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "Price";
            // 
            // tableMsItem
            // 
            this.tableMsItem.BackColor = System.Drawing.Color.Transparent;
            this.tableMsItem.BorderColor = System.Drawing.Color.Transparent;
            this.tableMsItem.ColumnCount = 1;
            this.tableMsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMsItem.Controls.Add(this.PanelImage, 0, 0);
            this.tableMsItem.Controls.Add(this.tableRight, 0, 1);
            this.tableMsItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMsItem.Location = new System.Drawing.Point(0, 0);
            this.tableMsItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableMsItem.Name = "tableMsItem";
            this.tableMsItem.RowCount = 2;
            this.tableMsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66F));
            this.tableMsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableMsItem.Size = new System.Drawing.Size(180, 200);
            this.tableMsItem.TabIndex = 5;
            // 
            // PanelImage
            // 
            this.PanelImage.BackColor = System.Drawing.Color.Transparent;
            this.PanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanelImage.Controls.Add(this.picWeight);
            this.PanelImage.Controls.Add(this.lblVipPrice);
            this.PanelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelImage.Location = new System.Drawing.Point(0, 0);
            this.PanelImage.Margin = new System.Windows.Forms.Padding(0);
            this.PanelImage.Name = "PanelImage";
            this.PanelImage.Size = new System.Drawing.Size(180, 132);
            this.PanelImage.TabIndex = 0;
            // 
            // picWeight
            // 
            this.picWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picWeight.Location = new System.Drawing.Point(0, 0);
            this.picWeight.Margin = new System.Windows.Forms.Padding(0);
            this.picWeight.Name = "picWeight";
            this.picWeight.Size = new System.Drawing.Size(24, 24);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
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
            this.lblVipPrice.TabIndex = 5;
            this.lblVipPrice.Text = "VipPrice";
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableRight
            // 
            this.tableRight.BorderColor = System.Drawing.Color.Transparent;
            this.tableRight.ColumnCount = 1;
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRight.Controls.Add(this.lblItemName, 0, 0);
            this.tableRight.Controls.Add(this.lblPrice, 0, 1);
            this.tableRight.Location = new System.Drawing.Point(0, 132);
            this.tableRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableRight.Name = "tableRight";
            this.tableRight.RowCount = 2;
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableRight.Size = new System.Drawing.Size(180, 60);
            this.tableRight.TabIndex = 1;
            // 
            // UCItemMax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.tableMsItem);
            this.Name = "UCItemMax";
            this.Size = new System.Drawing.Size(180, 200);
            this.tableMsItem.ResumeLayout(false);
            this.PanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            this.tableRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.PictureBox picWeight;
        private DrasaRia.TControl.TablePanelEx tableMsItem;
        private System.Windows.Forms.Panel PanelImage;
        private DrasaRia.TControl.TablePanelEx tableRight;
        private System.Windows.Forms.Label lblVipPrice;
    }
}
