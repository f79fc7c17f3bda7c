using System;
using System.Windows.Forms;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 会员优惠券列表，点选一张后返回 OK
    /// </summary>
    public partial class FrmCouponList : BaseForm
    {
        public PosCoupondetail CurrentDetail { get; set; }

        public FrmCouponList(CustMaster cust)
        {
            InitializeComponent();
            UCCouponList ucCouponList = new UCCouponList(cust);
            ucCouponList.Name = "CouponList";
            ucCouponList.Dock = DockStyle.Fill;
            ucCouponList.AutoScroll = true;
            ucCouponList.SelectedItem += this.SelectedItem;
            this.palContent.Controls.Add(ucCouponList);
            ucCouponList.DataSource();
        }

        private void SelectedItem(UCCouponRow row)
        {
            this.CurrentDetail = row.CurCouponDetail;
            this.DialogResult = DialogResult.OK;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
