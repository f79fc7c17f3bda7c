/*
 * Shows one member's recharge records for the chosen date range, one page at a time. BindData, an
 * override of the ledger base, asks the customer service for the requested page of this member's
 * records in the current store. It passes the page count and total on to ShowPage.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 充值流水: one member's recharge ledger in a date range, a page at a time.
    /// </summary>
    public partial class FrmRechargeLedger : FrmLedgerBase
    {
        private readonly string custCode;

        public FrmRechargeLedger(string custCode)
        {
            InitializeComponent();
            this.custCode = custCode;
            lblCust.Text = string.Format("会员:{0}", custCode);
        }

        protected override void BindData(int page)
        {
            if (!DatesValid())
            {
                return;
            }
            // Both picker values go through Utils into longs for the query; an invalid range has
            // already returned without querying.
            long startDate = Utils.ConvertDataTimeToLong(dtpBegin.Value);
            long endDate = Utils.ConvertDataTimeToLong(dtpEnd.Value);
            ResultModel<ResultComData> rm = CustomerBLL.GetInstance().GetCustRechargWithSum(page, PageSize, StoreId, startDate, endDate, custCode);
            if (!rm.IsSuccess || rm.Data == null)
            {
                // Because this path returns before ShowPage, the grid and pager keep the previous
                // page.
                DrasaRiaMessageBox.ShowMsg("充值流水查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            // Code "1" is an empty ledger: the grid is cleared.
            dgvLedger.DataSource = rm.Data.code.Equals("0") ? new JsonFile<List<CustRechargeLedgerMaster>>().GetInstanceByStr(rm.Data.records) : null;
            ShowPage(page, rm.Data.pages, rm.Data.total);
        }
    }
}
