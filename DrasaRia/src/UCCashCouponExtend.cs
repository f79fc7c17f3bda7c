/*
 * Shows one coupon as a card that can be selected or deleted. LoadData fills the labels and also
 * serializes the coupon to JSON in the hidden txtCoupon, which is the only state the click
 * handlers read. On a click, pnlDel and pnlSelect rebuild a CouponMaster from that text and pass
 * it to DelCoupon or SetCoupon. SetDataSource must therefore run before a click for the handlers
 * to get coupon data; passing null blanks that text.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class UCCashCouponExtend : UserControl
    {
        #region 方法
        /// <summary>
        /// Checked and unchecked images for pnlSelect, loaded once in the constructor.
        /// </summary>
        private System.Drawing.Image ChkImage { get; set; }
        private System.Drawing.Image UnChkImage { get; set; }

        public UCCashCouponExtend()
        {
            InitializeComponent();
            lblAmt.Text = string.Empty;
            lblCouponName.Text = string.Empty;
            lblCouponType.Text = string.Empty;
            lblValidity.Text = string.Empty;
            lblsymbol.Text = string.Empty;
            ChkImage = Properties.Resources.DJQChecked;
            UnChkImage = Properties.Resources.DJQUnChecked;
            txtCoupon.Text = string.Empty;
            lblconsume_second.Text = string.Empty;
        }

        private void LoadData(CouponMaster coupon)
        {
            this.BorderStyle = BorderStyle.None;
            if (coupon != null)
            {
                lblAmt.Text = coupon.discount;
                // Unlike UCCashCoupon, the name has no prefix and is cut at 15 characters.
                lblCouponName.Text = string.Format("{0}", coupon.couponName.Length > 15 ? coupon.couponName.Substring(0, 15) : coupon.couponName);
                lblCouponType.Text = string.Format("券类型：{0}", coupon.couponType);
                lblValidity.Text = string.Format("有效期：{0}", coupon.Validity);
                // The symbol appears only when couponTypeExend is "2"; every other value hides it.
                lblsymbol.Text = coupon.couponTypeExend == "2" ? SysConfig.GetInstance().paySymbol : string.Empty;
                label1.Text = $"{coupon.CouponPayType}";
                // Type "3" counts uses and other types count sheets; e.g. consume_second 2 with
                // type "3" shows 当前使用2次.
                lblconsume_second.Text = $"{(coupon.couponTypeExend == "3" ? $"当前使用{coupon.consume_second}次" : $"当前使用{coupon.consume_second}张")}";

                // This changes the caller's coupon object itself, so its actImage stays null after
                // the call and is also absent from the JSON.
                coupon.actImage = null;//这里传前台显示的时候 将图片换成空的图片 不占用内存
                txtCoupon.Text = Newtonsoft.Json.JsonConvert.SerializeObject(coupon);
                if (coupon.check)
                {
                    pnlSelect.BackgroundImage = ChkImage;
                }
                else
                {
                    pnlSelect.BackgroundImage = UnChkImage;
                }
            }
            else
            {
                lblAmt.Text = string.Empty;
                lblCouponName.Text = string.Empty;
                lblCouponType.Text = string.Empty;
                lblValidity.Text = string.Empty;
                lblsymbol.Text = string.Empty;
                label1.Text = string.Empty;
                txtCoupon.Text = string.Empty;
                lblconsume_second.Text = string.Empty;
            }
        }

        public void SetDataSource(CouponMaster coupon)
        {
            LoadData(coupon);
        }

        #endregion

        #region 事件
        public event DeleteCouponEventHandler DelCoupon;
        public event SelectCouponEventHandler SetCoupon;

        private void pnlDel_Click(object sender, EventArgs e)
        {
            if (this.DelCoupon != null)
            {
                // With no subscriber nothing is parsed; the handler receives the object built from
                // the stored JSON text.
                var objData = new JsonFile<CouponMaster>().GetInstanceByStr(txtCoupon.Text.Trim());
                this.DelCoupon(objData);
            }
        }

        private void pnlSelect_Click(object sender, EventArgs e)
        {
            if (this.SetCoupon != null)
            {
                // This only raises the event: the checked image changes only when SetDataSource
                // runs again with the updated coupon.
                var objData = new JsonFile<CouponMaster>().GetInstanceByStr(txtCoupon.Text.Trim());
                this.SetCoupon(objData);
            }
        }
        #endregion

    }
}
