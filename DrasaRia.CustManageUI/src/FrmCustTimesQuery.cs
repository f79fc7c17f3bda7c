/*
 * Shows one member's timed-card ledger a page at a time. Load fills the member line and fetches
 * page 1, and the two page buttons call BindData with the neighbouring page. pageIndex and
 * pageCount change only after a successful fetch, so a failed request leaves the grid, label and
 * paging as they were.
 */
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
    /// 次卡记录: the member's timed-card ledger (buy, consume, refund), a page at a time.
    /// </summary>
    public partial class FrmCustTimesQuery : BaseForm
    {
        /// <summary>
        /// Rows asked for per page; sent to the service as text along with the 1-based page number.
        /// </summary>
        private const int PageSize = 15;
        private readonly CustMaster custMaster;
        private int pageIndex = 1;
        private int pageCount = 1;

        public FrmCustTimesQuery(CustMaster custMaster)
        {
            InitializeComponent();
            this.custMaster = custMaster;
        }

        private void FrmCustTimesQuery_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}({1})", custMaster.custName, custMaster.custCode);
            // Turned off so only the designer's columns show, each filled by its DataPropertyName
            // from the parsed ledger records.
            dgvLedger.AutoGenerateColumns = false;
            BindData(1);
        }

        private void BindData(int page)
        {
            ResultModel<ResultComData> rm = CustomerBLL.GetInstance().GetPosCustitemtimesledger(custMaster.id, PageSize.ToString(), page.ToString(), StoreId);
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                // Uses the service's own message when there is one; otherwise the fixed text is
                // joined with rm.ErrorMessage.
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "次卡记录查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            pageIndex = page;
            // A reply of 0 pages still counts as 1, so the label reads 1/1页 and the next-page
            // button sends nothing.
            pageCount = Math.Max(1, rm.Data.pages);
            dgvLedger.DataSource = new JsonFile<List<CustItemTimesLedger>>().GetInstanceByStr(rm.Data.records);
            lblPage.Text = string.Format("{0}/{1}页 共{2}条", pageIndex, pageCount, rm.Data.total);
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            // Checked against the stored page, so a click on page 1 sends no request.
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
