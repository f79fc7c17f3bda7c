using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    partial class CouponRow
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
            this.TableCoupon = new System.Windows.Forms.TableLayoutPanel();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.PicCust = new System.Windows.Forms.PictureBox();
            this.lblCouponTypeName = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.lblCouponName = new System.Windows.Forms.Label();
            this.PicChecked = new System.Windows.Forms.PictureBox();
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.lblCounponNo = new System.Windows.Forms.Label();
            this.lblCouponValue = new System.Windows.Forms.Label();
            this.PanelCenter = new System.Windows.Forms.Panel();
            this.TableCoupon.SuspendLayout();
            this.PanelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicChecked)).BeginInit();
            this.PanelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableCoupon
            // 
            this.TableCoupon.ColumnCount = 3;
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 445F));
            this.TableCoupon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableCoupon.Controls.Add(this.PanelRight, 2, 0);
            this.TableCoupon.Controls.Add(this.PanelLeft, 0, 0);
            this.TableCoupon.Controls.Add(this.PanelCenter, 1, 0);
            this.TableCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableCoupon.Location = new System.Drawing.Point(0, 0);
            this.TableCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.TableCoupon.Name = "TableCoupon";
            this.TableCoupon.RowCount = 1;
            this.TableCoupon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCoupon.Size = new System.Drawing.Size(884, 130);
            this.TableCoupon.TabIndex = 21;
            // 
            // PanelRight
            // 
            this.PanelRight.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.couponright;
            this.PanelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelRight.Controls.Add(this.PicCust);
            this.PanelRight.Controls.Add(this.lblCouponTypeName);
            this.PanelRight.Controls.Add(this.lblExpirationDate);
            this.PanelRight.Controls.Add(this.lblCouponName);
            this.PanelRight.Controls.Add(this.PicChecked);
            this.PanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRight.Location = new System.Drawing.Point(235, 0);
            this.PanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new System.Drawing.Size(649, 130);
            this.PanelRight.TabIndex = 0;
            // 
            // PicCust
            // 
            this.PicCust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicCust.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.couponvip;
            this.PicCust.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicCust.Location = new System.Drawing.Point(486, 1);
            this.PicCust.Name = "PicCust";
            this.PicCust.Size = new System.Drawing.Size(80, 60);
            this.PicCust.TabIndex = 25;
            this.PicCust.TabStop = false;
            this.PicCust.Visible = false;
            // 
            // lblCouponTypeName
            // 
            this.lblCouponTypeName.AutoSize = true;
            this.lblCouponTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponTypeName.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCouponTypeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lblCouponTypeName.Location = new System.Drawing.Point(22, 65);
            this.lblCouponTypeName.Name = "lblCouponTypeName";
            this.lblCouponTypeName.Size = new System.Drawing.Size(64, 18);
            this.lblCouponTypeName.TabIndex = 22;
            this.lblCouponTypeName.Text = "优惠类型";
            this.lblCouponTypeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpirationDate.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpirationDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lblExpirationDate.Location = new System.Drawing.Point(22, 105);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(50, 18);
            this.lblExpirationDate.TabIndex = 23;
            this.lblExpirationDate.Text = "有效期";
            this.lblExpirationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCouponName
            // 
            this.lblCouponName.AutoSize = true;
            this.lblCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponName.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.lblCouponName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCouponName.Location = new System.Drawing.Point(16, 14);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(150, 34);
            this.lblCouponName.TabIndex = 24;
            this.lblCouponName.Text = "优惠券名称";
            this.lblCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PicChecked
            // 
            this.PicChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicChecked.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.UnChecked;
            this.PicChecked.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicChecked.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicChecked.Location = new System.Drawing.Point(582, 46);
            this.PicChecked.Margin = new System.Windows.Forms.Padding(0);
            this.PicChecked.Name = "PicChecked";
            this.PicChecked.Size = new System.Drawing.Size(40, 40);
            this.PicChecked.TabIndex = 21;
            this.PicChecked.TabStop = false;
            // 
            // PanelLeft
            // 
            this.PanelLeft.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.couponleft;
            this.PanelLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelLeft.Controls.Add(this.lblCounponNo);
            this.PanelLeft.Controls.Add(this.lblCouponValue);
            this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelLeft.Location = new System.Drawing.Point(0, 0);
            this.PanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Size = new System.Drawing.Size(200, 130);
            this.PanelLeft.TabIndex = 1;
            // 
            // lblCounponNo
            // 
            this.lblCounponNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCounponNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCounponNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lblCounponNo.Location = new System.Drawing.Point(3, 89);
            this.lblCounponNo.Name = "lblCounponNo";
            this.lblCounponNo.Size = new System.Drawing.Size(194, 24);
            this.lblCounponNo.TabIndex = 4;
            this.lblCounponNo.Text = "优惠券号";
            this.lblCounponNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCouponValue
            // 
            this.lblCouponValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponValue.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Bold);
            this.lblCouponValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(110)))), ((int)(((byte)(69)))));
            this.lblCouponValue.Location = new System.Drawing.Point(4, 35);
            this.lblCouponValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblCouponValue.Name = "lblCouponValue";
            this.lblCouponValue.Size = new System.Drawing.Size(192, 54);
            this.lblCouponValue.TabIndex = 3;
            this.lblCouponValue.Text = "0.0";
            this.lblCouponValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelCenter
            // 
            this.PanelCenter.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.couponcenter;
            this.PanelCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCenter.Location = new System.Drawing.Point(200, 0);
            this.PanelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.PanelCenter.Name = "PanelCenter";
            this.PanelCenter.Size = new System.Drawing.Size(35, 130);
            this.PanelCenter.TabIndex = 2;
            // 
            // CouponRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TableCoupon);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CouponRow";
            this.Size = new System.Drawing.Size(884, 130);
            this.TableCoupon.ResumeLayout(false);
            this.PanelRight.ResumeLayout(false);
            this.PanelRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicChecked)).EndInit();
            this.PanelLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel TableCoupon;
        private PictureBox PicChecked;
        private Panel PanelRight;
        private Panel PanelLeft;
        private Panel PanelCenter;
        private System.Windows.Forms.Label lblCounponNo;
        private System.Windows.Forms.Label lblCouponValue;
        private Label lblCouponTypeName;
        private Label lblExpirationDate;
        private Label lblCouponName;
        private PictureBox PicCust;
    }
}
