/*
 * Lists this store's transfer or purchase orders one page at a time, filtered by a date range and
 * an optional order number, and shows the lines of the selected order below them. The constructor
 * stores the type and presets a one-month range. Load then sets the title and the second column,
 * and DataBind fetches a page inside a waiting dialog, binds the order grid, redraws the pager and
 * refreshes the detail grid. A new query restarts at page 1, a page change rebinds the grid, and a
 * selection change refreshes only the details.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 单据列表：dh 本店调出的调货单，jh 本店的进货单，选中单据显示明细
    /// </summary>
    public partial class FrmAllocatingList : BaseForm
    {
        /// <summary>
        /// 单据类型：dh 调货，jh 进货
        /// </summary>
        public string acctionType { get; set; }

        public FrmAllocatingList(string type)
        {
            InitializeComponent();
            acctionType = type;
            dateSdate.Value = DateTime.Now.Date.AddMonths(-1);
            dateEdate.Value = DateTime.Now.Date;
        }

        private void FrmAllocatingList_Load(object sender, EventArgs e)
        {
            // The type is compared ignoring case, so "DH" also means transfer mode. Any other
            // value, null included, gives purchase mode.
            bool isDh = string.Compare(acctionType, "dh", true) == 0;
            lblTitle.Text = isDh ? "调货单列表" : "进货单列表";
            this.Text = lblTitle.Text;
            vendorName.DataPropertyName = isDh ? "inStoreName" : "vendorName";
            vendorName.HeaderText = isDh ? "调入门店" : "供应商";
            DataBind();
        }

        private void DataBind()
        {
            bool isDh = string.Compare(acctionType, "dh", true) == 0;
            long lStart = Utils.ConvertDataTimeToLong(dateSdate.Value.Date);
            // The end bound is the last millisecond of the chosen end day, so picking the 1st to
            // the 31st includes all of the 31st.
            long lEnd = Utils.ConvertDataTimeToLong(dateEdate.Value.Date.AddDays(1).AddMilliseconds(-1));
            string orderNo = txtOrderNo.Text.Trim();
            ReturnStockFlowrAllocatingMaster result = null;
            FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
            {
                // StoreId goes into a different filter argument in each mode and is paired with
                // type CTrans or CIn.
                result = GoodsTrafficBLL.GetStockFlowrList(pagerControl1.PageIndex, pagerControl1.PageSize, string.Empty, StoreId, string.Empty, lStart, lEnd,
                    string.Empty, string.Empty, isDh ? string.Empty : StoreId, isDh ? StoreId : string.Empty, string.Empty, isDh ? "CTrans" : "CIn", orderNo, string.Empty).Data;
            }, 60, "正在获取单据信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
            frmWait.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWait.Message);
            }
            dgvOrder.DataSource = result != null ? result.records : null;
            // A failed or empty fetch binds no rows and draws the pager with a total of 0.
            pagerControl1.DrawControl(result != null ? result.total : 0);
            ShowDetail();
        }

        private void ShowDetail()
        {
            List<recordAllocating> list = dgvOrder.DataSource as List<recordAllocating>;
            // The details come from the current order's posStockflowdetailList. With no bound list
            // or no current row, the detail grid is cleared.
            dgvDetail.DataSource = list != null && dgvOrder.CurrentRow != null ? list[dgvOrder.CurrentRow.Index].posStockflowdetailList : null;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            pagerControl1.PageIndex = 1;
            DataBind();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void dgvOrder_SelectionChanged(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
