/*
 * Sale payment records are queried by staff, sale or serial number, POS id, date range and data
 * source, shown one page at a time in the grid, and exported to Excel either as the current page
 * or as every matching row. The Shown handler binds the data-source combo before the first
 * LoadData call, which matters because LoadData reads cmbDB.SelectedValue. The query button, Enter
 * in two text boxes and pager changes all go through LoadData. LoadData leaves behind a copy of
 * the page and a last-page flag, and the current-page export reads both.
 */
#region using...
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.TControl;

using DrasaRia.ResultModel;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.BLL;
#endregion

namespace DrasaRia.ReportUI
{
    /// <summary>
    /// 收银流水账
    /// </summary>
    public partial class FrmSalePayList : Form
    {
        /// <summary>
        /// Filled by LoadData with a copy of the page's table and read by btnExport_Click; it stays
        /// null until a load returns data.
        /// </summary>
        private DataTable salesPayDT = null;//流水账列表
        /// <summary>
        /// Set in LoadData and read by btnExport_Click to decide whether the trailing total row
        /// must be removed before export.
        /// </summary>
        private bool isLastPage = false;//是否是最后一页
        public FrmSalePayList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化控件元素
        /// </summary>
        public void InitialData()
        {
            // Replaces the designer's page size of 20 with the configured size, so every query
            // uses the configured value.
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            //
            this.txtSaleNo.EmptyTextTip = "单号/流水号";
            this.txtPosId.EmptyTextTip = "收银机编号";
            this.txtNameOrCode.EmptyTextTip = "输入员工编号/名称";
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            string txtStaff = this.txtNameOrCode.Text.Trim();

            string saleNo = txtSaleNo.Text;
            string txtPosId = this.txtPosId.Text;
            string startTime = dtpStartTime.Value.Date.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.Date.ToString("yyyy-MM-dd");

            int pageSize = this.pagerControl1.PageSize;
            int index = this.pagerControl1.PageIndex;
            // Needs cmbDB to be bound already; BtnOtherload does this in the Shown handler just
            // before the first LoadData.
            string dbStr = this.cmbDB.SelectedValue.ToString();//区分数据库类型

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The query runs inside the delegate handed to FrmWaiting, and result is captured by
            // the closure and read only after ShowDialog returns.
            FrmWaiting WaitingUI = new FrmWaiting(delegate
            {
                result = SalesPayBLL.GetInstance().GetSalePayList(txtStaff, saleNo, txtPosId, startTime, endTime, pageSize, index, dbStr);
            }, 30, "正在查询，请稍后...", false, true);
            WaitingUI.StartPosition = FormStartPosition.CenterScreen;
            WaitingUI.ShowDialog(this);
            // A message from the waiting form is shown, but the grid is still refreshed afterwards
            // if result carries data.
            if (!string.IsNullOrEmpty(WaitingUI.Message))
                DrasaRiaMessageBox.ShowMsg(WaitingUI.Message);

            if (result != null && result.Data != null)
            {
                DataTable dt = result.Data.Tables[0];
                //判断是否是最后一页
                isLastPage = pageSize * index >= result.TTLCount && index > 1;

                // Example: pageSize 20, index 3, TTLCount 45 gives 60 >= 45 and 3 > 1, so this is
                // the last page; page 1 is never flagged even when every row fits on it.
                int LineNum = 1;
                if (isLastPage)
                    LineNum = LineNum + 1;//最后一行为合计
                // Numbering continues across pages, so page 3 with size 20 starts at 41.
                int beginIndex = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1;
                Utils.CountTableAddLineNo(dt, "LineNo", beginIndex, LineNum);//添加序号列
                // The copy lets the export edit rows without touching the table bound to the grid.
                salesPayDT = dt.Copy();
                dgvSalePayList.DataSource = dt;
                //给分页控件赋值
                this.pagerControl1.DrawControl(result.TTLCount);
            }
        }
        #region 事件处理
        private void FrmSalePayList_Load(object sender, EventArgs e)
        {
            InitialData();
            // The default range starts seven days before the picker's initial value, and the end
            // date keeps its initial value.
            dtpStartTime.Value = dtpStartTime.Value.AddDays(-7);
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);
        }

        void pagerControl1_changePage(object sender, EventArgs e)
        {
            this.LoadData();
        }

        //查询
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so two times on the same day pass the check.
            if (DateTime.Compare(dtpStartTime.Value.Date, dtpEndTime.Value.Date) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间");
                return;
            }
            pagerControl1.PageIndex = 1;//点击查询的时候回到第一页
            this.LoadData();
        }

        /// <summary>
        /// Enter here reloads from page 1 but skips the start/end date check that btnCheck_Click
        /// makes.
        /// </summary>
        private void txtSaleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                pagerControl1.PageIndex = 1;//点击查询的时候回到第一页
                this.LoadData();
            }
        }

        private void txtPosId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                pagerControl1.PageIndex = 1;//点击查询的时候回到第一页
                this.LoadData();
            }
        }

        //导出
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The last row is removed before export and an empty new row is appended afterwards,
            // so the row count of salesPayDT stays the same.
            if (isLastPage)//如果是最后一页。导出之前去掉合计行。导出之后添加
            {
                salesPayDT.Rows.RemoveAt(salesPayDT.Rows.Count - 1);
                ExcelRenderXLSX.ExportExcel(salesPayDT, dgvSalePayList, new string[] { "None" }, "收银流水表");
                salesPayDT.Rows.Add(salesPayDT.NewRow());
            }
            else
            {
                ExcelRenderXLSX.ExportExcel(salesPayDT, dgvSalePayList, new string[] { "None" }, "收银流水表");
            }
        }

        /// <summary>
        /// 导出全部页
        /// </summary>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            string txtStaff = this.txtNameOrCode.Text.Trim();
            string saleNo = txtSaleNo.Text;
            string txtPosId = this.txtPosId.Text;
            string startTime = dtpStartTime.Value.Date.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.Date.ToString("yyyy-MM-dd");
            string dbStr = this.cmbDB.SelectedValue.ToString();//区分数据库类型

            DataTable resultDt = new DataTable();
            FrmWaiting ui = new FrmWaiting(delegate
            {
                // A page size of int.MaxValue with index 1 returns every matching row in a single
                // page.
                var result = SalesPayBLL.GetInstance().GetSalePayList(txtStaff, saleNo, txtPosId, startTime, endTime, int.MaxValue, 1, dbStr);
                resultDt = result.Data.Tables[0];

            }, 60, "加载数据中，请稍等...", true, true);
            ui.StartPosition = FormStartPosition.CenterScreen;
            ui.ShowDialog(this);
            string msg = ui.Message;
            // Unlike LoadData, any message from the waiting form cancels the export.
            if (!string.IsNullOrEmpty(msg))
            {
                DrasaRiaMessageBox.ShowMsg(msg);
                return;
            }

            // Numbering starts at 1 because all rows come back in one unpaged table.
            Utils.CountTableAddLineNo(resultDt, "LineNo", 1, 1);//添加序号列

            ExcelRenderXLSX.ExportExcel(resultDt, dgvSalePayList, new string[] { "None" }, "收银流水表");
        }

        #endregion

        /// <summary>
        /// Static, so the expand/collapse counter is shared by every instance of this form.
        /// </summary>
        private static int num = 1;

        private void FrmSalePayList_Shown(object sender, EventArgs e)
        {

            BtnOtherload();
            LoadData();//加载数据
        }
        private void BtnOtherload()
        {

            //默认不会出现
            this.panel1.Height = 44;
            //加载下拉框
            List<DBMaster> items = Utils.GetFileDB();
            // Inserted at index 0, so the system library entry is selected by default, and its
            // DBId is passed to the BLL as dbStr.
            items.Insert(0, new DBMaster() { DBId = "XTK", DBName = "系统库" });
            cmbDB.DataSource = items;
            cmbDB.DisplayMember = "DBName";
            cmbDB.ValueMember = "DBId";
        }
        private void btnOther_Click(object sender, EventArgs e)
        {
            // num advances on every click, and the result of IsOdd decides between the expanded
            // height (84) and the collapsed height (44).
            if (SalesHBLL.GetInstance().IsOdd(num))
            {
                panel1.Height = 84;
                num++;
            }
            else
            {
                panel1.Height = 44;
                num++;
            }

        }


    }
}
