/*
 * Shows the current store's advance orders in a paged grid and acts on them. Bind turns the header
 * filters into query codes and runs ItemBLL.GetSalesadVanceOrderPage inside a FrmWaiting dialog.
 * It then converts the returned records to a DataTable, adds link-text columns and passes the
 * table to SetGridData, which numbers the rows and redraws the pager. The last non-empty result is
 * cached in returnSalesAdvanceOrderHMasterDetail and AppointmentList, and the cell-click, reprint
 * and cancel handlers look orders up there. Detail lines are fetched on first use and stored back
 * on each record. Cancelling an order calls the server, then writes the returned payment row to
 * the local sales database and, when handover is on, a handover detail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TLog;
using DrasaRia.StockManage;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using DrasaRia.API;
using DrasaRia.ItemManageUI;
namespace DrasaRia.MainMenu
{
    public partial class FrmAdVanceOrder :BaseForm
    {
        #region 成员变量

        /// <summary>
        /// Holds the last query result that had records. It is only assigned in Bind when records
        /// is non-empty. The dgvItem and dgvMingxi click handlers find order headers and their
        /// cached details here.
        /// </summary>
        private ReturnSalesAdvanceOrderHMaster returnSalesAdvanceOrderHMasterDetail;
        /// <summary>
        /// Total record count reported by the server. Bind sets it only when records came back, and
        /// SetGridData passes it to the pager.
        /// </summary>
        private int count;
        #endregion

        #region 属性
        public FrmMsMain frmMsMain { get; set; }

        /// <summary>
        /// 存储当前页预约单数据
        /// </summary>
        private List<recordAdvanceOrderH> AppointmentList { get; set; }

        /// <summary>
        /// 预约商品明细列表
        /// </summary>
        private List<SalesAdvanceOrderDetail> ItemCommealList { get; set; }

        /// <summary>
        /// 选中的会员信息
        /// </summary>
        public CustMaster SelectCustomer { get; set; }

        public FrmKeyboard frmKeyborad { get; set; }

        /// <summary>
        /// Read only in the ShopOk branch of dgvItem_CellClick. MaiZhang or KuCun makes that branch
        /// also call CommonSales.RefreshAdvance.
        /// </summary>
        public CashType CashTypes { get; set; }
        /// <summary>
        /// Used in the ShopOk branch to fetch a customer by custCode. Its SelectCustMaster is read
        /// right after GetCustomerForCloud returns.
        /// </summary>
        CommonCust comCust = new CommonCust();
        #endregion

        #region 初始化
        /// <summary>
        /// InitializeComponent must run first so that every control exists before InitConstructed
        /// sets values on it.
        /// </summary>
        public FrmAdVanceOrder()
        {
            InitializeComponent();
            InitConstructed();
        }
        private void InitConstructed()
        {
            this.dgvItem.AllowUserToResizeColumns = false;
            this.dgvItem.AllowUserToResizeRows = false;
            this.dgvItem.AllowUserToResizeColumns = false;
            // With AutoGenerateColumns off, only the designer columns appear. DataTable columns
            // without a matching DataPropertyName, such as id fields beyond the hidden ones, add
            // no visible columns.
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvMingxi.AutoGenerateColumns = false;

            // Default range is seven days. Start is SysConfig.CurrentDateTime and end is six days
            // on from the machine clock, e.g. start on the 1st gives an end on the 7th.
            dtpStartTime.Value = SysConfig.CurrentDateTime;
            dtpEndTime.Value = DateTime.Now.AddDays(6);

            this.ItemCommealList = new List<SalesAdvanceOrderDetail>();

            // Index 0 selects the first designer item in each box: 本店下单, 预约订单 and 下单时间. Bind
            // compares the selected text against the other items to pick its codes, so these
            // defaults send "1".
            cmborderMode.SelectedIndex = 0;
            cmbbusType.SelectedIndex = 0;
            cmbqueryMode.SelectedIndex = 0;

            // These entries replace the designer items of cmborderStatus. Bind sends the Key as
            // orderStatus: "" for 全部订单, or "0" to "3" for the four stages listed.
            List<DictionaryEntry> oList = new List<DictionaryEntry>();

            oList.Add(new DictionaryEntry { Key = "", Value = "全部订单" });
            oList.Add(new DictionaryEntry { Key = "0", Value = "待接单" });
            oList.Add(new DictionaryEntry { Key = "1", Value = "已接单" });
            oList.Add(new DictionaryEntry { Key = "2", Value = "已制作" });
            oList.Add(new DictionaryEntry { Key = "3", Value = "已完成" });

            // The data source is set before DisplayMember and ValueMember, and SelectedIndex 0
            // then leaves 全部订单 with key "" selected.
            cmborderStatus.DataSource = oList;
            cmborderStatus.DisplayMember = "Value";
            cmborderStatus.ValueMember = "Key";
            cmborderStatus.SelectedIndex = 0;
        }

        #endregion


        /// <summary>
        /// 关闭
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 新建预约单
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Opens the add dialog modally in "add" mode. Only an OK result re-queries, and the
            // using block disposes the dialog after it closes.
            using (FrmAppointmentAdd frmAdvanceAdd = new FrmAppointmentAdd("add"))
            {
                frmAdvanceAdd.StartPosition = FormStartPosition.CenterScreen;
                frmAdvanceAdd.Owner = this;              
                frmAdvanceAdd.ShowDialog();
                if (frmAdvanceAdd.DialogResult == DialogResult.OK)
                {
                    //退出重新查询
                    Bind();
                }
            }
        }
        
        /// <summary>
        /// 全选
        /// </summary>
        private void chbChose_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the dgvCheckBox cell of every row on the current page. These are the checkbox
            // values btnDelete_Click and btnRefund_Click later read.
            if (chbChose.Checked == true)
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
            else
            {

                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }

        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void FrmAppointment_Load(object sender, EventArgs e)
        {
            // Picks rows per page from the primary screen height: 11 when it is 768 pixels or
            // less, otherwise 18, replacing the designer value of 20. This must happen before the
            // first Bind because Bind sends PageSize to the server.
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                pagerControl1.PageSize = 11;
            }
            else
            {
                pagerControl1.PageSize = 18;
            }
            // The title bar colour comes from BaseForm.GetColor. The next lines override the
            // designer row colours of both grids.
            this.pnlTitle.BackColor = base.GetColor();
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.dgvItem.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");

            this.dgvMingxi.EnableHeadersVisualStyles = false;
            this.dgvMingxi.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.dgvMingxi.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");

            // The watermark lists what the keyword box searches, matching the fuzzySearch argument
            // Bind sends.
            TextBoxTool.SetWatermark(this.txtKeyword, "单号/姓名/电话");

            // The pager handler is attached before the first Bind, so every later page change
            // re-queries through pagerControl1_changePage.
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);

            //进行一次刷新
            Bind();
            // Centres the title in the panel. For example, a panel 1307 wide and a label 88 wide
            // give x = (1307 - 88) / 2 = 609.
            lblTitle.Location = new Point((pnlTitle.Width - this.lblTitle.Width) / 2, this.lblTitle.Location.Y);
        }

        /// <summary>
        /// 翻页事件
        /// </summary>
        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            // The pager has already updated PageIndex, so a plain Bind loads the chosen page with
            // the same filters.
            Bind();
        }

        /// <summary>
        /// 绑定到表格
        /// </summary>
        private void Bind()
        {
            string fuzzySearch =this.txtKeyword.Text.Trim();
            // Both pickers use the custom "yyyy-MM-dd" format, so their Text is sent as a date
            // string. The empty-text fallbacks mirror the defaults set in InitConstructed.
            string startTimeStr = this.dtpStartTime.Text.Trim();
            if (string.IsNullOrEmpty(startTimeStr))
            {
                startTimeStr = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
            }
            string endTimeStr = this.dtpEndTime.Text.Trim();
            if (string.IsNullOrEmpty(endTimeStr))
            {
                endTimeStr = DateTime.Now.AddDays(6).ToString("yyyy-MM-dd");
            }
            // string.Concat turns a null SelectedItem into "", so anything other than 异店下单 keeps
            // orderMode "1". The same pattern gives busType "2" only for 网店订单.
            string orderMode = "1";
            if (string.Concat(this.cmborderMode.SelectedItem).Equals("异店下单"))
            {
                orderMode = "2";
            }
            string busType = "1";
            if (string.Concat(this.cmbbusType.SelectedItem).Equals("网店订单"))
            {
                busType = "2";
            }
            // SelectedValue is the DictionaryEntry Key bound in InitConstructed. Concat makes a
            // null value "", the same as 全部订单.
            string orderStatus = string.Concat(this.cmborderStatus.SelectedValue);
            
            // queryMode "1" filters by order time and "2" by pickup time, following the two
            // cmbqueryMode items.
            string queryMode = "1";
            if (string.Concat(this.cmbqueryMode.SelectedItem).Equals("取货时间"))
            {
                queryMode = "2";
            }

            DataTable dt = null;
            ReturnSalesAdvanceOrderHMaster returnSalesAdvanceOrderHMaster = null;
            // The lambda fills the captured local, which is read after ShowDialog returns. A
            // non-empty frm.Message ends Bind before the grid is touched, so the old page stays
            // shown. The literals "ST" and the empty strings are passed to the query unchanged.
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                returnSalesAdvanceOrderHMaster = ItemBLL.GetSalesadVanceOrderPage(base.StoreId, startTimeStr, endTimeStr, orderMode, queryMode, busType, "ST", "", orderStatus, "", "", fuzzySearch, pagerControl1.PageIndex, pagerControl1.PageSize).Data;
            }, 30, "正在查询预约信息,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return;
            }

            // Only a non-empty result replaces the cache. Otherwise dt stays null, and SetGridData
            // binds null, which empties the grid.
            if (returnSalesAdvanceOrderHMaster != null
                && returnSalesAdvanceOrderHMaster.records != null
                && returnSalesAdvanceOrderHMaster.records.Count > 0)
            {
                returnSalesAdvanceOrderHMasterDetail = returnSalesAdvanceOrderHMaster;
                AppointmentList = returnSalesAdvanceOrderHMaster.records;

                // The three added columns carry the link texts 明细, 修改 and 详情. The designer link
                // columns bind to them by DataPropertyName, so each row shows its own link text.
                dt = JsonFile<API.recordAdvanceOrderH>.ToDataTable(returnSalesAdvanceOrderHMaster.records);

                dt.Columns.Add("checkDetail", typeof(string));
                dt.Columns.Add("Operation", typeof(string));
                dt.Columns.Add("lookOrder", typeof(string));
                foreach (DataRow dr in dt.Rows)
                {
                    dr["checkDetail"] = "明细";
                    dr["Operation"] = "修改";
                    dr["lookOrder"] = "详情";
                }
                count = returnSalesAdvanceOrderHMaster.total;
            }
            SetGridData(dt, count);
        }

        /// <summary>
        /// 表格数据绑定
        /// </summary>
        /// <param name="dt"></param>
        private delegate void DataBindGrid(DataTable dt, int count);

        /// <summary>
        /// Re-enters itself through Invoke when called off the UI thread, because grid and pager
        /// changes must run on the thread that owns them.
        /// </summary>
        private void SetGridData(DataTable dt, int count)
        {
            if (InvokeRequired)
            {
                this.Invoke(new DataBindGrid(SetGridData), new object[] { dt, count });
                return;
            }
            if (dt != null)
            {
                // Row numbers continue across pages as (PageIndex - 1) * PageSize + i + 1. For
                // example, page 3 with 18 rows per page numbers its first row 37.
                if (!dt.Columns.Contains("sortNo"))
                {
                    DataColumn c = new DataColumn();
                    c.ColumnName = "sortNo";
                    dt.Columns.Add(c);
                }
                for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["sortNo"] = ((this.pagerControl1.PageIndex - 1) * pagerControl1.PageSize) + i + 1;
                }
            }
            this.dgvItem.RowTemplate.Height = 40;
            // Clearing DataSource and refreshing before assigning dt drops the old binding, so
            // columns and rows are rebuilt from the new table.
            this.dgvItem.DataSource = null;
            this.dgvItem.Refresh();
            this.dgvItem.DataSource = dt;
            // DrawControl redraws the pager from the total count, which is how the page count
            // follows each query.
            pagerControl1.DrawControl(count);
        }

        /// <summary>
        /// 表格行单击事件
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Each branch below tests the clicked column by name and ignores the header row (index
            // -1). The checkDetail and Operation tests ignore case, while lookOrder reads
            // CurrentCell and compares exactly.
            string ids = "";
            if (e.RowIndex != -1 && String.Compare(dgvItem.Columns[e.ColumnIndex].Name, "checkDetail", true) == 0)
            {
                //如果是空行
                if (dgvItem.Rows[e.RowIndex].Cells["sortNo"].Value == DBNull.Value) return;

                try
                {
                    // Takes the order id from the DataTable row at the same index as the clicked
                    // grid row. Any exception is logged and the click ignored.
                    DataRow row = ((DataTable)dgvItem.DataSource).Rows[e.RowIndex];
                    ids = row["id"].ToString();                    
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogByError(
                        string.Format("预约项目商品列表：获取表格信息失败，失败信息：{0}", ex.ToString()));
                    return;
                }
                // Switches to the second tab, which holds dgvMingxi, before filling it.
                tabControl1.SelectTab(1);
                List<recordAdvanceOrderH> lst = returnSalesAdvanceOrderHMasterDetail.records;
                lst = lst.Where(p => p.id == ids).ToList();
                if (lst != null && lst.Count > 0)
                {
                    recordAdvanceOrderH advanceOrderH = lst[0];
                    this.dgvMingxi.RowTemplate.Height = 40;
                    this.dgvMingxi.DataSource = null;
                    this.dgvMingxi.Refresh();
                    // Details missing from the cached record are fetched as page 1 of size 10000
                    // and stored back on the record. Later clicks, reprint and the dgvMingxi popup
                    // then reuse them.
                    List<recordAdvanceOrderDetail> List = advanceOrderH.details;
                    if (List == null)
                    {
                        List = ItemBLL.getInstance().GetSalesadVanceOrderDetailPage(advanceOrderH.storeId, advanceOrderH.id, "", 1, 10000).Data;
                    }
                    advanceOrderH.details = List;
                    // Only lines whose isPresent is "0" are listed, with null treated as "". The
                    // other lines stay in details and are reached through parentId in
                    // dgvMingxi_CellClick.
                    List = List.FindAll(p => (p.isPresent ?? "") == "0");
                    this.dgvMingxi.DataSource = List;
                }
            }
            // The Operation column is hidden in the designer. When reached, it refuses rows whose
            // useStatus is "1" and otherwise returns to the list tab.
            if (e.RowIndex != -1 && String.Compare(dgvItem.Columns[e.ColumnIndex].Name, "Operation", true) == 0)
            {
                //如果是空行
                if (dgvItem.Rows[e.RowIndex].Cells["sortNo"].Value == DBNull.Value) return;

                try
                {
                    DataRow row = ((DataTable)dgvItem.DataSource).Rows[e.RowIndex];
                    ids = row["id"].ToString();
                    if (row["useStatus"].ToString() == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("预约项目已完成,无法修改.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogByError(
                        string.Format("预约项目商品列表：获取表格信息失败，失败信息：{0}", ex.ToString()));
                    return;
                }
                tabControl1.SelectTab(0);
            }

            // Finds the order by advanceNo rather than id, then shows it in FrmAdVanceView with
            // its detail lines, fetching them if none are cached.
            if (e.RowIndex != -1 &&dgvItem.CurrentCell.OwningColumn.Name.Equals("lookOrder"))
            {
                DataTable dt = (DataTable)dgvItem.DataSource;
                DataRow currentRow = dt.Rows[e.RowIndex];
                
                recordAdvanceOrderH recordAdvanceOrderHMasterDetail = returnSalesAdvanceOrderHMasterDetail.records
                        .Find(p => p.advanceNo.Equals(currentRow["advanceNo"].ToString()));
                if (recordAdvanceOrderHMasterDetail != null)
                {
                    List<recordAdvanceOrderDetail> List = recordAdvanceOrderHMasterDetail.details;
                    if (List == null)
                    {
                        List = ItemBLL.getInstance().GetSalesadVanceOrderDetailPage(recordAdvanceOrderHMasterDetail.storeId, recordAdvanceOrderHMasterDetail.id, "", 1, 10000).Data;
                    }

                    // An order with no detail lines opens nothing.
                    if (List == null || List.Count == 0) { return; }
                    using (FrmAdVanceView frmAdVanceView = new FrmAdVanceView())
                    {
                        frmAdVanceView.AdvanceOrderH = recordAdvanceOrderHMasterDetail;
                        frmAdVanceView.LstAdvanceDetail = List;
                        frmAdVanceView.StartPosition = FormStartPosition.CenterScreen;
                        frmAdVanceView.ShowDialog();
                        // Re-queries the current page after the view closes, which replaces the
                        // cached result.
                        Bind();
                    }
                }
            }


            // Copies the chosen order into the shared CommonSales state and sets this form's
            // DialogResult to Yes for the caller.
            if (e.RowIndex != -1 && String.Compare(dgvItem.Columns[e.ColumnIndex].Name, "ShopOk", true) == 0) //到店 
            {
                // Clearing first keeps lines from an earlier click out of ItemCommealList.
                if (ItemCommealList != null && ItemCommealList.Count > 0) { ItemCommealList.Clear(); }            

                //如果是空行
                if (dgvItem.Rows[e.RowIndex].Cells["sortNo"].Value == DBNull.Value) return;
                try
                {
                    DataRow row = ((DataTable)dgvItem.DataSource).Rows[e.RowIndex];
                    ids = row["id"].ToString();
                    if (row["useStatus"].ToString() == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("预约项目已完成,无法到店.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogByError(string.Format("预约项目商品列表：获取表格信息失败，失败信息：{0}", ex.ToString()));
                    return;
                }
                tabControl1.SelectTab(0);
                // Takes the first cached header whose id matches the clicked row.
                recordAdvanceOrderH salesAdvanceOrderHMaster = this.returnSalesAdvanceOrderHMasterDetail.records.Where(p => p.id == ids).ToList()[0];
                if (salesAdvanceOrderHMaster != null)
                {
                    if (salesAdvanceOrderHMaster.details == null)
                    {
                        salesAdvanceOrderHMaster.details = ItemBLL.getInstance().GetSalesadVanceOrderDetailPage(salesAdvanceOrderHMaster.storeId, salesAdvanceOrderHMaster.id, "", 1, 10000).Data;
                    }
                    // Maps each API detail to a SalesAdvanceOrderDetail field by field, keeping
                    // sortNo and the prices.
                    foreach (API.recordAdvanceOrderDetail item in salesAdvanceOrderHMaster.details)
                    {
                        SalesAdvanceOrderDetail model = new SalesAdvanceOrderDetail();
                        model.id = item.id;
                        model.advanceOrderId = item.advanceOrderId;
                        model.storeId = item.storeId;
                        model.storeName = item.storeName;
                        model.itemId = item.itemId;
                        model.itemCode = item.itemCode;
                        model.itemName = item.itemName;
                        model.itemQty = item.itemQty;
                        model.itemRetailPrice = item.itemRetailPrice;
                        model.sortNo = item.sortNo;
                        ItemCommealList.Add(model);
                    }
                    
                    // Clears the shared advance list, the POS sale and the item stock list, so
                    // only this order is carried forward.
                    CommonSales.AdvanceOrder.Clear();
                    CommonSales.PosSalesByClear();
                    CommonSales.GetInstance().LstItemStock.Clear();
                    SelectCustomer = null;
                    // The customer is looked up only when the order has a custCode; otherwise
                    // SelectCustomer stays null.
                    if (!string.IsNullOrEmpty(salesAdvanceOrderHMaster.custCode))
                    {
                        string data = "";
                        AccessType accessType = AccessType.Legal;
                        comCust.GetCustomerForCloud(salesAdvanceOrderHMaster.custCode, "1", "", ref data, ref accessType);
                        SelectCustomer = comCust.SelectCustMaster;
                    }
                    // The entry carries the order id as Key, the deposit as Value, the order
                    // number and the customer.
                    CommonSales.AdvanceOrder.Add(new BaseForm.ComParam
                    {
                        Key = salesAdvanceOrderHMaster.id,
                        Value = salesAdvanceOrderHMaster.payAmt,
                        OrderNo = salesAdvanceOrderHMaster.advanceNo,
                        Customer = this.SelectCustomer
                    });
                    if (ItemCommealList != null)
                    {
                        if (CashTypes == CashType.MaiZhang || CashTypes == CashType.KuCun)
                        {
                            CommonSales.RefreshAdvance(salesAdvanceOrderHMaster, SelectCustomer);
                        }
                    }
                    
                    // On a form shown modally, setting DialogResult closes it and returns Yes to
                    // the caller.
                    this.DialogResult = DialogResult.Yes;
                }
            }
        }

        /// <summary>
        /// 删除预约单
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //获取当前页数据
            List<recordAdvanceOrderH> pageList = AppointmentList;
            // A checked grid row i is mapped to AppointmentList[i]. The DataTable was built from
            // that list in the same order, so the two indexes line up.
            List<string> ids = new List<string>();
            for (int i = 0; i < this.dgvItem.RowCount; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)this.dgvItem.Rows[i].Cells["dgvCheckBox"]).Value) == true)
                {
                    recordAdvanceOrderH advanceOrderH = pageList[i];
                    if (advanceOrderH != null)
                    {
                        ids.Add(advanceOrderH.id);
                    }
                }
            }
            if (ids == null || ids.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", "提示");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录") == DialogResult.No)
            {
                return;
            }
            // Sends all collected ids in one PosAppointmentDelete call with
            // HttpOperate.UpdateOrCancel.
            ResultModel<WaimaiReturnData> rm = ItemBLL.getInstance().PosAppointmentDelete(ids, HttpOperate.UpdateOrCancel);
            if (rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除成功", "提示");
                // Joins the ids for the log with a trailing comma, e.g. ids a and b give "a,b,".
                string msg = "";
                foreach (var value in ids)
                {
                    msg += value + ",";
                }
                TLog.Log.SaveLogByError(
                    string.Format("操作员:{0},删除预约订单成功，订单Id：[{1}].",
                    StoreId + "-" + base.StaffCode, msg.ToString()));
                Bind();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, this.Text);
                TLog.Log.SaveLogByError(
                    string.Format("操作员:{0},删除预约订单失败，失败信息：[{1}].",
                    StoreId + "-" + base.StaffCode, rm.ErrorMessage));
            }
        }
        /// <summary>
        /// 查询预约单
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Resets to page 1 so a new filter does not ask for a page beyond the new result.
            this.pagerControl1.PageIndex = 1;
            Bind();
        }

        /// <summary>
        /// 显示设置
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            // Passes this form to the settings dialog and shows it modally. The using block
            // disposes it afterwards.
            using (FrmAdVanceSet frmAdvanceAdd = new FrmAdVanceSet(this))
            {
                frmAdvanceAdd.WindowState = FormWindowState.Normal;
                frmAdvanceAdd.StartPosition = FormStartPosition.CenterScreen;
                frmAdvanceAdd.ShowDialog();
            }
        }

        /// <summary>
        /// 重印
        /// </summary>
        private void btnReprint_Click(object sender, EventArgs e)
        {
            // Works on the current row: reads the hidden id cell, finds the order in
            // AppointmentList, and fetches and caches its details if missing. It then constructs
            // FrmCommonPrint with the order and true. If no cached order matches, ToList()[0]
            // throws, and the exception is logged.
            if (dgvItem != null && dgvItem.CurrentRow != null)
            {
                int index = dgvItem.CurrentRow.Index;
                try
                {
                    string ids = dgvItem.Rows[index].Cells["id"].Value.ToString();
                    recordAdvanceOrderH recordAdvanceOrderH = AppointmentList.Where(p => p.id == ids).ToList()[0];
                    List<recordAdvanceOrderDetail> List = recordAdvanceOrderH.details;
                    if (List == null)
                    {
                        List = ItemBLL.getInstance().GetSalesadVanceOrderDetailPage(recordAdvanceOrderH.storeId, recordAdvanceOrderH.id, "", 1, 10000).Data;
                    }
                    recordAdvanceOrderH.details = List;
                    using (FrmCommonPrint frm = new FrmCommonPrint(recordAdvanceOrderH, true))
                    {
                    }
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogByError(
                        string.Format("预约项目商品列表：重印失败，失败信息：{0}", ex.ToString()));
                }

            }
        }

        /// <summary>
        /// 退货
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            // Only the first checked row on the page is used, because the loop breaks at it.
            List<recordAdvanceOrderH> pageList = AppointmentList;
            recordAdvanceOrderH currRow = null;
            string refundId = "";
            List<DBSQLCommand> massDb = new List<DBSQLCommand>();
            for (int i = 0; i < this.dgvItem.RowCount; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)this.dgvItem.Rows[i].Cells["dgvCheckBox"]).Value))
                {
                    currRow = pageList[i];
                    refundId = currRow.id;
                    break;
                }
            }
            if (string.IsNullOrEmpty(refundId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要取消的订单!");
                return;
            }
            // Orders with status 3 or 9 are refused. Status 3 is 已完成 in the status filter list.
            if (currRow.orderStatus==3 || currRow.orderStatus==9)
            {
                DrasaRiaMessageBox.ShowMsg("请选择未完成的订单!");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要取消订单(仅支持现金退回)", "提示")== DialogResult.No)
            {
                return;
            }
            // Requires at least one enabled payment method with PayCode "RB" before contacting the
            // server.
            List<PaymentMaster> lstPay = PaymentBLL.GetInstance().GetModelListEnable()
             .FindAll(p => p.PayCode.Equals("RB"));
            if (lstPay == null || lstPay.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先配置现金支付方式!");
                return;
            }
            ResultModel<ResponseData> rm = new ResultModel<ResponseData>();
            // The cancel call runs inside a FrmWaiting with 300 as its limit, in place of Bind's
            // 30. Its result is read from the captured rm after the dialog closes.
            FrmWaiting frmWaiting1 = new FrmWaiting((obj, args) =>
            {
                rm = ItemBLL.getInstance().CancelSalesadvanceorder(StoreId, refundId, StaffId, StaffCode, StaffName);
            }, 300, "正在取消订单,请稍后...", false, true);
            frmWaiting1.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting1.ShowDialog(this);
            // A non-empty waiting message is logged, shown, and ends the cancel without any local
            // write.
            if (!string.IsNullOrEmpty(frmWaiting1.Message))
            {
                TLog.Log.SaveLogByBusiness(frmWaiting1.Message);
                DrasaRiaMessageBox.ShowMsg(frmWaiting1.Message, "提示");
                return;
            }
            // The waiting form's timer is disposed and cleared before the form itself is disposed.
            if (frmWaiting1._Timer != null)
            {
                frmWaiting1._Timer.Dispose();
                frmWaiting1._Timer = null;
            }
            frmWaiting1.Dispose();
            frmWaiting1 = null;
            
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("取消订单失败!");
                return;
            }
            if (rm.IsSuccess)
            {
                // Server code "0" counts as success, and any other code shows the server's msg.
                if (rm.Data.code.Equals("0"))
                {
                    DrasaRiaMessageBox.ShowMsg("取消订单成功!");
                    if (!string.IsNullOrEmpty(rm.Data.data))
                    {
                        // The posSalespay object in the returned data becomes a SalesPayMaster via
                        // SetSalesPay. Its insert command then runs in one transaction, on the
                        // SQLHelper database unless YunVersionData selects SalesHelper.
                        JObject oAddParams = JObject.Parse(rm.Data.data);
                        if (oAddParams != null && oAddParams["posSalespay"] != null)
                        {
                            ReturnSalePay objSalePay = oAddParams["posSalespay"].ToObject<ReturnSalePay>();
                            if (objSalePay != null)
                            {
                                SalesPayMaster salesPayMaster = SetSalesPay(objSalePay);
                                massDb.Add(SalesPayBLL.GetInstance().AddReturn(salesPayMaster));
                                if (!CommonParam.GetInstance().YunVersionData)
                                {
                                    rm.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(massDb);
                                }
                                else
                                {
                                    string conn;
                                    Utils.GetDefaultSalesConnect(out conn);
                                    rm.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(massDb);
                                }

                                //写交班明细
                                if (rm.IsSuccess && (CommonParam.GetInstance().NeedHandover))
                                {
                                    // The handover detail uses a fresh command list that
                                    // SaveHandoverDetail fills with this single payment. Its
                                    // result is only logged and does not change rm.IsSuccess.
                                    massDb = new List<DBSQLCommand>();
                                    List<SalesPayMaster> lstPay2 = new List<SalesPayMaster>() {  salesPayMaster };
                                    SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, massDb, lstPay2, salesPayMaster.PayAmt);//交班
                                    if (massDb!=null && massDb.Count > 0)
                                    {
                                        bool b = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(massDb);
                                        TLog.Log.SaveLogByBusiness(string.Format("取消预定单{0}成功,写入交班明细{1}",
                                            salesPayMaster.SalesNo,b));
                                    }                                    
                                }

                                // At this point rm.IsSuccess reflects the local write, and a
                                // failure logs the sales number.
                                if (!rm.IsSuccess)
                                {
                                    TLog.Log.SaveLogByError("取消预定单支付流水写入本地失败;单号:" + salesPayMaster.SalesNo);
                                }
                            }
                        }
                    }
                    else
                    {
                        TLog.Log.SaveLogByError("接口返回取消预定单失败");
                    }
                    // The list is re-queried after any successful server cancel, whether or not
                    // the local write succeeded.
                    Bind();
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
            }
        }

        /// <summary>
        /// Copies each field of the returned payment into a SalesPayMaster and fixes IsUpload at 1
        /// and LineNo at 1.
        /// </summary>
        private SalesPayMaster SetSalesPay(ReturnSalePay objSalePay)
        {
            SalesPayMaster salesPayMaster = new SalesPayMaster()
            {
                Id = objSalePay.id,
                StoreId = objSalePay.storeId,
                SalesId = objSalePay.salesId,
                SalesNo = objSalePay.salesNo,
                PayId = objSalePay.payId,
                PayCode = objSalePay.payCode,
                PayName = objSalePay.payName,
                PayAmt = objSalePay.payAmt,
                POSId = objSalePay.pOSId,
                PayDate = objSalePay.payDate,
                CreatedTime = objSalePay.createdTime,
                CreatedBy = objSalePay.createdBy,
                PayTransId = objSalePay.payTransId,
                LklRemark = objSalePay.lklRemark,
                SalesType = objSalePay.salesType,
                StoreName = objSalePay.storeName,
                Remark = objSalePay.remark,
                HandoverId = objSalePay.handoverId,
                Define1 = objSalePay.define1,
                Define2 = objSalePay.define2,
                SalesTypeName = objSalePay.salesTypeName,
                CashierId = objSalePay.cashierId,
                CashierCode = objSalePay.cashierCode,
                CashierName = objSalePay.cashierName,
                storeSysCode = objSalePay.storeSysCode,
                IsUpload = 1,//取消预定单自动上传
                LineNo = 1
            };

            return salesPayMaster;
        }

        /// <summary>
        /// These quick-range buttons only set the pickers, and a search is still needed to query.
        /// The end is always SysConfig.CurrentDateTime, and only the today button takes its start
        /// from SysConfig too.
        /// </summary>
        private void lblToDay_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = SysConfig.CurrentDateTime;
            this.dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        /// <summary>
        /// The start is two days back so the range covers three calendar days, e.g. the 8th to the
        /// 10th. The seven-day and one-month buttons go back 6 and 30 days.
        /// </summary>
        private void lblThreeDay_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = DateTime.Now.AddDays(-2);
            this.dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        private void lblSevenDay_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = DateTime.Now.AddDays(-6);
            this.dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        private void lblOneMonty_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = DateTime.Now.AddDays(-30);
            this.dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        /// <summary>
        /// Clicking a detail line finds its header in the cached result by advanceOrderId. It then
        /// collects the lines whose parentId equals this line's id and, if there are any, shows
        /// them in a popup beside the row.
        /// </summary>
        private void dgvMingxi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                recordAdvanceOrderDetail recordAdvanceOrderDetail = this.dgvMingxi.CurrentRow.DataBoundItem as recordAdvanceOrderDetail;

                recordAdvanceOrderH recordAdvanceOrderH = returnSalesAdvanceOrderHMasterDetail.records
                    .Find(p => p.id.Equals(recordAdvanceOrderDetail.advanceOrderId));
                if (recordAdvanceOrderH != null)
                {
                    List<recordAdvanceOrderDetail> List = recordAdvanceOrderH.details;
                    if (List != null && List.Count > 0)
                    {
                        List = List.FindAll(p => (p.parentId ?? "").Equals(recordAdvanceOrderDetail.id));

                        if (List != null && List.Count > 0)
                        {
                            recordAdvanceOrderDetail.PresentDetail = List;
                            // The list is given the grid width minus 262 as its width, and the
                            // popup is placed at x 270 from pnlTitle.
                            AdvanceList advanceList = new AdvanceList(recordAdvanceOrderDetail, this.dgvMingxi.Width - 262);

                            // Places the popup one row below the clicked row, less 5 pixels. For
                            // example, a cell with bottom 120 and height 40 gives top = 120 + 40 -
                            // 5 = 155.
                            int top = this.dgvMingxi.GetCellDisplayRectangle(0, e.RowIndex, false).Bottom + this.dgvMingxi.GetCellDisplayRectangle(0, e.RowIndex, false).Height - 5;

                            FrmUCAnchor frmShow = new FrmUCAnchor(pnlTitle, advanceList, new Point(270, top), true);
                            frmShow.Show(FindForm());
                        }
                    }
                }
            }
        }        
    }
}
