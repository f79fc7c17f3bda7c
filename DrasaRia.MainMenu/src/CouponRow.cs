/*
 * Shows one coupon as a clickable row and tracks whether it is checked. SetDataSource fills the
 * labels from a coupon detail, then calls RefreshRow, which writes the checked flag back into that
 * detail and swaps the check image. Clicks on the row or most of its child controls are forwarded
 * to SelectedItem, which passes the whole row so a listener can read CurCouponDetail or call
 * RefreshRow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    using DrasaRia.ItemManage.Entity;


    public partial class CouponRow : UserControl
    {
        public PosCoupondetail CurCouponDetail { get; set; }

        public PictureBox PicImage
        {
            get
            {
                return PicChecked;
            }
        }

        public CouponRow()
        {
            this.InitializeComponent();
            // The number and value labels and the left and center panels are not wired here, so
            // clicks on them do not raise SelectedItem.
            this.Click += this.RowClick;
            this.lblCouponName.Click += this.RowClick;
            this.lblCouponTypeName.Click += this.RowClick;
            this.lblExpirationDate.Click += this.RowClick;
            this.PanelRight.Click += this.RowClick;
            this.PicChecked.Click += this.RowClick;
            this.PicCust.Click += this.RowClick;
        }

        private void RowClick(object sender, EventArgs e)
        {
            if (this.SelectedItem != null)
            {
                this.SelectedItem(this);
            }
        }

        public event Action<CouponRow> SelectedItem;

        public void SetDataSource(PosCoupondetail objDetail)
        {
            this.CurCouponDetail = objDetail;
            lblCouponName.ForeColor = System.Drawing.Color.Black;
            this.lblCounponNo.Text = objDetail.couponNo;
            // Name, value and type come from the detail itself when custId is set, and from its
            // couponH header otherwise; a null value shows as 0.
            this.lblCouponName.Text = !string.IsNullOrEmpty(objDetail.custId) ? objDetail.couponName : objDetail.couponH.couponName;
            this.lblCouponValue.Text = !string.IsNullOrEmpty(objDetail.custId) ? objDetail.couponValue.GetValueOrDefault().ToString() : objDetail.couponH.couponValue.GetValueOrDefault().ToString();
            this.lblCouponTypeName.Text = !string.IsNullOrEmpty(objDetail.custId) ? objDetail.couponTypeName : objDetail.couponH.couponTypeName;
            this.lblExpirationDate.Text = objDetail.expirationDate;
            this.PicCust.Visible = !string.IsNullOrEmpty(objDetail.custId);
            // Tag holds the coupon number, so code that only has the control can find which coupon
            // it shows.
            this.Tag = objDetail.couponNo;
            this.RefreshRow(objDetail.Check);
        }

        /// <summary>
        /// Requires SetDataSource to have run first, because the flag is stored into
        /// CurCouponDetail as well as shown.
        /// </summary>
        public void RefreshRow(bool flag)
        {
            this.CurCouponDetail.Check = flag;
            this.PicImage.BackgroundImage = flag ? ResourceMain.Checked : ResourceMain.UnChecked;
        }

        ~CouponRow()
        {
        }
    }
}
