/*
 * Shows an item sales statistics report. Filter values from the category, brand, vendor and
 * data-source combo boxes, the two date pickers and the name/code box go to
 * SalesDetailBLL.GetItemSalesList, which runs inside a modal FrmWaiting dialog. The first table of
 * the returned DataSet gets running line numbers and is bound to the grid. The Load handler binds
 * the combo boxes, hides the cost columns and fills the data-source list. The Shown handler then
 * sets the default dates and page size, runs the first query, and only after that subscribes to
 * the pager's page-changed event. The combo boxes must be bound before any query reads their
 * SelectedValue. LoadData writes saleDetailDataTable and isLastPage, and the current-page export
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.ReportUI
{
    /// <summary>
    /// 商品销售统计
    /// </summary>
    public partial class FrmItemSaleList : BaseForm
    {
        public FrmItemSaleList()
        {
            InitializeComponent();
        }

        #region 变量

        /// <summary>
        /// 销售明细存储
        /// </summary>
        private DataTable saleDetailDataTable;

        /// <summary>
        /// 判断是否是最后一页
        /// </summary>
        private bool isLastPage = false;

        #endregion

        #region 事件
        /// <summary>
        /// 查询并加载数据
        /// </summary>
        public void LoadData()
        {
            // Each "all" entry is bound with Id string.Empty, so picking it sends an empty string
            // for that filter.
            string txtCate = comCate.SelectedValue.ToString();
            string txtBramd = comBrand.SelectedValue.ToString();
            string txtVendor = comVendor.SelectedValue.ToString();
           
            string txtNameOrCode = this.txtNameOrCode.Text;
            // Both ends of the range go out as text with seconds. The start defaults to midnight
            // and the end to 23:59:59 of the same day.
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            int pageSize = this.pagerControl1.PageSize;
            int index = this.pagerControl1.PageIndex;
            string itemNoAsc = string.Empty;
            if (comCate.SelectedValue != null)
            {
                itemNoAsc = comCate.SelectedValue.ToString();
            }
            string dbStr = cmbDB.SelectedValue.ToString();
            // The lambda writes to this captured variable. The code reads it only after ShowDialog
            // returns.
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            FrmWaiting form = new FrmWaiting((objYun, args) =>
            {
               result = SalesDetailBLL.GetInstance().GetItemSalesList(txtCate, txtBramd, txtVendor, txtNameOrCode, startTime, endTime, pageSize, index, dbStr);
            }, 30, "正在查询，请稍后...", false, true);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog(this);
            // This only shows the message and falls through to the result check, while export-all
            // returns at this point.
            if (!String.IsNullOrEmpty(form.Message))
            {
                DrasaRiaMessageBox.ShowMsg(form.Message);
            }

            if (result != null && result.Data != null)
            {
                DataTable dataTable = result.Data.Tables[0];
                int count = 1;
                isLastPage = false;
                // Marks the last page. Example: page size 20, page 3, TTLCount 45 gives 60 >= 45,
                // so count becomes 2 and isLastPage is true. On page 1 the flag stays false even
                // when every row fits.
                if (pageSize * index >= result.TTLCount && index > 1)
                {
                    count = count + 1;
                    isLastPage = true;
                }

                // First line number for this page. Example: page 3 with size 20 starts at 41, so
                // numbering continues across pages.
                Int32 addNum = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1;

                Utils.CountTableAddLineNo(dataTable, "LineNo", addNum, count);
                // The copy gives the export buttons a table separate from the one bound to the
                // grid.
                saleDetailDataTable = dataTable.Copy();
                dgvSalesDetailList.CustomGridColumns = new List<string>() { "salesQtyDataGridViewTextBoxColumn" };
                // The quantity format comes from system config on every load and replaces the
                // designer's CustomFormats value.
                dgvSalesDetailList.CustomFormats = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber.ToString();
                dgvSalesDetailList.DataSource = dataTable;
                // The total record count drives the pager's page count.
                pagerControl1.DrawControl(result.TTLCount);
            }
        }

        private void FrmSaleDetailList_Shown(object sender, System.EventArgs e)
        {
            // Start is today at 00:00:00 and end is one second before tomorrow, which covers the
            // whole current day.
            dtpStartTime.Value = DateTime.Now.Date;
            dtpEndTime.Value =DateTime.Today.AddDays(1).AddSeconds(-1);

            txtNameOrCode.EmptyTextTip = "商品条码/名称/货号";

            // The page size must be set before the first LoadData, which reads it.
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            LoadData();

            //注册分页事件
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);
        }

        /// <summary>
        /// 分页显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared. On the same day, a start time later than the end
            // time still passes.
            if (DateTime.Compare(dtpStartTime.Value.Date, dtpEndTime.Value.Date) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间");
                return;
            }
            // A new query always returns to page 1, so a stale page index can't point past the new
            // result.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        /// <summary>
        /// 销售单号回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSaleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        /// <summary>
        /// 商品条码/名称查询回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNameOrCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same query as the query button, starting from page
            // 1.
            if (e.KeyCode == Keys.Enter)
            {
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        /// <summary>
        /// 导出当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPage_Click(object sender, EventArgs e)
        {
            // On the last page the final row is removed before export. It is then replaced by a
            // new empty row, so the table keeps its row count for the next export.
            if (isLastPage)
            {
                saleDetailDataTable.Rows.RemoveAt(saleDetailDataTable.Rows.Count - 1);
                ExcelRenderXLSX.ExportExcel(saleDetailDataTable, this.dgvSalesDetailList, new string[] { "" }, "商品销售统计");
                saleDetailDataTable.Rows.Add(saleDetailDataTable.NewRow());
            }
            else
            {
                ExcelRenderXLSX.ExportExcel(saleDetailDataTable, this.dgvSalesDetailList, new string[] { "" }, "商品销售统计");
            }
        }

        /// <summary>
        /// 导出全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            //查询参数
            string txtCate = comCate.SelectedValue.ToString();
            string txtBramd = comBrand.SelectedValue.ToString();
            string txtVendor = comVendor.SelectedValue.ToString();

            string txtNameOrCode = this.txtNameOrCode.Text;
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string itemNoAsc = string.Empty;
            if (comCate.SelectedValue != null)
            {
                itemNoAsc = comCate.SelectedValue.ToString();
            }
            string dbStr = cmbDB.SelectedValue.ToString();
            DataTable resultTable = new DataTable();
            FrmWaiting form = new FrmWaiting((obj, args) =>
            {
                // Int32.MaxValue as page size with page 1 fetches every matching row in one call.
                // The grid columns define the export layout.
                resultTable = SalesDetailBLL.GetInstance().GetItemSalesList(txtCate, txtBramd, txtVendor, txtNameOrCode, startTime, endTime, Int32.MaxValue, 1, dbStr).Data.Tables[0];
            }, 60, "加载数据中，请稍等...", true, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };


            form.ShowDialog(this);

            string message = form.Message;
            if (!String.IsNullOrEmpty(message))
            {
                DrasaRiaMessageBox.ShowMsg(message);
                // Nothing is exported if the waiting dialog reported a message.
                return;
            }
            // Numbering starts at 1 here, since the whole result is a single page.
            Utils.CountTableAddLineNo(resultTable, "LineNo", 1, 1);
            ExcelRenderXLSX.ExportExcel(resultTable, this.dgvSalesDetailList, new string[] { "" }, "商品销售统计");
        }

        #endregion

        #region 载入供应商、品牌、商品分类combobox数据
        //载入商品分类数据
        public void CategoryDate()
        {
            // A null result becomes an empty list so that the "all" entry can still be inserted.
            List<CategoryMaster> cateGoryList = CategoryBLL.getInstance().GetItemSalesResultMoudle(string.Empty, string.Empty, 100000, 1);
            if (cateGoryList == null)
            {
                cateGoryList = new List<CategoryMaster>();
            }
            //在最上面添加全部一行
            cateGoryList.Insert(0, new CategoryMaster() { Id = string.Empty, CateName = "全部分类" });
            //绑定
            comCate.DataSource = cateGoryList;
            comCate.DisplayMember = "CateName";
            comCate.ValueMember = "Id";
        }

        //载入品牌数据
        public void BrandDate()
        {
            // Same pattern as the category list: null becomes empty, then an "all" row with empty
            // Id goes at the top.
            List<BrandsMaster> brandMaster = BrandsBLL.getInstance().GetItemSalesResultMoudle(string.Empty, 10000, 1);
            if (brandMaster == null)
            {
                brandMaster = new List<BrandsMaster>();
            }
            brandMaster.Insert(0, new BrandsMaster() { Id = string.Empty, BrandName = "全部品牌" });
            comBrand.DataSource = brandMaster;
            comBrand.DisplayMember = "BrandName";
            comBrand.ValueMember = "Id";
        }

        //载入供应商数据
        public void VendorDate()
        {
            // Same pattern for vendors, and the empty Id becomes txtVendor in LoadData.
            List<VendorMaster> vendorMaseter = VendorBLL.getInstance().GetItemSalesResultMoudle(string.Empty, 10000, 1);
            if (vendorMaseter == null)
            {
                vendorMaseter = new List<VendorMaster>();
            }
            vendorMaseter.Insert(0, new VendorMaster() { Id = string.Empty, VendorName = "全部供应商" });
            comVendor.DataSource = vendorMaseter;
            comVendor.DisplayMember = "VendorName";
            comVendor.ValueMember = "Id";
        }


        #endregion

        #region 加载

        private void FrmItemSaleList_Load(object sender, EventArgs e)
        {
            //商品分类
            CategoryDate();
            //供应商
            VendorDate();
            //品牌
            BrandDate();
            //设置列显示隐藏
            SetDisplayCloumn();
            //“更多”加载数据库
            BtnOtherload();
        }
        #endregion
        #region 设置列显示隐藏
        /// <summary>
        /// 设置列显示隐藏
        /// </summary>
        private void SetDisplayCloumn()
        {
            // CommonCommission is a comma-separated list. Any entry equal to "9000" shows the
            // three cost and profit columns and stops. Every other entry hides them until a match
            // appears. Example: "1000,9000" hides them at the first entry, then shows them at the
            // second. An empty or null value keeps them hidden.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commissionIds = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string a in commissionIds)
                {
                    //成本
                    if (a.Equals("9000"))
                    {
                        this.dgvSalesDetailList.Columns["salesCostAmt"].Visible = true;
                        this.dgvSalesDetailList.Columns["lrAmt"].Visible = true;
                        this.dgvSalesDetailList.Columns["lrlAmt"].Visible = true;
                        return;
                    }
                    else
                    {
                        this.dgvSalesDetailList.Columns["salesCostAmt"].Visible = false;
                        this.dgvSalesDetailList.Columns["lrAmt"].Visible = false;
                        this.dgvSalesDetailList.Columns["lrlAmt"].Visible = false;
                    }
                }
            }
            else
            {
                this.dgvSalesDetailList.Columns["salesCostAmt"].Visible = false;
                this.dgvSalesDetailList.Columns["lrAmt"].Visible = false;
                this.dgvSalesDetailList.Columns["lrlAmt"].Visible = false;
            }
        }
        #endregion

        #region 按钮加载数据库
        private void BtnOtherload()
        {
            // Height 44 clips the second row, where the data-source combo sits at y 39 with height
            // 21, until "更多" expands the panel.
            this.panel1.Height = 44;
            List<DBMaster> list = Utils.GetFileDB();
            // The "XTK" entry is inserted first, so it is the default data source passed as dbStr.
            list.Insert(0, new DBMaster() { DBId = "XTK", DBName = "系统库" });
            cmbDB.DataSource = list;
            cmbDB.DisplayMember = "DBName";
            cmbDB.ValueMember = "DBId";
        }
        /// <summary>
        /// The field is static, so its value is shared by every instance of this form and persists
        /// after one closes.
        /// </summary>
        private static int num = 1;
        private void btnOther_Click(object sender, EventArgs e)
        {
            // When IsOdd(num) returns true the panel grows to 84 and shows the data-source row.
            // Otherwise it goes back to 44. num is incremented in both branches.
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
        #endregion
    }
}
