/*
 * Shows one coupon as a row with a number label, a name label and an image. DataBinding keeps the
 * coupon in couponData and fills the labels. Clicking the image raises DeleteCouponItem with this
 * control, so the owner can tell which item to remove. A paint handler on the layout panel draws a
 * grey line under the row.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 单个优惠券
    /// </summary>
    public partial class UCCouponItem : UserControl
    {
        public UCCouponItem()
        {
            this.InitializeComponent();
            // Only the picture box is wired to the delete handler.
            this.picCoupon.Click += this.PicCouponClick;
            tlpContext.Paint += this.TlpContextPaint;
        }

        private void TlpContextPaint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(System.Drawing.ColorTranslator.FromHtml("#a6a5a5"), 2);
            // The line sits at y=60, the control's designed height, and runs from x=12 to three
            // pixels short of the right edge. For the designed width of 307 it ends at x=304.
            e.Graphics.DrawLine(pen, new Point(12, 60), new Point((this.Width - 3), 60));
            pen.Dispose();
        }

        /// <summary>
        /// 优惠券详情
        /// </summary>
        public CouponH couponData { set; get; }

        /// <summary>
        /// 删除券事件
        /// </summary>
        public event DeleteCouponItemEventHandler DeleteCouponItem;

        /// <summary>
        /// 单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PicCouponClick(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing. Passing this lets one handler serve every
            // coupon row.
            if (DeleteCouponItem != null)
                DeleteCouponItem(this);
        }

        ~UCCouponItem()
        {
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="item"></param>
        public void DataBinding(CouponH item)
        {
            this.couponData = item;
            // Captions are reset first, so binding null clears the previous coupon's number and
            // name instead of leaving them shown.
            this.lblCouponNo.Text = "券号:";
            this.lblCouponName.Text = "名称:";
            if (couponData != null)
            {
                this.lblCouponNo.Text = String.Format("券号:{0}", item.couponNo);
                this.lblCouponName.Text = String.Format("名称:{0}", item.couponName);
            }

            //提示实现删除优惠券
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.picCoupon, "单击删除优惠券");
            toolTip.SetToolTip(this.panel2, "单击删除优惠券");
            toolTip.IsBalloon = true;
        }
    }
}
