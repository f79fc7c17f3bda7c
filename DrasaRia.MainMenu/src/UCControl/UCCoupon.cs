/*
 * Shows one coupon as a selectable card. SetDataSource hands a CoupExchangItem to LoadData, which
 * sizes the card to its sales lines, fills the labels and list, picks the checked or unchecked
 * images from coupon.check, and saves the item as JSON in the hidden txtCoupon. Clicking the check
 * icon or the item icon reads that JSON back through JsonFile and raises SetCoupon or
 * SetExchangItem.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu.UCControl
{
    public partial class UCCoupon : UserControl
    {
        public SalesDetailMaster SalesDetail { get; set; }
        public UCCoupon()
        {
            InitializeComponent();
            // Clears the designer's sample texts, so a card that was never loaded shows nothing.
            lblCouponName.Text = string.Empty;
            lblValidity.Text = string.Empty;
            lstBx.Text = string.Empty;
            txtCoupon.Text = string.Empty;
            ChkImage = MainMenu.Properties.Resources.CouNewChecked;
            UnChkImage = MainMenu.Properties.Resources.CouNewUnChecked;
            ChkBackImage = MainMenu.Properties.Resources.CouponNewBG;
            UnBackImage = MainMenu.Properties.Resources.CouponNewNBG;
        }
        Image ChkImage { get; set; }
        Image UnChkImage { get; set; }

        Image UnBackImage { get; set; }
        Image ChkBackImage { get; set; }

        private void LoadData(CoupExchangItem couEpon)
        {
            BorderStyle = BorderStyle.None;
            if (couEpon != null)
            {
                // With isShow set, the card grows 22 pixels per sales line over a 60-pixel base,
                // so 3 lines give 126 and a 48-high list; otherwise it stays 60 high with one
                // 16-pixel list row.
                this.Height = couEpon.coupon.isShow ? 22 * couEpon.lstSales.Count + 60 : 60;
                lstBx.Height = couEpon.coupon.isShow && couEpon.lstSales.Count > 1 ? 16 * couEpon.lstSales.Count : 16;
                lblCouponName.Text = string.Format("{0}", couEpon.coupon.couponName.Length > 20 ? couEpon.coupon.couponName.Substring(0, 20) : couEpon.coupon.couponName);
                lblValidity.Text = string.Format("有效期：{0}", couEpon.coupon.Validity);
                // Type extension "3" counts uses (次); any other value counts sheets (张).
                lblconsume_second.Text = couEpon.coupon.couponTypeExend == "3" ? string.Format("当前使用{0}次", couEpon.coupon.consume_second) : string.Format("当前使用{0}张", couEpon.coupon.consume_second);
                // The image is removed from the passed-in object before serializing, so neither
                // the saved JSON nor the item parsed from it on click carries actImage.
                couEpon.coupon.actImage = null;
                txtCoupon.Text = JsonConvert.SerializeObject(couEpon);
                pnlSelect.BackgroundImage = couEpon.coupon.check ? ChkImage : UnChkImage;
                lstBx.Items.Clear();
                int i = 1;
                foreach (var item in couEpon.lstSales)
                {
                    // Names are cut to 12 characters, and each row reads like "1.Name(Code)
                    // 数量:2", numbered from 1.
                    string itemName = item.ItemName.Length >= 12 ? item.ItemName.Substring(0, 12) : item.ItemName;
                    string ss = string.Format("{0}.{1}({2})        数量:{3}", i, itemName, item.ItemCode, item.SalesQty) + "\n\r";
                    lstBx.Items.Add(ss);
                    i++;
                }
                if (couEpon.lstSales != null && couEpon.lstSales.Count > 0)
                {
                    // Only the first sales line is kept in SalesDetail, and only its Define5 fills
                    // the flavour label; the label is cleared first, so a reload without a flavour
                    // shows nothing.
                    SalesDetail = couEpon.lstSales[0];
                    lblkouwei.Text = "";
                    if (!string.IsNullOrEmpty(SalesDetail.Define5))
                    {
                        lblkouwei.Text = string.Format("已选口味:{0}", SalesDetail.Define5);
                    }
                }
                this.BackgroundImage = couEpon.coupon.check ? ChkBackImage : UnBackImage;
            }
            else
            {
                // A null item blanks the labels and the saved JSON text; the height, images and
                // list rows keep their earlier state.
                lblCouponName.Text = string.Empty;
                lblValidity.Text = string.Empty;
                lblconsume_second.Text = string.Empty;
                txtCoupon.Text = string.Empty;
                lstBx.Text = string.Empty;
            }
        }

        public event SelectCouponEventHandler SetCoupon;
        public event SelectExchangItemEventHandler SetExchangItem;

        public void SetDataSource(CoupExchangItem coupon)
        {
            LoadData(coupon);
        }
        private void pnlSelect_Click(object sender, EventArgs e)
        {
            if (SetCoupon != null)
            {
                // Subscribers get the item parsed from the JSON that LoadData saved, together with
                // this card so they can tell which one was clicked.
                JsonFile<CoupExchangItem> SytemP = new JsonFile<CoupExchangItem>();
                CoupExchangItem coItem = SytemP.GetInstanceByStr(txtCoupon.Text.Trim());
                SetCoupon(coItem, this);
            }
        }

        private void pnlItem_Click(object sender, EventArgs e)
        {
            if (SetExchangItem != null)
            {
                // Same as the check click, but raises SetExchangItem.
                JsonFile<CoupExchangItem> SytemP = new JsonFile<CoupExchangItem>();
                CoupExchangItem coItem = SytemP.GetInstanceByStr(txtCoupon.Text.Trim());
                SetExchangItem(coItem, this);
            }
        }
    }
}
