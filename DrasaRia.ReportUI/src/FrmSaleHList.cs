/*
 * Lists sale headers one page at a time. Load fills the filter combos and the data-source list,
 * and Shown runs the first query. LoadData reads every filter, calls SalesHBLL.GetListForSaleHList
 * inside a modal FrmWaiting dialog, numbers the rows, binds them to the grid and redraws the pager
 * with the total count. The query button, Enter in the sales-number box and pager page changes all
 * call LoadData; the first two reset to page 1. Export-page writes a kept copy of the current
 * page, while export-all re-queries every row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using System.Data.SqlClient;

namespace DrasaRia.ReportUI
{
    public partial class FrmSaleHList : BaseForm
    {
        /// <summary>
        /// Copy of the last successfully loaded page, taken after line numbers are added;
        /// export-page writes this table and it stays null until LoadData succeeds once.
        /// </summary>
        private DataTable saleHDataTable;
        /// <summary>
        /// 是否是最后一页
        /// </summary>
        private bool isLastPage = false;
        /// <summary>
        /// Static, so this counter is shared by every instance of the form and keeps counting
        /// across openings; btnOther_Click increments it on each click.
        /// </summary>
        private static int num=1;
        public FrmSaleHList()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            string salesNo = txtSalesNo.Text;
            // ToString on SelectedValue needs a selection; SetComboData and BtnOtherload put an
            // entry at index 0 of each combo, so LoadData must not run before Load.
            string staffId = comboStaff.SelectedValue.ToString();
            string saleType = comboSalesType.SelectedValue.ToString();
            // Both times go to the query as text in the same pattern the pickers display.
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string custCode = txtCustCode.Text.Trim();
            string posId = txtPosId.Text.Trim();
            string dbStr = cmbDB.SelectedValue.ToString();
            int pageSize = pagerControl1.PageSize;
            int index = pagerControl1.PageIndex;
            string strSalesmanId = string.Empty;
            if (comSalesMan.SelectedValue != null)
            {
                strSalesmanId = comSalesMan.SelectedValue.ToString();
            }
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The query runs in the delegate FrmWaiting is given; result is captured by the
            // closure and read only after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting((object objYun, EventArgs args) =>
            {
                result = SalesHBLL.GetInstance().GetListForSaleHList(salesNo, staffId, saleType, startTime, endTime, custCode, posId, pageSize, index, strSalesmanId, dbStr);
            }, 30, "正在查询，请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }
            if (result != null && result.Data != null)
            {
                DataTable dt = result.Data.Tables[0];

                int rowCnt = 1;
                isLastPage = false;
                // Marks the last page only past page 1. Example: size 20, page 3, 45 records gives
                // 60 >= 45, so rowCnt becomes 2 and isLastPage is true; a single short page keeps
                // rowCnt at 1.
                if (pageSize * index >= result.TTLCount && index > 1)
                {
                    rowCnt++;
                    isLastPage = true;
                }
                // First line number on this page, e.g. page 3 with size 20 gives 41.
                int from = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize + 1;

                Utils.CountTableAddLineNo(dt, "LineNo", from, rowCnt);

                saleHDataTable = dt.Copy();

                dgvSaleH.DataSource = dt;
                pagerControl1.DrawControl(result.TTLCount);
            }
        }

        private void FrmSaleHList_Load(object sender, EventArgs e)
        {
            SetComboData();
            // Default range is the whole current day, from 00:00:00 to 23:59:59.
            dtpStartTime.Value = DateTime.Today;
            dtpEndTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            txtSalesNo.EmptyTextTip = "销售单单号/流水号搜索";
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_ChangePage);
            // Page size comes from config here, before Shown calls LoadData, so the first query
            // already uses it.
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            // Height 44 clips the second row of filters; only the member-card and POS fields are
            // also hidden explicitly.
            panel1.Height = 44;
            lblCustCode.Visible = false;
            txtCustCode.Visible = false;
            lblPosId.Visible = false;
            txtPosId.Visible = false;
            BtnOtherload();
        }
        private void pagerControl1_ChangePage(object sender, EventArgs e)
        {
            LoadData();
        }

        private void SetComboData()
        {
            List<StaffMaster> staffMasterList = StaffBLL.GetInstance().GetModelListByStaff();
            if (staffMasterList == null)
            {
                staffMasterList = new List<StaffMaster>();
            }

            // The "all cashiers" entry has an empty Id, so choosing it sends an empty string as
            // staffId; the salesman list below does the same.
            staffMasterList.Insert(0, new StaffMaster() { Id = string.Empty, StaffName = "全部收银员" });

            this.comboStaff.DataSource = staffMasterList;
            this.comboStaff.DisplayMember = "StaffName";
            this.comboStaff.ValueMember = "Id";

            List<StaffMaster> SalesmanMasterList = StaffBLL.GetInstance().GetModelListBySalesman();
            if (SalesmanMasterList == null)
            {
                SalesmanMasterList = new List<StaffMaster>();
            }

            SalesmanMasterList.Insert(0, new StaffMaster() { Id = string.Empty, StaffName = "全部导购员" });

            this.comSalesMan.DataSource = SalesmanMasterList;
            this.comSalesMan.DisplayMember = "StaffName";
            this.comSalesMan.ValueMember = "Id";

            DataTable dt = new DataTable("SalesType");
            dt.Columns.Add("TypeMark", typeof(string));
            dt.Columns.Add("TypeName", typeof(string));

            // Type codes sent as saleType: empty for all types, then sale, void, return and
            // wholesale.
            dt.Rows.Add("", "全部类型");
            dt.Rows.Add("S", "销售");
            dt.Rows.Add("V", "取消");
            dt.Rows.Add("R", "退货");
            dt.Rows.Add("W", "批发");

            comboSalesType.DataSource = dt;
            comboSalesType.DisplayMember = "TypeName";
            comboSalesType.ValueMember = "TypeMark";
        }

        private void tButton1_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a start time later than the end time on the
            // same day still passes.
            if (DateTime.Compare(dtpStartTime.Value.Date, dtpEndTime.Value.Date) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间");
                return;
            }

            // Starts a new search at page 1 so the new filters are not applied to a page number
            // left over from the old results.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void txtSalesNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        private void btnExportPage_Click_1(object sender, EventArgs e)
        {
            if (isLastPage)
            {
                // On the last page the final row is removed before export and a new empty row is
                // added back afterwards, so the row count is restored but that row's values are
                // not.
                this.saleHDataTable.Rows.RemoveAt(saleHDataTable.Rows.Count - 1);
                ExcelRenderXLSX.ExportExcel(saleHDataTable, dgvSaleH, new string[0], "销售列表");
                this.saleHDataTable.Rows.Add(saleHDataTable.NewRow());
            }
            else
            {
                ExcelRenderXLSX.ExportExcel(saleHDataTable, dgvSaleH, new string[0], "销售列表");
            }
        }

        /// <summary>
        /// 导出全部页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            string salesNo = txtSalesNo.Text;
            string staffId = comboStaff.SelectedValue.ToString();
            string saleType = comboSalesType.SelectedValue.ToString();
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string custCode = txtCustCode.Text.Trim();
            string posId = txtPosId.Text.Trim();
            string dbStr = cmbDB.SelectedValue.ToString();
            string strSalesmanId = string.Empty;
            if (comSalesMan.SelectedValue != null)
            {
                strSalesmanId = comSalesMan.SelectedValue.ToString();
            }
            DataTable resultTable = new DataTable();
            FrmWaiting frmWaiting = new FrmWaiting((object obj, EventArgs args) =>
            {
                // Int32.MaxValue as the page size with page 1 fetches all matching rows in one
                // call, and those rows are then numbered from 1.
                resultTable = SalesHBLL.GetInstance().GetListForSaleHList(salesNo, staffId, saleType, startTime, endTime, custCode, posId, Int32.MaxValue, 1, strSalesmanId, dbStr).Data.Tables[0];
            }, 60, "加载数据中，请稍等...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            string message = frmWaiting.Message;
            if (!string.IsNullOrEmpty(message))
            {
                DrasaRiaMessageBox.ShowMsg(message);
                // Unlike LoadData, this method stops on an error message and exports nothing.
                return;
            }
            Utils.CountTableAddLineNo(resultTable, "LineNo", 1, 1);
            ExcelRenderXLSX.ExportExcel(resultTable, this.dgvSaleH, new string[0], "销售列表");
        }

        private void FrmSaleHList_Shown(object sender, EventArgs e)
        {
            // The first query runs here, after Load has filled the combos that LoadData reads.
            LoadData();
        }

        private void BtnOtherload()
        {
            panel1.Height = 44;
            List<DBMaster> lstDB = Utils.GetFileDB();
            // The system-library entry goes first, so it is the data source selected by default.
            lstDB.Insert(0, new DBMaster() { DBId = "XTK", DBName = "系统库" });
            cmbDB.DataSource = lstDB;
            cmbDB.DisplayMember = "DBName";
            cmbDB.ValueMember = "DBId";

        }

        private void btnOther_Click(object sender, EventArgs e)
        {
            // The branch depends on SalesHBLL.IsOdd(num). Height 84 shows the second filter row
            // and 44 hides it, and num is incremented in both branches.
            if (SalesHBLL.GetInstance().IsOdd(num))
            {
                panel1.Height = 84;
                lblCustCode.Visible = true;
                txtCustCode.Visible = true;
                lblPosId.Visible = true;
                txtPosId.Visible = true;
                num++;
            }
            else
            {
                panel1.Height = 44;
                lblCustCode.Visible = false;
                txtCustCode.Visible = false;
                lblPosId.Visible = false;
                txtPosId.Visible = false;
                num++;
            }
        }

    }

}
