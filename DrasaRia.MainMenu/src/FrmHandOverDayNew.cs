/*
 * Shows a store's day-end records for a chosen date range in a grid. On load the range is preset
 * to the last seven days through today and queried at once, and the query button runs the same
 * query again. QueryDayEnd checks the range and fetches the records inside a waiting dialog. It
 * reports any dialog, transport or service error, then turns each record into one row whose amount
 * is the sum of its detail payments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 日结记录: 按日期从云端查询门店日结单(日结界面 F5 打开)
    /// </summary>
    public partial class FrmHandOverDayNew : BaseForm
    {
        public FrmHandOverDayNew()
        {
            InitializeComponent();
        }

        private void FrmHandOverDayNew_Load(object sender, EventArgs e)
        {
            // The default range runs from seven days back through today; for example, opened on
            // the 10th it covers the 3rd to the 10th inclusive.
            dtpStartTime.Value = DateTime.Today.AddDays(-7);
            dtpEndTime.Value = DateTime.Today;
            QueryDayEnd();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            QueryDayEnd();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void QueryDayEnd()
        {
            // Only the dates are compared, so the time parts of the pickers do not matter; equal
            // dates are allowed and query a single day.
            if (dtpStartTime.Value.Date > dtpEndTime.Value.Date)
            {
                DrasaRiaMessageBox.ShowMsg("开始日期不能大于结束日期.");
                return;
            }
            // The range is widened to whole days, from midnight on the start date to the last
            // second of the end date.
            string fromDate = dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string toDate = dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            ResultModel<ResultComDataBinDing> result = null;
            // The fetch runs inside the waiting dialog, and result is captured by the closure and
            // read only after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting((s, args) =>
            {
                result = APITableBLL.GetDayEndList(StoreId, fromDate, toDate, 1, 100);
            }, 60, "正在获取日结记录数据,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
            frmWaiting.ShowDialog(this);
            // Message is read before the dialog is disposed; a non-empty message or a null result
            // counts as failure.
            string waitMsg = frmWaiting.Message;
            frmWaiting.Dispose();
            if (!string.IsNullOrEmpty(waitMsg) || result == null)
            {
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(waitMsg) ? "获取日结记录失败." : waitMsg);
                return;
            }
            // On a service-level failure the server's msg is shown when present, otherwise the
            // result's ErrorMessage.
            if (!result.IsSuccess || result.Data == null || !result.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(result.Data != null && !string.IsNullOrEmpty(result.Data.msg) ? result.Data.msg : result.ErrorMessage);
                return;
            }
            // An empty data string gives a null query, which the loop treats as an empty list, so
            // the grid shows headers only.
            APIDayEndQuery query = string.IsNullOrEmpty(result.Data.data) ? null : new JsonFile<APIDayEndQuery>().GetInstanceByStr(result.Data.data);
            DataTable dt = new DataTable();
            dt.Columns.Add("日结开始");
            dt.Columns.Add("日结结束");
            dt.Columns.Add("合计金额");
            dt.Columns.Add("日结人");
            dt.Columns.Add("日结时间");
            foreach (DayEndH h in query?.records ?? new List<DayEndH>())
            {
                // The row total sums payAmt over the details, with null amounts counting as 0; for
                // example 30.5, null and 20 give 50.50 after N2 formatting, and a missing detail
                // list gives 0.00.
                decimal total = h.posStoreDaydetailList == null ? 0 : h.posStoreDaydetailList.Sum(p => p.payAmt.GetValueOrDefault());
                dt.Rows.Add(h.startDate, h.endDate, total.ToString("N2"), h.createdByName, h.createdTime);
            }
            dgvDayEnd.DataSource = dt;
        }
    }
}
