/*
 * Lists member sales records for a time range, member code or name, and chosen data source, one
 * page at a time. The Load event sets a default range of today and the page size and hooks the
 * pager. The Shown event then binds the data-source combo before the first LoadData, which reads
 * its SelectedValue. LoadData runs the query inside a modal waiting dialog, numbers the rows,
 * keeps a copy for export and redraws the pager. Export either writes that stored page or
 * re-queries every row in one request.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TControl;

namespace DrasaRia.ReportUI
{
    public partial class FrmCustCountList : BaseForm
    {
        /// <summary>
        /// Copy of the last page loaded, used only by the current-page export; null until a load
        /// returns data.
        /// </summary>
        DataTable saleHDataTable = null;
        /// <summary>
        /// True when the page reaches the total record count and is not page 1; the current-page
        /// export reads it.
        /// </summary>
        private bool isLastPage = false;

        public FrmCustCountList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更多按钮的点击计数，奇数时展开
        /// </summary>
        static int num = 1;

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // The watermark hint is set again on every load.
            txtCustCode.EmptyTextTip = "会员编号/名称";
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string custCode = txtCustCode.Text.Trim();
            int pageSize = this.pagerControl1.PageSize;
            int index = this.pagerControl1.PageIndex;
            string strSalesmanId = string.Empty;
            string dbStr = this.cmbDB.SelectedValue.ToString();

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The query runs in the delegate given to FrmWaiting, so result is only read after
            // ShowDialog returns.
            var frm = new FrmWaiting((obj, args) =>
            {
                result = SalesHBLL.GetInstance().GetListForCustSaleHList(startTime, endTime, custCode, pageSize, index, strSalesmanId, dbStr);
            }, 30, "正在查询，请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);

            // The message is shown, but binding still goes ahead if result holds data.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            if (result != null && result.Data != null)
            {
                DataTable dt = result.Data.Tables[0];
                int count = 1;
                this.isLastPage = false;
                // Example: pageSize 20, index 3, TTLCount 45 gives 60 >= 45, so count becomes 2
                // and isLastPage is true; a single page at index 1 keeps count 1.
                if (pageSize * index >= result.TTLCount && index > 1)
                {
                    count++;
                    this.isLastPage = true;
                }
                // First line number of the page, e.g. page 3 of size 20 starts at 41.
                int lineno = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1;
                Utils.CountTableAddLineNo(dt, "LineNo", lineno, count);
                // The copy is kept apart from the bound table, so the export's row removal and
                // re-add do not touch the grid.
                saleHDataTable = dt.Copy();
                this.dgvSaleH.DataSource = dt;
                this.pagerControl1.DrawControl(result.TTLCount);
            }
        }

        /// <summary>
        /// 页面改变重新加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagerControl1_ChangePage(object sender, EventArgs e)
        {
            this.LoadData();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tButton1_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so on the same day a start time later than the end
            // time passes.
            if (DateTime.Compare(this.dtpStartTime.Value.Date, this.dtpEndTime.Value.Date) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间");
                return;
            }
            // A new query always starts from page 1.
            this.pagerControl1.PageIndex = 1;
            LoadData();
        }

        /// <summary>
        /// 回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSalesNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.pagerControl1.PageIndex = 1;
                this.LoadData();
            }
        }

        /// <summary>
        /// 导出当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPage_Click_1(object sender, EventArgs e)
        {
            // On the last page the final row of the copy is left out of the export, and a new
            // empty row is added afterwards so the row count stays the same.
            if (this.isLastPage == true)
            {
                saleHDataTable.Rows.RemoveAt(saleHDataTable.Rows.Count - 1);
                ExcelRenderXLSX.ExportExcel(saleHDataTable, dgvSaleH, new string[0], "会员统计列表");
                saleHDataTable.Rows.Add(saleHDataTable.NewRow());
            }
            else
            {
                ExcelRenderXLSX.ExportExcel(saleHDataTable, dgvSaleH, new string[0], "会员统计列表");
            }
        }

        /// <summary>
        /// 导出所有页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string custCode = txtCustCode.Text.Trim();
            string strSalesmanId = string.Empty;

            string dbStr = this.cmbDB.SelectedValue.ToString();

            // int.MaxValue with page index 1 asks for every matching row in a single page.
            int pageSize = int.MaxValue;
            int pageIndex = 1;
            DataTable toExecl = new DataTable();
            var frm = new FrmWaiting((obj, args) =>
            {
                toExecl = SalesHBLL.GetInstance().GetListForCustSaleHList(startTime, endTime, custCode, pageSize, pageIndex, strSalesmanId, dbStr).Data.Tables[0];
            }, 60, "加载数据中，请稍等...", true, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            string msg = frm.Message;
            // Any message from the waiting dialog stops the export.
            if (!string.IsNullOrEmpty(msg))
            {
                DrasaRiaMessageBox.ShowMsg(msg);
                return;
            }

            // Rows are numbered from 1 across the whole result, with a count of 1.
            Utils.CountTableAddLineNo(toExecl, "LineNo", 1, 1);
            ExcelRenderXLSX.ExportExcel(toExecl, dgvSaleH, new string[0], "会员统计列表");
        }

        /// <summary>
        /// 页面显示完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSaleHList_Shown(object sender, EventArgs e)
        {
            this.BtnOtherload();
            this.LoadData();
        }

        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustCountList_Load(object sender, EventArgs e)
        {
            // Default range covers today from 00:00:00 to 23:59:59.
            this.dtpStartTime.Value = DateTime.Today;
            this.dtpEndTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // The handler is attached here, before Shown triggers the first LoadData.
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_ChangePage);
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
        }

        /// <summary>
        /// 数据访问源显隐绑定
        /// </summary>
        private void BtnOtherload()
        {
            // A height of 44 hides the second row of panel1 that holds the data-source label and
            // combo; 84 shows it.
            this.panel1.Height = 44;
            var list = Utils.GetFileDB();
            // The system entry goes in at index 0, so it is the combo's first and default item.
            list.Insert(0, new DBMaster { DBId = "XTK", DBName = "系统库" });

            this.cmbDB.DataSource = list;
            this.cmbDB.DisplayMember = "DBName";
            this.cmbDB.ValueMember = "DBId";
        }

        /// <summary>
        /// 更多按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOther_Click(object sender, EventArgs e)
        {
            // num is static, so the toggle state is shared by all instances of the form; an odd
            // count expands the panel, and every click increments it.
            if (SalesHBLL.GetInstance().IsOdd(num) == true)
            {
                this.panel1.Height = 84;
                num = num + 1;
            }
            else
            {
                this.panel1.Height = 44;
                num = num + 1;
            }
        }
    }
}
