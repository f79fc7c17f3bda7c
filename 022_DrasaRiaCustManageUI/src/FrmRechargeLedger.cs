using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 充值流水: one member's recharge ledger in a date range, a page at a time.
    /// </summary>
    public partial class FrmRechargeLedger : BaseForm
    {
        private const int PageSize = 15;
        private readonly string custCode;
        private int pageIndex = 1;
        private int pageCount = 1;

        public FrmRechargeLedger(string custCode)
        {
            InitializeComponent();
            this.custCode = custCode;
        }

        private void FrmRechargeLedger_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}", custCode);
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            dgvLedger.AutoGenerateColumns = false;
            BindData(1);
        }

        private void BindData(int page)
        {
            long startDate = Utils.ConvertDataTimeToLong(dtpBegin.Value);
            long endDate = Utils.ConvertDataTimeToLong(dtpEnd.Value);
            if (startDate > endDate)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }
            ResultModel<ResultComData> rm = CustomerBLL.GetInstance().GetCustRechargWithSum(page, PageSize, StoreId, startDate, endDate, custCode);
            if (!rm.IsSuccess || rm.Data == null)
            {
                DrasaRiaMessageBox.ShowMsg("充值流水查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            // Code "1" is an empty ledger: the grid is cleared.
            pageIndex = page;
            pageCount = Math.Max(1, rm.Data.pages);
            dgvLedger.DataSource = rm.Data.code.Equals("0") ? new JsonFile<List<CustRechargeLedgerMaster>>().GetInstanceByStr(rm.Data.records) : null;
            lblPage.Text = string.Format("{0}/{1}页 共{2}条", pageIndex, pageCount, rm.Data.total);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData(1);
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            if (pageIndex > 1)
            {
                BindData(pageIndex - 1);
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (pageIndex < pageCount)
            {
                BindData(pageIndex + 1);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
