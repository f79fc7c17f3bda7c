/*
 * Subclasses override BindData(page) to query and fill the grid, then call ShowPage so pageIndex
 * and pageCount are up to date. The page buttons read those two fields to decide whether to call
 * BindData again. Load sets the default range and loads page 1, and Query always starts again at
 * page 1.
 */
using DrasaRia.Common;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    // Shared frame of the ledger lists: a date range, a grid a page at a time, page buttons and
    // close. A list adds its grid columns and fills the grid in BindData.
    public partial class FrmLedgerBase : BaseForm
    {
        protected const int PageSize = 15;
        protected int pageIndex = 1;
        protected int pageCount = 1;

        public FrmLedgerBase()
        {
            InitializeComponent();
        }

        protected virtual void BindData(int page)
        {
        }

        /// <summary>
        /// Equal times pass. Only a begin later than the end is refused, with a message.
        /// </summary>
        protected bool DatesValid()
        {
            if (dtpBegin.Value > dtpEnd.Value)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return false;
            }
            return true;
        }

        protected void ShowPage(int page, int pages, int total)
        {
            pageIndex = page;
            // pageCount never drops below 1. For example, ShowPage(1, 0, 0) shows "1/1页 共0条", and
            // Next page then does nothing.
            pageCount = Math.Max(1, pages);
            lblPage.Text = string.Format("{0}/{1}页 共{2}条", pageIndex, pageCount, total);
        }

        private void FrmLedgerBase_Load(object sender, EventArgs e)
        {
            // The range runs from midnight one month ago to 23:59:59 today, which is midnight
            // tomorrow minus one second, so all of today is included.
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            dgvLedger.AutoGenerateColumns = false;
            BindData(1);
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
