using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    // 会员消费记录: one member's cloud sales in a date range, or one sale by its number, a page at a time.
    public partial class FrmCustSalesLedger : BaseForm
    {
        private const int PageSize = 15;
        private readonly CustMaster cust;
        private readonly string salesNo;
        private int pageIndex = 1;
        private int pageCount = 1;

        public FrmCustSalesLedger(CustMaster cust, string salesNo = "", int[] showType = null)
        {
            InitializeComponent();
            this.cust = cust;
            this.salesNo = salesNo ?? "";
        }

        private void FrmCustSalesLedger_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0} {1}", cust.custCode, cust.custName);
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            dgvLedger.AutoGenerateColumns = false;
            BindData(1);
        }

        private void BindData(int page)
        {
            long? startDate = null, endDate = null;
            // A given sales number is looked up over all dates.
            if (salesNo.Length == 0)
            {
                startDate = Utils.ConvertDataTimeToLong(dtpBegin.Value);
                endDate = Utils.ConvertDataTimeToLong(dtpEnd.Value);
                if (startDate > endDate)
                {
                    DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                    return;
                }
            }
            ResultModel<ResultComDataBinDing> rm = ItemCommealBLL.GetInstance().GetCustSalesHistory(page, PageSize, StoreId, cust.id, startDate, endDate, salesNo, "", "", "SFM", "");
            if (!rm.IsSuccess || rm.Data == null)
            {
                DrasaRiaMessageBox.ShowMsg("消费记录查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            ReturnSalesMaster data = rm.Data.code.Equals("0") ? new JsonFile<ReturnSalesMaster>().GetInstanceByStr(rm.Data.data) : null;
            pageIndex = page;
            pageCount = data == null ? 1 : Math.Max(1, data.pages);
            dgvLedger.DataSource = data == null ? null : data.records;
            lblPage.Text = string.Format("{0}/{1}页 共{2}条", pageIndex, pageCount, data == null ? 0 : data.total);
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
