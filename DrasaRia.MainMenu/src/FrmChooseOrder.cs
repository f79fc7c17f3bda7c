/*
 * Lets the user pick one source document for label printing. The source is chosen by cmbType
 * index: 0 stock-flow orders, 1 cloud purchases and 2 stock-by-map in/out records, all fetched
 * through GoodsTrafficBLL and paged, or 3 local purchases read from SQLite. DataBind keeps each
 * source's raw records in its own list and projects them into rows named
 * orderNo/orderDate/amt/remark, which match the grid's DataPropertyName values. It then passes the
 * total to the pager. Query resets to page 1, and a page change rebinds. OK or a double-click
 * reads the current row's index into the list for the current type and publishes the id, the code
 * and that type's extra outputs.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 标签打印导入单据: 调拨单(云端出入库流水)、云端进货单、出入库单、本地进货单.
    /// </summary>
    public partial class FrmChooseOrder : BaseForm
    {
        /// <summary>
        /// Both flags are copied from chkIsYes and chkBig only when a document is accepted.
        /// </summary>
        public bool IsYes { get; set; }
        public bool isbig { get; set; }
        /// <summary>
        /// Set to "YPR", "OutPut" or the EnumOrder.ORDER_In name for types 1 to 3; type 0 leaves it
        /// unchanged.
        /// </summary>
        public string strOrderType { get; set; }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }
        /// <summary>
        /// Filled only for type 0, from the selected flow record.
        /// </summary>
        public List<recordAllocatingDetail> posStockflowdetailList { get; set; }
        public List<adjustDetailList> adjustPriceDetailList { get; set; }
        /// <summary>
        /// Filled only for type 2, with a one-element list holding the selected record.
        /// </summary>
        public List<StockByMap> StorckBuMap { get; set; }

        /// <summary>
        /// One cache per source type; btnOK_Click indexes the cache for the type selected at the
        /// moment OK is clicked.
        /// </summary>
        private List<recordAllocating> lstFlow;
        private List<PurchaseH> lstYunPurchase;
        private List<StockByMap> lstMap;
        private List<PurchaseHMaster> lstLocal;

        public FrmChooseOrder()
        {
            InitializeComponent();
            dateSdate.Value = DateTime.Now.Date.AddMonths(-1);
            dateEdate.Value = DateTime.Now.Date;
            cmbType.SelectedIndex = 0;
        }

        private void DataBind()
        {
            DateTime start = dateSdate.Value.Date;
            // Last millisecond of the end day, e.g. an end date of 5 March gives 5 March
            // 23:59:59.999, so the whole day is included.
            DateTime end = dateEdate.Value.Date.AddDays(1).AddMilliseconds(-1);
            string orderNo = txtOrderNo.Text.Trim();
            int type = cmbType.SelectedIndex;
            int total = 0;
            object rows = null;
            if (type == 3)
            {
                // Local purchases are not paged, so total is the full list length; the bounds are
                // sent as date-only strings, and an empty order number makes the LIKE pattern
                // "%%".
                lstLocal = PurchaseHBLL.GetInstance().GetModelList(" AND PurchaseDate>=@S AND PurchaseDate<=@E AND PurchaseCode LIKE @Code ORDER BY PurchaseDate DESC",
                    new SQLiteParameter[] { new SQLiteParameter("@S", start.ToString("yyyy-MM-dd")), new SQLiteParameter("@E", end.ToString("yyyy-MM-dd")), new SQLiteParameter("@Code", "%" + orderNo + "%") });
                rows = lstLocal.Select(p => new { orderNo = p.PurchaseCode, orderDate = p.PurchaseDate, amt = p.PurchaseTTLAmt.ToString(), remark = p.Remark }).ToList();
                total = lstLocal.Count;
            }
            else
            {
                // The remote calls run inside FrmWaiting; the lambda writes the captured locals
                // rows and total, which are read only after ShowDialog returns.
                FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
                {
                    if (type == 0)
                    {
                        // Start and end are passed as longs converted by
                        // Utils.ConvertDataTimeToLong, and StoreId is passed in two argument
                        // positions.
                        var result = GoodsTrafficBLL.GetStockFlowrList(pagerControl1.PageIndex, pagerControl1.PageSize, string.Empty, StoreId, string.Empty, Utils.ConvertDataTimeToLong(start), Utils.ConvertDataTimeToLong(end),
                            string.Empty, string.Empty, StoreId, string.Empty, string.Empty, string.Empty, orderNo, string.Empty).Data;
                        lstFlow = result != null && result.records != null ? result.records : new List<recordAllocating>();
                        total = result != null ? result.total : 0;
                        rows = lstFlow.Select(p => new { orderNo = p.orderNo, orderDate = p.createdByTime, amt = p.ttlAmt.ToString(), remark = p.remark }).ToList();
                    }
                    else if (type == 1)
                    {
                        var result = GoodsTrafficBLL.GetselectPagePurchase(StoreId, orderNo, start.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"), string.Empty, pagerControl1.PageIndex, pagerControl1.PageSize).Data;
                        lstYunPurchase = result != null && result.records != null ? result.records : new List<PurchaseH>();
                        total = result != null ? result.total : 0;
                        // Cloud purchases have no amount here, so the amt column stays empty for
                        // this type.
                        rows = lstYunPurchase.Select(p => new { orderNo = p.purchaseCode, orderDate = p.purchaseDate, amt = string.Empty, remark = p.remark }).ToList();
                    }
                    else
                    {
                        var result = GoodsTrafficBLL.GetStockByMapList(pagerControl1.PageIndex, pagerControl1.PageSize, StoreId, Utils.ConvertDataTimeToLong(start), Utils.ConvertDataTimeToLong(end), orderNo, string.Empty).Data;
                        lstMap = result != null && result.records != null ? result.records : new List<StockByMap>();
                        total = result != null ? result.total : 0;
                        rows = lstMap.Select(p => new { orderNo = p.outInCode, orderDate = p.outInDate, amt = p.outInTTLAmt.ToString(), remark = p.remark }).ToList();
                    }
                }, 60, "正在获取单据信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                frmWait.ShowDialog(this);
                // A non-empty Message from the waiting form is shown to the user; rows may then
                // still be null, which unbinds the grid so that OK refuses.
                if (!string.IsNullOrEmpty(frmWait.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWait.Message);
                }
            }
            dgvOrder.DataSource = rows;
            // Redraws the pager from the total, e.g. a total of 45 with a page size of 20 means
            // three pages.
            pagerControl1.DrawControl(total);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A new query starts from the first page before binding.
            pagerControl1.PageIndex = 1;
            DataBind();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvOrder.DataSource == null || dgvOrder.CurrentRow == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择单据");
                return;
            }
            // Rows were projected in list order, so the grid row index is also the index into the
            // cached list.
            int i = dgvOrder.CurrentRow.Index;
            switch (cmbType.SelectedIndex)
            {
                case 0:
                    // A stock-flow order with no detail lines is rejected before any output is
                    // set.
                    if (lstFlow[i].posStockflowdetailList == null || lstFlow[i].posStockflowdetailList.Count == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("该单据没有明细");
                        return;
                    }
                    posStockflowdetailList = lstFlow[i].posStockflowdetailList;
                    OrderId = lstFlow[i].id;
                    OrderCode = lstFlow[i].orderNo;
                    break;
                case 1:
                    strOrderType = "YPR";
                    OrderId = lstYunPurchase[i].id;
                    OrderCode = lstYunPurchase[i].purchaseCode;
                    break;
                case 2:
                    strOrderType = "OutPut";
                    StorckBuMap = new List<StockByMap> { lstMap[i] };
                    OrderId = lstMap[i].id;
                    OrderCode = lstMap[i].outInCode;
                    break;
                default:
                    strOrderType = EnumOrder.ORDER_In.ToString();
                    OrderId = lstLocal[i].Id;
                    OrderCode = lstLocal[i].PurchaseCode;
                    break;
            }
            IsYes = chkIsYes.Checked;
            isbig = chkBig.Checked;
            DialogResult = DialogResult.OK;
        }

        private void dgvOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // A double-click on a data row acts like OK; a header double-click has RowIndex -1
                // and is ignored.
                btnOK_Click(sender, e);
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller receives Cancel.
            Close();
        }
    }
}
