/*
 * Runs the appointment list screen of the sales terminal: it pages appointment orders from the
 * server into dgvItem, shows one order's lines in dgvMingxi, and acts on the rows. Bind reads the
 * keyword, the date pickers and the status combo, fetches one page through ItemBLL inside a
 * FrmWaiting dialog, and passes a DataTable to SetGridData, which numbers the rows and redraws the
 * pager. The grid's link cells send a click to dgvItem_CellClick, which opens the edit form, shows
 * the detail tab, or loads the order into the host sales form (FrmMain or FrmGridMain) and closes
 * with DialogResult.Yes. Delete, reprint and refund all map grid rows back to AppointmentList by
 * index, so the grid and that list must come from the same Bind call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.TData;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.ManageUI;
using System.Collections;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    public partial class FrmAppointment : BaseForm
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public FrmMain frmMain { get; set; }
        
        /// <summary>
        /// 主窗体
        /// </summary>
        public FrmGridMain frmGridMain { set; get; }

        /// <summary>
        /// Records of the page last bound; row i of dgvItem was built from element i, which lets
        /// btnDelete_Click and btnRefund_Click index this list with a grid row number.
        /// </summary>
        private List<recordAdvanceOrderH> AppointmentList { get; set; }

        /// <summary>
        /// Whole response of the last non-empty query; dgvItem_CellClick searches its records by id
        /// to find the order a row came from.
        /// </summary>
        private ReturnSalesAdvanceOrderHMaster returnSalesAdvanceOrderHMasterDetail;

        /// <summary>
        /// 意向明细
        /// </summary>
        private List<SalesAdvanceOrderDetail> ItemCommealList { get; set; }

        /// <summary>
        /// Customer found for the order being taken into a sale; reset to null on every 到店 click
        /// and set again only when the order has a customer code.
        /// </summary>
        public CustManage.Entity.CustMaster SelectCustomer { get; set; }
        /// <summary>
        /// Helper that fills SelectCustomer through GetCustomerForCloud during the 到店 flow.
        /// </summary>
        private DrasaRia.CustManageUI.CommonCust comCust = new CustManageUI.CommonCust();

        /// <summary>
        /// Total record count reported by the server, handed to the pager so it can work out the
        /// page count.
        /// </summary>
        private int count;

        public FrmKeyboard frmKeyborad { get; set; }

        /// <summary>
        /// Set by the caller after construction; the DigitalPayStore and 交通码 values switch add,
        /// edit and 到店 to their own code paths.
        /// </summary>
        public CashType CashTypes { get; set; }

        /// <summary>
        /// Constructor with no host form; frmMain and frmGridMain stay null, so the 到店 scan loop
        /// does nothing unless CashTypes takes the RefreshAdvance path.
        /// </summary>
        public FrmAppointment()
        {
            InitializeComponent();

            InitConstructed();
        }

        /// <summary>
        /// Constructor for the FrmMain host; the keyboard form is passed on to any
        /// FrmAppointmentAdd opened from here.
        /// </summary>
        public FrmAppointment(FrmMain _frmMain, FrmKeyboard keyborad)
        {
            InitializeComponent();

            frmMain = _frmMain;

            this.frmKeyborad = keyborad;

            InitConstructed();
        }

        /// <summary>
        /// Setup shared by all three constructors, run after InitializeComponent so the designer
        /// controls exist.
        /// </summary>
        private void InitConstructed()
        {
            // The close icon is loaded from a file only when Utils returns a path; otherwise
            // picPalSearchClose stays without an image.
            var USBFilePath = Utils.GetFilePath("icon/SalesPic/login_close.png");
            if (!string.IsNullOrEmpty(USBFilePath))
            {
                this.picPalSearchClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.picPalSearchClose.BackgroundImage = System.Drawing.Image.FromFile(USBFilePath);
            }
            this.dgvItem.AllowUserToResizeColumns = false;
            this.dgvItem.AllowUserToResizeRows = false;
            this.dgvItem.AllowUserToResizeColumns = false;
            // Turning off auto-generation keeps the grids to the designed columns, so the extra
            // DataTable columns added in Bind show only where a designed column binds to them.
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvMingxi.AutoGenerateColumns = false;

            // Default search window is today through six days ahead, the same range Bind falls
            // back to and the 近7天 button sets.
            this.dtpStartTime.Value = SysConfig.CurrentDateTime;
            this.dtpEndTime.Value = DateTime.Now.AddDays(6);
            ItemCommealList = new List<SalesAdvanceOrderDetail>();

            TypeDate();
        }

        /// <summary>
        /// Constructor for the FrmGridMain host; it mirrors the FrmMain one but fills frmGridMain.
        /// </summary>
        public FrmAppointment(FrmGridMain _frmGridMain, FrmKeyboard keyborad)
        {
            InitializeComponent();

            frmGridMain = _frmGridMain;

            this.frmKeyborad = keyborad;

            this.InitConstructed();
        }

        /// <summary>
        /// 绑定类型数据
        /// </summary>
        private void TypeDate()
        {
            // Replaces the two designer items with bound entries whose keys "0", "1" and "2" are
            // what Bind reads back through SelectedValue.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("0", "全部"));
            list.Add(new DictionaryEntry("1", "未使用"));
            list.Add(new DictionaryEntry("2", "已完成"));
            this.comboType.DataSource = list;
            this.comboType.DisplayMember = "value";
            this.comboType.ValueMember = "key";
            // Starts the filter on "1", so the first load lists only unused appointments.
            this.comboType.SelectedValue = "1";
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void picPalSearchClose_Click(object sender, EventArgs e)
        {
            this.palSearch.Visible = false;
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Host choice goes in order: FrmGridMain, then FrmMain replaces it if both are set,
            // then the two special cash types replace either with the host-less form.
            FrmAppointmentAdd frm = null;
            
            if (frmGridMain != null)
            {
                frm = new FrmAppointmentAdd("add", frmGridMain, frmKeyborad);
            }
            if (frmMain != null)
            {
                frm = new FrmAppointmentAdd("add", frmMain, frmKeyborad);
            }
            // For DigitalPayStore and 交通码 the add form is built without a host or keyboard.
            if (this.CashTypes == CashType.DigitalPayStore|| this.CashTypes == CashType.交通码)
            {
                frm = new FrmAppointmentAdd("add");
            }
            if (frm != null)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.ShowDialog();
                // Only an OK result reloads the list; closing the add form any other way leaves
                // the current page as it is.
                if (frm.DialogResult == DialogResult.OK)
                {
                    Bind();
                }
            }
        }

        /// <summary>
        /// Sets every row's check cell to the header box's state; the checks are then read by
        /// delete and refund.
        /// </summary>
        private void chbChose_CheckedChanged(object sender, EventArgs e)
        {
            if (chbChose.Checked)
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    dgvItem.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
        }

        private void FrmAppointment_Load(object sender, EventArgs e)
        {
            // Screens 768 pixels tall or less get 11 rows per page, others 18; both replace the
            // designer value of 20 before the first query uses PageSize.
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                this.pagerControl1.PageSize = 11;
            }
            else
            {
                this.pagerControl1.PageSize = 18;
            }

            this.pnlTitle.BackColor = GetColor();
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            this.dgvMingxi.EnableHeadersVisualStyles = false;
            this.dgvMingxi.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvMingxi.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            TextBoxTool.SetWatermark(txtKeyword, "预约单号/顾客电话/顾客名称");

            // Every page change in the pager reruns the full query with its new PageIndex.
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);

            Bind();
        }

        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            Bind();
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void Bind()
        {
            // Builds the query from the search controls, runs it behind a wait dialog and rebinds
            // dgvItem; on an empty result the grid is cleared and the pager gets a count of 0.
            string fuzzySearch = txtKeyword.Text.Trim();
            string startTimeStr = dtpStartTime.Text.Trim();
            if (string.IsNullOrEmpty(startTimeStr))
            {
                startTimeStr = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
            }
            string endTimeStr = dtpEndTime.Text.Trim();
            if (string.IsNullOrEmpty(endTimeStr))
            {
                endTimeStr = DateTime.Now.AddDays(6).ToString("yyyy-MM-dd");
            }
            // Combo key to server useStatus: "0" (全部) gives "" for no filter, "1" gives "0" and
            // "2" gives "1"; for example picking 已完成 sends useStatus "1".
            string type = this.comboType.SelectedValue.ToString();
            string useStatus = "";
            if (type == "1")
            {
                useStatus = "0";
            }
            else if (type == "2")
            {
                useStatus = "1";
            }
            // The range covers whole days: a start of 2024-05-10 becomes 2024-05-10 00:00:00 and
            // an end of 2024-05-16 becomes 2024-05-16 23:59:59 before both are turned into longs
            // for the request.
            startTimeStr = startTimeStr + " 00:00:00";
            DateTime startTime = Convert.ToDateTime(startTimeStr);
            long start = Utils.ConvertDataTimeToLong(startTime);
            endTimeStr = endTimeStr + " 23:59:59";
            DateTime endTime = Convert.ToDateTime(endTimeStr);
            long end = Utils.ConvertDataTimeToLong(endTime);
            DataTable dt = null;
            #region 查询预约列表
            ReturnSalesAdvanceOrderHMaster rt = null;
            // The request runs inside FrmWaiting with 30 as its limit; rt is captured by the
            // delegate and read only after ShowDialog returns.
            FrmWaiting f2 = new FrmWaiting(delegate
            {
                rt = ItemBLL.GetSalesAdvanceOrderHList(base.StoreId, this.pagerControl1.PageIndex, this.pagerControl1.PageSize, start,end, fuzzySearch,useStatus).Data;
                
            }, 30, "正在查询预约信息,请稍后...");
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.ShowDialog(this);
            
            // A non-empty wait message means the call did not finish normally; the method stops
            // here and leaves the grid and pager untouched.
            if (!string.IsNullOrEmpty(f2.Message))
            {
                DrasaRiaMessageBox.ShowMsg(f2.Message);
                return;
            }
            

            // AppointmentList and the saved response are replaced only when a page with records
            // arrives, so they always match the rows last placed in the grid.
            if (rt != null && rt.records != null && rt.records.Count > 0)
            {
                returnSalesAdvanceOrderHMasterDetail = rt;
                this.AppointmentList = rt.records;
                dt = JsonFile<recordAdvanceOrderH>.ToDataTable(rt.records);
                // These columns hold fixed link text per row so the designed link columns with the
                // same DataPropertyName show 明细, 修改 and 到店.
                dt.Columns.Add("checkDetail", typeof(string));
                dt.Columns.Add("Operation", typeof(string));
                dt.Columns.Add("ShopOk", typeof(string));

                foreach (DataRow dr in dt.Rows)
                {
                   
                        dr["checkDetail"] = "明细";
                        dr["Operation"] = "修改";
                        dr["ShopOk"] = "到店";
                   
                }
                // count is set only here; SetGridData gets 0 whenever dt stays null.
                count = rt.total;
            }
            #endregion
            // Runs on the UI thread here, but SetGridData also checks InvokeRequired so it could
            // be called from another thread.
            SetGridData(dt, dt == null ? 0 : count);
        }

        private delegate void DataBindGrid(DataTable dt, int count);

        private void SetGridData(DataTable dt, int count)
        {
            // Re-enters itself through Invoke on the control's thread when called from elsewhere,
            // then returns so the work is not done twice.
            if (InvokeRequired)
            {
                Invoke(new DataBindGrid(SetGridData), new object[] { dt, count });
                return;
            }

            #region 构建序号列

            if (dt != null)
            {
                // Adds a number column when the server data has none; DataTable column names match
                // without case, so "SortNo" also counts.
                if (!dt.Columns.Contains("sortNo"))
                {
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = "sortNo";
                    dt.Columns.Add(dc);
                }

                for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                {
                    // Numbers continue across pages: on page 3 with 18 rows per page the first row
                    // gets (3 - 1) * 18 + 1 = 37 and the last 54.
                    dt.Rows[i]["sortNo"] = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + (i + 1);
                }
            }

            #endregion

            this.dgvItem.RowTemplate.Height = 40;
            // Clearing the source before assigning drops the old rows and columns state so the new
            // table binds fresh.
            this.dgvItem.DataSource = null;
            this.dgvItem.Refresh();
            this.dgvItem.DataSource = dt;
            // The pager redraws from the total count, not from the rows on this page.
            this.pagerControl1.DrawControl(count);
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Quantity for one scan of a whole unit in the split loop of the 到店 branch.
            int scanQty = 1;
            // Header clicks carry row index -1 and are ignored.
            if (e.RowIndex == -1)
            {
                return;
            }

            #region 查看明细
            if (e.RowIndex != -1 && string.Compare(this.dgvItem.Columns[e.ColumnIndex].Name, "checkDetail", true) == 0)
            {
                // Rows without a number are skipped; every row bound through SetGridData gets one.
                if (dgvItem.Rows[e.RowIndex].Cells["sortNo"].Value == DBNull.Value)
                {
                    return;
                }
                string ids = "";
                try
                {
                    // The row is read from the bound DataTable by the same index, which holds
                    // while the table's row order is the display order.
                    DataRow dr = ((DataTable)this.dgvItem.DataSource).Rows[e.RowIndex];
                    ids = dr["id"].ToString();
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError(string.Format("预约项目商品列表：获取表格信息失败，失败信息：{0}", ex.ToString()));
                    return;
                }
                // Switches to the 预约明细 tab before filling it with the clicked order's lines.
                this.tabControl1.SelectTab(1);
                // The order is found by id in the last saved response rather than in the
                // DataTable, since only the response object carries the details list.
                recordAdvanceOrderH rao = returnSalesAdvanceOrderHMasterDetail.records.Where(p => p.id == ids).ToList()[0];
                if (rao != null)
                {
                    this.dgvMingxi.RowTemplate.Height = 40;
                    this.dgvMingxi.DataSource = null;
                    this.dgvMingxi.Refresh();
                    this.dgvMingxi.DataSource = rao.details;
                }

            }
            #endregion

            #region 编辑
            if (e.RowIndex != -1 && string.Compare(this.dgvItem.Columns[e.ColumnIndex].Name, "Operation", true) == 0)
            {
                if (dgvItem.Rows[e.RowIndex].Cells["sortNo"].Value == DBNull.Value)
                {
                    return;
                }
                string ids = "";
                try
                {
                    DataRow dr = ((DataTable)this.dgvItem.DataSource).Rows[e.RowIndex];
                    ids = dr["id"].ToString();
                    // useStatus "1" marks a finished appointment, the same value the 已完成 filter
                    // sends; such orders cannot be edited.
                    if (dr["useStatus"].ToString() == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("预约项目已完成,无法修改.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError(string.Format("预约项目商品列表：获取表格信息失败，失败信息：{0}", ex.ToString()));
                    return;
                }

                this.tabControl1.SelectTab(0);
                recordAdvanceOrderH rao = returnSalesAdvanceOrderHMasterDetail.records.Where(p => p.id == ids).ToList()[0];
                FrmAppointmentAdd frm = null;
                // Same host precedence as btnOK_Click: grid host, then main host, then the
                // host-less form for the two special cash types.
                if (frmGridMain != null)
                {
                    frm = new FrmAppointmentAdd("update", frmGridMain, frmKeyborad);
                }
                if (frmMain != null)
                {
                    frm = new FrmAppointmentAdd("update", frmMain, frmKeyborad);
                }
                if (this.CashTypes == CashType.DigitalPayStore || this.CashTypes == CashType.交通码)
                {
                    frm = new FrmAppointmentAdd("update");
                }
                if (frm == null)
                {
                    return;
                }
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.recordAdvanceOrderH = rao;
                frm.CashTypes = this.CashTypes;
                frm.ShowDialog();
                // OK means the order was saved, so the page is reloaded; Yes closes this list as
                // well.
                if (frm.DialogResult == DialogResult.OK)
                {
                    Bind();
                }
                if (frm.DialogResult == DialogResult.Yes)
                {
                    Close();
                }
            }
            #endregion

            #region 到店
            if (e.RowIndex != -1 && string.Compare(this.dgvItem.Columns[e.ColumnIndex].Name, "ShopOk", true) == 0)
            {
                // The detail list is rebuilt from the clicked order each time, so lines from an
                // earlier click never carry over.
                if (ItemCommealList != null && ItemCommealList.Count > 0)
                {
                    ItemCommealList.Clear();
                }
                if (dgvItem.Rows[e.RowIndex].Cells["sortNo"].Value == DBNull.Value)
                {
                    return;
                }
                string ids = "";
                try
                {
                    DataRow dr = ((DataTable)this.dgvItem.DataSource).Rows[e.RowIndex];
                    ids = dr["id"].ToString();
                    if (dr["useStatus"].ToString() == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("预约项目已完成,无法到店.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError(string.Format("预约项目商品列表：获取表格信息失败，失败信息：{0}", ex.ToString()));
                    return;
                }

                this.tabControl1.SelectTab(0);
                recordAdvanceOrderH rao = returnSalesAdvanceOrderHMasterDetail.records.Where(p => p.id == ids).ToList()[0];
                if (rao != null)
                {
                    // Copies each server detail into a SalesAdvanceOrderDetail, which is the type
                    // the scan loop below walks.
                    foreach (recordAdvanceOrderDetail detail in rao.details)
                    {
                        SalesAdvanceOrderDetail sd = new SalesAdvanceOrderDetail();
                        sd.id = detail.id;
                        sd.advanceOrderId = detail.advanceOrderId;
                        sd.storeId = detail.storeId;
                        sd.storeName = detail.storeName;
                        sd.itemId = detail.itemId;
                        sd.itemCode = detail.itemCode;
                        sd.itemName = detail.itemName;
                        sd.itemQty = detail.itemQty;
                        sd.itemRetailPrice = detail.itemRetailPrice;
                        sd.sortNo = detail.sortNo;
                        ItemCommealList.Add(sd);
                    }
                    //清空数据
                    CommonSales.AdvanceOrder.Clear();
                    CommonSales.PosSalesByClear();
                    CommonSales.GetInstance().LstItemStock.Clear();
                    SelectCustomer = null;
                    //赋值顾客信息和预约单号ID
                    if (!string.IsNullOrEmpty(rao.custCode))
                    {
                        string title = "";
                        CustManageUI.AccessType access = CustManageUI.AccessType.HaveRight;
                        // Looks the customer up by the order's code; whatever the helper ends up
                        // holding in SelectCustMaster is taken as the sale's customer.
                        comCust.GetCustomerForCloud(rao.custCode, "1", "", ref title, ref access);
                        SelectCustomer = comCust.SelectCustMaster;
                    }

                    // Registers this order, with its id, deposit and number, in the shared
                    // CommonSales.AdvanceOrder list that the sale reads; the list was cleared just
                    // before, so it holds one entry.
                    CommonSales.AdvanceOrder.Add(new ComParam()
                    {
                        Key = rao.id,
                        Value = rao.payAmt,
                        OrderNo = rao.advanceNo,
                        Customer = SelectCustomer,
                    });
                   
                    if (ItemCommealList != null)
                    {
                        //数字支付和交通码用特殊逻辑
                        if (this.CashTypes == CashType.DigitalPayStore || this.CashTypes == CashType.交通码)
                        {
                            // The special cash types hand the whole order and customer to
                            // CommonSales instead of scanning items one by one.
                            CommonSales.RefreshAdvance(rao,SelectCustomer);
                        }
                        else
                        {
                            foreach (SalesAdvanceOrderDetail detail in ItemCommealList)
                            {
                                string wherStr = " And Id=@Id";
                                List<ItemMaster> models = null;
                                // Each line's item is loaded from the local SQLite item table by
                                // its id; models[0] is the item the scans below use.
                                models = ItemBLL.getInstance().GetModelList(wherStr, new SQLiteParameter[] { new SQLiteParameter("@Id", detail.itemId) });
                                if (frmMain != null)
                                {
                                    //支持预约带入顾客信息
                                    SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.销售模式;
                                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                                    frmMain.ucCustomer1.SetControlSalesStatus(SysConfig.GetInstance().G_SalesStatusEnum);
                                    // The host is switched to sales mode before scanning, so the
                                    // scanned lines go into a normal sale, and the switch is
                                    // logged with the staff code.
                                    SalesMode = true;
                                    frmMain.SetSalesStus();
                                    string modeName = "销售模式";
                                    Log.SaveLogByBusiness(string.Format("当前用户{0}切换到" + modeName, StaffCode));

                                    // A FrmMain host scans only when POSType is "M"; other
                                    // terminal types skip the scan for this line.
                                    if (SysConfig.POSType == "M")
                                    {
                                        if (SysConfig.GetInstance().SysINIData.MergeSales != MergeType.OFF)
                                        {
                                            // With merged sales on, the full quantity goes in as
                                            // one scan.
                                            frmMain.ScanSKUByBaseAdvance(models[0], false, 0M, detail.itemQty, rao.payAmt,rao.id, SelectCustomer);
                                        }
                                        else
                                        {
                                            // With merging off, one scan per whole unit plus one
                                            // for a fraction: itemQty 2.5 loops three times with j
                                            // at 1.5, 0.5 and -0.5 and scans 1, 0.5 and 1,
                                            // totalling 2.5; itemQty 0.5 loops once and scans 0.5.
                                            decimal j = detail.itemQty;

                                            for (int i = 0; i < detail.itemQty; i++)
                                            {
                                                j = j - 1M;
                                                if (j > 0 && j < 1)
                                                {
                                                    frmMain.ScanSKUByBaseAdvance(models[0], false, 0M, j, rao.payAmt,rao.id, SelectCustomer);
                                                }
                                                else
                                                {
                                                    frmMain.ScanSKUByBaseAdvance(models[0], false, 0M, detail.itemQty < 1 ? detail.itemQty : scanQty, rao.payAmt,rao.id, SelectCustomer);
                                                }
                                            }
                                        }
                                    }
                                }
                                if (frmGridMain != null)
                                {
                                    //支持预约带入顾客信息
                                    SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.销售模式;
                                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                                    frmGridMain.SetSalesStus();
                                    string modeName = "销售模式";
                                    Log.SaveLogByBusiness(string.Format("当前用户{0}切换到" + modeName, StaffCode));

                                    // A FrmGridMain host scans only when POSType is "T", with the
                                    // same merge and split rules as the FrmMain branch.
                                    if (SysConfig.POSType == "T")
                                    {
                                        if (SysConfig.GetInstance().SysINIData.MergeSales != MergeType.OFF)
                                        {
                                            frmGridMain.ScanSKUByBaseAdvance(models[0], false, 0M, detail.itemQty, rao.payAmt, rao.id, SelectCustomer);
                                        }
                                        else
                                        {
                                            decimal j = detail.itemQty;

                                            for (int i = 0; i < detail.itemQty; i++)
                                            {
                                                j = j - 1M;
                                                if (j > 0 && j < 1)
                                                {
                                                    frmGridMain.ScanSKUByBaseAdvance(models[0], false, 0M, j, rao.payAmt, rao.id, SelectCustomer);
                                                }
                                                else
                                                {
                                                    frmGridMain.ScanSKUByBaseAdvance(models[0], false, 0M, detail.itemQty < 1 ? detail.itemQty : scanQty, rao.payAmt, rao.id, SelectCustomer);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                   
                    // Setting DialogResult on this modal form closes it and tells the opener the
                    // order has been loaded into the sale.
                    this.DialogResult = DialogResult.Yes;
                }
            }
            #endregion


        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Collects the ids of every checked row, sends one delete request and reloads on
            // success. The button starts hidden in the designer layout.
            List<recordAdvanceOrderH> list = AppointmentList;
            List<string> ids = new List<string>();
            for (int i = 0; i < this.dgvItem.RowCount; i++)
            {
                if (Convert.ToBoolean(this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value))
                {
                    // Row i maps to AppointmentList[i] because both come from the same page of
                    // records.
                    recordAdvanceOrderH mem = list[i];
                    if (mem != null)
                    {
                        ids.Add(mem.id);
                    }
                }
            }

            if (ids == null || ids.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", "提示");
                return;
            }
            //判断是否删除
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录", "提示") == DialogResult.No)
            {
                return;
            }

            // A single call deletes all selected ids; a failure shows and logs the server's error
            // text and keeps the grid as it is.
            ResultModel<WaimaiReturnData> rt = ItemBLL.getInstance().PosAppointmentDelete(ids, HttpOperate.Delete);
            if (rt.IsSuccess)
            {

                DrasaRiaMessageBox.ShowMsg("删除成功", "提示");
                string idss = "";
                foreach (string data in ids)
                {
                    // Joins the ids for the log line, leaving a trailing comma, e.g. "a1,b2,".
                    idss += data + ",";
                }

                Log.SaveLogByError(string.Format("操作员:{0},删除预约订单成功，订单Id：[{1}].", StoreId + "-" + StaffCode, idss.ToString()));
                Bind();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(rt.ErrorMessage, this.Text);
                Log.SaveLogByError(string.Format("操作员:{0},删除预约订单失败，失败信息：[{1}].", StoreId + "-" + StaffCode, rt.ErrorMessage));
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts from page 1 so the filter is not applied to a page past the new
            // result's end.
            this.pagerControl1.PageIndex = 1;
            Bind();
        }



        /// <summary>
        /// The search panel starts hidden; this shows it and picPalSearchClose hides it again.
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            this.palSearch.Visible = true;
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            if (dgvItem.CurrentRow == null)
            {
                return;
            }
            // Works on the focused row, not the checked ones; nothing happens when no row is
            // current.
            int index = dgvItem.CurrentRow.Index;
            try
            {
                string ids = this.dgvItem.Rows[index].Cells["id"].Value.ToString(); ;
                // The using body is empty, so only the FrmCommonPrint constructor and Dispose run
                // for the matching record; any exception is logged.
                using (FrmCommonPrint frmPrint = new FrmCommonPrint(AppointmentList.Where(p => p.id == ids).ToList()[0]))
                {

                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("预约项目商品列表：重印失败，失败信息：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 预约退款
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            // Refunds one appointment: the first checked row found from the top, sent to the
            // server, then the returned payment record is written locally.
            List<recordAdvanceOrderH> list = AppointmentList;
            string ids = "";
            string advanceNo = "";
            decimal amt = 0;
            List<DBSQLCommand> strList = new List<DBSQLCommand>();
            for (int i = 0; i < this.dgvItem.RowCount; i++)
            {
                if (Convert.ToBoolean(this.dgvItem.Rows[i].Cells["dgvCheckBox"].Value))
                {
                    recordAdvanceOrderH mem = list[i];
                    if (mem != null)
                    {
                        ids = mem.id;
                        advanceNo = mem.advanceNo;
                        amt = mem.payAmt;
                        // The loop stops at the first checked row, so further checked rows are not
                        // refunded by this click.
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(ids))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要退款的记录!");
                return;
            }
            // The confirmation states that only cash refunds are supported; the payment method is
            // chosen below to match.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要退款(仅支持现金退回)", "提示") == DialogResult.No)
            {
                return;
            }

            SalesAdvanceOrderH salesAdvanceOrderHMaster = new SalesAdvanceOrderH();
            salesAdvanceOrderHMaster.id = ids;
            salesAdvanceOrderHMaster.payAmt = amt;
            salesAdvanceOrderHMaster.advanceNo = advanceNo;
            salesAdvanceOrderHMaster.storeId = StoreId;
            salesAdvanceOrderHMaster.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            List<PaymentMaster> modelEnable = PaymentBLL.GetInstance().GetModelListEnable();
            // The refund payment is the enabled method with code "RB"; when none exists the pay
            // id, code and name are left unset.
            List<PaymentMaster> payMentlist = modelEnable.FindAll(p => p.PayCode.Equals("RB"));
            if (payMentlist != null && payMentlist.Count > 0)
            {
                salesAdvanceOrderHMaster.payId = payMentlist[0].Id;
                salesAdvanceOrderHMaster.payCode = payMentlist[0].PayCode;
                salesAdvanceOrderHMaster.payName = payMentlist[0].PayName;
            }
            salesAdvanceOrderHMaster.payTransId = "";
            salesAdvanceOrderHMaster.payChanel ="";
            salesAdvanceOrderHMaster.handoverId = SysConfig.GetInstance().HandoverHId;
            salesAdvanceOrderHMaster.posId = base.POSId;

            ResultModel<WaimaiReturnData> rt = new ResultModel<WaimaiReturnData>();
            // The refund call runs behind the wait dialog with 300 as its limit, longer than the
            // query's 30.
            FrmWaiting f2 = new FrmWaiting(delegate
            {
                rt = ItemBLL.getInstance().PosAppointmentRefund(salesAdvanceOrderHMaster);
            }, 300, "正在预约退款,请稍后...");
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.ShowDialog(this);
            if (!string.IsNullOrEmpty(f2.Message))
            {
                Log.SaveLogByBusiness(f2.Message);
                DrasaRiaMessageBox.ShowMsg(f2.Message, "提示");
                return;
            }

            if (!rt.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("预约退款失败");
                return;
            }
            if (rt.IsSuccess)
            {
                // Server code "0" means the refund went through; any other code shows the server
                // message and keeps the page.
                if (rt.Data.code.Equals("0"))
                {
                    DrasaRiaMessageBox.ShowMsg("预约退款成功");

                    if (!string.IsNullOrEmpty(rt.Data.data))
                    {
                        // The data string is parsed as JSON, and only its posSalespay object is
                        // turned into a local payment record.
                        Newtonsoft.Json.Linq.JObject jobj = Newtonsoft.Json.Linq.JObject.Parse(rt.Data.data);
                        if (jobj != null && jobj["posSalespay"] != null)
                        {
                            ReturnSalePay objSalePay = jobj["posSalespay"].ToObject<ReturnSalePay>();

                            if (objSalePay != null)
                            {
                                SalesPayMaster model = SetSalesPay(objSalePay);
                                // 退货单支付流水表
                                strList.Add(SalesPayBLL.GetInstance().AddReturn(model));
                                // The payment record is written in one transaction, to the main
                                // database or, when YunVersionData is set, through SalesHelper;
                                // the result replaces rt.IsSuccess.
                                if (!CommonParam.GetInstance().YunVersionData)
                                {
                                    rt.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(strList);
                                }
                                else
                                {
                                    string connectionsString;
                                    DrasaRia.Common.Utils.GetDefaultSalesConnect(out connectionsString);
                                    rt.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(strList);
                                }
                                // When handover is needed and the payment was saved, its amount is
                                // also written to the handover details in a second transaction and
                                // the outcome is logged.
                                if (rt.IsSuccess && CommonParam.GetInstance().NeedHandover)
                                {
                                    strList = new List<DBSQLCommand>();
                                    List<SalesPayMaster> details = new List<SalesPayMaster>() { model };
                                    DrasaRia.ItemManage.BLL.SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, strList, details, model.PayAmt);
                                    if (strList != null && strList.Count > 0)
                                    {
                                        bool res = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(strList);
                                        Log.SaveLogByBusiness(string.Format("预定金退款单{0}写入交班明细{1}", model.SalesNo, res));
                                    }

                                }


                                // A failed local write is only logged; the server refund has
                                // already succeeded and the success message was shown.
                                if (!rt.IsSuccess)
                                {
                                    Log.SaveLogByError("本地预约退款流水插入失败;单号:" + model.SalesNo);
                                }
                            }
                        }
                    }
                    else
                    {
                        Log.SaveLogByError("接口返回退款支付流水为空");
                    }
                    // The list is reloaded after any successful server refund, whether or not the
                    // local write worked.
                    Bind();
                }
                else
                {
                    // The server's message is both logged and shown to the user.
                    Log.SaveLogByBusiness(rt.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(rt.Data.msg);
                }
            }
        }

        /// <summary>
        /// 赋值退货支付流水
        /// </summary>
        /// <param name="objSalePay"></param>
        /// <returns></returns>
        private SalesPayMaster SetSalesPay(ReturnSalePay objSalePay)
        {
            // Copies the server payment fields one to one into a local SalesPayMaster; IsUpload
            // and LineNo are then set to fixed values instead of being taken from the response.
            SalesPayMaster model = new SalesPayMaster();
            model.Id = objSalePay.id;
            model.StoreId = objSalePay.storeId;
            model.SalesId = objSalePay.salesId;
            model.SalesNo = objSalePay.salesNo;
            model.PayId = objSalePay.payId;
            model.PayCode = objSalePay.payCode;
            model.PayName = objSalePay.payName;
            model.PayAmt = objSalePay.payAmt;
            model.POSId = objSalePay.pOSId;
            model.PayDate = objSalePay.payDate;
            model.CreatedTime = objSalePay.createdTime;
            model.CreatedBy = objSalePay.createdBy;
            model.PayTransId = objSalePay.payTransId;
            model.LklRemark = objSalePay.lklRemark;
            model.SalesType = objSalePay.salesType;
            model.StoreName = objSalePay.storeName;
            model.Remark = objSalePay.remark;
            model.HandoverId = objSalePay.handoverId;
            model.Define1 = objSalePay.define1;
            model.Define2 = objSalePay.define2;
            model.SalesTypeName = objSalePay.salesTypeName;
            model.CashierId = objSalePay.cashierId;
            model.CashierCode = objSalePay.cashierCode;
            model.CashierName = objSalePay.cashierName;
            model.storeSysCode = objSalePay.storeSysCode;

            model.IsUpload = 1;
            model.LineNo = 1;

            return model;
        }

        /// <summary>
        /// 今天
        /// </summary>
        private void lblToDay_Click(object sender, EventArgs e)
        {
            // Start and end both on today; Bind widens this to 00:00:00 through 23:59:59.
            this.dtpStartTime.Value = SysConfig.CurrentDateTime;
            this.dtpEndTime.Value = SysConfig.CurrentDateTime;
        }

        private void lblThreeDay_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = SysConfig.CurrentDateTime;
            // End is two days on, so with Bind's whole-day range the window is three days: a start
            // on the 10th covers the 10th, 11th and 12th.
            this.dtpEndTime.Value = DateTime.Now.AddDays(2);
        }

        private void lblSevenDay_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = SysConfig.CurrentDateTime;
            // End six days on gives seven whole days including today, the same as the default
            // range.
            this.dtpEndTime.Value = DateTime.Now.AddDays(6);
        }

        private void lblOneMonty_Click(object sender, EventArgs e)
        {
            this.dtpStartTime.Value = SysConfig.CurrentDateTime;
            // End thirty days on gives 31 whole days including today.
            this.dtpEndTime.Value = DateTime.Now.AddDays(30);
        }
    }
}
