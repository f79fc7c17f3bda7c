/*
 * Lists a store's pending stock-flow orders one page at a time and shows the selected order's
 * detail lines. It then confirms receipt of that order by sending the received quantity for each
 * detail line to the server. DataBind fetches the page, binds the order grid and the pager, and
 * then calls ShowDetail. ShowDetail and btnOK_Click both find the order through GetCurrentOrder. A
 * successful confirmation calls DataBind again to reload the page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 货流通知：列出门店待入库的货流单，核对实收数量后确认入库
    /// </summary>
    public partial class FrmGoodsDispose : BaseForm
    {
        public FrmGoodsDispose()
        {
            InitializeComponent();
        }

        private void FrmGoodsDispose_Load(object sender, EventArgs e)
        {
            DataBind();
        }

        private void DataBind()
        {
            // Uses the pager's current index and size. A null result clears the order grid and
            // draws the pager with a total of zero.
            QueryGoodsTrafficReturnMaster result = GoodsTrafficBLL.GetqueryPendingStockFlowPage(pagerControl1.PageIndex, pagerControl1.PageSize).Data;
            dgvOrder.DataSource = result != null ? result.records : null;
            pagerControl1.DrawControl(result != null ? result.total : 0);
            // Rebinding replaces the order list, so the detail grid is refreshed here for
            // whichever row is now current.
            ShowDetail();
        }

        private recordes GetCurrentOrder()
        {
            List<recordes> list = dgvOrder.DataSource as List<recordes>;
            // Uses the grid row index directly as the list index, so it depends on the grid rows
            // staying in list order. It returns null when nothing is bound or no row is current.
            return list != null && dgvOrder.CurrentRow != null ? list[dgvOrder.CurrentRow.Index] : null;
        }

        private void ShowDetail()
        {
            recordes order = GetCurrentOrder();
            // Fills in the received quantity as text from transQty only where it is empty. For
            // example, transQty 12 with an empty realTransQty becomes "12", while a value the user
            // already typed is kept. The order objects themselves are changed, so edits survive
            // switching rows until DataBind reloads the page.
            if (order != null && order.posStockflowdetailList != null)
            {
                // 实收数量默认为发货数量
                order.posStockflowdetailList.ForEach(p => p.realTransQty = string.IsNullOrEmpty(p.realTransQty) ? p.transQty.ToString() : p.realTransQty);
            }
            dgvDetail.DataSource = order != null ? order.posStockflowdetailList : null;
        }

        private void dgvOrder_SelectionChanged(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh always returns to the first page before reloading.
            pagerControl1.PageIndex = 1;
            DataBind();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            recordes order = GetCurrentOrder();
            if (order == null || order.posStockflowdetailList == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要确认的货流单");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认货流单[" + order.orderNo + "]入库?") != DialogResult.Yes)
            {
                return;
            }
            // Each confirmation gets a freshly generated stockflowoptlogId.
            doConfirmStockFlowMaster confirm = new doConfirmStockFlowMaster
            {
                stockFlowId = order.id,
                stockflowoptlogId = Utils.GuidToStringID(),
                transStatus = "4",
                remark = txtRemark.Text.Trim(),
                confirmedReqDetails = new List<confirmedReqDetails>()
            };
            foreach (posPurchasedetails detail in order.posStockflowdetailList)
            {
                // The edited received-quantity text is parsed through DataParse.GetDecimal, while
                // freeQty and sortNo are copied from the detail unchanged.
                confirm.confirmedReqDetails.Add(new confirmedReqDetails { detailId = detail.id, realRsvQty = DataParse.GetDecimal(detail.realTransQty).ToString(), realFreeQty = detail.freeQty.ToString(), sortNo = detail.sortNo });
            }
            var result = GoodsTrafficBLL.doConfirmStockFlow(confirm);
            // Only a response code of "0" counts as success. The remark box is then cleared and
            // the current page reloaded.
            if (result != null && result.Data != null && result.Data.code == "0")
            {
                DrasaRiaMessageBox.ShowMsg("货流单[" + order.orderNo + "]确认成功");
                txtRemark.Text = string.Empty;
                DataBind();
            }
            else
            {
                // The server's msg is appended only when a response body exists.
                DrasaRiaMessageBox.ShowMsg("货流单确认失败" + (result != null && result.Data != null ? ":" + result.Data.msg : ""));
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
