/*
 * Lets the user pick one of this store's "CIn" stock-flow orders from the server, filtered by date
 * range and optional order number and shown page by page. On confirmation it returns that order's
 * detail list through posStockflowdetailList and sets DialogResult to OK. Loading, the query
 * button and page changes all go through DataBind, which reads page index and size from the pager
 * and passes the total back to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 选择云端进货单,返回其明细
    /// </summary>
    public partial class FrmGoodChooseOrder : BaseForm
    {
        /// <summary>
        /// 选中进货单的明细
        /// </summary>
        public List<recordAllocatingDetail> posStockflowdetailList { get; set; }

        public FrmGoodChooseOrder()
        {
            InitializeComponent();
            // Default range runs from one month ago through today.
            dateSdate.Value = DateTime.Now.Date.AddMonths(-1);
            dateEdate.Value = DateTime.Now.Date;
            dgvOrder.RowTemplate.Height = 40;
        }

        private void FrmGoodChooseOrder_Load(object sender, EventArgs e)
        {
            DataBind();
        }

        /// <summary>
        /// 查询本店的进货单(CIn)
        /// </summary>
        private void DataBind()
        {
            long lStart = Utils.ConvertDataTimeToLong(dateSdate.Value.Date);
            // The end date is moved to its last millisecond, so orders made on that day still fall
            // inside the range.
            long lEnd = Utils.ConvertDataTimeToLong(dateEdate.Value.Date.AddDays(1).AddMilliseconds(-1));
            string orderNo = txtOrderNo.Text.Trim();
            ReturnStockFlowrAllocatingMaster result = null;
            // The query runs inside the waiting dialog; result is filled by this closure and read
            // only after ShowDialog returns.
            FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
            {
                result = GoodsTrafficBLL.GetStockFlowrList(pagerControl1.PageIndex, pagerControl1.PageSize, string.Empty, StoreId, string.Empty, lStart, lEnd,
                    string.Empty, string.Empty, StoreId, string.Empty, string.Empty, "CIn", orderNo, string.Empty).Data;
            }, 60, "正在获取进货单信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
            frmWait.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWait.Message);
            }
            // If the call fails, result stays null, so the grid is cleared and the pager is drawn
            // with a total of zero.
            dgvOrder.DataSource = result != null ? result.records : null;
            pagerControl1.DrawControl(result != null ? result.total : 0);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A new filter restarts at page 1, so it never asks for a page past the new result
            // count.
            pagerControl1.PageIndex = 1;
            DataBind();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<recordAllocating> list = dgvOrder.DataSource as List<recordAllocating>;
            if (list == null || dgvOrder.CurrentRow == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择进货单");
                return;
            }
            // The grid row index is used directly as the list index.
            posStockflowdetailList = list[dgvOrder.CurrentRow.Index].posStockflowdetailList;
            DialogResult = DialogResult.OK;
        }

        private void dgvOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives row index -1, which is ignored.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
