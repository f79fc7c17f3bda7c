/*
 * Shows sales detail lines in a paged grid and exports them to Excel. The filters are sale number,
 * item text, a time range, salesperson, sales type and data source. The Shown handler fills the
 * filter combos, loads page 1 and only then hooks the pager. After that, the query button, Enter
 * in either text box and every page change all go through LoadData. LoadData runs the query under
 * a modal waiting form, numbers the rows, keeps a copy for page export and binds the grid.
 * Exporting all pages runs the query again as one large page instead of reusing the grid.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace DrasaRia.ReportUI {
	/// <summary>
	/// Apart from controls, the state between events is the static panel counter plus two fields
	/// that LoadData sets and page export reads.
	/// </summary>
	public class FrmSaleDetailList : BaseForm {
		/// <summary>
		/// This counter is static, so the expand/collapse state of the filter panel is shared by
		/// every instance of this form and outlasts any one of them.
		/// </summary>
		private static int num = 1;
		/// <summary>
		/// A numbered copy of the current page, replaced on each LoadData call that returns data.
		/// If a query returns nothing, it keeps the previous page.
		/// </summary>
		private DataTable saleDetailDataTable;
		/// <summary>
		/// Reset and possibly set by each LoadData call that returns data. btnExportPage_Click
		/// reads it to decide whether to trim the copy.
		/// </summary>
		private bool isLastPage;
		private IContainer components;
		private Panel panel1;
		private DrasaRia.TControl.TButton btnCheck;
		private Panel panel2;
		private DrasaRia.TControl.PagerControl pagerControl1;
		private Panel panel3;
		private DateTimePicker dtpEndTime;
		private DateTimePicker dtpStartTime;
		private TextBoxWatermark.WatermarkTextBox txtNameOrCode;
		private TextBoxWatermark.WatermarkTextBox txtSaleNo;
		private DrasaRia.TControl.TDataGridView dgvSalesDetailList;
		private BindingSource salesDetailMasterBindingSource;
		private Label label1;
		private DrasaRia.TControl.TButton btnExportAll;
		private DrasaRia.TControl.TButton btnExportPage;
		private ComboBox comSalesMan;
		private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dgvLineNo;
		private DataGridViewTextBoxColumn salesNoDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn salesDateDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dgvSalesTime;
		private DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn SelfNum;
		private DataGridViewTextBoxColumn Specificateion;
		private DataGridViewTextBoxColumn CostPrice;
		private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn vIPPriceDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn salesPriceDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn salesQtyDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn salesAmtDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn discountAmtDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dgvVIPDiscAmt;
		private DataGridViewTextBoxColumn SingleDiscAmt;
		private DataGridViewTextBoxColumn FullMarkdownAmt;
		private DataGridViewTextBoxColumn tTLDiscAmtDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn RoundAmt;
		private DataGridViewTextBoxColumn SingleTTLDiscAmt;
		private DataGridViewTextBoxColumn FullOrderTTLDiscAmt;
		private DataGridViewTextBoxColumn isStockDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn SalespersonName;
		private DataGridViewTextBoxColumn IsFreeName;
		private DataGridViewTextBoxColumn Define4;
		private DataGridViewTextBoxColumn Define5;
		private DataGridViewTextBoxColumn Define3;
		private DataGridViewTextBoxColumn CustCode;
		private DataGridViewTextBoxColumn CustName;
		private DataGridViewTextBoxColumn CustPhone;
		private DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn 填充列;
		private DataGridViewTextBoxColumn specificateionDataGridViewTextBoxColumn;
		private DrasaRia.TControl.TButton btnOther;
		private Label label5;
		private ComboBox cmbDB;
		private ComboBox comboSalesType;
		public FrmSaleDetailList() {
			this.InitializeComponent();
			if (SysConfig.GetInstance().TradeType == TradeTypeEnum.PHARMACY) {
				// This must run after InitializeComponent, because the Define5 column must already
				// exist.
				this.dgvSalesDetailList.Columns["Define5"].HeaderText = "口味";
			}
		}
		/// <summary>
		/// Reads every filter into locals before the waiting form starts, so the query delegate
		/// uses only these captured values. Results are taken from table 0 of the returned DataSet
		/// and from TTLCount.
		/// </summary>
		public void LoadData() {
			string saleNo = this.txtSaleNo.Text;
			string txtNameOrCode = this.txtNameOrCode.Text;
			string startTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string endTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string saleType = this.comboSalesType.SelectedValue.ToString();
			int pageSize = this.pagerControl1.PageSize;
			int index = this.pagerControl1.PageIndex;
			string strSalesmanId = string.Empty;
			string dbStr = this.cmbDB.SelectedValue.ToString();
			// With no selection, the salesman id stays empty, the same value the "all" entry at
			// index 0 gives.
			if (this.comSalesMan.SelectedValue != null) {
				strSalesmanId = this.comSalesMan.SelectedValue.ToString();
			}
			// This new model is kept if the delegate never assigns a result.
			ResultModel<DataSet> result = new ResultModel<DataSet>();
			// ShowDialog returns after the waiting form ends. Any text in its Message is shown,
			// but binding still goes ahead whenever result carries data, unlike the export-all
			// path.
			FrmWaiting frmWaiting = new FrmWaiting(delegate(object objYun, EventArgs args) {
				result = SalesDetailBLL.GetInstance().GetListForSaleDetail(saleNo, txtNameOrCode, startTime, endTime, pageSize, index, strSalesmanId, dbStr, saleType, "");
			}, 30, "正在查询，请稍后...", false, true) {
				StartPosition = FormStartPosition.CenterScreen
			};
			frmWaiting.ShowDialog(this);
			string message = frmWaiting.Message;
			if (!string.IsNullOrEmpty(message)) {
				DrasaRiaMessageBox.ShowMsg(message, new int[0]);
			}
			if (result != null && result.Data != null) {
				DataTable dataTable = result.Data.Tables[0];
				int unnumberedRows = 1;
				this.isLastPage = false;
				// The last page is flagged only when more than one page exists. Example: PageSize
				// 20, PageIndex 3, TTLCount 45 gives 60 >= 45, so isLastPage is true and 2 is
				// passed to CountTableAddLineNo instead of 1.
				if (pageSize * index >= result.TTLCount && index > 1) {
					unnumberedRows++;
					this.isLastPage = true;
				}
				// This is the first line number on the page. Example: page 3 with 20 rows per page
				// starts at (3 - 1) * 20 + 1 = 41.
				int startRecordNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1;
				Utils.CountTableAddLineNo(dataTable, "LineNo", startRecordNo, unnumberedRows);
				// The export works on this copy, so removing or adding rows for a page export
				// never touches the table bound to the grid.
				this.saleDetailDataTable = dataTable.Copy();
				// These override the designer values (null columns and a fixed format string) with
				// the quantity column and the QtyNumber setting from SysConfig.
				this.dgvSalesDetailList.CustomGridColumns = new List<string> {
					"salesQtyDataGridViewTextBoxColumn"
				};
				this.dgvSalesDetailList.CustomFormats = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber.ToString();
				// Binding the table directly replaces the designer BindingSource. Because
				// AutoGenerateColumns is false, only columns whose DataPropertyName matches a
				// table column show data.
				this.dgvSalesDetailList.DataSource = dataTable;
				// The pager is redrawn from the total match count, not from the rows on this page.
				this.pagerControl1.DrawControl(result.TTLCount);
			}
		}
		/// <summary>
		/// Load has already run by the time this fires, so cost-price visibility is set before the
		/// first query.
		/// </summary>
		private void FrmSaleDetailList_Shown(object sender, EventArgs e) {
			this.dtpStartTime.Value = DateTime.Now.Date;
			// The default range covers all of today: 00:00:00 to 23:59:59.
			this.dtpEndTime.Value = DateTime.Today.AddDays(1.0).AddSeconds(-1.0);
			this.txtSaleNo.EmptyTextTip = "销售单号/会员编号/名称/电话";
			this.txtNameOrCode.EmptyTextTip = "品名/编号/拼音码/货号";
			// A null list is replaced with an empty one so the Insert below always has a list to
			// work on.
			List<StaffMaster> modelListBySalesman = DrasaRia.SysManage.BLL.StaffBLL.GetInstance().GetModelListBySalesman();
			if (modelListBySalesman == null) {
				modelListBySalesman = new List<StaffMaster>();
			}
			// An entry with an empty Id sits at index 0 as the default "all salespeople" choice,
			// so SelectedValue is an empty string when no one is picked.
			modelListBySalesman.Insert(0, new StaffMaster {
				Id = string.Empty,
				StaffName = "全部导购员"
			});
			this.comSalesMan.DataSource = modelListBySalesman;
			this.comSalesMan.DisplayMember = "StaffName";
			this.comSalesMan.ValueMember = "Id";
			// An empty TypeMark means all types. The letter codes are passed unchanged as saleType
			// to GetListForSaleDetail.
			DataTable dataTable = new DataTable("SalesType");
			dataTable.Columns.Add("TypeMark", typeof(string));
			dataTable.Columns.Add("TypeName", typeof(string));
			dataTable.Rows.Add(new object[]
			{
				 "",
				 "全部类型"
			});
			dataTable.Rows.Add(new object[]
			{
				 "S",
				 "销售"
			});
			dataTable.Rows.Add(new object[]
			{
				 "V",
				 "取消"
			});
			dataTable.Rows.Add(new object[]
			{
				 "R",
				 "退货"
			});
			dataTable.Rows.Add(new object[]
			{
				 "W",
				 "批发"
			});
			this.comboSalesType.DataSource = dataTable;
			this.comboSalesType.DisplayMember = "TypeName";
			this.comboSalesType.ValueMember = "TypeMark";
			// Both the data source and sales type combos must be bound before LoadData runs,
			// because it calls SelectedValue.ToString() on them and a null value would throw.
			this.BtnOtherload();
			// The configured page size replaces the designer value of 20 before the first query
			// uses it.
			this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
			this.LoadData();
			// The page-change handler is attached only after the first load, so that load comes
			// only from the explicit call above.
			this.pagerControl1.OnPageChanged += new EventHandler(this.pagerControl1_changePage);
		}
		private void pagerControl1_changePage(object sender, EventArgs e) {
			this.LoadData();
		}
		private void btnCheck_Click(object sender, EventArgs e) {
			// Only the date parts are compared, so a start time later than the end time on the
			// same day still passes.
			if (DateTime.Compare(this.dtpStartTime.Value.Date, this.dtpEndTime.Value.Date) > 0) {
				DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", new int[0]);
				return;
			}
			// A new query always goes back to the first page so the page index fits the new total.
			this.pagerControl1.PageIndex = 1;
			this.LoadData();
			// This call runs only after a query from this button, not after Enter-key or
			// page-change loads.
			ItemBLL.getInstance().AttachDataBase();
		}
		/// <summary>
		/// Unlike the query button, this path skips the start/end date check.
		/// </summary>
		private void txtSaleNo_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				this.pagerControl1.PageIndex = 1;
				this.LoadData();
			}
		}
		private void txtNameOrCode_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				this.pagerControl1.PageIndex = 1;
				this.LoadData();
			}
		}
		/// <summary>
		/// Exports the stored page copy rather than the grid's bound table, and passes the grid
		/// along with it.
		/// </summary>
		private void btnExportPage_Click(object sender, EventArgs e) {
			if (this.isLastPage) {
				// On the last page the final row of the copy is dropped before export. Page export
				// relies on isLastPage and saleDetailDataTable both coming from the latest
				// LoadData.
				this.saleDetailDataTable.Rows.RemoveAt(this.saleDetailDataTable.Rows.Count - 1);
				ExcelRenderXLSX.ExportExcel(this.saleDetailDataTable, this.dgvSalesDetailList, new string[] {
					""
				}, "销售明细");
				// A blank row is appended to keep the row count unchanged, so the next export of
				// the same page drops one row again.
				this.saleDetailDataTable.Rows.Add(this.saleDetailDataTable.NewRow());
				return;
			}
			ExcelRenderXLSX.ExportExcel(this.saleDetailDataTable, this.dgvSalesDetailList, new string[] {
				""
			}, "销售明细");
		}
		/// <summary>
		/// Filters are read at click time, so the export follows what the controls hold now, even
		/// if no query has run since they changed.
		/// </summary>
		private void btnExportAll_Click(object sender, EventArgs e) {
			string saleNo = this.txtSaleNo.Text;
			string txtNameOrCode = this.txtNameOrCode.Text;
			string startTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string endTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string saleType = this.comboSalesType.SelectedValue.ToString();
			string strSalesmanId = string.Empty;
			string dbStr = this.cmbDB.SelectedValue.ToString();
			if (this.comSalesMan.SelectedValue != null) {
				strSalesmanId = this.comSalesMan.SelectedValue.ToString();
			}
			// This empty table is kept if the delegate never assigns one.
			DataTable resultTable = new DataTable();
			FrmWaiting frmWaiting = new FrmWaiting(delegate(object obj, EventArgs args) {
				// Asks for page 1 with int.MaxValue rows so that every matching row comes back in
				// one result.
				resultTable = SalesDetailBLL.GetInstance().GetListForSaleDetail(saleNo, txtNameOrCode, startTime, endTime, 2147483647, 1, strSalesmanId, dbStr, saleType, "").Data.Tables[0];
			}, 60, "加载数据中，请稍等...", true, true) {
				StartPosition = FormStartPosition.CenterScreen
			};
			frmWaiting.ShowDialog(this);
			string message = frmWaiting.Message;
			if (!string.IsNullOrEmpty(message)) {
				DrasaRiaMessageBox.ShowMsg(message, new int[0]);
				// If the waiting form reported a message, nothing is exported.
				return;
			}
			// Line numbers restart at 1 because the export holds every row.
			Utils.CountTableAddLineNo(resultTable, "LineNo", 1, 1);
			ExcelRenderXLSX.ExportExcel(resultTable, this.dgvSalesDetailList, new string[] {
				""
			}, "销售明细");
		}
		/// <summary>
		/// The cost-price column is decided once per form, from the login staff in SysConfig.
		/// </summary>
		private void FrmSaleDetailList_Load(object sender, EventArgs e) {
			this.SetDisplayCloumn();
		}
		/// <summary>
		/// Example: "1001,9000" splits into two entries. The first sets the column hidden, and the
		/// second sets it visible and breaks. An entry with spaces, such as " 9000", does not
		/// match, because Split does not trim.
		/// </summary>
		private void SetDisplayCloumn() {
			// Cost price is shown only when the staff member's comma-separated CommonCommission
			// list contains the entry "9000". If the list is empty, the column stays hidden.
			if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission)) {
				string[] commissionCodes = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(new char[] {
					','
				});
				for (int i = 0; i < commissionCodes.Length; i++) {
					string commissionCode = commissionCodes[i];
					if (commissionCode == "9000") {
						this.dgvSalesDetailList.Columns["CostPrice"].Visible = true;
						break;
					}
					this.dgvSalesDetailList.Columns["CostPrice"].Visible = false;
				}
				return;
			}
			this.dgvSalesDetailList.Columns["CostPrice"].Visible = false;
		}
		private void BtnOtherload() {
			// The panel always opens collapsed at 44 pixels, whatever the shared counter holds.
			this.panel1.Height = 44;
			List<DBMaster> list = Utils.GetFileDB();
			// The system entry is inserted at index 0, so it is the default source.
			list.Insert(0, new DBMaster {
				DBId = "XTK",
				DBName = "系统库"
			});
			// DBId becomes SelectedValue, which both queries receive as dbStr.
			this.cmbDB.DataSource = list;
			this.cmbDB.DisplayMember = "DBName";
			this.cmbDB.ValueMember = "DBId";
		}
		/// <summary>
		/// The branch follows SalesHBLL.IsOdd of the shared counter, which grows by one on every
		/// click. Because BtnOtherload always resets the height to 44, the first click on a later
		/// form picks its branch from the count that earlier forms left behind.
		/// </summary>
		private void btnOther_Click(object sender, EventArgs e) {
			if (SalesHBLL.GetInstance().IsOdd(FrmSaleDetailList.num)) {
				this.panel1.Height = 84;
				FrmSaleDetailList.num++;
				return;
			}
			this.panel1.Height = 44;
			FrmSaleDetailList.num++;
		}
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Column Name values set here are looked up elsewhere: Columns["Define5"],
		/// Columns["CostPrice"] and the quantity column name in CustomGridColumns. Renaming them
		/// breaks those lookups. Each DataPropertyName, for example LineNo, must match a column of
		/// the query table.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
			this.panel1 = new Panel();
			this.label5 = new Label();
			this.cmbDB = new ComboBox();
			this.btnOther = new DrasaRia.TControl.TButton();
			this.comSalesMan = new ComboBox();
			this.btnExportAll = new DrasaRia.TControl.TButton();
			this.btnExportPage = new DrasaRia.TControl.TButton();
			this.label1 = new Label();
			this.dtpEndTime = new DateTimePicker();
			this.dtpStartTime = new DateTimePicker();
			this.txtNameOrCode = new TextBoxWatermark.WatermarkTextBox();
			this.txtSaleNo = new TextBoxWatermark.WatermarkTextBox();
			this.btnCheck = new DrasaRia.TControl.TButton();
			this.panel2 = new Panel();
			this.pagerControl1 = new DrasaRia.TControl.PagerControl();
			this.panel3 = new Panel();
			this.dgvSalesDetailList = new DrasaRia.TControl.TDataGridView();
			this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.dgvLineNo = new DataGridViewTextBoxColumn();
			this.salesNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.salesDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.dgvSalesTime = new DataGridViewTextBoxColumn();
			this.itemCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.itemNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.SelfNum = new DataGridViewTextBoxColumn();
			this.Specificateion = new DataGridViewTextBoxColumn();
			this.CostPrice = new DataGridViewTextBoxColumn();
			this.retailPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.vIPPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.salesPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.salesQtyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.salesAmtDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.discountAmtDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.dgvVIPDiscAmt = new DataGridViewTextBoxColumn();
			this.SingleDiscAmt = new DataGridViewTextBoxColumn();
			this.FullMarkdownAmt = new DataGridViewTextBoxColumn();
			this.tTLDiscAmtDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.RoundAmt = new DataGridViewTextBoxColumn();
			this.SingleTTLDiscAmt = new DataGridViewTextBoxColumn();
			this.FullOrderTTLDiscAmt = new DataGridViewTextBoxColumn();
			this.isStockDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.SalespersonName = new DataGridViewTextBoxColumn();
			this.IsFreeName = new DataGridViewTextBoxColumn();
			this.Define4 = new DataGridViewTextBoxColumn();
			this.Define5 = new DataGridViewTextBoxColumn();
			this.Define3 = new DataGridViewTextBoxColumn();
			this.CustCode = new DataGridViewTextBoxColumn();
			this.CustName = new DataGridViewTextBoxColumn();
			this.CustPhone = new DataGridViewTextBoxColumn();
			this.unitNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.填充列 = new DataGridViewTextBoxColumn();
			this.specificateionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.salesDetailMasterBindingSource = new BindingSource(this.components);
			this.comboSalesType = new ComboBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((ISupportInitialize)this.dgvSalesDetailList).BeginInit();
			((ISupportInitialize)this.salesDetailMasterBindingSource).BeginInit();
			base.SuspendLayout();
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.comboSalesType);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cmbDB);
			this.panel1.Controls.Add(this.btnOther);
			this.panel1.Controls.Add(this.comSalesMan);
			this.panel1.Controls.Add(this.btnExportAll);
			this.panel1.Controls.Add(this.btnExportPage);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.dtpEndTime);
			this.panel1.Controls.Add(this.dtpStartTime);
			this.panel1.Controls.Add(this.txtNameOrCode);
			this.panel1.Controls.Add(this.txtSaleNo);
			this.panel1.Controls.Add(this.btnCheck);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1812, 81);
			this.panel1.TabIndex = 0;
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 9f);
			this.label5.Location = new System.Drawing.Point(16, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 12);
			this.label5.TabIndex = 32;
			this.label5.Text = "数据访问源：";
			this.cmbDB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDB.FlatStyle = FlatStyle.Flat;
			this.cmbDB.Font = new System.Drawing.Font("宋体", 10f);
			this.cmbDB.FormattingEnabled = true;
			this.cmbDB.Location = new System.Drawing.Point(94, 46);
			this.cmbDB.Name = "cmbDB";
			this.cmbDB.Size = new System.Drawing.Size(138, 21);
			this.cmbDB.TabIndex = 31;
			this.btnOther.BackColor = Color.FromArgb(240, 247, 255);
			this.btnOther.FlatStyle = FlatStyle.Flat;
			this.btnOther.FunctionName = null;
			this.btnOther.Location = new System.Drawing.Point(1160, 8);
			this.btnOther.Name = "btnOther";
			this.btnOther.Size = new System.Drawing.Size(60, 26);
			this.btnOther.TabIndex = 25;
			this.btnOther.Text = "更多";
			this.btnOther.UseVisualStyleBackColor = false;
			this.btnOther.Click += new EventHandler(this.btnOther_Click);
			this.comSalesMan.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comSalesMan.FlatStyle = FlatStyle.Flat;
			this.comSalesMan.Font = new System.Drawing.Font("宋体", 10f);
			this.comSalesMan.FormattingEnabled = true;
			this.comSalesMan.Location = new System.Drawing.Point(704, 10);
			this.comSalesMan.Name = "comSalesMan";
			this.comSalesMan.Size = new System.Drawing.Size(104, 21);
			this.comSalesMan.TabIndex = 8;
			this.btnExportAll.FlatStyle = FlatStyle.Flat;
			this.btnExportAll.FunctionName = null;
			this.btnExportAll.Location = new System.Drawing.Point(1075, 8);
			this.btnExportAll.Name = "btnExportAll";
			this.btnExportAll.Size = new System.Drawing.Size(80, 26);
			this.btnExportAll.TabIndex = 7;
			this.btnExportAll.Text = "导出全部页";
			this.btnExportAll.UseVisualStyleBackColor = true;
			this.btnExportAll.Click += new EventHandler(this.btnExportAll_Click);
			this.btnExportPage.FlatStyle = FlatStyle.Flat;
			this.btnExportPage.FunctionName = null;
			this.btnExportPage.Location = new System.Drawing.Point(991, 8);
			this.btnExportPage.Name = "btnExportPage";
			this.btnExportPage.Size = new System.Drawing.Size(80, 26);
			this.btnExportPage.TabIndex = 6;
			this.btnExportPage.Text = "导出当前页";
			this.btnExportPage.UseVisualStyleBackColor = true;
			this.btnExportPage.Click += new EventHandler(this.btnExportPage_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 10f);
			this.label1.Location = new System.Drawing.Point(493, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 14);
			this.label1.TabIndex = 5;
			this.label1.Text = "至";
			this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpEndTime.Font = new System.Drawing.Font("宋体", 11f);
			this.dtpEndTime.Format = DateTimePickerFormat.Custom;
			this.dtpEndTime.Location = new System.Drawing.Point(518, 9);
			this.dtpEndTime.Name = "dtpEndTime";
			this.dtpEndTime.Size = new System.Drawing.Size(180, 24);
			this.dtpEndTime.TabIndex = 4;
			this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpStartTime.Font = new System.Drawing.Font("宋体", 11f);
			this.dtpStartTime.Format = DateTimePickerFormat.Custom;
			this.dtpStartTime.Location = new System.Drawing.Point(308, 9);
			this.dtpStartTime.Name = "dtpStartTime";
			this.dtpStartTime.Size = new System.Drawing.Size(180, 24);
			this.dtpStartTime.TabIndex = 3;
			this.txtNameOrCode.EmptyTextTip = null;
			this.txtNameOrCode.Font = new System.Drawing.Font("宋体", 11f);
			this.txtNameOrCode.Location = new System.Drawing.Point(174, 10);
			this.txtNameOrCode.Name = "txtNameOrCode";
			this.txtNameOrCode.Size = new System.Drawing.Size(127, 24);
			this.txtNameOrCode.TabIndex = 2;
			this.txtNameOrCode.KeyDown += new KeyEventHandler(this.txtNameOrCode_KeyDown);
			this.txtSaleNo.EmptyTextTip = null;
			this.txtSaleNo.Font = new System.Drawing.Font("宋体", 11f);
			this.txtSaleNo.Location = new System.Drawing.Point(12, 10);
			this.txtSaleNo.Name = "txtSaleNo";
			this.txtSaleNo.Size = new System.Drawing.Size(156, 24);
			this.txtSaleNo.TabIndex = 1;
			this.txtSaleNo.KeyDown += new KeyEventHandler(this.txtSaleNo_KeyDown);
			this.btnCheck.FlatStyle = FlatStyle.Flat;
			this.btnCheck.FunctionName = null;
			this.btnCheck.Location = new System.Drawing.Point(922, 8);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(60, 26);
			this.btnCheck.TabIndex = 0;
			this.btnCheck.Text = "查询";
			this.btnCheck.UseVisualStyleBackColor = true;
			this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
			this.panel2.Controls.Add(this.pagerControl1);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 690);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1812, 40);
			this.panel2.TabIndex = 1;
			this.pagerControl1.BackColor = Color.OldLace;
			this.pagerControl1.Dock = DockStyle.Fill;
			this.pagerControl1.Location = new System.Drawing.Point(0, 0);
			this.pagerControl1.Name = "pagerControl1";
			this.pagerControl1.PageIndex = 1;
			this.pagerControl1.PageSize = 20;
			this.pagerControl1.RecordCount = 0;
			this.pagerControl1.RightToLeft = RightToLeft.No;
			this.pagerControl1.Size = new System.Drawing.Size(1812, 40);
			this.pagerControl1.TabIndex = 0;
			this.panel3.Controls.Add(this.dgvSalesDetailList);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 81);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1812, 609);
			this.panel3.TabIndex = 2;
			this.dgvSalesDetailList.AllowUserToAddRows = false;
			this.dgvSalesDetailList.AllowUserToDeleteRows = false;
			dataGridViewCellStyle.BackColor = Color.LightCyan;
			this.dgvSalesDetailList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dgvSalesDetailList.AutoGenerateColumns = false;
			this.dgvSalesDetailList.BackgroundColor = Color.White;
			this.dgvSalesDetailList.BorderStyle = BorderStyle.None;
			this.dgvSalesDetailList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(211, 223, 240);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle2.ForeColor = Color.Navy;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			this.dgvSalesDetailList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvSalesDetailList.ColumnHeadersHeight = 35;
			this.dgvSalesDetailList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvSalesDetailList.Columns.AddRange(new DataGridViewColumn[] {
				this.idDataGridViewTextBoxColumn,
				this.dgvLineNo,
				this.salesNoDataGridViewTextBoxColumn,
				this.salesDateDataGridViewTextBoxColumn,
				this.dgvSalesTime,
				this.itemCodeDataGridViewTextBoxColumn,
				this.itemNameDataGridViewTextBoxColumn,
				this.SelfNum,
				this.Specificateion,
				this.CostPrice,
				this.retailPriceDataGridViewTextBoxColumn,
				this.vIPPriceDataGridViewTextBoxColumn,
				this.salesPriceDataGridViewTextBoxColumn,
				this.salesQtyDataGridViewTextBoxColumn,
				this.salesAmtDataGridViewTextBoxColumn,
				this.discountAmtDataGridViewTextBoxColumn,
				this.dgvVIPDiscAmt,
				this.SingleDiscAmt,
				this.FullMarkdownAmt,
				this.tTLDiscAmtDataGridViewTextBoxColumn,
				this.RoundAmt,
				this.SingleTTLDiscAmt,
				this.FullOrderTTLDiscAmt,
				this.isStockDataGridViewTextBoxColumn,
				this.SalespersonName,
				this.IsFreeName,
				this.Define4,
				this.Define5,
				this.Define3,
				this.CustCode,
				this.CustName,
				this.CustPhone,
				this.unitNameDataGridViewTextBoxColumn,
				this.填充列,
				this.specificateionDataGridViewTextBoxColumn
			});
			this.dgvSalesDetailList.CustomFormats = "NNNNNNNNNNNN2";
			this.dgvSalesDetailList.CustomGridColumns = null;
			this.dgvSalesDetailList.DataSource = this.salesDetailMasterBindingSource;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgvSalesDetailList.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvSalesDetailList.Dock = DockStyle.Fill;
			this.dgvSalesDetailList.EnableHeadersVisualStyles = false;
			this.dgvSalesDetailList.GridColor = SystemColors.GradientInactiveCaption;
			this.dgvSalesDetailList.Location = new System.Drawing.Point(0, 0);
			this.dgvSalesDetailList.Name = "dgvSalesDetailList";
			this.dgvSalesDetailList.RowHeadersVisible = false;
			this.dgvSalesDetailList.RowTemplate.Height = 35;
			this.dgvSalesDetailList.RowTemplate.ReadOnly = true;
			this.dgvSalesDetailList.Size = new System.Drawing.Size(1812, 609);
			this.dgvSalesDetailList.TabIndex = 0;
			this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
			this.idDataGridViewTextBoxColumn.HeaderText = "id";
			this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
			this.idDataGridViewTextBoxColumn.Visible = false;
			this.dgvLineNo.DataPropertyName = "LineNo";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.NullValue = null;
			this.dgvLineNo.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvLineNo.HeaderText = "序号";
			this.dgvLineNo.Name = "dgvLineNo";
			this.dgvLineNo.Width = 45;
			this.salesNoDataGridViewTextBoxColumn.DataPropertyName = "SalesNo";
			this.salesNoDataGridViewTextBoxColumn.HeaderText = "销售单号";
			this.salesNoDataGridViewTextBoxColumn.Name = "salesNoDataGridViewTextBoxColumn";
			this.salesNoDataGridViewTextBoxColumn.Width = 130;
			this.salesDateDataGridViewTextBoxColumn.DataPropertyName = "SalesDate";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Format = "yyyy-MM-dd ";
			this.salesDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.salesDateDataGridViewTextBoxColumn.HeaderText = "销售日期";
			this.salesDateDataGridViewTextBoxColumn.Name = "salesDateDataGridViewTextBoxColumn";
			this.salesDateDataGridViewTextBoxColumn.Width = 85;
			this.dgvSalesTime.DataPropertyName = "SalesTime";
			this.dgvSalesTime.HeaderText = "销售时间";
			this.dgvSalesTime.Name = "dgvSalesTime";
			this.dgvSalesTime.Width = 65;
			this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.itemCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.itemCodeDataGridViewTextBoxColumn.HeaderText = "商品条码";
			this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
			this.itemCodeDataGridViewTextBoxColumn.Width = 120;
			this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
			this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
			this.itemNameDataGridViewTextBoxColumn.Width = 150;
			this.SelfNum.DataPropertyName = "SelfNum";
			this.SelfNum.HeaderText = "货号";
			this.SelfNum.Name = "SelfNum";
			this.SelfNum.Width = 80;
			this.Specificateion.DataPropertyName = "Specificateion";
			this.Specificateion.HeaderText = "规格";
			this.Specificateion.Name = "Specificateion";
			this.Specificateion.Width = 60;
			this.CostPrice.DataPropertyName = "CostPrice";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.CostPrice.DefaultCellStyle = dataGridViewCellStyle8;
			this.CostPrice.HeaderText = "成本价";
			this.CostPrice.Name = "CostPrice";
			this.CostPrice.Width = 60;
			this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "N2";
			this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
			this.retailPriceDataGridViewTextBoxColumn.HeaderText = "零售价";
			this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
			this.retailPriceDataGridViewTextBoxColumn.Width = 60;
			this.vIPPriceDataGridViewTextBoxColumn.DataPropertyName = "VIPPrice";
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Format = "N2";
			this.vIPPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
			this.vIPPriceDataGridViewTextBoxColumn.HeaderText = "会员价";
			this.vIPPriceDataGridViewTextBoxColumn.Name = "vIPPriceDataGridViewTextBoxColumn";
			this.vIPPriceDataGridViewTextBoxColumn.Width = 60;
			this.salesPriceDataGridViewTextBoxColumn.DataPropertyName = "SalesPrice";
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Format = "N2";
			this.salesPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
			this.salesPriceDataGridViewTextBoxColumn.HeaderText = "销售价";
			this.salesPriceDataGridViewTextBoxColumn.Name = "salesPriceDataGridViewTextBoxColumn";
			this.salesPriceDataGridViewTextBoxColumn.Width = 60;
			this.salesQtyDataGridViewTextBoxColumn.DataPropertyName = "SalesQty";
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle12.Format = "N2";
			dataGridViewCellStyle12.NullValue = null;
			this.salesQtyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
			this.salesQtyDataGridViewTextBoxColumn.HeaderText = "销售数量";
			this.salesQtyDataGridViewTextBoxColumn.Name = "salesQtyDataGridViewTextBoxColumn";
			this.salesQtyDataGridViewTextBoxColumn.Width = 65;
			this.salesAmtDataGridViewTextBoxColumn.DataPropertyName = "SalesAmt";
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle13.Format = "N2";
			this.salesAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
			this.salesAmtDataGridViewTextBoxColumn.HeaderText = "销售金额";
			this.salesAmtDataGridViewTextBoxColumn.Name = "salesAmtDataGridViewTextBoxColumn";
			this.salesAmtDataGridViewTextBoxColumn.Width = 65;
			this.discountAmtDataGridViewTextBoxColumn.DataPropertyName = "DiscountAmt";
			dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle14.Format = "N2";
			this.discountAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
			this.discountAmtDataGridViewTextBoxColumn.HeaderText = "促销金额";
			this.discountAmtDataGridViewTextBoxColumn.Name = "discountAmtDataGridViewTextBoxColumn";
			this.discountAmtDataGridViewTextBoxColumn.Width = 65;
			this.dgvVIPDiscAmt.DataPropertyName = "VIPDiscAmt";
			dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle15.Format = "N2";
			this.dgvVIPDiscAmt.DefaultCellStyle = dataGridViewCellStyle15;
			this.dgvVIPDiscAmt.HeaderText = "会员折扣";
			this.dgvVIPDiscAmt.Name = "dgvVIPDiscAmt";
			this.dgvVIPDiscAmt.Width = 65;
			this.SingleDiscAmt.DataPropertyName = "SingleDiscAmt";
			dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle16.Format = "N2";
			this.SingleDiscAmt.DefaultCellStyle = dataGridViewCellStyle16;
			this.SingleDiscAmt.HeaderText = "单品优惠";
			this.SingleDiscAmt.Name = "SingleDiscAmt";
			this.SingleDiscAmt.ReadOnly = true;
			this.SingleDiscAmt.Visible = false;
			this.SingleDiscAmt.Width = 90;
			this.FullMarkdownAmt.DataPropertyName = "FullMarkdownAmt";
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle17.Format = "N2";
			dataGridViewCellStyle17.NullValue = null;
			this.FullMarkdownAmt.DefaultCellStyle = dataGridViewCellStyle17;
			this.FullMarkdownAmt.HeaderText = "满减金额";
			this.FullMarkdownAmt.Name = "FullMarkdownAmt";
			this.FullMarkdownAmt.ReadOnly = true;
			this.FullMarkdownAmt.Width = 65;
			this.tTLDiscAmtDataGridViewTextBoxColumn.DataPropertyName = "TTLDiscAmt";
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle18.Format = "N2";
			this.tTLDiscAmtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
			this.tTLDiscAmtDataGridViewTextBoxColumn.HeaderText = "整单折扣";
			this.tTLDiscAmtDataGridViewTextBoxColumn.Name = "tTLDiscAmtDataGridViewTextBoxColumn";
			this.tTLDiscAmtDataGridViewTextBoxColumn.Width = 65;
			this.RoundAmt.DataPropertyName = "RoundAmt";
			dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle19.Format = "N2";
			this.RoundAmt.DefaultCellStyle = dataGridViewCellStyle19;
			this.RoundAmt.HeaderText = "抹零金额";
			this.RoundAmt.Name = "RoundAmt";
			this.RoundAmt.ReadOnly = true;
			this.RoundAmt.Width = 65;
			this.SingleTTLDiscAmt.DataPropertyName = "SingleTTLDiscAmt";
			dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle20.Format = "N2";
			this.SingleTTLDiscAmt.DefaultCellStyle = dataGridViewCellStyle20;
			this.SingleTTLDiscAmt.HeaderText = "单品优惠";
			this.SingleTTLDiscAmt.Name = "SingleTTLDiscAmt";
			this.SingleTTLDiscAmt.ReadOnly = true;
			this.FullOrderTTLDiscAmt.DataPropertyName = "FullOrderTTLDiscAmt";
			dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle21.Format = "N2";
			this.FullOrderTTLDiscAmt.DefaultCellStyle = dataGridViewCellStyle21;
			this.FullOrderTTLDiscAmt.HeaderText = "全场优惠";
			this.FullOrderTTLDiscAmt.Name = "FullOrderTTLDiscAmt";
			this.FullOrderTTLDiscAmt.ReadOnly = true;
			this.isStockDataGridViewTextBoxColumn.DataPropertyName = "IsStock";
			dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.isStockDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
			this.isStockDataGridViewTextBoxColumn.HeaderText = "管理库存";
			this.isStockDataGridViewTextBoxColumn.Name = "isStockDataGridViewTextBoxColumn";
			this.isStockDataGridViewTextBoxColumn.Width = 65;
			this.SalespersonName.DataPropertyName = "SalespersonName";
			this.SalespersonName.HeaderText = "导购员";
			this.SalespersonName.Name = "SalespersonName";
			this.SalespersonName.ReadOnly = true;
			this.SalespersonName.Width = 60;
			this.IsFreeName.DataPropertyName = "IsFreeName";
			dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.IsFreeName.DefaultCellStyle = dataGridViewCellStyle23;
			this.IsFreeName.HeaderText = "是否赠送";
			this.IsFreeName.Name = "IsFreeName";
			this.IsFreeName.Width = 65;
			this.Define4.DataPropertyName = "Define4";
			this.Define4.HeaderText = "赠送原因";
			this.Define4.Name = "Define4";
			this.Define4.Width = 65;
			this.Define5.DataPropertyName = "Define5";
			dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Define5.DefaultCellStyle = dataGridViewCellStyle24;
			this.Define5.HeaderText = "监管码";
			this.Define5.Name = "Define5";
			this.Define5.Width = 65;
			this.Define3.DataPropertyName = "Define3";
			this.Define3.HeaderText = "备注";
			this.Define3.Name = "Define3";
			this.CustCode.DataPropertyName = "CustCode";
			dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.CustCode.DefaultCellStyle = dataGridViewCellStyle25;
			this.CustCode.HeaderText = "会员编号";
			this.CustCode.Name = "CustCode";
			this.CustCode.Width = 80;
			this.CustName.DataPropertyName = "CustName";
			dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.CustName.DefaultCellStyle = dataGridViewCellStyle26;
			this.CustName.HeaderText = "会员名称";
			this.CustName.Name = "CustName";
			this.CustName.Width = 80;
			this.CustPhone.DataPropertyName = "CustPhone";
			dataGridViewCellStyle4 = new DataGridViewCellStyle();
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.CustPhone.DefaultCellStyle = dataGridViewCellStyle4;
			this.CustPhone.HeaderText = "会员电话";
			this.CustPhone.Name = "CustPhone";
			this.CustPhone.Width = 80;
			this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
			dataGridViewCellStyle5 = new DataGridViewCellStyle();
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
			this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
			this.unitNameDataGridViewTextBoxColumn.Width = 60;
			this.填充列.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.填充列.HeaderText = "";
			this.填充列.Name = "填充列";
			this.填充列.ReadOnly = true;
			this.specificateionDataGridViewTextBoxColumn.DataPropertyName = "Specificateion";
			this.specificateionDataGridViewTextBoxColumn.HeaderText = "规格";
			this.specificateionDataGridViewTextBoxColumn.MinimumWidth = 50;
			this.specificateionDataGridViewTextBoxColumn.Name = "specificateionDataGridViewTextBoxColumn";
			this.specificateionDataGridViewTextBoxColumn.Visible = false;
			this.specificateionDataGridViewTextBoxColumn.Width = 50;
			this.salesDetailMasterBindingSource.DataSource = typeof(SalesDetailMaster);
			this.comboSalesType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboSalesType.FlatStyle = FlatStyle.Flat;
			this.comboSalesType.Font = new System.Drawing.Font("宋体", 10f);
			this.comboSalesType.FormattingEnabled = true;
			this.comboSalesType.Location = new System.Drawing.Point(814, 10);
			this.comboSalesType.Name = "comboSalesType";
			this.comboSalesType.Size = new System.Drawing.Size(102, 21);
			this.comboSalesType.TabIndex = 33;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1812, 730);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "FrmSaleDetailList";
			this.Text = "销售明细表";
			base.Load += new EventHandler(this.FrmSaleDetailList_Load);
			base.Shown += new EventHandler(this.FrmSaleDetailList_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((ISupportInitialize)this.dgvSalesDetailList).EndInit();
			((ISupportInitialize)this.salesDetailMasterBindingSource).EndInit();
			base.ResumeLayout(false);
		}
	}
}
