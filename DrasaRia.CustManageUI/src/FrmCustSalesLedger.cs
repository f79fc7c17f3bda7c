/*
 * Keeps the member and an optional sales number fixed from construction; each BindData call builds
 * a date filter when no number is given, queries the sales history for one page, parses the JSON
 * reply and passes its rows and page counts to ShowPage.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.CustManageUI
{
    // 会员消费记录: one member's cloud sales in a date range, or one sale by its number, a page at a time.
    public partial class FrmCustSalesLedger : FrmLedgerBase
    {
        private readonly CustMaster cust;
        private readonly string salesNo;

        public FrmCustSalesLedger(CustMaster cust, string salesNo = "", int[] showType = null)
        {
            InitializeComponent();
            this.cust = cust;
            // A null number becomes "" so the Length check in BindData never throws on it.
            this.salesNo = salesNo ?? "";
            lblCust.Text = string.Format("会员:{0} {1}", cust.custCode, cust.custName);
        }

        protected override void BindData(int page)
        {
            long? startDate = null, endDate = null;
            // A given sales number is looked up over all dates.
            if (salesNo.Length == 0)
            {
                if (!DatesValid())
                {
                    // Invalid dates leave the grid and pager as they were.
                    return;
                }
                startDate = Utils.ConvertDataTimeToLong(dtpBegin.Value);
                endDate = Utils.ConvertDataTimeToLong(dtpEnd.Value);
            }
            ResultModel<ResultComDataBinDing> rm = ItemCommealBLL.GetInstance().GetCustSalesHistory(page, PageSize, StoreId, cust.id, startDate, endDate, salesNo, "", "", "SFM", "");
            if (!rm.IsSuccess || rm.Data == null)
            {
                DrasaRiaMessageBox.ShowMsg("消费记录查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            // A reply code other than "0" gives null data, which empties the grid and shows page 1
            // with a total of 0.
            ReturnSalesMaster data = rm.Data.code.Equals("0") ? new JsonFile<ReturnSalesMaster>().GetInstanceByStr(rm.Data.data) : null;
            dgvLedger.DataSource = data == null ? null : data.records;
            ShowPage(page, data == null ? 1 : data.pages, data == null ? 0 : data.total);
        }
    }
}
