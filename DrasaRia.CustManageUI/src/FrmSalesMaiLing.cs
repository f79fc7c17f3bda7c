/*
 * Lets staff pick one of the current customer's past sales by date range and sales-number keyword,
 * enter a quantity for each item line, and post those quantities as deposit ledger entries.
 * SearchItem chooses the source by trade type: "sv" stores go through Bind (paged server call) and
 * BindDetailYun, and other stores go through Loads and BindDetail. Clicking a header row rebinds
 * the detail grid through the same branch. The list bound to dgvDetail is the state shared between
 * searching and confirming, because BtnOK_Click reads its quantities from that list. The print
 * choice is held in isprintMaiLing and stored in the INI file.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TextBoxWatermark;

namespace DrasaRia.CustManageUI
{
	/// <summary>
	/// Screen for choosing items from one of the current customer's past sales and depositing
	/// chosen quantities in store custody. Each row with a quantity becomes one deposit ledger
	/// entry, and all entries are posted in a single call.
	/// </summary>
	public class FrmSalesMaiLing : BaseForm
	{
		private IContainer components;

		private Panel panel1;

		private Panel panel2;

		private Label label1;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel3;

		private TButton btnSearch;

		private DateTimePicker dtpEndTime;

		private Label label8;

		private DateTimePicker dtpStartTime;

		private DataGridView dgvH;

		private TableLayoutPanel tableLayoutPanel2;

		private Panel panel4;

		private DataGridView dgvDetail;

		private Button BtnOK;

		private WatermarkTextBox txtKeyword;

		private PictureBox picSKUbg;

		private Label lblLine;

		public bool maiLingisprint;

		private PagerControl pagerControl1;

		/// <summary>
		/// Mirrors the INI print setting once SetIsPrintRechargePic has run, and is read when
		/// confirm is pressed to decide whether a slip is produced.
		/// </summary>
		private bool isprintMaiLing;

		private DataGridViewTextBoxColumn SalesTypeName;

		private DataGridViewTextBoxColumn SalesNo;

		private DataGridViewTextBoxColumn SalesId;

		private DataGridViewTextBoxColumn cancelStatus;

		private DataGridViewTextBoxColumn SalesAmt;

		private DateTimePicker dateTimePicker1;

		private Label label2;

		private TButton btnSalesMan;

		private Label label4;

		private WatermarkTextBox txtStaffName;

		private PictureBox ptbDaogou;

		private TextBox txtRemark;

		private Label label3;

		private Label lblPrint;

		private PictureBox picPrint;

		private Label lblLine3;

		private Label lblLine2;

		private DataGridViewTextBoxColumn salesNoDetail;

		private DataGridViewTextBoxColumn salesDetailId;

		private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn RetailPrice;

		private DataGridViewTextBoxColumn SalesPrice;

		private DataGridViewTextBoxColumn SalesQty;

		private DataGridViewTextBoxColumn UnitName;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn SelfNum;

		private DataGridViewTextBoxColumn RegisterNumber;

		private DataGridViewButtonColumn timesEdit;

		/// <summary>
		/// Local sale whose lines are in the detail grid, set by Loads to the first row and by
		/// BindChildData to the clicked row.
		/// </summary>
		private SalesHMaster objSalesHMaster
		{
			get;
			set;
		}

		/// <summary>
		/// Every line of the shown sale. In the "sv" path this includes related lines that the grid
		/// filters out.
		/// </summary>
		private List<SalesDetailMaster> SalesDetailList
		{
			get;
			set;
		}

		/// <summary>
		/// Customer given to the constructor. Its id filters both searches, its password decides
		/// whether verification is asked, and its name and code fill each ledger entry.
		/// </summary>
		public CustMaster CurrCust
		{
			get;
			set;
		}

		/// <summary>
		/// Stays null until a salesperson is confirmed in the picker, and is copied onto ledger
		/// entries only when set.
		/// </summary>
		public FrmMaiLingCustomer.SalesMan _SalesMan
		{
			get;
			set;
		}

		/// <summary>
		/// Overwritten on each detail row during confirm with the item found by that row's item
		/// code.
		/// </summary>
		public ItemMaster ReturnItem
		{
			get;
			set;
		}

		/// <summary>
		/// Sale records of the current server page, as last loaded by Bind.
		/// </summary>
		private List<sales> lstSalesHYun
		{
			get;
			set;
		}

		private sales salesHYun
		{
			get;
			set;
		}

		/// <summary>
		/// Server page parsed in Bind. BindDetailYun looks sales up in its records, and it stays
		/// null until a server search succeeds.
		/// </summary>
		private ReturnSalesMaster salesMasterYun
		{
			get;
			set;
		}

		/// <summary>
		/// Lines converted from the server shape. It is then narrowed to the displayed subset and
		/// bound to the detail grid.
		/// </summary>
		private List<SalesDetailMaster> itemSalesDetailListYun
		{
			get;
			set;
		}

		/// <summary>
		/// Server sale matched by sales number in BindDetailYun, or null when no record matches.
		/// </summary>
		private sales objSalesHMasterYun
		{
			get;
			set;
		}

		/// <summary>
		/// The customer is needed before the form is shown, because the first search on Shown reads
		/// CurrCust.id.
		/// </summary>
		public FrmSalesMaiLing(CustMaster cust)
		{
			InitializeComponent();
			CurrCust = cust;
		}

		/// <summary>
		/// The top-left panel shows the close image and acts as the form's close button.
		/// </summary>
		private void panel2_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void FrmSalesMaiLing_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Setup runs on Shown rather than Load, so the form is already visible while the first
		/// search runs.
		/// </summary>
		private void FrmSalesMaiLing_Shown(object sender, EventArgs e)
		{
			// The title bar and the search button take the base form's theme color.
			panel1.BackColor = base.GetColor();
			btnSearch.BackColor = base.GetColor();
			TextBoxTool.SetWatermark(txtKeyword, "销售单号");
			pagerControl1.OnPageChanged += this.pagerControl1_changePage;
			// The search defaults to the whole current day, 00:00:00 through 23:59:59. Only the
			// first 10 characters of CurrentDateTimeString (the date part) are used, so that
			// string must be at least 10 characters long.
			dtpStartTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 00:00:00");
			dtpEndTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
			// The expiry date cannot be set earlier than the moment the form opens.
			dateTimePicker1.MinDate = DateTime.Now;
			// Detail rows are set to 40 pixels, replacing the designer's 23.
			dgvDetail.RowTemplate.Height = 40;
			InitForm();
			SearchItem();
			// The expiry picker is hidden when this setting is off, but its value is still sent as
			// endDate on confirm.
			if (SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock)
			{
				dateTimePicker1.Visible = true;
				label2.Visible = true;
			}
			else
			{
				dateTimePicker1.Visible = false;
				label2.Visible = false;
			}
		}

		/// <summary>
		/// Runs the same search again; the pager now holds the new PageIndex.
		/// </summary>
		private void pagerControl1_changePage(object sender, EventArgs e)
		{
			SearchItem();
		}

		private void InitForm()
		{
			dgvH.AutoGenerateColumns = false;
			dgvDetail.AutoGenerateColumns = false;
			picSKUbg.BackColor = Color.White;
			txtKeyword.ForeColor = Color.Black;
			Color color = Color.FromArgb(206, 202, 202);
			lblLine.BackColor = color;
			lblLine2.BackColor = color;
			lblLine3.BackColor = color;
			// isprintMaiLing starts false, so this toggle writes "true" to the INI file on every
			// open, and the print option always starts checked.
			SetPrintShortcut();
			// The keyword background image is set only if the icon path resolves to a non-empty
			// string.
			string filePath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
			if (!string.IsNullOrEmpty(filePath))
			{
				picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
				picSKUbg.BackgroundImage = Image.FromFile(filePath);
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			SearchItem();
		}

		/// <summary>
		/// A TradeType of "sv" (case-insensitive) loads sales from the server through Bind. Any
		/// other value reads them locally through Loads.
		/// </summary>
		public void SearchItem()
		{
			// The comparison ignores case, so "SV" and "Sv" also take the server path.
			if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
			{
				Bind();
			}
			else
			{
				Loads();
			}
		}

		/// <summary>
		/// Local search by keyword, customer id, and a date range formatted as "yyyy-MM-dd
		/// HH:mm:ss". It is paged by the pager's size and index, which the designer sets to 20 and
		/// 1.
		/// </summary>
		private void Loads()
		{
			string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string keyword = txtKeyword.Text.Trim();
			ResultModel<List<SalesHMaster>> resultSalesMaiLingMoudle = SalesHBLL.GetInstance().GetResultSalesMaiLingMoudle(keyword, CurrCust.id, startTime, endTime, pagerControl1.PageSize, pagerControl1.PageIndex);
			// On a non-empty page, the first sale is made current and its lines are shown at once.
			// An empty result clears both grids but leaves the pager as it was.
			if (resultSalesMaiLingMoudle != null && resultSalesMaiLingMoudle.Data.Count > 0)
			{
				dgvH.DataSource = resultSalesMaiLingMoudle.Data;
				objSalesHMaster = resultSalesMaiLingMoudle.Data[0];
				BindDetail(resultSalesMaiLingMoudle.Data[0]);
				// Focusing the grid and selecting row 0 keeps the highlighted header in step with
				// the detail lines just bound.
				dgvH.Select();
				dgvH.Rows[0].Selected = true;
				// The pager is redrawn from the total record count, not from the page size.
				pagerControl1.DrawControl(resultSalesMaiLingMoudle.TTLCount);
			}
			else
			{
				dgvH.DataSource = null;
				dgvDetail.DataSource = null;
			}
		}

		/// <summary>
		/// Loads the lines of one local sale into the detail grid and attaches them to that sale.
		/// Failures are only logged, and the grid keeps whatever it showed before.
		/// </summary>
		private void BindDetail(SalesHMaster objSalesH)
		{
			try
			{
				// Clears the grid-wide read-only flag so the quantity column can be edited;
				// columns with their own ReadOnly setting stay locked.
				dgvDetail.ReadOnly = false;
				// The configured quantity precision is passed as the only element of the array.
				List<SalesDetailMaster> listByReturnData = SalesDetailBLL.GetInstance().GetListByReturnData(objSalesH.Id, new int[1]
				{
					SysConfig.GetInstance().G_BaseParamConfig.QtyNumber
				});
				SalesDetailList = listByReturnData;
				// Lines are numbered from 1 in list order, e.g. three lines get 1, 2, 3. Every
				// line is given the same button caption.
				int seq = 1;
				listByReturnData.ForEach(delegate(SalesDetailMaster p)
				{
					int lineNo = seq;
					seq = lineNo + 1;
					p.LineNo = lineNo;
					p.timesEdit = "编辑数量";
				});
				dgvDetail.DataSource = listByReturnData;
				// Attaches the lines to the sale object, so the same list is reachable from the
				// header row.
				objSalesH.salesDetailMasterslist = listByReturnData;
			}
			catch (Exception ex)
			{
				Log.SaveLogByError("按单寄件查询销售单明细出错：" + ex);
			}
		}

		/// <summary>
		/// Local-path handler for a header click. It casts the grid source back to
		/// List&lt;SalesHMaster&gt;, which is the type Loads binds.
		/// </summary>
		private void BindChildData(int nIndex)
		{
			List<SalesHMaster> list = (List<SalesHMaster>)dgvH.DataSource;
			// Guards against a click index beyond the bound list.
			if (list != null && nIndex <= list.Count - 1)
			{
				SalesHMaster salesHMaster = list[nIndex];
				BindDetail(salesHMaster);
				objSalesHMaster = salesHMaster;
			}
		}

		/// <summary>
		/// Server search for the "sv" trade type. The date range is converted to long values before
		/// it is sent, and the call runs under a 60-second waiting dialog.
		/// </summary>
		public void Bind()
		{
			// The picker values are formatted, parsed back to DateTime and then converted to long
			// for the server call.
			string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
			DateTime startDate = DataParse.GetDateTime(startTime);
			DateTime endDate = DataParse.GetDateTime(endTime);
			long start = Utils.ConvertDataTimeToLong(startDate);
			long end = Utils.ConvertDataTimeToLong(endDate);
			string strKey = txtKeyword.Text.Trim();
			ResultModel<ResultComDataBinDing> rm = null;
			FrmWaiting frmWaiting = new FrmWaiting(delegate
			{
				// Runs inside the waiting dialog's delegate. rm is captured and read only after
				// the dialog closes.
				rm = ItemCommealBLL.GetInstance().GetCustSalesHistory(pagerControl1.PageIndex, pagerControl1.PageSize, base.StoreId, CurrCust.id, start, end, strKey, "", "", "SFM", "");
			}, 60, "正在加载数据,请稍后...", false);
			frmWaiting.StartPosition = FormStartPosition.CenterScreen;
			frmWaiting.ShowDialog();
			// A non-empty Message from the waiting dialog stops the search before rm is read,
			// leaving the grids unchanged.
			if (!string.IsNullOrEmpty(frmWaiting.Message))
			{
				DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
				// On a dialog message the pager is reset to zero records before the early return.
				pagerControl1.DrawControl(0);
				frmWaiting.Dispose();
				frmWaiting = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
				return;
			}
			frmWaiting.Dispose();
			frmWaiting = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Thread.Sleep(50);
			// Only an empty ErrorMessage, IsSuccess, and code "0" together count as success. The
			// records then feed both the grid and lstSalesHYun.
			if (!string.IsNullOrEmpty(rm.ErrorMessage))
			{
				DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
				dgvH.DataSource = null;
				dgvDetail.DataSource = null;
				pagerControl1.DrawControl(0);
			}
			else if (rm.IsSuccess && rm.Data != null && rm.Data.code.Equals("0"))
			{
				ResultComDataBinDing data = rm.Data;
				// The server returns the page as a JSON string in data.data, which is parsed into
				// a ReturnSalesMaster with records and total.
				JsonFile<ReturnSalesMaster> jsonFile = new JsonFile<ReturnSalesMaster>();
				salesMasterYun = jsonFile.GetInstanceByStr(data.data);
				dgvH.DataSource = salesMasterYun.records;
				lstSalesHYun = salesMasterYun.records;
				pagerControl1.DrawControl(salesMasterYun.total);
			}
			else
			{
				// A failed or non-"0" reply clears only the header grid; the detail grid is
				// rebuilt by the BindDetailYun call that follows.
				dgvH.DataSource = null;
			}
			// Runs on every path after the waiting dialog, so the detail grid always follows the
			// first header row.
			BindDetailYun(0);
		}

		/// <summary>
		/// Rebuilds the detail grid for header row nIndex from the server records, converting each
		/// item to the local SalesDetailMaster shape.
		/// </summary>
		public void BindDetailYun(int nIndex)
		{
			// strId stays empty when dgvH has no rows, so no sale matches and an empty list is
			// bound to the detail grid.
			string strId = "";
			if (salesMasterYun == null)
			{
				dgvDetail.DataSource = null;
			}
			if (dgvH.Rows.Count > 0)
			{
				int index = nIndex;
				// nIndex must be a valid row of dgvH; the sales number is read from that row's
				// cell.
				strId = dgvH.Rows[index].Cells["salesNo"].Value.ToString();
				dgvH.Rows[index].Cells["SalesId"].Value.ToString();
			}
			sales currentSales = null;
			List<salesDetail> detailItems = new List<salesDetail>();
			itemSalesDetailListYun = new List<SalesDetailMaster>();
			SalesDetailList = new List<SalesDetailMaster>();
			// The sale is found by its sales number read from the grid cell, not by position. If
			// numbers repeat, the first match wins.
			currentSales = ((salesMasterYun != null && salesMasterYun.records.Count > 0) ? salesMasterYun.records.FirstOrDefault((sales p) => p.salesNo == strId) : null);
			objSalesHMasterYun = currentSales;
			if (currentSales != null)
			{
				objSalesHMasterYun = currentSales;
				// Server items are numbered from 1 in list order, and that number is copied into
				// LineNo during conversion.
				int seq = 1;
				currentSales.items.ForEach(delegate(salesDetail p)
				{
					int lineNo = seq;
					seq = lineNo + 1;
					p.lineNo = lineNo;
				});
				detailItems = currentSales.items;
			}
			foreach (salesDetail item in detailItems)
			{
				SalesDetailMaster salesDetailMaster = new SalesDetailMaster();
				salesDetailMaster.id = item.id;
				salesDetailMaster.ItemName = item.itemName;
				salesDetailMaster.RetailPrice = DataParse.GetDecimal(item.retailPrice);
				// The sale price is parsed with 3 as the extra argument, and the quantity with the
				// configured QtyNumber.
				salesDetailMaster.SalesPrice = DataParse.GetDecimal(item.salesPrice, 3);
				salesDetailMaster.SalesQty = DataParse.GetDecimal(item.salesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
				salesDetailMaster.SalesAmt = DataParse.GetDecimal(item.salesAmt);
				salesDetailMaster.SalesNo = item.salesNo;
				salesDetailMaster.SalesId = item.salesId;
				salesDetailMaster.LineNo = DataParse.GetInt(item.lineNo);
				salesDetailMaster.ItemCode = item.itemCode;
				salesDetailMaster.ItemId = item.itemId;
				salesDetailMaster.ItemType = item.itemType;
				salesDetailMaster.IsStock = item.IsStock;
				salesDetailMaster.CostPrice = DataParse.GetDecimal(item.costPrice);
				salesDetailMaster.VIPPrice = DataParse.GetDecimal(item.vipprice);
				salesDetailMaster.CategoryId = item.categoryId;
				salesDetailMaster.CategoryName = item.categoryName;
				salesDetailMaster.BrandId = item.brandId;
				salesDetailMaster.BrandName = item.brandName;
				salesDetailMaster.VendorId = item.vendorId;
				salesDetailMaster.VendorName = item.vendorName;
				salesDetailMaster.cateCode = item.cateCode;
				// CategoryCode takes the same value as cateCode.
				salesDetailMaster.CategoryCode = salesDetailMaster.cateCode;
				salesDetailMaster.VIPPrice = DataParse.GetDecimal(item.vipprice);
				salesDetailMaster.UnitName = item.unitName;
				salesDetailMaster.SelfNum = item.selfNum;
				salesDetailMaster.ShopPrice = DataParse.GetDecimal(item.salesPrice);
				// The returned quantity is stored as an absolute value, so -2 and 2 both become 2.
				salesDetailMaster.allReturnQty = Math.Abs(DataParse.GetDecimal(item.allReturnQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
				salesDetailMaster.shoppeId = item.shoppeId;
				salesDetailMaster.shoppeNo = item.shoppeNo;
				salesDetailMaster.shoppeName = item.shoppeName;
				salesDetailMaster.lyRate = DataParse.GetDecimal(item.lyRate);
				salesDetailMaster.shoppeName = item.shoppeName;
				salesDetailMaster.Define2 = item.define2;
				salesDetailMaster.Define3 = item.define3;
				salesDetailMaster.relatedType = item.relatedType;
				salesDetailMaster.parentSpuId = item.parentSpuId;
				salesDetailMaster.parentSpuName = item.parentSpuName;
				salesDetailMaster.comboGroupId = item.groupId;
				salesDetailMaster.comboGroupName = item.groupName;
				salesDetailMaster.itemStatus = item.itemStatus;
				salesDetailMaster.returnReason = item.returnReason;
				salesDetailMaster.SalespersonId = item.salespersonId;
				salesDetailMaster.SalespersonCode = item.salespersonCode;
				salesDetailMaster.SalespersonName = item.salespersonName;
				salesDetailMaster.Specificateion = item.specificateion;
				salesDetailMaster.timesEdit = "编辑数量";
				// For "sv" stores the remark comes from define1; otherwise it comes from define3.
				if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
				{
					salesDetailMaster.remarkDefine3 = item.define1;
				}
				else
				{
					salesDetailMaster.remarkDefine3 = item.define3;
				}
				itemSalesDetailListYun.Add(salesDetailMaster);
			}
			// SalesDetailList keeps every line. The grid shows only lines with no relatedType or
			// with "M" or "A", and confirm reads the grid's list, so other related lines are never
			// deposited.
			SalesDetailList = itemSalesDetailListYun;
			// The filter keeps lines whose relatedType is null, empty, "M" or "A". For example,
			// types null, "M", "A" and "X" leave three lines, and the "X" line stays only in
			// SalesDetailList.
			itemSalesDetailListYun = itemSalesDetailListYun.FindAll((SalesDetailMaster p) => string.IsNullOrEmpty(p.relatedType) || (!string.IsNullOrEmpty(p.relatedType) && (p.relatedType.Equals("M") || p.relatedType.Equals("A"))));
			dgvDetail.DataSource = itemSalesDetailListYun;
		}

		/// <summary>
		/// Clicks on the column header row (RowIndex -1) are ignored.
		/// </summary>
		private void dgvH_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
				{
					// The return keeps a server-path click from falling through to the local
					// BindChildData.
					BindDetailYun(e.RowIndex);
					return;
				}
				BindChildData(e.RowIndex);
			}
		}

		private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicking the quantity column makes it editable and starts editing straight away. Its
			// designer limit is 10 characters.
			if (dgvDetail.CurrentCell.OwningColumn.Name.Equals("RegisterNumber"))
			{
				dgvDetail.Columns["RegisterNumber"].ReadOnly = false;
				dgvDetail.BeginEdit(true);
			}
		}

		/// <summary>
		/// Each call flips the choice. It is used by the icon click, by the label click and once
		/// during InitForm.
		/// </summary>
		private void SetPrintShortcut()
		{
			// Flips the print choice and saves it to the INI file. The icon is then redrawn from
			// the saved value.
			isprintMaiLing = !isprintMaiLing;
			string xValue = isprintMaiLing ? "true" : "false";
			INIFile.GetInstance().IniWriteValue("POS", INIType.MaiLingIsPrint, xValue);
			SetIsPrintRechargePic();
		}

		private void SetIsPrintRechargePic()
		{
			// A missing INI value counts as "print".
			bool isPrint = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.MaiLingIsPrint.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.MaiLingIsPrint.ToString()));
			isprintMaiLing = isPrint;
			string picName = "";
			// Skins 2 and 3 have their own icon sets; every other skin uses the default pair.
			picName = ((SysConfig.GetInstance().Skin != 2) ? ((SysConfig.GetInstance().Skin != 3) ? (isPrint ? "login_check1" : "login_uncheck1") : (isPrint ? "check_blue" : "uncheck_blue")) : (isPrint ? "login_check1_cizuan" : "login_uncheck1_cizuan"));
			// The icon is replaced only if the path resolves; otherwise the old image stays.
			string filePath = Utils.GetFilePath($"icon/salespic/{picName}.png");
			if (!string.IsNullOrEmpty(filePath))
			{
				picPrint.BackgroundImageLayout = ImageLayout.Stretch;
				picPrint.BackgroundImage = Image.FromFile(filePath);
			}
		}

		private void picPrint_Click(object sender, EventArgs e)
		{
			SetPrintShortcut();
		}

		private void lblPrint_Click(object sender, EventArgs e)
		{
			SetPrintShortcut();
		}

		/// <summary>
		/// Opens the salesperson picker modally. The using block disposes it once the result has
		/// been read.
		/// </summary>
		private void GetSalesMan()
		{
			using (FrmSelectSalesman frmSelectSalesman = new FrmSelectSalesman())
			{
				frmSelectSalesman.StartPosition = FormStartPosition.CenterParent;
				frmSelectSalesman.ShowDialog();
				if (frmSelectSalesman.DialogResult == DialogResult.OK)
				{
					// The salesperson object is created only after a confirmed pick. Cancelling
					// keeps the previous choice, and with no choice the ledger salesperson fields
					// stay unset.
					if (_SalesMan == null)
					{
						_SalesMan = new FrmMaiLingCustomer.SalesMan();
					}
					// The text box keeps the staff id in Tag and shows the name.
					txtStaffName.Tag = frmSelectSalesman.ReturnStaffId;
					txtStaffName.Text = frmSelectSalesman.ReturnStaffName;
					_SalesMan.salesManId = frmSelectSalesman.ReturnStaffId;
					_SalesMan.salesManCode = frmSelectSalesman.ReturnStaffCode;
					_SalesMan.salesManName = frmSelectSalesman.ReturnStaffName;
				}
			}
		}

		private void btnSalesMan_Click(object sender, EventArgs e)
		{
			GetSalesMan();
		}

		/// <summary>
		/// Validates the entered quantities, optionally asks for the customer's password, builds
		/// one ledger entry per line with a quantity, and posts all entries together.
		/// </summary>
		private void BtnOK_Click(object sender, EventArgs e)
		{
			// Any exception in validation, lookup, conversion or posting is caught below and only
			// logged, with no message shown.
			try
			{
				// In the "sv" path this is the filtered list, so hidden lines are not checked or
				// sent.
				List<SalesDetailMaster> detailList = (List<SalesDetailMaster>)dgvDetail.DataSource;
				// Running sum of all entered quantities, used for the zero and negative checks
				// before any entry is built.
				decimal totalQty = 0m;
				bool hasNegative = false;
				foreach (SalesDetailMaster item in detailList)
				{
					// Lines with no entered quantity are skipped and do not count toward the
					// total.
					if (string.IsNullOrEmpty(item.MaiLingQty))
					{
						continue;
					}
					// Holds the total before this line is added. If adding the line lowers the
					// total, the line was negative: a total of 3 plus "-1" gives 2, which is below
					// 3, so hasNegative is set.
					decimal lineStart = totalQty;
					if (item.MaiLingQty.Contains("."))
					{
						string[] parts = item.MaiLingQty.Split('.');
						// At most three decimals are accepted: "1.25" passes and "1.2345" stops
						// the whole confirm.
						if (parts[1].Length > 3)
						{
							DrasaRiaMessageBox.ShowMsg("寄件数量最大为3小数", "提示");
							return;
						}
						string value = parts[0];
						value = value + "." + parts[1];
						totalQty += DataParse.GetDecimal(value, 3);
					}
					else
					{
						totalQty += DataParse.GetDecimal(item.MaiLingQty, 3);
					}
					hasNegative |= totalQty < lineStart;
				}
				// The total must be above zero. A total of exactly 0, with every quantity empty or
				// zero, is rejected as well.
				if (totalQty <= 0m || hasNegative)
				{
					DrasaRiaMessageBox.ShowMsg("数量不允许小于0");
				}
				else
				{
					// Verification is needed only when free deposit is off and the customer has a
					// password. Only DialogResult.No cancels the deposit.
					if (!SysConfig.GetInstance().G_BaseParamConfig.BaseCustDepositBfree && !string.IsNullOrEmpty(CurrCust.password))
					{
						FrmVerifyCustomer frmVerifyCustomer = new FrmVerifyCustomer(CurrCust.password, CurrCust.custName, null);
						frmVerifyCustomer.StartPosition = FormStartPosition.CenterScreen;
						frmVerifyCustomer.ShowDialog();
						if (frmVerifyCustomer.DialogResult != DialogResult.OK)
						{
							return;
						}
					}
					// Only the date part of the expiry picker is sent, for example "yyyy-MM-dd".
					string endDate = dateTimePicker1.Value.ToString("yyyy-MM-dd");
					string remark = txtRemark.Text;
					// Inputs are captured before the background call, so later edits on the form
					// do not affect what is sent.
					bool isPrint = isprintMaiLing;
					FrmMaiLingCustomer.SalesMan saleMan = _SalesMan;
					ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
					ResultModel<List<CustDepoSitLedger>> resultModel = null;
					// The ledger list is wrapped in a result model marked successful so that the
					// waiting dialog's delegate can pass its Data to the post call.
					ResultModel<List<CustDepoSitLedger>> ledgerResult = new ResultModel<List<CustDepoSitLedger>>();
					List<CustDepoSitLedger> ledgerList = new List<CustDepoSitLedger>();
					foreach (SalesDetailMaster detail in detailList)
					{
						// The item lookup runs before the empty-quantity check. A lookup failure
						// on any row, even one left empty, ends the confirm with only a log entry.
						ReturnItem = ItemBLL.getInstance().GetModelByKeyword(detail.ItemCode);
						if (ReturnItem == null)
						{
							Log.SaveLogByError("按单寄存(商品编号：" + detail.ItemCode + ")ReturnItem商品对象为空!");
							return;
						}
						if (string.IsNullOrEmpty(detail.MaiLingQty))
						{
							continue;
						}
						CustDepoSitLedger custDepoSitLedger = new CustDepoSitLedger();
						// The transaction number is built from the current local time followed by
						// a fixed suffix.
						custDepoSitLedger.transNo = DateTime.Now.ToString("yyMMddHHssmmff") + "00001";
						custDepoSitLedger.custId = CurrCust.id;
						custDepoSitLedger.custName = CurrCust.custName;
						custDepoSitLedger.custCode = CurrCust.custCode;
						// Store ids come from the looked-up item record, while the store system
						// code and name come from the store configuration.
						custDepoSitLedger.storeId = ReturnItem.StoreId;
						custDepoSitLedger.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
						custDepoSitLedger.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
						custDepoSitLedger.itemId = ReturnItem.Id;
						custDepoSitLedger.itemCode = ReturnItem.ItemCode;
						custDepoSitLedger.itemName = ReturnItem.ItemName;
						string qtyText = detail.MaiLingQty;
						decimal depositQty = 0m;
						// Items with MeasureFlag "Z" keep up to three decimals. All other items
						// are rounded to a whole number.
						if (string.Compare(ReturnItem.MeasureFlag, "Z", true) == 0)
						{
							if (qtyText.Contains("."))
							{
								string[] qtyParts = qtyText.Split('.');
								string qtyValue = qtyParts[0];
								// A leading dot is given a zero, so ".5" becomes "0.5".
								qtyValue = ((!string.IsNullOrEmpty(qtyValue)) ? (qtyValue + "." + qtyParts[1]) : ("0." + qtyParts[1]));
								depositQty = DataParse.GetDecimal(qtyValue, 3);
							}
							else
							{
								// Convert.ToInt32 throws on text it cannot parse. The outer catch
								// only logs the error, so nothing is posted.
								depositQty = Convert.ToInt32(qtyText);
							}
						}
						else
						{
							// Convert.ToInt32 on a decimal rounds half to even: 2.5 becomes 2 and
							// 3.5 becomes 4.
							depositQty = Convert.ToInt32(DataParse.GetDecimal(qtyText, 3));
						}
						custDepoSitLedger.depositQty = depositQty;
						// The deposit time is the configured current-time string, not
						// DateTime.Now.
						custDepoSitLedger.depositTime = SysConfig.CurrentDateTimeString;
						custDepoSitLedger.depositType = "S";
						custDepoSitLedger.depositTypeName = "寄件";
						// The remark joins the sale number and the typed remark. Sale "S001" with
						// remark "abc" becomes "按单寄存(S001)abc".
						custDepoSitLedger.remark = "按单寄存(" + detail.SalesNo + ")" + remark;
						custDepoSitLedger.endDate = endDate;
						custDepoSitLedger.saveStoreId = ReturnItem.StoreId;
						custDepoSitLedger.saveStoreSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
						custDepoSitLedger.saveStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
						custDepoSitLedger.createdBy = SysConfig.GetInstance().G_LoginStaff.Id;
						custDepoSitLedger.createdByName = SysConfig.GetInstance().G_LoginStaff.StaffName;
						// The server receives this setting as the string "1" or "0".
						custDepoSitLedger.isSendingStockTurnStock = (SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock ? "1" : "0");
						if (saleMan != null)
						{
							custDepoSitLedger.salesManId = saleMan.salesManId;
							custDepoSitLedger.salesManCode = saleMan.salesManCode;
							custDepoSitLedger.salesManName = saleMan.salesManName;
						}
						ledgerList.Add(custDepoSitLedger);
					}
					ledgerResult.Data = ledgerList;
					ledgerResult.IsSuccess = true;
					resultModel = ledgerResult;
					// All entries go in one call under a 30-second waiting dialog. A non-empty
					// Message is shown and logged instead of a result.
					FrmWaiting frmWaiting = new FrmWaiting(delegate
					{
						rm = CustomerBLL.GetInstance().PosListCustDepoSitLedger(resultModel.Data, HttpOperate.POST);
					}, 30, "正在寄存商品信息,请稍后...", false);
					frmWaiting.StartPosition = FormStartPosition.CenterScreen;
					// The waiting dialog is shown with this form as owner while the post runs on
					// the delegate.
					frmWaiting.ShowDialog(this);
					if (!string.IsNullOrEmpty(frmWaiting.Message))
					{
						Log.SaveLogByBusiness(frmWaiting.Message);
						DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
						frmWaiting.Dispose();
						frmWaiting = null;
						GC.Collect();
						GC.WaitForPendingFinalizers();
					}
					else
					{
						frmWaiting.Dispose();
						frmWaiting = null;
						GC.Collect();
						GC.WaitForPendingFinalizers();
						Thread.Sleep(50);
						// A reply that is not successful shows a failure message only; nothing is
						// logged.
						if (!rm.IsSuccess)
						{
							DrasaRiaMessageBox.ShowMsg("寄件失败");
						}
						else if (rm.IsSuccess)
						{
							// Code "0" is the only success. The slip is printed only then, and
							// only if printing was checked when confirm was pressed.
							if (rm.Data.code.Equals("0"))
							{
								DrasaRiaMessageBox.ShowMsg("寄件成功");
								if (isPrint)
								{
									// Constructing FrmCommonPrint with the posted ledger list is
									// the entire print step, and the instance is disposed at once
									// without being shown.
									using (new FrmCommonPrint(ledgerList, ""))
									{
									}
								}
							}
							else
							{
								// A successful reply with a code other than "0" has its message
								// logged and shown.
								Log.SaveLogByBusiness(rm.Data.msg);
								DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogByError("按单寄存错误：" + ex);
			}
		}

		/// <summary>
		/// Handles clicks on the detail grid's button column, which every bound line shows with the
		/// same caption.
		/// </summary>
		private void dgvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvDetail.CurrentCell.OwningColumn.Name.Equals("timesEdit"))
			{
				// Opens a numeric pad that starts at "1". A confirmed, non-blank value is written
				// into the quantity cell that is bound to MaiLingQty.
				FrmNumber frmNumber = new FrmNumber("请输入寄存数量", "1", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
				frmNumber.StartPosition = FormStartPosition.CenterScreen;
				frmNumber.ShowDialog(this);
				if (frmNumber.DialogResult == DialogResult.OK)
				{
					string registerNumber = frmNumber.ReturnQty.ToString();
					if (!string.IsNullOrWhiteSpace(registerNumber))
					{
						// Writing the cell value updates MaiLingQty on the bound line, because the
						// RegisterNumber column's DataPropertyName is MaiLingQty.
						dgvDetail.CurrentRow.Cells["RegisterNumber"].Value = registerNumber;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container along with the form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: header grid on the left, and detail grid, pager and footer panel
		/// stacked on the right. The header's sales-number column and the detail's quantity column
		/// (MaiLingQty) are the bindings that searching and confirming rely on.
		/// </summary>
		private void InitializeComponent()
		{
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSalesMaiLing));
			panel1 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			dgvH = new System.Windows.Forms.DataGridView();
			SalesTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SalesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SalesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			cancelStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			dgvDetail = new System.Windows.Forms.DataGridView();
			salesNoDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			salesDetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SalesPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			RegisterNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			timesEdit = new System.Windows.Forms.DataGridViewButtonColumn();
			panel4 = new System.Windows.Forms.Panel();
			lblLine3 = new System.Windows.Forms.Label();
			lblLine2 = new System.Windows.Forms.Label();
			lblPrint = new System.Windows.Forms.Label();
			picPrint = new System.Windows.Forms.PictureBox();
			txtRemark = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			btnSalesMan = new DrasaRia.TControl.TButton();
			label4 = new System.Windows.Forms.Label();
			txtStaffName = new TextBoxWatermark.WatermarkTextBox();
			ptbDaogou = new System.Windows.Forms.PictureBox();
			dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			label2 = new System.Windows.Forms.Label();
			BtnOK = new System.Windows.Forms.Button();
			pagerControl1 = new DrasaRia.TControl.PagerControl();
			panel3 = new System.Windows.Forms.Panel();
			lblLine = new System.Windows.Forms.Label();
			txtKeyword = new TextBoxWatermark.WatermarkTextBox();
			picSKUbg = new System.Windows.Forms.PictureBox();
			dtpEndTime = new System.Windows.Forms.DateTimePicker();
			label8 = new System.Windows.Forms.Label();
			dtpStartTime = new System.Windows.Forms.DateTimePicker();
			btnSearch = new DrasaRia.TControl.TButton();
			panel1.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvH).BeginInit();
			tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvDetail).BeginInit();
			panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picPrint).BeginInit();
			((System.ComponentModel.ISupportInitialize)ptbDaogou).BeginInit();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picSKUbg).BeginInit();
			SuspendLayout();
			panel1.BackColor = System.Drawing.Color.FromArgb(60, 108, 196);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(panel2);
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(1008, 46);
			panel1.TabIndex = 0;
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("宋体", 18f, System.Drawing.FontStyle.Bold);
			label1.ForeColor = System.Drawing.Color.White;
			label1.Location = new System.Drawing.Point(435, 10);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(160, 24);
			label1.TabIndex = 4;
			label1.Text = "选择寄存商品";
			panel2.BackColor = System.Drawing.Color.Transparent;
			panel2.BackgroundImage = DrasaRia.CustManageUI.Properties.Resources.all_close;
			panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panel2.Location = new System.Drawing.Point(2, 1);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(50, 48);
			panel2.TabIndex = 3;
			panel2.Click += new System.EventHandler(panel2_Click);
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.36508f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.63492f));
			tableLayoutPanel1.Controls.Add(dgvH, 0, 0);
			tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 106);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 615f));
			tableLayoutPanel1.Size = new System.Drawing.Size(1008, 615);
			tableLayoutPanel1.TabIndex = 1;
			dgvH.AllowUserToAddRows = false;
			dgvH.AllowUserToDeleteRows = false;
			dgvH.AllowUserToResizeColumns = false;
			dgvH.AllowUserToResizeRows = false;
			dgvH.BackgroundColor = System.Drawing.Color.White;
			dgvH.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
			dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9f);
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dgvH.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			dgvH.ColumnHeadersHeight = 34;
			dgvH.Columns.AddRange(SalesTypeName, SalesNo, SalesId, cancelStatus, SalesAmt);
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			dgvH.DefaultCellStyle = dataGridViewCellStyle2;
			dgvH.Dock = System.Windows.Forms.DockStyle.Fill;
			dgvH.EnableHeadersVisualStyles = false;
			dgvH.Location = new System.Drawing.Point(3, 3);
			dgvH.Name = "dgvH";
			dgvH.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9f);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dgvH.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			dgvH.RowHeadersWidth = 20;
			dgvH.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgvH.RowTemplate.Height = 30;
			dgvH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			dgvH.Size = new System.Drawing.Size(290, 609);
			dgvH.TabIndex = 1;
			dgvH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvH_CellClick);
			SalesTypeName.DataPropertyName = "SalesTypeName";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			SalesTypeName.DefaultCellStyle = dataGridViewCellStyle4;
			SalesTypeName.HeaderText = "类型";
			SalesTypeName.Name = "SalesTypeName";
			SalesTypeName.ReadOnly = true;
			SalesTypeName.Visible = false;
			SalesNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			SalesNo.DataPropertyName = "SalesNo";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			SalesNo.DefaultCellStyle = dataGridViewCellStyle5;
			SalesNo.HeaderText = "销售单号";
			SalesNo.Name = "SalesNo";
			SalesNo.ReadOnly = true;
			SalesId.DataPropertyName = "Id";
			SalesId.HeaderText = "Id";
			SalesId.Name = "SalesId";
			SalesId.ReadOnly = true;
			SalesId.Visible = false;
			cancelStatus.DataPropertyName = "cancelStatus";
			cancelStatus.HeaderText = "cancelStatus";
			cancelStatus.Name = "cancelStatus";
			cancelStatus.ReadOnly = true;
			cancelStatus.Visible = false;
			SalesAmt.DataPropertyName = "SalesAmt";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			SalesAmt.DefaultCellStyle = dataGridViewCellStyle6;
			SalesAmt.HeaderText = "总额";
			SalesAmt.MinimumWidth = 50;
			SalesAmt.Name = "SalesAmt";
			SalesAmt.ReadOnly = true;
			SalesAmt.Width = 80;
			tableLayoutPanel2.ColumnCount = 1;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel2.Controls.Add(dgvDetail, 0, 0);
			tableLayoutPanel2.Controls.Add(panel4, 0, 2);
			tableLayoutPanel2.Controls.Add(pagerControl1, 0, 1);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel2.Location = new System.Drawing.Point(299, 3);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37f));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100f));
			tableLayoutPanel2.Size = new System.Drawing.Size(706, 609);
			tableLayoutPanel2.TabIndex = 2;
			dgvDetail.AllowUserToAddRows = false;
			dgvDetail.AllowUserToDeleteRows = false;
			dgvDetail.AllowUserToResizeColumns = false;
			dgvDetail.AllowUserToResizeRows = false;
			dgvDetail.BackgroundColor = System.Drawing.Color.White;
			dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
			dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9f);
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			dgvDetail.ColumnHeadersHeight = 35;
			dgvDetail.Columns.AddRange(salesNoDetail, salesDetailId, itemNameDataGridViewTextBoxColumn, RetailPrice, SalesPrice, SalesQty, UnitName, Column4, SelfNum, RegisterNumber, timesEdit);
			dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			dgvDetail.EnableHeadersVisualStyles = false;
			dgvDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
			dgvDetail.Location = new System.Drawing.Point(0, 0);
			dgvDetail.Margin = new System.Windows.Forms.Padding(0);
			dgvDetail.MultiSelect = false;
			dgvDetail.Name = "dgvDetail";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9f);
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			dgvDetail.RowHeadersVisible = false;
			dgvDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgvDetail.RowTemplate.Height = 23;
			dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			dgvDetail.Size = new System.Drawing.Size(706, 472);
			dgvDetail.TabIndex = 2;
			dgvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDetail_CellClick);
			dgvDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvDetail_CellContentClick);
			salesNoDetail.DataPropertyName = "salesNo";
			salesNoDetail.HeaderText = "销售单号";
			salesNoDetail.Name = "salesNoDetail";
			salesNoDetail.ReadOnly = true;
			salesNoDetail.Visible = false;
			salesDetailId.DataPropertyName = "Id";
			salesDetailId.HeaderText = "Id";
			salesDetailId.Name = "salesDetailId";
			salesDetailId.Visible = false;
			itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 12f);
			itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
			itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
			itemNameDataGridViewTextBoxColumn.MinimumWidth = 80;
			itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
			itemNameDataGridViewTextBoxColumn.ReadOnly = true;
			RetailPrice.DataPropertyName = "RetailPrice";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			RetailPrice.DefaultCellStyle = dataGridViewCellStyle10;
			RetailPrice.HeaderText = "单价";
			RetailPrice.MinimumWidth = 50;
			RetailPrice.Name = "RetailPrice";
			RetailPrice.ReadOnly = true;
			RetailPrice.Width = 80;
			SalesPrice.DataPropertyName = "SalesPrice";
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			SalesPrice.DefaultCellStyle = dataGridViewCellStyle11;
			SalesPrice.HeaderText = "折扣价";
			SalesPrice.MinimumWidth = 50;
			SalesPrice.Name = "SalesPrice";
			SalesPrice.ReadOnly = true;
			SalesPrice.Width = 80;
			SalesQty.DataPropertyName = "SalesQty";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			SalesQty.DefaultCellStyle = dataGridViewCellStyle12;
			SalesQty.HeaderText = "数量";
			SalesQty.MinimumWidth = 50;
			SalesQty.Name = "SalesQty";
			SalesQty.ReadOnly = true;
			SalesQty.Width = 80;
			UnitName.DataPropertyName = "UnitName";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			UnitName.DefaultCellStyle = dataGridViewCellStyle13;
			UnitName.HeaderText = "单位";
			UnitName.MinimumWidth = 50;
			UnitName.Name = "UnitName";
			UnitName.ReadOnly = true;
			UnitName.Width = 80;
			Column4.HeaderText = "已寄数量";
			Column4.Name = "Column4";
			Column4.Visible = false;
			SelfNum.DataPropertyName = "SelfNum";
			SelfNum.HeaderText = "货号";
			SelfNum.Name = "SelfNum";
			SelfNum.Visible = false;
			RegisterNumber.DataPropertyName = "MaiLingQty";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			RegisterNumber.DefaultCellStyle = dataGridViewCellStyle14;
			RegisterNumber.HeaderText = "寄存数量";
			RegisterNumber.MaxInputLength = 10;
			RegisterNumber.Name = "RegisterNumber";
			timesEdit.DataPropertyName = "timesEdit";
			timesEdit.HeaderText = "编辑数量";
			timesEdit.Name = "timesEdit";
			panel4.Controls.Add(lblLine3);
			panel4.Controls.Add(lblLine2);
			panel4.Controls.Add(lblPrint);
			panel4.Controls.Add(picPrint);
			panel4.Controls.Add(txtRemark);
			panel4.Controls.Add(label3);
			panel4.Controls.Add(btnSalesMan);
			panel4.Controls.Add(label4);
			panel4.Controls.Add(txtStaffName);
			panel4.Controls.Add(ptbDaogou);
			panel4.Controls.Add(dateTimePicker1);
			panel4.Controls.Add(label2);
			panel4.Controls.Add(BtnOK);
			panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			panel4.Location = new System.Drawing.Point(0, 509);
			panel4.Margin = new System.Windows.Forms.Padding(0);
			panel4.Name = "panel4";
			panel4.Size = new System.Drawing.Size(706, 100);
			panel4.TabIndex = 0;
			lblLine3.ForeColor = System.Drawing.Color.Black;
			lblLine3.Location = new System.Drawing.Point(-1, 1);
			lblLine3.Name = "lblLine3";
			lblLine3.Size = new System.Drawing.Size(1, 200);
			lblLine3.TabIndex = 287;
			lblLine3.Text = "lblLine3";
			lblLine2.ForeColor = System.Drawing.Color.Black;
			lblLine2.Location = new System.Drawing.Point(-4, 2);
			lblLine2.Name = "lblLine2";
			lblLine2.Size = new System.Drawing.Size(750, 1);
			lblLine2.TabIndex = 286;
			lblLine2.Text = "lblLine3";
			lblPrint.AutoSize = true;
			lblPrint.Font = new System.Drawing.Font("宋体", 12f);
			lblPrint.Location = new System.Drawing.Point(62, 69);
			lblPrint.Name = "lblPrint";
			lblPrint.Size = new System.Drawing.Size(168, 16);
			lblPrint.TabIndex = 285;
			lblPrint.Text = "是否打印寄件单据(F6)";
			lblPrint.Click += new System.EventHandler(lblPrint_Click);
			picPrint.Location = new System.Drawing.Point(30, 63);
			picPrint.Name = "picPrint";
			picPrint.Size = new System.Drawing.Size(28, 28);
			picPrint.TabIndex = 284;
			picPrint.TabStop = false;
			picPrint.Click += new System.EventHandler(picPrint_Click);
			txtRemark.BackColor = System.Drawing.Color.White;
			txtRemark.Font = new System.Drawing.Font("宋体", 12f);
			txtRemark.Location = new System.Drawing.Point(318, 51);
			txtRemark.MaxLength = 200;
			txtRemark.Multiline = true;
			txtRemark.Name = "txtRemark";
			txtRemark.Size = new System.Drawing.Size(213, 46);
			txtRemark.TabIndex = 282;
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("宋体", 14f);
			label3.Location = new System.Drawing.Point(249, 71);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(66, 19);
			label3.TabIndex = 283;
			label3.Text = "备注：";
			btnSalesMan.BackColor = System.Drawing.Color.Gray;
			btnSalesMan.Cursor = System.Windows.Forms.Cursors.Default;
			btnSalesMan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSalesMan.Font = new System.Drawing.Font("宋体", 12f);
			btnSalesMan.ForeColor = System.Drawing.Color.White;
			btnSalesMan.FunctionName = null;
			btnSalesMan.Location = new System.Drawing.Point(472, 8);
			btnSalesMan.Name = "btnSalesMan";
			btnSalesMan.Size = new System.Drawing.Size(59, 37);
			btnSalesMan.TabIndex = 281;
			btnSalesMan.Text = "选 择";
			btnSalesMan.UseVisualStyleBackColor = false;
			btnSalesMan.Click += new System.EventHandler(btnSalesMan_Click);
			label4.AutoSize = true;
			label4.Font = new System.Drawing.Font("宋体", 14f);
			label4.Location = new System.Drawing.Point(249, 22);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(66, 19);
			label4.TabIndex = 280;
			label4.Text = "导购：";
			txtStaffName.BackColor = System.Drawing.Color.White;
			txtStaffName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txtStaffName.EmptyTextTip = null;
			txtStaffName.Font = new System.Drawing.Font("Microsoft JhengHei", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			txtStaffName.Location = new System.Drawing.Point(323, 15);
			txtStaffName.MaxLength = 50;
			txtStaffName.Name = "txtStaffName";
			txtStaffName.Size = new System.Drawing.Size(130, 24);
			txtStaffName.TabIndex = 278;
			ptbDaogou.BackColor = System.Drawing.Color.White;
			ptbDaogou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ptbDaogou.Location = new System.Drawing.Point(318, 8);
			ptbDaogou.Name = "ptbDaogou";
			ptbDaogou.Size = new System.Drawing.Size(141, 37);
			ptbDaogou.TabIndex = 279;
			ptbDaogou.TabStop = false;
			dateTimePicker1.CustomFormat = "yyyy-MM-dd";
			dateTimePicker1.Font = new System.Drawing.Font("宋体", 11f);
			dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePicker1.Location = new System.Drawing.Point(102, 20);
			dateTimePicker1.Name = "dateTimePicker1";
			dateTimePicker1.Size = new System.Drawing.Size(138, 24);
			dateTimePicker1.TabIndex = 17;
			dateTimePicker1.Value = new System.DateTime(2018, 1, 10, 11, 18, 8, 0);
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("宋体", 14f);
			label2.Location = new System.Drawing.Point(3, 22);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(104, 19);
			label2.TabIndex = 18;
			label2.Text = "到期日期：";
			BtnOK.BackColor = System.Drawing.Color.Salmon;
			BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			BtnOK.Font = new System.Drawing.Font("宋体", 15f);
			BtnOK.ForeColor = System.Drawing.Color.White;
			BtnOK.Location = new System.Drawing.Point(548, 23);
			BtnOK.Name = "BtnOK";
			BtnOK.Size = new System.Drawing.Size(149, 59);
			BtnOK.TabIndex = 0;
			BtnOK.Text = "关联单据";
			BtnOK.UseVisualStyleBackColor = false;
			BtnOK.Click += new System.EventHandler(BtnOK_Click);
			pagerControl1.BackColor = System.Drawing.Color.White;
			pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			pagerControl1.Location = new System.Drawing.Point(0, 472);
			pagerControl1.Margin = new System.Windows.Forms.Padding(0);
			pagerControl1.Name = "pagerControl1";
			pagerControl1.PageIndex = 1;
			pagerControl1.PageSize = 20;
			pagerControl1.RecordCount = 0;
			pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			pagerControl1.Size = new System.Drawing.Size(706, 37);
			pagerControl1.TabIndex = 3;
			panel3.BackColor = System.Drawing.Color.White;
			panel3.Controls.Add(lblLine);
			panel3.Controls.Add(txtKeyword);
			panel3.Controls.Add(picSKUbg);
			panel3.Controls.Add(dtpEndTime);
			panel3.Controls.Add(label8);
			panel3.Controls.Add(dtpStartTime);
			panel3.Controls.Add(btnSearch);
			panel3.Location = new System.Drawing.Point(0, 47);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(1008, 58);
			panel3.TabIndex = 2;
			lblLine.ForeColor = System.Drawing.Color.Black;
			lblLine.Location = new System.Drawing.Point(2, 53);
			lblLine.Name = "lblLine";
			lblLine.Size = new System.Drawing.Size(1000, 1);
			lblLine.TabIndex = 282;
			lblLine.Text = "lblLine3";
			txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txtKeyword.EmptyTextTip = null;
			txtKeyword.EmptyTextTipColor = System.Drawing.Color.Red;
			txtKeyword.Font = new System.Drawing.Font("Microsoft JhengHei", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			txtKeyword.ForeColor = System.Drawing.Color.White;
			txtKeyword.Location = new System.Drawing.Point(20, 18);
			txtKeyword.MaxLength = 50;
			txtKeyword.Name = "txtKeyword";
			txtKeyword.Size = new System.Drawing.Size(287, 24);
			txtKeyword.TabIndex = 281;
			picSKUbg.BackColor = System.Drawing.Color.Transparent;
			picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			picSKUbg.Location = new System.Drawing.Point(12, 9);
			picSKUbg.Name = "picSKUbg";
			picSKUbg.Size = new System.Drawing.Size(304, 40);
			picSKUbg.TabIndex = 280;
			picSKUbg.TabStop = false;
			dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			dtpEndTime.Font = new System.Drawing.Font("宋体", 11f);
			dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dtpEndTime.Location = new System.Drawing.Point(543, 18);
			dtpEndTime.Name = "dtpEndTime";
			dtpEndTime.Size = new System.Drawing.Size(180, 24);
			dtpEndTime.TabIndex = 278;
			dtpEndTime.Value = new System.DateTime(2018, 1, 31, 0, 0, 0, 0);
			label8.AutoSize = true;
			label8.BackColor = System.Drawing.Color.Transparent;
			label8.Font = new System.Drawing.Font("宋体", 10f);
			label8.ForeColor = System.Drawing.Color.Black;
			label8.Location = new System.Drawing.Point(518, 23);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(21, 14);
			label8.TabIndex = 279;
			label8.Text = "至";
			dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			dtpStartTime.Font = new System.Drawing.Font("宋体", 11f);
			dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dtpStartTime.Location = new System.Drawing.Point(333, 18);
			dtpStartTime.Name = "dtpStartTime";
			dtpStartTime.Size = new System.Drawing.Size(180, 24);
			dtpStartTime.TabIndex = 277;
			dtpStartTime.Value = new System.DateTime(2018, 1, 31, 0, 0, 0, 0);
			btnSearch.BackColor = System.Drawing.Color.FromArgb(60, 108, 196);
			btnSearch.Cursor = System.Windows.Forms.Cursors.Default;
			btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSearch.Font = new System.Drawing.Font("宋体", 10f);
			btnSearch.ForeColor = System.Drawing.Color.White;
			btnSearch.FunctionName = null;
			btnSearch.KeyCode = System.Windows.Forms.Keys.Return;
			btnSearch.Location = new System.Drawing.Point(748, 14);
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new System.Drawing.Size(75, 31);
			btnSearch.TabIndex = 273;
			btnSearch.Text = "查 询";
			btnSearch.UseVisualStyleBackColor = false;
			btnSearch.Click += new System.EventHandler(btnSearch_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1008, 723);
			base.Controls.Add(panel3);
			base.Controls.Add(tableLayoutPanel1);
			base.Controls.Add(panel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "FrmSalesMaiLing";
			Text = "FrmSalesMaiLing";
			base.Load += new System.EventHandler(FrmSalesMaiLing_Load);
			base.Shown += new System.EventHandler(FrmSalesMaiLing_Shown);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvH).EndInit();
			tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvDetail).EndInit();
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picPrint).EndInit();
			((System.ComponentModel.ISupportInitialize)ptbDaogou).EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picSKUbg).EndInit();
			ResumeLayout(false);
		}
	}
}
