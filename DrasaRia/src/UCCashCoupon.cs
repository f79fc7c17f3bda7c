/*
 * Shows one coupon as a card of labels. SetDataSource hands the coupon to LoadData, which fills
 * the labels, or blanks all of them when the coupon is null.
 */
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.Entity;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class UCCashCoupon : UserControl
    {
        #region 方法
        /// <summary>
        /// The designer's sample texts are cleared so that a card with no data shows nothing.
        /// </summary>
        public UCCashCoupon()
        {
            InitializeComponent();
            lblAmt.Text = string.Empty;
            lblCouponName.Text = string.Empty;
            lblCouponType.Text = string.Empty;
            lblValidity.Text = string.Empty;
            lblsymbol.Text = string.Empty;
            label1.Text = string.Empty;
        }

        private void LoadData(CouponMaster coupon)
        {
            this.BorderStyle = BorderStyle.None;
            if (coupon != null)
            {
                lblAmt.Text = coupon.discount;
                // Names longer than 9 characters are cut to their first 9, e.g. a 12-character
                // name shows only its first 9.
                lblCouponName.Text = string.Format("券名称：{0}", coupon.couponName.Length > 9 ? coupon.couponName.Substring(0, 9) : coupon.couponName);
                lblCouponType.Text = string.Format("券类型：{0}", coupon.couponType);
                lblValidity.Text = string.Format("有效期：{0}", coupon.Validity);
                // The currency symbol from SysConfig is hidden when couponTypeExend is "1" and
                // shown for any other value.
                lblsymbol.Text = coupon.couponTypeExend == "1" ? string.Empty : SysConfig.GetInstance().paySymbol;
                label1.Text = $"{coupon.CouponPayType}";
            }
            else
            {
                lblAmt.Text = string.Empty;
                lblCouponName.Text = string.Empty;
                lblCouponType.Text = string.Empty;
                lblValidity.Text = string.Empty;
                lblsymbol.Text = string.Empty;
                label1.Text = string.Empty;
            }
        }

        public void SetDataSource(CouponMaster coupon)
        {
            LoadData(coupon);
        }
        #endregion
    }
}
