namespace DrasaRia.MainMenu
{
    partial class UCCouponRow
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblCouponName = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.PicChecked = new System.Windows.Forms.PictureBox();
            this.TableCoupon = new System.Windows.Forms.TableLayoutPanel();
            this.PanelBack = new System.Windows.Forms.Panel();
            this.lblCouponValue = new System.Windows.Forms.Label();
            this.lblCouponTypeName = new System.Windows.Forms.Label();
            this.TopSplitHLine = new DrasaRia.TControl.UCSplitHLine();
            ((System.ComponentModel.ISupportInitialize)(this.PicChecked)).BeginInit();
            this.TableCoupon.SuspendLayout();
            this.PanelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCouponName
            // 
            this.lblCouponName.AutoSize = true;
            this.lblCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponName.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.lblCouponName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCouponName.Location = new System.Drawing.Point(290, 16);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(150, 34);
            this.lblCouponName.TabIndex = 2;
            this.lblCouponName.Text = "优惠券名称";
            this.lblCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpirationDate.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpirationDate.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lblExpirationDate.Location = new System.Drawing.Point(296, 107);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(64, 18);
            this.lblExpirationDate.TabIndex = 2;
            this.lblExpirationDate.Text = "过期日期";
            this.lblExpirationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 149);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(600, 1);
            this.ucSplitHLine1.TabIndex = 18;
            this.ucSplitHLine1.TabStop = false;
            // 
            // PicChecked
            // 
            this.PicChecked.BackgroundImage = ResourceMain.UnChecked;
            this.PicChecked.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicChecked.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicChecked.Dock = System.Windows.Forms.DockStyle.Right;
            this.PicChecked.Location = new System.Drawing.Point(535, 0);
            this.PicChecked.Margin = new System.Windows.Forms.Padding(0);
            this.PicChecked.Name = "PicChecked";
            this.PicChecked.Size = new System.Drawing.Size(65, 149);
            this.PicChecked.TabIndex = 20;
            this.PicChecked.TabStop = false;
            // 
            // TableCoupon
            // 
            this.TableCoupon.ColumnCount = 2;
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableCoupon.Controls.Add(this.PanelBack, 0, 0);
            this.TableCoupon.Controls.Add(this.PicChecked, 1, 0);
            this.TableCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableCoupon.Location = new System.Drawing.Point(0, 0);
            this.TableCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.TableCoupon.Name = "TableCoupon";
            this.TableCoupon.RowCount = 1;
            this.TableCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCoupon.Size = new System.Drawing.Size(600, 149);
            this.TableCoupon.TabIndex = 21;
            // 
            // PanelBack
            // 
            this.PanelBack.BackgroundImage = ResourceMain.CouponBg;
            this.PanelBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelBack.Controls.Add(this.lblCouponValue);
            this.PanelBack.Controls.Add(this.lblCouponTypeName);
            this.PanelBack.Controls.Add(this.lblExpirationDate);
            this.PanelBack.Controls.Add(this.lblCouponName);
            this.PanelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBack.Location = new System.Drawing.Point(0, 0);
            this.PanelBack.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBack.Name = "PanelBack";
            this.PanelBack.Size = new System.Drawing.Size(535, 149);
            this.PanelBack.TabIndex = 0;
            // 
            // lblCouponValue
            // 
            this.lblCouponValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponValue.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Bold);
            this.lblCouponValue.ForeColor = System.Drawing.Color.White;
            this.lblCouponValue.Location = new System.Drawing.Point(55, 33);
            this.lblCouponValue.Name = "lblCouponValue";
            this.lblCouponValue.Size = new System.Drawing.Size(149, 81);
            this.lblCouponValue.TabIndex = 2;
            this.lblCouponValue.Text = "1.0";
            this.lblCouponValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCouponTypeName
            // 
            this.lblCouponTypeName.AutoSize = true;
            this.lblCouponTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponTypeName.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCouponTypeName.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lblCouponTypeName.Location = new System.Drawing.Point(296, 67);
            this.lblCouponTypeName.Name = "lblCouponTypeName";
            this.lblCouponTypeName.Size = new System.Drawing.Size(64, 18);
            this.lblCouponTypeName.TabIndex = 2;
            this.lblCouponTypeName.Text = "优惠类型";
            this.lblCouponTypeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TopSplitHLine
            // 
            this.TopSplitHLine.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.TopSplitHLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopSplitHLine.Location = new System.Drawing.Point(0, 0);
            this.TopSplitHLine.Name = "TopSplitHLine";
            this.TopSplitHLine.Size = new System.Drawing.Size(600, 1);
            this.TopSplitHLine.TabIndex = 22;
            this.TopSplitHLine.TabStop = false;
            this.TopSplitHLine.Visible = false;
            // 
            // UCCouponRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TopSplitHLine);
            this.Controls.Add(this.TableCoupon);
            this.Controls.Add(this.ucSplitHLine1);
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "UCCouponRow";
            this.Size = new System.Drawing.Size(600, 150);
            ((System.ComponentModel.ISupportInitialize)(this.PicChecked)).EndInit();
            this.TableCoupon.ResumeLayout(false);
            this.PanelBack.ResumeLayout(false);
            this.PanelBack.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCouponName;
        private System.Windows.Forms.Label lblExpirationDate;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.PictureBox PicChecked;
        private System.Windows.Forms.TableLayoutPanel TableCoupon;
        private System.Windows.Forms.Panel PanelBack;
        private System.Windows.Forms.Label lblCouponValue;
        private System.Windows.Forms.Label lblCouponTypeName;
        private DrasaRia.TControl.UCSplitHLine TopSplitHLine;
    }
}
