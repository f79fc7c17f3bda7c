/*
 * A card-style user control that shows one ComCoupon's number, name, type, value and an "F" key
 * label, and raises SelectComCoupon with itself when the control or its number, name, type or
 * value label is clicked. SetDataSource stores the coupon, clears and refills the labels, then
 * calls RectColor. RectColor gives the border a thick blue highlight when the coupon's Check flag
 * is set and a thin grey border otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DrasaRia.ItemManage;
using DrasaRia.TControl;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class CommonCoupon : UserControl
    {                
        #region 实体

        public DrasaRia.ItemManage.Entity.PosCoupondetail Coupondetail { get; set; }

        public DrasaRia.ItemManage.Entity.ComCoupon ComCoupons { get; set; }

        #endregion

        /// <summary>
        /// 选择优惠券事件
        /// </summary>
        public event Action<CommonCoupon> SelectComCoupon;

        public CommonCoupon()
        {
            InitializeComponent();

            // Label clicks do not reach the UserControl's own Click, so each label is subscribed
            // separately and all of them go through CouponClick.
            this.Click += CouponClick;
            lblCounponNo.Click += CouponClick;
            lblCouponName.Click += CouponClick;
            lblCouponTypeName.Click += CouponClick;
            lblCouponValue.Click += CouponClick;
        }
        #region 事件

        public void CouponClick(object sender, EventArgs e)
        {
            // The subscriber receives the whole card, including its ComCoupons.
            SelectComCoupon?.Invoke(this);
        }
        #endregion

        #region void
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="coupon"></param>
        public void SetDataSource(DrasaRia.ItemManage.Entity.ComCoupon coupon)
        {
            ComCoupons = coupon;
            lblCounponNo.Text = "";
            lblCouponName.Text = "";
            lblCouponTypeName.Text = "";
            lblCouponValue.Text = "";
            // With a null coupon the four labels stay empty and only the border is reset.
            if (ComCoupons != null)
            {
                lblCounponNo.Text = coupon.commonCode ?? "";
                lblCouponName.Text = coupon.couponName ?? "";
                lblCouponTypeName.Text = coupon.couponTypeName ?? "";
                lblCouponValue.Text = coupon.couponValue ?? "";
                // A SortNo of 3 shows as "F3".
                lblKey.Text = string.Format("F{0}", coupon.SortNo);
            }
            // This runs after ComCoupons is assigned because RectColor reads its Check flag.
            RectColor();
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public void RectColor()
        {
            // The border is reset to grey, width 1, first so that a card that was highlighted
            // before loses it when it is redrawn unchecked.
            ControlCoupon.RectColor = Color.FromArgb(220, 220, 220);
            ControlCoupon.RectWidth = 1;
            if (ComCoupons != null && ComCoupons.Check)
            {
                ControlCoupon.RectColor = Color.FromArgb(56, 174, 248);
                ControlCoupon.RectWidth = 5;
            }
        }

        #endregion
    }
}
