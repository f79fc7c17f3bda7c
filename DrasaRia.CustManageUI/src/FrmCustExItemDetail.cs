/*
 * Shows a paged grid of member point-exchange records, filtered by member, item, business code and
 * a date range. When the form loads, it sets the search-box hints, sets the start date to the
 * first day of the current month, loads page one and then starts listening for pager changes. Each
 * load copies the filter controls into `dataModel` and replaces null strings with empty ones. It
 * then queries `CustExItemDetailBLL` for one page, numbers the rows, binds them to the grid and
 * redraws the pager from the total count. Searching resets to page 1 before reloading.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.ResultModel;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// Holds item and parent-item codes with a stock quantity; its string properties start as empty
    /// strings rather than null.
    /// </summary>
    public class ItemStock
    {
        /// <summary>
        /// 母商品编号
        /// </summary>
        public string PItemId { get; set; } = "";
        /// <summary>
        /// 母商品代码
        /// </summary>
        public string PItemCode { get; set; } = "";
        /// <summary>
        /// 商品编号
        /// </summary>
        public string ItemId { get; set; } = "";
        /// <summary>
        /// 商品代码
        /// </summary>
        public string ItemCode { get; set; } = "";
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// 库存地点
        /// </summary>
        public string Remark { get; set; } = "";
    }

    /// <summary>
    /// 会员积分兑换明细
    /// </summary>
    public partial class FrmCustExItemDetail : BaseForm
    {
        /// <summary>
        /// Snapshot of the search filters; `SetData` replaces it on every load, and `VertifyData`
        /// and `LoadData` read it.
        /// </summary>
        private DataModel dataModel;
        public FrmCustExItemDetail()
        {
            InitializeComponent();
        }
        #region 方法实现
        /// <summary>
        /// If a control is null, its property keeps its default: null for strings,
        /// `DateTime.MinValue` for dates.
        /// </summary>
        public void SetData()
        {
            var model = new DataModel();
            if (txtCheck != null)
            {
                model.cust = txtCheck.Text;
            }
            if (tboxItem != null)
            {
                model.item = tboxItem.Text;
            }
            if (txboxTransCode != null)
            {
                model.transCode = txboxTransCode.Text;
            }
            if (dtpStartTime != null)
            {
                model.startTime = dtpStartTime.Value;
            }
            if (dtpEndTime != null)
            {
                model.endTime = dtpEndTime.Value;
            }
            dataModel = model;
        }

        /// <summary>
        /// Turns null filter strings into empty strings, so blank filters reach the query as empty
        /// text.
        /// </summary>
        private bool VertifyData()
        {
            if (dataModel.cust == null)
            {
                dataModel.cust = string.Empty;
            }
            if (dataModel.item == null)
            {
                dataModel.item = string.Empty;
            }
            if (dataModel.transCode == null)
            {
                dataModel.transCode = string.Empty;
            }
            if (dataModel == null)
            {
                DrasaRiaMessageBox.ShowMsg("无法获取检索条件！");
                return false;
            }
            return true;
        }
        public void LoadData()
        {
            this.SetData();


            if (!this.VertifyData())
            {
                return;
            }

            // Both dates are sent as date-only strings, so any time of day on the pickers is
            // dropped.
            var resultModel = CustExItemDetailBLL.GetInstance().GetDataList(dataModel.cust, dataModel.item,dataModel.transCode, dataModel.startTime.ToString("yyyy-MM-dd"), dataModel.endTime.ToString("yyyy-MM-dd"), pagerControl1.PageSize, pagerControl1.PageIndex);
            if (resultModel != null)
            {
                // The first row number follows the page position; for example, page 3 with page
                // size 20 gives (3-1)*20+1 = 41.
                var lineNo = ((pagerControl1.PageIndex - 1) * pagerControl1.PageSize) + 1;
                Utils.CountTableAddLineNo(resultModel.Data, "LineNo", lineNo, 0);
                // With auto-generation off, only the designer's columns appear, each matched to
                // data by its `DataPropertyName`, including the `LineNo` column added above.
                dgvEXchangeList.AutoGenerateColumns = false;
                dgvEXchangeList.DataSource = resultModel.Data;

                // The pager is given the total record count, not this page's count, so it can show
                // every page.
                pagerControl1.DrawControl(resultModel.TTLCount);

            }
        }

        #endregion

        #region 事件
        private void FrmCustExItemDetail_Load(object sender, EventArgs e)
        {
            txtCheck.EmptyTextTip = "会员编号/名称搜索";
            tboxItem.EmptyTextTip = "商品编号/名称搜索";
            txboxTransCode.EmptyTextTip = "输入业务编号搜索";
            // Only the start date is set; the end date keeps the picker's own initial value.
            dtpStartTime.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            LoadData();
            // The handler is attached after the first load, so only later page changes trigger
            // reloads.
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// 搜索按钮执行
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Returning to page 1 stops a new filter from asking for a page number beyond its
            // results.
            pagerControl1.PageIndex = 1;
            LoadData();
        }
        /// <summary>
        /// 回车键搜索
        /// </summary>
        private void txtCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the button's click handler, so it also resets the page before
                // searching.
                btnCheck.PerformClick();
            }
        }

        private void tboxItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnCheck.PerformClick();
            }

        }

        private void txboxTransCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnCheck.PerformClick();
            }
        }
        #endregion
    }
}
