namespace DrasaRia.MainMenu
{
    partial class UCFsItemMid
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
            this.TableFsItem = new DrasaRia.TControl.TablePanelEx();
            this.PanelImage = new System.Windows.Forms.Panel();
            this.picWeight = new System.Windows.Forms.PictureBox();
            this.tableRight = new DrasaRia.TControl.TablePanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVipPrice = new System.Windows.Forms.Label();
            this.TableFsItem.SuspendLayout();
            this.PanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).BeginInit();
            this.tableRight.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItemName
            // 
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemName.Location = new System.Drawing.Point(0, 2);
            this.lblItemName.Margin = new System.Windows.Forms.Padding(0, 2, 1, 2);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(169, 35);
            this.lblItemName.TabIndex = 3;
            this.lblItemName.Text = "SpuName";
            this.lblItemName.UseMnemonic = false;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(1, 60);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(33, 15);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "Price";
            // 
            // TableFsItem
            // 
            this.TableFsItem.BackColor = System.Drawing.Color.Transparent;
            this.TableFsItem.BorderColor = System.Drawing.Color.Transparent;
            this.TableFsItem.ColumnCount = 2;
            this.TableFsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TableFsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableFsItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableFsItem.Controls.Add(this.PanelImage, 0, 0);
            this.TableFsItem.Controls.Add(this.tableRight, 1, 0);
            this.TableFsItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableFsItem.Location = new System.Drawing.Point(0, 0);
            this.TableFsItem.Margin = new System.Windows.Forms.Padding(0);
            this.TableFsItem.Name = "TableFsItem";
            this.TableFsItem.RowCount = 1;
            this.TableFsItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableFsItem.Size = new System.Drawing.Size(260, 90);
            this.TableFsItem.TabIndex = 5;
            // 
            // PanelImage
            // 
            this.PanelImage.BackColor = System.Drawing.Color.Transparent;
            this.PanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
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
            this.picWeight.Size = new System.Drawing.Size(24, 24);
            this.picWeight.TabIndex = 4;
            this.picWeight.TabStop = false;
            // 
            // tableRight
            // 
            this.tableRight.BorderColor = System.Drawing.Color.Transparent;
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
            this.tableLayoutPanel1.Controls.Add(this.lblItemName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(170, 59);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblVipPrice
            // 
            this.lblVipPrice.AutoSize = true;
            this.lblVipPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVipPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8F, System.Drawing.FontStyle.Bold);
            this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(153)))), ((int)(((byte)(57)))));
            this.lblVipPrice.Location = new System.Drawing.Point(1, 40);
            this.lblVipPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblVipPrice.Name = "lblVipPrice";
            this.lblVipPrice.Size = new System.Drawing.Size(168, 18);
            this.lblVipPrice.TabIndex = 3;
            this.lblVipPrice.Text = "VipPrice";
            this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVipPrice.Visible = false;
            // 
            // UCFsItemMid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.TableFsItem);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCFsItemMid";
            this.Size = new System.Drawing.Size(260, 90);
            this.Click += new System.EventHandler(this.UcFsItemClick);
            this.TableFsItem.ResumeLayout(false);
            this.PanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeight)).EndInit();
            this.tableRight.ResumeLayout(false);
            this.tableRight.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.PictureBox picWeight;
        private DrasaRia.TControl.TablePanelEx TableFsItem;
        private System.Windows.Forms.Panel PanelImage;
        private DrasaRia.TControl.TablePanelEx tableRight;
        private System.Windows.Forms.Label lblVipPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
