/*
 * Shows one coupon as a clickable row. SetDataSource stores a PosCoupondetail in CurCouponDetail
 * and copies its fields into the labels. A click on the row, any of its labels, the background
 * panel or the check image raises SelectedItem with the row itself. Owners reach the check image
 * through PicImage to show selection, and the hidden top divider through SplitHLine to show it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;


namespace DrasaRia.MainMenu
{
    public partial class UCCouponRow : UserControl
    {
        public PosCoupondetail CurCouponDetail { get; set; }

        public event Action<UCCouponRow> SelectedItem;

        public UCCouponRow()
        {
            InitializeComponent();

            // A click on a child control does not reach the row's own Click event, so each child
            // is wired to the same handler.
            this.Click += RowClick;
            lblCouponName.Click += RowClick;
            lblCouponTypeName.Click += RowClick;
            lblExpirationDate.Click += RowClick;
            lblCouponValue.Click += RowClick;
            PanelBack.Click += RowClick;
            PicChecked.Click += RowClick;
        }

        ~UCCouponRow()
        {
        }

        public PictureBox PicImage
        {
            get { return this.PicChecked; }
        }

        public UCSplitHLine SplitHLine
        {
            get { return this.TopSplitHLine; }
        }

        #region 公共方法

        public void SetDataSource(PosCoupondetail objDetail)
        {
            CurCouponDetail = objDetail;
            lblCouponName.ForeColor = Color.Black;
            lblCouponName.Text = objDetail.couponName;
            // A null couponValue shows as 0, not as an empty label.
            lblCouponValue.Text = objDetail.couponValue.GetValueOrDefault().ToString();
            lblCouponTypeName.Text = objDetail.couponTypeName;
            lblExpirationDate.Text = objDetail.expirationDate;
        }

        public void RefreshData()
        {

        }
        #endregion
        #region 私有方法

        private void RowClick(object sender ,EventArgs e)
        {
            if (this.SelectedItem != null)
                this.SelectedItem(this);
        }

        #endregion
    }
}
