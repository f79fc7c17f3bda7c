using System.Windows.Forms;
using System.ComponentModel;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    partial class CommonCoupon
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
            this.ControlCoupon = new DrasaRia.TControl.UControlBase();
            this.lblCounponNo = new System.Windows.Forms.Label();
            this.lblCouponValue = new System.Windows.Forms.Label();
            this.lblCouponTypeName = new System.Windows.Forms.Label();
            this.lblCouponName = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.ControlCoupon.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlCoupon
            // 
            this.ControlCoupon.ConerRadius = 10;
            this.ControlCoupon.Controls.Add(this.lblKey);
            this.ControlCoupon.Controls.Add(this.lblCounponNo);
            this.ControlCoupon.Controls.Add(this.lblCouponValue);
            this.ControlCoupon.Controls.Add(this.lblCouponTypeName);
            this.ControlCoupon.Controls.Add(this.lblCouponName);
            this.ControlCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlCoupon.FillColor = System.Drawing.Color.Transparent;
            this.ControlCoupon.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ControlCoupon.IsRadius = true;
            this.ControlCoupon.IsShowRect = true;
            this.ControlCoupon.Location = new System.Drawing.Point(0, 0);
            this.ControlCoupon.Margin = new System.Windows.Forms.Padding(0);
            this.ControlCoupon.Name = "ControlCoupon";
            this.ControlCoupon.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ControlCoupon.RectWidth = 1;
            this.ControlCoupon.Size = new System.Drawing.Size(237, 154);
            this.ControlCoupon.TabIndex = 1;
            // 
            // lblCounponNo
            // 
            this.lblCounponNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCounponNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCounponNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lblCounponNo.Location = new System.Drawing.Point(12, 126);
            this.lblCounponNo.Name = "lblCounponNo";
            this.lblCounponNo.Size = new System.Drawing.Size(215, 24);
            this.lblCounponNo.TabIndex = 5;
            this.lblCounponNo.Text = "优惠券号";
            this.lblCounponNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCouponValue
            // 
            this.lblCouponValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponValue.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.lblCouponValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(110)))), ((int)(((byte)(69)))));
            this.lblCouponValue.Location = new System.Drawing.Point(12, 88);
            this.lblCouponValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblCouponValue.Name = "lblCouponValue";
            this.lblCouponValue.Size = new System.Drawing.Size(209, 33);
            this.lblCouponValue.TabIndex = 4;
            this.lblCouponValue.Text = "0.0";
            this.lblCouponValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCouponTypeName
            // 
            this.lblCouponTypeName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCouponTypeName.Location = new System.Drawing.Point(16, 65);
            this.lblCouponTypeName.Name = "lblCouponTypeName";
            this.lblCouponTypeName.Size = new System.Drawing.Size(205, 18);
            this.lblCouponTypeName.TabIndex = 1;
            this.lblCouponTypeName.Text = "优惠类型";
            this.lblCouponTypeName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCouponName
            // 
            this.lblCouponName.Font = new System.Drawing.Font("Microsoft JhengHei", 16F);
            this.lblCouponName.Location = new System.Drawing.Point(5, 4);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(195, 56);
            this.lblCouponName.TabIndex = 0;
            this.lblCouponName.Text = "优惠券名称";
            this.lblCouponName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblKey.Location = new System.Drawing.Point(202, 6);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(0, 18);
            this.lblKey.TabIndex = 6;
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CommonCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlCoupon);
            this.Name = "CommonCoupon";
            this.Size = new System.Drawing.Size(237, 154);
            this.ControlCoupon.ResumeLayout(false);
            this.ControlCoupon.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblCouponTypeName;
        private Label lblCouponName;
        private UControlBase ControlCoupon;
        private Label lblCouponValue;
        private Label lblCounponNo;
        private Label lblKey;
    }
}
