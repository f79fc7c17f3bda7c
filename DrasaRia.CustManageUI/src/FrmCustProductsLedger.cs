/*
 * Shows one member's product purchases for the chosen date range, a page at a time. BindData is
 * the page override: it checks the dates, counts all matching rows, fetches one page from CustBLL
 * and passes the page count to ShowPage.
 */
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using System.Data;

namespace DrasaRia.CustManageUI
{
    // 会员购买产品记录: one member's product purchases saved on this till, a page at a time.
    public partial class FrmCustProductsLedger : FrmLedgerBase
    {
        private readonly CustMaster cust;

        public FrmCustProductsLedger(CustMaster cust)
        {
            InitializeComponent();
            this.cust = cust;
            lblCust.Text = string.Format("会员:{0} {1}", cust.custCode, cust.custName);
        }

        protected override void BindData(int page)
        {
            if (!DatesValid())
            {
                return;
            }
            // transDate is stored as yyyy-MM-dd text.
            string start = dtpBegin.Value.ToString("yyyy-MM-dd");
            string end = dtpEnd.Value.ToString("yyyy-MM-dd");
            int total = CustBLL.GetInstance().GetCustProductsCount(start, end, cust.id);
            DataSet ds = CustBLL.GetInstance().GetCustProductsLedger(start, end, cust.id, PageSize.ToString(), page.ToString());
            // With no table returned the grid is emptied rather than left showing the previous
            // page.
            dgvLedger.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            // Page count rounds up: 45 rows at PageSize 20 gives (45+19)/20 = 3; 0 rows gives 0
            // pages.
            ShowPage(page, (total + PageSize - 1) / PageSize, total);
        }
    }
}
