/*
 * Read-only view of an advance order. The caller sets AdvanceOrderH and LstAdvanceDetail before
 * showing the form. Load then fills the header labels and adds one AdvanceView per detail line to
 * the scrolling list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 预订单明细查看
    /// </summary>
    public partial class FrmAdVanceView : BaseForm
    {
        public recordAdvanceOrderH AdvanceOrderH { get; set; }

        public List<recordAdvanceOrderDetail> LstAdvanceDetail { get; set; }

        public FrmAdVanceView()
        {
            InitializeComponent();
        }

        private void FrmAdVanceView_Load(object sender, EventArgs e)
        {
            palTitle.BackColor = GetColor();
            // Either property may be left null, and that part of the view then stays blank.
            if (AdvanceOrderH != null)
            {
                lblAdvanceNo.Text = string.Format("预订单号：{0}", AdvanceOrderH.advanceNo);
                lblCust.Text = string.Format("顾客：{0}  {1}", AdvanceOrderH.custName, AdvanceOrderH.custPhone);
                lblAppoint.Text = string.Format("预约时间：{0} {1}", AdvanceOrderH.appointDate, AdvanceOrderH.appointTime);
                // Amounts show at most two decimals and drop trailing zeros, so 12.50 shows as
                // 12.5 and 30.00 as 30.
                lblAmt.Text = string.Format("总金额：{0:0.##}  已付：{1:0.##}", AdvanceOrderH.totalAmt, AdvanceOrderH.payAmt);
                lblRemark.Text = string.Format("备注：{0}", AdvanceOrderH.remark);
            }
            if (LstAdvanceDetail != null)
            {
                // Rows stack top-down in list order because the panel flows TopDown without
                // wrapping.
                foreach (recordAdvanceOrderDetail detail in LstAdvanceDetail)
                {
                    AdvanceView view = new AdvanceView();
                    view.Width = flpDetail.ClientSize.Width - 25;
                    view.DataSource(detail);
                    flpDetail.Controls.Add(view);
                }
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
