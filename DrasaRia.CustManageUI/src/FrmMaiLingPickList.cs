/*
 * Shows one customer's deposit ledger from the server, fifteen rows per page. Load fills the
 * customer label and binds page 1, and the previous and next buttons rebind a neighbouring page.
 * BindData changes pageIndex and pageCount only after a good reply, so a failed fetch leaves the
 * grid and page as they were.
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
    /// 寄存记录: the member's deposit and pick-up ledger, a page at a time.
    /// </summary>
    public partial class FrmMaiLingPickList : BaseForm
    {
        private const int PageSize = 15;
        private FrmKeyboard frmKeyborad;
        private readonly CustMaster custMaster;
        private int pageIndex = 1;
        private int pageCount = 1;

        public FrmMaiLingPickList(FrmKeyboard keyborad, CustMaster custMaster)
        {
            InitializeComponent();
            this.frmKeyborad = keyborad;
            this.custMaster = custMaster;
        }

        private void FrmMaiLingPickList_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}({1})", custMaster.custName, custMaster.custCode);
            // Must be off before the first bind so the grid shows only the designer's eight
            // columns, each filled through its DataPropertyName.
            dgvLedger.AutoGenerateColumns = false;
            BindData(1);
        }

        private void BindData(int page)
        {
            ResultModel<ResultComData> rm = CustomerBLL.GetInstance().GetCustDepositLeger(page, PageSize, StoreId, null, null, custMaster.id);
            // A reply counts only when the call succeeded, data came back and its code is "0".
            // Otherwise the message shown is the server's msg if present, else a fixed text
            // followed by ErrorMessage.
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "寄存记录查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            pageIndex = page;
            // A server count of 0 pages becomes 1, so an empty ledger reads "1/1页" and the next
            // button does nothing. For example, page 2 of 4 with 52 records reads "2/4页 共52条".
            pageCount = Math.Max(1, rm.Data.pages);
            dgvLedger.DataSource = new JsonFile<List<CustDepoSitLedger>>().GetInstanceByStr(rm.Data.records);
            lblPage.Text = string.Format("{0}/{1}页 共{2}条", pageIndex, pageCount, rm.Data.total);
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
