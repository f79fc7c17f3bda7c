using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using System;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    // 会员购买产品记录: one member's product purchases saved on this till, a page at a time.
    public partial class FrmCustProductsLedger : BaseForm
    {
        private const int PageSize = 15;
        private readonly CustMaster cust;
        private int pageIndex = 1;
        private int pageCount = 1;

        public FrmCustProductsLedger(CustMaster cust)
        {
            InitializeComponent();
            this.cust = cust;
        }

        private void FrmCustProductsLedger_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0} {1}", cust.custCode, cust.custName);
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            dgvLedger.AutoGenerateColumns = false;
            BindData(1);
        }

        private void BindData(int page)
        {
            if (dtpBegin.Value > dtpEnd.Value)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }
            // transDate is stored as yyyy-MM-dd text.
            string start = dtpBegin.Value.ToString("yyyy-MM-dd");
            string end = dtpEnd.Value.ToString("yyyy-MM-dd");
            int total = CustBLL.GetInstance().GetCustProductsCount(start, end, cust.id);
            DataSet ds = CustBLL.GetInstance().GetCustProductsLedger(start, end, cust.id, PageSize.ToString(), page.ToString());
            pageIndex = page;
            pageCount = Math.Max(1, (total + PageSize - 1) / PageSize);
            dgvLedger.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            lblPage.Text = string.Format("{0}/{1}页 共{2}条", pageIndex, pageCount, total);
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
