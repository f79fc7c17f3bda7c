/*
 * Runs the clearance-take calculation for the take id given to the constructor, then loads that
 * take's item details page by page from the server into dgvDetail. The query button, Enter in the
 * item box and page changes all go through DataBind, which reads the item filter and the pager's
 * current page. Auditing sends the same request as the calculation and returns OK to the caller
 * only on success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using Newtonsoft.Json;

namespace DrasaRia.StockManage
{
    /// <summary>
    /// 出清盘点结果：计算并查询刚提交的出清盘点单的商品明细（损耗、损耗率），审核后生效
    /// </summary>
    public partial class FrmQueryClearTake : BaseForm
    {
        /// <summary>
        /// 出清盘点单Id
        /// </summary>
        private readonly string stkId;

        public FrmQueryClearTake(string outStkId)
        {
            InitializeComponent();
            stkId = outStkId;
        }

        /// <summary>
        /// Builds a fresh request on each call from stkId and the store settings, with
        /// missResetZero fixed to "1", so the calculation and the audit send identical fields.
        /// </summary>
        private CloudClearAuditMaster GetAuditMaster()
        {
            return new CloudClearAuditMaster { storeId = StoreId, storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode, stkId = stkId, missResetZero = "1" };
        }

        private void FrmQueryClearTake_Load(object sender, EventArgs e)
        {
            ReturnGoodsTraffic calc = CloudClearTakeBLL.DoCalculate(GetAuditMaster());
            // A null reply or any code other than "0" is a failure, and the server's msg is
            // appended only when a reply exists. Details load afterwards either way.
            if (calc == null || calc.code != "0")
            {
                DrasaRiaMessageBox.ShowMsg("出清盘点计算失败" + (calc != null ? ":" + calc.msg : ""));
            }
            DataBind();
        }

        private void DataBind()
        {
            var result = CloudClearTakeBLL.GetPosDailystkdetail(txtItem.Text.Trim(), pagerControl1.PageIndex, pagerControl1.PageSize, StoreId, stkId);
            ResultComData data = result.Data;
            // On failure the grid and pager are reset to zero rows. A non-"0" code with an empty
            // ErrorMessage clears the grid without any message.
            if (data == null || data.code != "0")
            {
                dgvDetail.DataSource = null;
                pagerControl1.DrawControl(0);
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                }
                return;
            }
            // records is a JSON array string, and total, not the deserialized row count, sets the
            // page count.
            dgvDetail.DataSource = JsonConvert.DeserializeObject<List<DailyStkDetail>>(data.records);
            pagerControl1.DrawControl(data.total);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Returning to page 1 keeps a new filter from opening on a page past its result count.
            pagerControl1.PageIndex = 1;
            DataBind();
        }

        private void txtItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnQuery_Click(sender, e);
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void btnAudit_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认审核出清盘点单?") != DialogResult.Yes)
            {
                return;
            }
            ReturnGoodsTraffic audit = CloudClearTakeBLL.StkClearAudit(GetAuditMaster());
            if (audit != null && audit.code == "0")
            {
                DrasaRiaMessageBox.ShowMsg("出清盘点单审核成功");
                // The form stays open after a failed audit so it can be retried.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("出清盘点单审核失败" + (audit != null ? ":" + audit.msg : ""));
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
