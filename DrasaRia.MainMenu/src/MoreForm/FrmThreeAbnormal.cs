/*
 * Lets staff settle third-party payment orders that were left pending, either by deleting them or
 * by booking them as sales. On Load, BeingAbnormal first tries to confirm and book today's canteen
 * and terminal orders without asking anyone. Shown then lists whatever is still stored, in a
 * header grid and a line grid. Manual booking first queries the payment channel for the selected
 * order: OnlinePayQuery, CustPayQuery, XKXFJQuery, or a re-submission to the canteen terminal.
 * ReplacementOrder then builds the sale header, one payment line and the discounted detail lines,
 * saves them and removes the pending order. Most methods share lstSelect and read the order it
 * holds, so it must be set before they run, and the header discount fields must be copied before
 * the Share methods run.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.Properties;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YGZXFJBLL;
using DrasaRia.Pay.XKXFJBLL;
using DrasaRia.ResultModel;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu.MoreForm
{
	public class FrmThreeAbnormal : DrasaRia.BaseForm
	{
		private IContainer components;

		private TableLayoutPanel tbpHome;

		private Panel pnlTitle;

		private Label lblTitle;

		private Panel pnlZuo;

		private Panel pnlYou;

		private TDataGridView dgvAbnormalH;

		private TDataGridView dgvAbnormalDeils;

		private Panel pnlFun;

		private UCButton btnDelete;

		private UCButton btnbatchDelete;

		private UCButton btnreplacement;

		private Panel panel1;

		private Label lblPayCode;

		private Label lblCountAmt;

		private Label lblnumber1;

		private PictureBox btnClose;

		private Panel pnlLine;

		private Panel pnlLine2;

		private DataGridViewTextBoxColumn LineNo;

		private DataGridViewTextBoxColumn CreatedTime;

		private DataGridViewTextBoxColumn FileName;

		private DataGridViewTextBoxColumn tableName;

		/// <summary>
		/// Hidden header-grid column. InitializeComponent binds it to the Id property, not to a pay
		/// code.
		/// </summary>
		private DataGridViewTextBoxColumn payCode;

		private DataGridViewTextBoxColumn id;

		/// <summary>
		/// The five numbered detail-grid columns bind LineNo, ItemCode, ItemName, UnitName and
		/// SalesPrice, in that order.
		/// </summary>
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

		private DataGridViewTextBoxColumn SalesQty;

		private DataGridViewTextBoxColumn SalesAmt;

		//
		// 摘要:
		//     异常单据
		private List<SalesCommonMaster> lstAbnormal
		{
			get;
			set;
		}

		//
		// 摘要:
		//     排除省点,单据对于的支付记录表（补单栏）
		private List<SalesPayMaster> lstSalesPay
		{
			// Set to a new list with exactly one payment line on each ReplacementOrder call, then
			// attached to lstSelect before saving.
			get;
			set;
		}

		//
		// 摘要:
		//     支付实体 （补单栏）
		private PaymentMaster CurrentPayment
		{
			// Replaced on each ReplacementOrder call by the payment configured for the selected
			// pay code. The payment line's id, name and change rule come from it.
			get;
			set;
		}

		/// <summary>
		/// The same instance serves the online order query and the post of booked canteen orders.
		/// </summary>
		private CommPayBLL commPayBLL = new CommPayBLL();

		//
		// 摘要:
		//     选中行对象
		private SalesCommonMaster lstSelect = new SalesCommonMaster();

		//
		// 摘要:
		//     整单减免金额
		public decimal FullMarkdownAmt = 0.0m;

		//
		// 摘要:
		//     整单折让金额
		public decimal FullOrderDiscountAmt = 0.0m;

		//
		// 摘要:
		//     折扣金额
		public decimal TTLDiscAmt = 0.0m;

		//
		// 摘要:
		//     单据单元四舍五入尾数
		public decimal RoundAmt = 0.0m;

		/// <summary>
		/// Styles both grids and creates empty collections, so the handlers never meet null lists
		/// before the first load.
		/// </summary>
		public FrmThreeAbnormal()
		{
			InitializeComponent();
			// The title bar takes its colour from GetColor, and the close image is drawn over it
			// on a transparent background.
			pnlTitle.BackColor = GetColor();
			btnClose.BackColor = Color.Transparent;
			lblTitle.ForeColor = Color.White;
			// One style object is shared by both grids. It replaces the LightCyan alternating-row
			// colour that InitializeComponent set with a pale cream.
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.BackColor = Color.FromArgb(255, 252, 245);
			dgvAbnormalH.AllowUserToAddRows = false;
			dgvAbnormalH.AllowUserToDeleteRows = false;
			dgvAbnormalH.DefaultCellStyle.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dgvAbnormalH.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			dgvAbnormalH.BackgroundColor = Color.White;
			dgvAbnormalH.BorderStyle = BorderStyle.None;
			dgvAbnormalH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dgvAbnormalH.RowTemplate.Height = 40;
			dgvAbnormalDeils.AllowUserToAddRows = false;
			dgvAbnormalDeils.AllowUserToDeleteRows = false;
			dgvAbnormalDeils.DefaultCellStyle.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dgvAbnormalDeils.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			dgvAbnormalDeils.BackgroundColor = Color.White;
			dgvAbnormalDeils.BorderStyle = BorderStyle.None;
			dgvAbnormalDeils.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dgvAbnormalDeils.RowTemplate.Height = 40;
			lstAbnormal = new List<SalesCommonMaster>();
			lstSalesPay = new List<SalesPayMaster>();
			CurrentPayment = new PaymentMaster();
		}

		//
		// 摘要:
		//     窗体加载
		private void FrmThreeAbnormal_Shown(object sender, EventArgs e)
		{
			// Reloads the stored orders, selects the first one and binds its lines.
			AbnormalData();
		}

		//
		// 摘要:
		//     批量删除
		private void btnbatchDelete_BtnClick(object sender, EventArgs e)
		{
			// The check uses the detail grid's row count, so it passes only while some order's
			// lines are bound.
			if (dgvAbnormalDeils.Rows.Count <= 0)
			{
				DrasaRiaMessageBox.ShowMsg("无单据信息");
			}
			else if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认删除所有单据")) == DialogResult.Yes)
			{
				// The same removal call used for a single order receives string.Empty here. The
				// log entry and the reload follow only after the staff confirms.
				DrasaRia.ReplaceOrder.ReplaceDeletePutOrderNew(string.Empty);
				DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("手动删除所有第三方支付异常单,操作人:{0}", StaffName));
				AbnormalData();
			}
		}

		//
		// 摘要:
		//     删除
		private void btnDelete_BtnClick(object sender, EventArgs e)
		{
			// The selected order is lstSelect. That is the first order after a reload, or the last
			// header row clicked that had lines.
			if (dgvAbnormalDeils.Rows.Count <= 0)
			{
				DrasaRiaMessageBox.ShowMsg("无单据信息");
			}
			else if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认删除单据:[{0}]", lstSelect.CreatedTime)) == DialogResult.Yes)
			{
				// The order is removed by its TableSalesNo, and the selected order is then passed
				// to ReplaceSaveDeletePutOrder.
				DrasaRia.ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
				DrasaRia.ReplaceOrder.ReplaceSaveDeletePutOrder(lstSelect);
				DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("手动删除第三方支付异常单:{0},操作人:{1}", lstSelect.TableSalesNo, StaffName));
				AbnormalData();
			}
		}

		//
		// 摘要:
		//     补单
		private void btnreplacement_BtnClick(object sender, EventArgs e)
		{
			if (dgvAbnormalDeils.Rows.Count <= 0)
			{
				DrasaRiaMessageBox.ShowMsg("无单据信息");
				return;
			}
			if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认手动补单:[{0}]", lstSelect.CreatedTime)) != DialogResult.Yes)
			{
				return;
			}
			// The waiting-form delegates write these two locals. They carry the query result into
			// ReplacementOrder, which uses isQueryOk to choose the paid or unconfirmed remarks.
			bool isQueryOk = false;
			string ThirdOrderId = string.Empty;
			// The configured payment is looked up by the order's pay code. A null result rules out
			// the online and XFJ branches, so such an order can only match the member or XKXFJ
			// codes.
			PaymentMaster paymentMaster = SysConfig.GetInstance().G_LstPayment.Find((PaymentMaster p) => p.PayCode == lstSelect.PayCode);
			// Branch order matters. XFJ is kept out of the online-query branch so it can reach its
			// own branch below, which re-submits to the canteen terminal. Pay codes that match no
			// branch are refused.
			if (paymentMaster != null && !string.IsNullOrEmpty(paymentMaster.PayCode) && paymentMaster.OnlinePay == "1" && paymentMaster.PayCode != "XFJ")
			{
				// The query is handed to FrmWaiting as a delegate along with a message. isQueryOk
				// is read only after ShowDialog returns.
				Form form = new FrmWaiting((object objYun, EventArgs args) => 
				{
					isQueryOk = OnlinePayQuery(out ThirdOrderId);
				}, 60, "正在补单，请稍后...");
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ShowDialog(this);
				if (!isQueryOk)
				{
					// If the payment cannot be found, the order can still be booked on account.
					// This needs iSRepOrder, the staff's confirmation, and either PayEnforce or
					// the 补单 staff right.
					if (!SysConfig.GetInstance().iSRepOrder)
					{
						DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单", new object[0]), "确认", FormEnumType.错误);
						return;
					}
					if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("未查询到该订单,是否继续以记账方式进行补单")) != DialogResult.Yes)
					{
						return;
					}
					if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !DrasaRia.BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.补单, StaffCode))
					{
						return;
					}
				}
			}
			else if (string.Compare(lstSelect.PayCode, SysConfig.ADPayCode, true) == 0)
			{
				Form form = new FrmWaiting((object objYun, EventArgs args) => 
				{
					isQueryOk = CustPayQuery(out ThirdOrderId);
				}, 60, "正在补单，请稍后...");
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ShowDialog(this);
				if (!isQueryOk)
				{
					DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单", new object[0]), "确认", FormEnumType.错误);
					return;
				}
			}
			else if (paymentMaster != null && paymentMaster.PayCode == "XFJ" && lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "1")
			{
				// The terminal log record stored with the order supplies the amount, card, order
				// number and pay type. Only records whose pattern is "1" reach this branch.
				ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
				PayMaster payMaster = new PayMaster();
				payMaster.PayAmt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
				payMaster.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
				payMaster.PayOrdNo = ThirdOrderId;
				payMaster.Paytype = lstSelect.GZXFJLogMaster.pay_type;
				// Paytime is the current time. On success it is copied into create_date, which
				// later becomes PayTime of the order posted through CommPostPayOrder.
				payMaster.Paytime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				payMaster.pattern = 1;
				YGZXFJReturnDataMaster yGZXFJReturnDataMaster = YGZXFJPayBLL.YXFJPay(payMaster);
				if (yGZXFJReturnDataMaster != null)
				{
					string sub_code = yGZXFJReturnDataMaster.sub_code;
					string code = yGZXFJReturnDataMaster.code;
					string msg = yGZXFJReturnDataMaster.msg;
					// Success needs code "200" and sub_code equal to GZXFJSUCCESS, both compared
					// ignoring case. This branch leaves isQueryOk false, so ReplacementOrder
					// writes the remarks for an unconfirmed payment even after a successful
					// re-submission.
					if (sub_code != null && code != null && string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS.ToString(), true) == 0)
					{
						lstSelect.GZXFJLogMaster.create_date = payMaster.Paytime;
					}
					else
					{
						// A failed reply shows the terminal's own msg when it has one, and the
						// generic not-found text otherwise.
						if (!string.IsNullOrEmpty(msg))
						{
							DrasaRiaMessageBox.ShowMsg(msg, "补单", FormEnumType.错误);
							return;
						}
						DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", FormEnumType.错误);
						return;
					}
				}
				else
				{
					DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", FormEnumType.错误);
					return;
				}
			}
			else if (string.Compare(lstSelect.PayCode, SysConfig.XKXFJPayCode, true) == 0)
			{
				FrmWaiting frmWaiting = new FrmWaiting((object objYun, EventArgs args) => 
				{
					isQueryOk = XKXFJQuery(out ThirdOrderId);
				}, 60, "正在补单，请稍后...");
				frmWaiting.StartPosition = FormStartPosition.CenterScreen;
				frmWaiting.ShowDialog(this);
				// Here the waiting form is disposed and collected before the result is read.
				frmWaiting.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Thread.Sleep(10);
				// The same on-account fallback as the online branch: it needs iSRepOrder, the
				// staff's confirmation, and PayEnforce or the 补单 right.
				if (!isQueryOk)
				{
					if (!SysConfig.GetInstance().iSRepOrder)
					{
						DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单", new object[0]), "确认", FormEnumType.错误);
						return;
					}
					if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("未查询到该订单,是否继续以记账方式进行补单")) != DialogResult.Yes)
					{
						return;
					}
					if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !DrasaRia.BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.补单, StaffCode))
					{
						return;
					}
				}
			}
			else
			{
				// This also covers XFJ orders whose terminal log is missing or whose pattern is
				// not "1".
				DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单", new object[0]), "确认", FormEnumType.错误);
				return;
			}
			string strSalesId = string.Empty;
			// ThirdOrderId is empty whenever the booking goes ahead on account, because every
			// query sets it to string.Empty on failure.
			if (ReplacementOrder(isQueryOk, ThirdOrderId, out strSalesId))
			{
				// After a successful booking, canteen orders are also posted through
				// CommPostPayOrder. Its outcome does not change the success shown to the staff.
				if ((string.Compare(lstSelect.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(lstSelect.PayCode, SysConfig.XFJPayCode, true) == 0) && lstSelect.GZXFJLogMaster != null)
				{
					QueryPayMaster queryPayMaster = new QueryPayMaster();
					queryPayMaster.Amt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
					queryPayMaster.Paytype = lstSelect.GZXFJLogMaster.pay_type;
					queryPayMaster.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
					queryPayMaster.PayOrder = lstSelect.GZXFJLogMaster.order_no;
					queryPayMaster.PayTime = lstSelect.GZXFJLogMaster.create_date;
					queryPayMaster.pattern = DataParse.GetInt(lstSelect.GZXFJLogMaster.pattern);
					// PayWay is fixed to "YGZXFJ" for both canteen pay codes, and pattern is
					// parsed from the log's text value.
					queryPayMaster.PayWay = "YGZXFJ";
					queryPayMaster.PayUserCode = lstSelect.GZXFJLogMaster.user_no;
					QueryReturnMaster queryReturnMaster = commPayBLL.CommPostPayOrder(queryPayMaster);
					// Only a successful post is logged. A failed post is neither logged nor shown.
					if (string.Compare(queryReturnMaster.return_code, DrasaRia.Pay.CommBLL.PayCode.PaySUCCESS, true) == 0 && string.Compare(queryReturnMaster.result_code, DrasaRia.Pay.CommBLL.PayCode.PaySUCCESS, true) == 0)
					{
						DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("提交订单成功", new object[0]));
					}
				}
				DrasaRiaMessageBox.ShowMsg("手动补单成功", FormEnumType.完成);
				// The upload request carries Flag true, a millisecond timestamp, and a remark that
				// starts with the POS type text.
				ExecuteInfo uploadInfo = new ExecuteInfo
				{
					Flag = true,
					ExecuteTime = Utils.CDTToStringByMillisecond,
					Remark = SysConfig.POSTypeRemark + "手动补单后台线程自动上传销售数据"
				};
				// The upload runs on a background thread, so closing the form does not wait for
				// it.
				new Thread(CommonSales.GetInstance().AutoUploadSaleData)
				{
					IsBackground = true
				}.Start(uploadInfo);
			}
			else
			{
				// The cause of the failure is written to the online-pay log inside
				// ReplacementOrder, not shown here.
				DrasaRiaMessageBox.ShowMsg("手动补单失败");
			}
			// The list is reloaded whatever the outcome, and the first order becomes selected
			// again.
			AbnormalData();
		}

		//
		// 摘要:
		//     异常单数据
		private void AbnormalData()
		{
			lstAbnormal = GetAbnormalData();
			if (lstAbnormal == null)
			{
				lstAbnormal = new List<SalesCommonMaster>();
				dgvAbnormalDeils.DataSource = null;
				lblnumber1.Text = string.Format("件数:");
				lblCountAmt.Text = string.Format("总金额:");
				lblPayCode.Text = string.Format("支付方式:");
			}
			else if (lstAbnormal.Count > 0)
			{
				// After each reload, the first order is selected. Delete and replace act on it
				// until another row is clicked.
				lstSelect = lstAbnormal[0];
				// If the first order has no lines, lstSelect still points at it, but the detail
				// grid and the labels keep whatever they showed before.
				if (lstAbnormal[0] != null && lstAbnormal[0].lstSalesDetail != null && lstAbnormal[0].lstSalesDetail.Count > 0)
				{
					lstAbnormal[0].lstSalesDetail.ForEach(delegate(SalesDetailMaster p)
					{
						// The subtotal shown when the list loads uses SalesPrice.
						p.SalesAmt = p.SalesPrice * p.SalesQty;
					});
					dgvAbnormalDeils.DataSource = lstAbnormal[0].lstSalesDetail;
					compute(lstSelect);
				}
			}
			else
			{
				dgvAbnormalDeils.DataSource = null;
				lblnumber1.Text = string.Format("件数:");
				lblCountAmt.Text = string.Format("总金额:");
				lblPayCode.Text = string.Format("支付方式:");
			}
			// The header grid is bound to the same list object, which lets BindChData read it back
			// by casting DataSource.
			dgvAbnormalH.DataSource = lstAbnormal;
		}

		//
		// 摘要:
		//     异常单
		//
		// 返回结果:
		//     异常单集合
		private List<SalesCommonMaster> GetAbnormalData()
		{
			// If the stored-order call yields null or nothing, the method returns an empty list
			// rather than null.
			List<BusinessOrder> lstOrders = new List<BusinessOrder>();
			Form form = new FrmWaiting(delegate(object objYun, EventArgs args)
			{
				// Called with null and no date, so every stored order is listed. BeingAbnormal
				// passes today's date instead.
				lstOrders = BLog.GetInstance().GetBusinessOrder(null);
			}, 60, "正在获取异常单信息，请稍后...");
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ShowDialog(this);
			List<SalesCommonMaster> list = new List<SalesCommonMaster>();
			// Row numbers shown in the list start at 1001.
			int lineno = 1001;
			if (lstOrders != null && lstOrders.Count > 0)
			{
				foreach (BusinessOrder item in lstOrders)
				{
					SalesCommonMaster salesCommonMaster = new SalesCommonMaster();
					JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
					// Each stored order's JSON body is read into a SalesCommonMaster. The order
					// id, order number, return number and channel are carried in tableName,
					// TableSalesNo, tableId and Remark, which the query methods read.
					salesCommonMaster = jsonFile.GetInstanceByStr(item.BusinessContent);
					salesCommonMaster.LineNo = lineno;
					// These values from the stored record override whatever the JSON body held for
					// the same fields.
					salesCommonMaster.CreatedTime = item.CreatedTime;
					salesCommonMaster.PayCode = item.PayCode;
					salesCommonMaster.PayAmt = item.OrderAmt;
					salesCommonMaster.tableName = item.OrderId;
					salesCommonMaster.TableSalesNo = item.OrderNo;
					salesCommonMaster.tableId = item.PayReturnNo;
					salesCommonMaster.Remark = item.PayChannel;
					lineno++;
					list.Add(salesCommonMaster);
				}
			}
			return list;
		}

		private void dgvAbnormalH_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				BindChData(e.RowIndex);
			}
		}

		//
		// 摘要:
		//     点击行绑定数据
		//
		// 参数:
		//   nIndex:
		//     行序号
		private void BindChData(int nIndex)
		{
			// DataSource is the List<SalesCommonMaster> that AbnormalData bound, so the cast
			// matches.
			List<SalesCommonMaster> list = (List<SalesCommonMaster>)dgvAbnormalH.DataSource;
			// The index is checked with <=, so a value equal to Count would still reach the list
			// indexer.
			if (list != null && nIndex <= list.Count)
			{
				SalesCommonMaster salesCommonMaster = list[nIndex];
				// A clicked order with no lines is not selected, so lstSelect and the detail grid
				// keep the previous order.
				if (salesCommonMaster != null && salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
				{
					lstSelect = salesCommonMaster;
					salesCommonMaster.lstSalesDetail.ForEach(delegate(SalesDetailMaster p)
					{
						// When a row is clicked, the subtotal shown uses RetailPrice.
						p.SalesAmt = p.RetailPrice * p.SalesQty;
					});
					dgvAbnormalDeils.DataSource = salesCommonMaster.lstSalesDetail;
					compute(salesCommonMaster);
				}
			}
		}

		//
		// 摘要:
		//     补单
		//
		// 参数:
		//   isQueryOK:
		//     是否查询成功
		//
		//   ThirdOrderId:
		//     查询成功的单号
		//
		//   strSalesId:
		//     单据号
		//
		// 返回结果:
		//     True 处理成功 false 处理失败
		public bool ReplacementOrder(bool isQueryOK, string ThirdOrderId, out string strSalesId)
		{
			// Turns the selected pending order into a booked sale with one payment line, and
			// spreads the header discounts over its lines. Returns true only when SalesCommonBLL
			// reports success. Any exception is logged, strSalesId comes back empty, and the
			// result is false.
			try
			{
				// The sale, payment and line dates all come from the pending order's CreatedTime,
				// not from the current time. This keeps the sale on the day it was paid.
				string payTime = lstSelect.CreatedTime;
				SalesHMaster objSalesHMaster = lstSelect.objSalesH;
				// A new id is made on every call, so each retry of the same pending order produces
				// a different sale id.
				strSalesId = Utils.GuidToStringID();
				objSalesHMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
				objSalesHMaster.StoreId = StoreId;
				objSalesHMaster.Id = strSalesId;
				objSalesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
				objSalesHMaster.ChangeAmt = 0m;
				objSalesHMaster.CreatedBy = StaffId;
				objSalesHMaster.CreatedTime = payTime;
				objSalesHMaster.Remark = (isQueryOK ? ("该单据为手动补单(已支付),补单人:" + StaffName) : ("该单据为手动补单,补单人:" + StaffName));
				objSalesHMaster.POSId = POSId;
				objSalesHMaster.POSType = "S";
				objSalesHMaster.SalesType = "S";
				// Convert.ToDateTime throws on a CreatedTime it cannot parse. That ends in the
				// catch, and the method returns false.
				objSalesHMaster.SalesDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
				objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
				// Quantity goes through an "N" format with QtyNumber decimals, is parsed back, and
				// is then rounded. For example, with QtyNumber 3, a total of 2.5 becomes 2.500.
				decimal totalQty = lstSelect.lstSalesDetail.Sum((SalesDetailMaster p) => p.SalesQty);
				decimal formattedQty = decimal.Parse(totalQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
				objSalesHMaster.SalesQty = decimal.Round(formattedQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
				// ShareTTLDiscAmt reads this field, so it must be set before ShareALLDisAmt runs
				// below.
				TTLDiscAmt = objSalesHMaster.TTLDiscAmt;
				objSalesHMaster.PayAmt = lstSelect.PayAmt;
				// DisorderSalesNo "1" is passed to GetMaxSalesNo as a flag. The sales number is
				// the sales type "S" followed by its result.
				bool disorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
				objSalesHMaster.SalesNo = objSalesHMaster.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(POSId, disorderSalesNo);
				string serialNum = string.Empty;
				// The serial number is today's yyMMdd, then the POS id, then the last four
				// characters of SalesNo. It is built only when SalesNo has at least eight
				// characters; otherwise it stays empty.
				if (objSalesHMaster.SalesNo.Length >= 8)
				{
					// For example, with POSId "01" and SalesNo "S00012345", the serial is the six
					// date digits followed by "012345".
					serialNum = DateTime.Now.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length - 4, 4);
				}
				objSalesHMaster.SerialNum = serialNum;
				objSalesHMaster.SalesTime = payTime;
				objSalesHMaster.CashierId = StaffId;
				objSalesHMaster.CashierName = StaffName;
				objSalesHMaster.CashierCode = StaffCode;
				// This later assignment overrides the earlier "S", so the stored POSType is "M".
				objSalesHMaster.POSType = "M";
				objSalesHMaster.IsUpload = 0;
				// These header amounts feed the Share methods below. They must be copied before
				// ShareALLDisAmt is called.
				FullMarkdownAmt = objSalesHMaster.FullMarkdownAmt;
				FullOrderDiscountAmt = objSalesHMaster.FullOrderDiscount;
				RoundAmt = objSalesHMaster.RoundAmt;
				decimal plainRetailAmt = default(decimal);
				decimal elecBarRetailAmt = default(decimal);
				// The electronic-barcode subtotal depends on the configured barcode rule. Under
				// any rule other than the three listed, those lines add nothing to RetailAmt.
				if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 || string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
				{
					// Under the first two rules, an electronic-barcode line counts OrgSalesAmt
					// plus SingleDiscAmt. It counts only when it has a non-zero original amount
					// and neither an item nor a VIP discount.
					elecBarRetailAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll((SalesDetailMaster p) => p.ElecBarItem && p.OrgSalesAmt != 0m && !p.IsDiscount && !p.IsVIPDiscount).Sum((SalesDetailMaster p) => p.OrgSalesAmt + p.SingleDiscAmt), 2);
				}
				else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
				{
					// Under the third rule, every electronic-barcode line counts retail price
					// times quantity.
					elecBarRetailAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll((SalesDetailMaster p) => p.ElecBarItem).Sum((SalesDetailMaster p) => p.RetailPrice * p.SalesQty), 2);
				}
				// Other lines always count retail price times quantity. Each subtotal is rounded
				// to 2 decimals, and so is their sum; for example, 1.005 and 2.004 give 1.00 and
				// 2.00, so RetailAmt is 3.00.
				plainRetailAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll((SalesDetailMaster p) => !p.ElecBarItem).Sum((SalesDetailMaster p) => p.RetailPrice * p.SalesQty), 2);
				objSalesHMaster.RetailAmt = decimal.Round(plainRetailAmt + elecBarRetailAmt, 2);
				// SalesAmt and the single payment are both the amount recorded as paid, not a sum
				// of the lines.
				objSalesHMaster.SalesAmt = lstSelect.PayAmt;
				// Only lines with IsFree "0" feed the header's DiscountAmt and VIPDiscAmt. Each is
				// the per-unit value times quantity, summed and rounded to 2 decimals.
				objSalesHMaster.DiscountAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll((SalesDetailMaster p) => p.IsFree == "0").Sum((SalesDetailMaster p) => p.DiscountByOne * p.SalesQty), 2);
				objSalesHMaster.VIPDiscAmt = decimal.Round(lstSelect.lstSalesDetail.FindAll((SalesDetailMaster p) => p.IsFree == "0").Sum((SalesDetailMaster p) => p.VIPDiscAmt * p.SalesQty), 2);
				lstSalesPay = new List<SalesPayMaster>();
				// The payment is read from PaymentBLL by pay code, separately from the
				// G_LstPayment lookup in the button handler.
				CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode(lstSelect.PayCode);
				SalesPayMaster salesPayMaster = new SalesPayMaster();
				salesPayMaster.Id = Utils.GuidToStringID();
				salesPayMaster.ChangeFlag = 0;
				salesPayMaster.PayCode = lstSelect.PayCode;
				salesPayMaster.PayId = CurrentPayment.Id;
				salesPayMaster.POSId = POSId;
				salesPayMaster.StoreId = StoreId;
				salesPayMaster.PayName = CurrentPayment.PayName;
				// StoreCode is set to StoreId here and then overwritten from the header's
				// StoreCode in the loop below.
				salesPayMaster.StoreCode = StoreId;
				salesPayMaster.PayDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
				salesPayMaster.PayAmt = lstSelect.PayAmt;
				// PayTransId holds the id the query returned. For XKXFJ that is the order id
				// itself, for XFJ the terminal order number, and it is empty when the order is
				// booked on account.
				salesPayMaster.PayTransId = ThirdOrderId;
				salesPayMaster.IsAllowChange = CurrentPayment.AllowChange == 1;
				salesPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
				salesPayMaster.LklRemark = string.Empty;
				salesPayMaster.Remark = (isQueryOK ? "该单据为手动补单(已支付)" : "该单据为手动补单(需确认是否已支付)");
				// Terminal payments, the XKXFJ and XFJ codes, get an empty Define1 instead of a
				// wallet label.
				if (lstSelect.PayCode == SysConfig.XKXFJPayCode || lstSelect.PayCode == SysConfig.XFJPayCode)
				{
					salesPayMaster.Define1 = string.Empty;
				}
				else
				{
					// The label depends only on the pay channel: ALIPAY maps to 支付宝, and every
					// other value, null included, maps to 微信.
					salesPayMaster.Define1 = ((lstSelect.Remark == "WXPAY") ? "微信" : ((lstSelect.Remark == "ALIPAY") ? "支付宝" : ((lstSelect.Remark == null) ? "微信" : "微信")));
				}
				// The sale always has exactly one payment line, numbered 1, for the full recorded
				// amount.
				salesPayMaster.LineNo = 1;
				lstSalesPay.Add(salesPayMaster);
				// Every payment line shares the header's ids, sales number and cashier. Once there
				// is more than one payment, this keeps them tied to this sale.
				lstSalesPay.ForEach(delegate(SalesPayMaster p)
				{
					p.CreatedBy = objSalesHMaster.CreatedBy;
					p.CreatedTime = payTime;
					p.SalesId = objSalesHMaster.Id;
					p.SalesNo = objSalesHMaster.SalesNo;
					p.StoreCode = objSalesHMaster.StoreCode;
					p.StoreId = objSalesHMaster.StoreId;
					p.SalesId = objSalesHMaster.Id;
					p.CashierId = objSalesHMaster.CashierId;
					p.CashierCode = objSalesHMaster.CashierCode;
					p.CashierName = objSalesHMaster.CashierName;
				});
				// The payment list is attached before the lines are shared, so SaveSalesNo
				// receives the header, payment and lines together on lstSelect.
				lstSelect.lstSalesPay = lstSalesPay;
				// ShareALLDisAmt reads lstSelect.lstSalesDetail, which still holds the unshared
				// lines at this point. The shared copy replaces it only after this loop.
				List<SalesDetailMaster> list = ShareALLDisAmt(objSalesHMaster);
				list.ForEach(delegate(SalesDetailMaster p)
				{
					p.id = Utils.GuidToStringID();
					p.StoreId = objSalesHMaster.StoreId;
					p.StoreCode = objSalesHMaster.StoreCode;
					p.CreatedBy = objSalesHMaster.CreatedBy;
					p.CreatedTime = payTime;
					p.SalesDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
					p.SalesNo = objSalesHMaster.SalesNo;
					p.SalesId = objSalesHMaster.Id;
					p.IsUpload = 0;
					p.SalesType = "S";
					// SalesAmt takes the SellingAmt left after markdown, order discount, total
					// discount and rounding have all been applied.
					p.SalesAmt = p.SellingAmt;
					// Free lines count their full retail value as discount and carry no VIP, total
					// or single discount.
					p.DiscountAmt = ((p.IsFree == "1") ? decimal.Round(p.RetailPrice * p.SalesQty, 2) : decimal.Round(p.DiscountByOne * p.SalesQty, 2));
					p.VIPDiscAmt = ((p.IsFree == "1") ? 0.00m : decimal.Round(p.VIPDiscAmt * p.SalesQty, 2));
					// For example, a shared TTLDiscAmt of 0.4, an order-discount share of 0.6 and
					// a single discount price of 0.10 on 3 units give 0.4 + 0.6 + 0.30 = 1.30.
					p.TTLDiscAmt = ((p.IsFree == "1") ? 0.00m : (p.TTLDiscAmt + p.DiscountAmount + decimal.Round(p.SingleDiscPrice * p.SalesQty, 2)));
					p.SingleDiscAmt = ((p.IsFree == "1") ? 0.00m : decimal.Round(p.SingleDiscPrice * p.SalesQty, 2));
					// SingleTTLDiscAmt sums the item, VIP and single discounts just set.
					// FullOrderTTLDiscAmt adds the markdown share to the combined total discount.
					p.SingleTTLDiscAmt = p.DiscountAmt + p.VIPDiscAmt + p.SingleDiscAmt;
					p.FullOrderTTLDiscAmt = p.FullMarkdownAmt + p.TTLDiscAmt;
					p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
				});
				bool insertStock = true;
				// The store-level flag passed to SaveSalesNo is true only when the store has no
				// ParentId.
				if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
				{
					insertStock = false;
				}
				lstSelect.lstSalesDetail = list;
				lstSelect.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1";
				// SaveSalesNo receives the whole order, the stock flag and StoreSysCodeIsNull.
				// Only its IsSuccess is checked here.
				ResultModel<string> resultModel = SalesCommonBLL.GetInstance().SaveSalesNo(lstSelect, insertStock, SysConfig.GetInstance().StoreSysCodeIsNull);
				if (resultModel.IsSuccess)
				{
					// The day's sales counter moves on only after a successful save. A null
					// counter stays null.
					int? dayMaxNo = SalesHBLL.nDayMaxNo;
					SalesHBLL.nDayMaxNo = ((!dayMaxNo.HasValue) ? null : new int?(dayMaxNo.GetValueOrDefault() + 1));
					DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("手动补单成功,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}", lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode, StaffName));
					// The pending order is removed only after the sale is saved. On failure it
					// stays in the list so it can be retried.
					DrasaRia.ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
					return true;
				}
				// A failed save leaves the order pending and returns false, while strSalesId still
				// holds the new id.
				return false;
			}
			catch (Exception value)
			{
				strSalesId = string.Empty;
				// The failure log reads lstSelect.objSalesH, so it shows the sales number when one
				// was assigned before the exception.
				DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("手动补单失败,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},错误码:{4}", lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode, StaffName, value));
				return false;
			}
		}

		//
		// 摘要:
		//     在线支付订单查询
		//
		// 参数:
		//   ThirdOrderId:
		//     在线支付返回订单
		//
		// 返回结果:
		//     True:处理成功，False:处理失败
		public bool OnlinePayQuery(out string ThirdOrderId)
		{
			try
			{
				QueryPayMaster queryPayMaster = new QueryPayMaster();
				// PayOrder is always the order id taken from tableName. QueryOrder may use the
				// return number instead.
				queryPayMaster.PayOrder = lstSelect.tableName;
				// When Remark is empty, the channel defaults to WXPAY. The return number is
				// queried when present; otherwise the order id is used. The query date is the
				// order's creation day, or today when CreatedTime is empty.
				queryPayMaster.PayChannel = ((lstSelect.Remark != "") ? lstSelect.Remark : "WXPAY");
				queryPayMaster.PayWay = lstSelect.PayCode;
				queryPayMaster.QueryOrder = (string.IsNullOrEmpty(lstSelect.tableId) ? lstSelect.tableName : lstSelect.tableId);
				queryPayMaster.PayTime = ((lstSelect.CreatedTime != "") ? Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyyMMdd") : DateTime.Now.ToString("yyyyMMdd"));
				// Store code, store id and POS id identify this till to the payment service.
				queryPayMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
				queryPayMaster.StoreId = StoreId;
				queryPayMaster.DeviceNo = POSId;
				DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("[手动补单]在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}", lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName));
				// A null reply makes the next comparison throw. That is caught below, and the
				// method returns false.
				QueryReturnMaster queryReturnMaster = commPayBLL.CommQueryPay(queryPayMaster);
				// Payment counts as found only when both return_code and result_code equal
				// PaySUCCESS. Any exception counts as not found.
				if (string.Compare(queryReturnMaster.return_code, DrasaRia.Pay.CommBLL.PayCode.PaySUCCESS, true) == 0 && string.Compare(queryReturnMaster.result_code, DrasaRia.Pay.CommBLL.PayCode.PaySUCCESS, true) == 0)
				{
					ThirdOrderId = queryReturnMaster.ThreeOrderID;
					return true;
				}
				ThirdOrderId = string.Empty;
				return false;
			}
			catch (Exception)
			{
				ThirdOrderId = string.Empty;
				return false;
			}
		}

		//
		// 摘要:
		//     会员支付订单查询
		//
		// 参数:
		//   ThirdOrderId:
		//     会员支付返回订单
		//
		// 返回结果:
		//     True:处理成功，False:处理失败
		public bool CustPayQuery(out string ThirdOrderId)
		{
			// This query has no try/catch, so an exception from the member service is not caught
			// here.
			bool result = false;
			CustRechargeLedgerMaster custRechargeLedgerMaster = new CustRechargeLedgerMaster();
			DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,查询订单号:{0}", lstSelect.tableName));
			// The ledger object is passed by ref so the call can replace it. It starts as an empty
			// instance, and the null check below guards the case where it comes back null.
			ResultModel<CustReturnData> custrechargeledger = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, lstSelect.tableName, ref custRechargeLedgerMaster);
			if (custrechargeledger.IsSuccess)
			{
				// The member payment counts as found only when the call succeeds, the code is "0"
				// and a ledger record comes back. The recharge number then becomes the third-party
				// order id.
				if (custrechargeledger.Data.code.Equals("0"))
				{
					if (custRechargeLedgerMaster != null)
					{
						ThirdOrderId = custRechargeLedgerMaster.rechargeNo;
						string ledgerJson = JsonConvert.SerializeObject(custRechargeLedgerMaster);
						DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},查询接口返回信息:{4}", lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName, ledgerJson));
						result = true;
					}
					else
					{
						ThirdOrderId = string.Empty;
					}
				}
				else
				{
					ThirdOrderId = string.Empty;
				}
			}
			else
			{
				ThirdOrderId = string.Empty;
			}
			return result;
		}

		//
		// 摘要:
		//     鑫考消费机订单查询
		//
		// 参数:
		//   ThirdOrderId:
		//     鑫考消费机返回订单
		//
		// 返回结果:
		//     True:处理成功，False:处理失败
		public bool XKXFJQuery(out string ThirdOrderId)
		{
			try
			{
				DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("[手动补单]鑫考消费机支付异常订单发起订单查询,查询订单号:{0},单据金额:{1},补单人:{2}", lstSelect.tableName, lstSelect.PayAmt, StaffName));
				// The flow lookup uses the order's creation day in yyyy-MM-dd, or today when
				// CreatedTime is empty.
				string date = (lstSelect.CreatedTime != "") ? Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
				XKXFJReturnQueryMaster xKXFJReturnQueryMaster = XKXFJPayBLL.XKXFJGetFlowInfo(lstSelect.tableName, date);
				// Found only when the state is OK and at least one flow record comes back. The
				// order id itself is used as the third-party id.
				if (xKXFJReturnQueryMaster != null && xKXFJReturnQueryMaster.data != null && xKXFJReturnQueryMaster.data.Count > 0 && string.Compare(xKXFJReturnQueryMaster.state, XKXFJCode.XKXFJCodeOK, true) == 0)
				{
					DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("[手动补单]鑫考消费机支付异常订单发起订单查询,接口返回信息:{0}", JsonConvert.SerializeObject(xKXFJReturnQueryMaster)));
					ThirdOrderId = lstSelect.tableName;
					return true;
				}
				ThirdOrderId = string.Empty;
				return false;
			}
			catch (Exception)
			{
				ThirdOrderId = string.Empty;
				return false;
			}
		}

		//
		// 摘要:
		//     分摊整单减免
		public List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster)
		{
			List<SalesDetailMaster> list = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSelect.lstSalesDetail);
			// Works on a deep copy so the pending order's own lines stay as they were until
			// ReplacementOrder assigns the result back after the sale is built. Returns null when
			// there are no lines.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			// Free lines are skipped. Every other line starts from ShopSalesAmt, and its unit
			// price is floored to three decimals. For example, 10.00 over quantity 3 gives 3.333.
			list.Where((SalesDetailMaster p) => p.IsFree != "1").ToList().ForEach(delegate(SalesDetailMaster p)
			{
				p.SellingAmt = p.ShopSalesAmt;
				// A zero SalesQty on a non-free line throws DivideByZeroException here. That ends
				// in ReplacementOrder's catch.
				p.SellingPrice = Math.Floor(p.SellingAmt / p.SalesQty * 1000m) / 1000m;
			});
			// The order matters. Each step spreads its amount over the SellingAmt left by the step
			// before, so markdown, then order discount, then total discount, then rounding each
			// see the already reduced amounts.
			ShareFullMarkdownAmt(list);
			ShareOrderDiscountAmt(list);
			ShareTTLDiscAmt(list);
			ShareRoundAmt(list, salesHMaster);
			return list;
		}

		//
		// 摘要:
		//     分摊整单减免
		//
		// 参数:
		//   LstSd:
		//     要分摊的凭证商品行
		private void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd)
		{
			// Only lines flagged FixedFullOrgPrice share the whole-order markdown. The share is
			// taken in proportion to SellingAmt.
			List<SalesDetailMaster> list = (from p in lstSd
				where p.FixedFullOrgPrice
				select p).ToList();
			// With no flagged lines, the markdown is not spread at all and stays only on the
			// header.
			if (list == null || list.Count <= 0)
			{
				return;
			}
			decimal totalSellingAmt = list.Sum((SalesDetailMaster p) => p.SellingAmt);
			decimal sharedAmt = default(decimal);
			// Every line but the last gets its share rounded to 2 decimals. The last takes the
			// remainder, so the shares always add up exactly to FullMarkdownAmt. For example, 1.00
			// over three lines of 3.00 gives 0.33, 0.33 and 0.34.
			for (int i = 0; i < list.Count; i++)
			{
				decimal lineShare = default(decimal);
				SalesDetailMaster salesDetailMaster = list[i];
				decimal sellingAmt = salesDetailMaster.SellingAmt;
				if (i == list.Count - 1)
				{
					// The last line's share is the remainder, so it can differ from its
					// proportional value by up to the rounding of the earlier lines.
					lineShare = FullMarkdownAmt - sharedAmt;
				}
				else
				{
					lineShare = decimal.Round(FullMarkdownAmt * (sellingAmt / totalSellingAmt), 2);
				}
				// A zero quantity or a zero share leaves price and amount as they are, which also
				// avoids dividing by zero. The share is still added to FullMarkdownAmt and to the
				// running total.
				if (salesDetailMaster.SalesQty != default(decimal) && lineShare != default(decimal))
				{
					// The reduced unit price is floored to three decimals. For example, 9.67 over
					// quantity 3 gives 3.223.
					salesDetailMaster.SalesPrice = Math.Floor((salesDetailMaster.SellingAmt - lineShare) / salesDetailMaster.SalesQty * 1000m) / 1000m;
					salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
					salesDetailMaster.SellingAmt -= lineShare;
				}
				salesDetailMaster.FullMarkdownAmt += lineShare;
				sharedAmt += lineShare;
			}
		}

		//
		// 摘要:
		//     分摊订单折让
		//
		// 参数:
		//   LstSd:
		//     要分摊的凭证商品行
		private void ShareOrderDiscountAmt(List<SalesDetailMaster> lstSd)
		{
			// Only lines flagged IsDiscountAmount share the order discount.
			List<SalesDetailMaster> list = lstSd.FindAll((SalesDetailMaster p) => p.IsDiscountAmount);
			if (list == null || list.Count <= 0)
			{
				return;
			}
			decimal totalSellingAmt = list.Sum((SalesDetailMaster p) => p.SellingAmt);
			// The header value copied in ReplacementOrder is read once into a local before the
			// loop.
			decimal orderDiscountAmt = FullOrderDiscountAmt;
			decimal sharedAmt = default(decimal);
			for (int i = 0; i < list.Count; i++)
			{
				decimal lineShare = default(decimal);
				SalesDetailMaster salesDetailMaster = list[i];
				decimal sellingAmt = salesDetailMaster.SellingAmt;
				if (i == list.Count - 1)
				{
					lineShare = orderDiscountAmt - sharedAmt;
				}
				else
				{
					// Shares are floored to one decimal, not rounded. For example, 1.00 over lines
					// of 2.00 and 3.00 gives 0.4, and the last line takes the remaining 0.6.
					lineShare = Math.Floor(orderDiscountAmt * (sellingAmt / totalSellingAmt) * 10m) / 10m;
				}
				if (salesDetailMaster.SalesQty != default(decimal) && lineShare != default(decimal))
				{
					salesDetailMaster.SalesPrice = Math.Floor((salesDetailMaster.SellingAmt - lineShare) / salesDetailMaster.SalesQty * 1000m) / 1000m;
					salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
					salesDetailMaster.SellingAmt -= lineShare;
				}
				// The share accumulates into DiscountAmount. ReplacementOrder later adds
				// DiscountAmount into the line's TTLDiscAmt.
				salesDetailMaster.DiscountAmount += lineShare;
				sharedAmt += lineShare;
			}
		}

		//
		// 摘要:
		//     分摊订单折扣
		//
		// 参数:
		//   LstSd:
		//     要分摊的凭证商品行
		private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd)
		{
			// Lines are sorted by ascending SellingAmt. The largest line therefore comes last and
			// absorbs the remainder.
			List<SalesDetailMaster> list = (from p in lstSd.FindAll((SalesDetailMaster p) => p.IsEnjoyVIPPrice.Equals("1"))
				orderby p.SellingAmt
				select p).ToList();
			if (list == null || list.Count <= 0)
			{
				return;
			}
			// Nothing is spread when the total discount is zero or negative, or when the eligible
			// lines add up to zero or less. The second check also guards the division.
			if (TTLDiscAmt <= 0m)
			{
				return;
			}
			decimal totalSellingAmt = list.Sum((SalesDetailMaster p) => p.SellingAmt);
			decimal sharedAmt = default(decimal);
			decimal totalDiscAmt = TTLDiscAmt;
			if (!(totalSellingAmt <= 0m))
			{
				for (int i = 0; i < list.Count; i++)
				{
					decimal lineShare = default(decimal);
					SalesDetailMaster salesDetailMaster = list[i];
					decimal sellingAmt = salesDetailMaster.SellingAmt;
					if (i == list.Count - 1)
					{
						lineShare = totalDiscAmt - sharedAmt;
					}
					else
					{
						// Floored to one decimal. For example, 1.00 over lines of 3.00 and 7.00
						// gives 0.3 to the smaller line first, and the larger takes the remaining
						// 0.7.
						lineShare = Math.Floor(totalDiscAmt * (sellingAmt / totalSellingAmt) * 10m) / 10m;
					}
					if (salesDetailMaster.SalesQty != default(decimal) && lineShare != default(decimal))
					{
						salesDetailMaster.SalesPrice = Math.Floor((salesDetailMaster.SellingAmt - lineShare) / salesDetailMaster.SalesQty * 1000m) / 1000m;
						salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
						salesDetailMaster.SellingAmt -= lineShare;
					}
					// TTLDiscAmt is assigned here, not added to. Later, ReplacementOrder adds
					// DiscountAmount and the single discount on top of it.
					salesDetailMaster.TTLDiscAmt = lineShare;
					sharedAmt += lineShare;
				}
			}
		}

		//
		// 摘要:
		//     单据单元四舍五入分摊到单据商品行
		//
		// 参数:
		//   LstDetail:
		//     要分摊的凭证商品行
		private void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster)
		{
			// A null list changes nothing, and the header's RoundAmt is left as it was.
			if (lstDetail != null)
			{
				// Whatever this starts at, the header's RoundAmt replaces it. It is written back
				// unchanged.
				decimal roundAmt = new decimal(0, 0, 0, isNegative: false, 2);
				roundAmt = salesHMaster.RoundAmt;
				salesHMaster.RoundAmt = roundAmt;
				// With rounding type 不操作, no line is adjusted.
				if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.不操作)
				{
					// Every other rounding type puts the whole header RoundAmt on a single line
					// through DivideEveryItem.
					DivideEveryItem(lstDetail, roundAmt);
				}
			}
		}

		//
		// 摘要:
		//     按每行商品分配
		//
		// 参数:
		//   lstDetail:
		//     lstDetail
		//
		//   tmpRoundAmt:
		//     tmpRoundAmt
		private void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
		{
			// The whole rounding amount goes to the one line with the largest absolute SellingAmt.
			// Returns lines are handled by working on the absolute value and restoring the sign
			// afterwards. For example, -10.05 with a rounding amount of 0.05 becomes -10.00. An
			// empty list changes nothing.
			SalesDetailMaster salesDetailMaster = (from p in lstDetail
				orderby Math.Abs(p.SellingAmt) descending
				select p).FirstOrDefault();
			if (salesDetailMaster != null)
			{
				bool isNegative = false;
				decimal absAmt = salesDetailMaster.SellingAmt;
				if (absAmt < 0m)
				{
					isNegative = true;
					absAmt = Math.Abs(absAmt);
				}
				// A negative rounding amount raises the amount instead. For example, 10.00 with
				// -0.02 becomes 10.02.
				decimal roundedAmt = absAmt - tmpRoundAmt;
				// The unit price is floored to three decimals from the absolute amount. A zero
				// quantity on the chosen line would throw here.
				salesDetailMaster.SellingPrice = Math.Floor(Math.Abs(roundedAmt / salesDetailMaster.SalesQty) * 1000m) / 1000m;
				salesDetailMaster.SellingAmt = (isNegative ? (-roundedAmt) : roundedAmt);
				// RoundAmt accumulates on the chosen line, and TmpRoundAmt is set to match it.
				salesDetailMaster.RoundAmt += tmpRoundAmt;
				salesDetailMaster.TmpRoundAmt = salesDetailMaster.RoundAmt;
			}
		}

		public void compute(SalesCommonMaster salesCommonMaster)
		{
			// With no order or no lines, the labels are cleared to their captions. The pay name
			// falls back to the raw code when the payment is not configured.
			if (salesCommonMaster != null && salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
			{
				// 件数 counts the detail lines, not the summed quantity.
				string lineCount = salesCommonMaster.lstSalesDetail.Count().ToString();
				// The total sums SalesAmt as last set by AbnormalData or BindChData. It therefore
				// uses SalesPrice after a reload and RetailPrice after a click.
				decimal totalAmt = salesCommonMaster.lstSalesDetail.Sum((SalesDetailMaster p) => p.SalesAmt);
				string payCode = salesCommonMaster.PayCode;
				PaymentMaster paymentMaster = SysConfig.GetInstance().G_LstPayment.Find((PaymentMaster p) => p.PayCode == payCode);
				lblnumber1.Text = $"件数:{lineCount}";
				// Formatted with N2, so 12.5 shows as 12.50 with group separators for large
				// amounts.
				lblCountAmt.Text = $"总金额:{totalAmt:N2}";
				string payName = (paymentMaster != null) ? paymentMaster.PayName : payCode;
				lblPayCode.Text = $"支付方式:{payName}";
			}
			else
			{
				lblnumber1.Text = string.Format("件数:");
				lblCountAmt.Text = string.Format("总金额:");
				lblPayCode.Text = string.Format("支付方式:");
			}
		}

		private void dgvAbnormalH_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				BindChData(e.RowIndex);
			}
		}

		//
		// 摘要:
		//     关闭
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tbpHome_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Paint errors are ignored so the border drawing cannot break the form.
				ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Wired to the header grid's CellClick. Clicks on the column header have RowIndex -1 and
		/// are ignored.
		/// </summary>
		private void dgvAbnormalH_CellClick_1(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				BindChData(e.RowIndex);
			}
		}

		private void FrmThreeAbnormal_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
			// F1, F2 and F3 call the replace, delete and delete-all handlers. Those handlers
			// ignore their arguments, so null is passed.
			if (e.KeyCode == Keys.F1)
			{
				btnreplacement_BtnClick(null, null);
			}
			if (e.KeyCode == Keys.F2)
			{
				btnDelete_BtnClick(null, null);
			}
			if (e.KeyCode == Keys.F3)
			{
				btnbatchDelete_BtnClick(null, null);
			}
		}

		//
		// 摘要:
		//     异常处理
		public void BeingAbnormal()
		{
			// Automatic settling runs only when a canteen, XFJ or ABF payment is configured.
			List<PaymentMaster> list = SysConfig.GetInstance().G_LstPayment.FindAll((PaymentMaster p) => p.PayCode == SysConfig.YGZXFJPayCode || p.PayCode == "XFJ" || p.PayCode == SysConfig.ABFPayCode);
			if (list == null || list.Count <= 0)
			{
				return;
			}
			// The whole batch runs inside one waiting form, which is given 300 rather than the 60
			// the single-order calls use.
			Form form = new FrmWaiting(delegate(object objYun, EventArgs args)
			{
				try
				{
					// Only orders created today are tried. Orders that cannot be confirmed stay
					// pending for manual handling.
					List<BusinessOrder> todayOrders = BLog.GetInstance().GetBusinessOrder(null, DateTime.Now.ToString("yyyy-MM-dd"));
					if (todayOrders != null && todayOrders.Count > 0)
					{
						foreach (BusinessOrder item in todayOrders)
						{
							SalesCommonMaster salesCommonMaster = new SalesCommonMaster();
							JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
							// Maps the stored record the same way GetAbnormalData does, except
							// that no LineNo is assigned.
							salesCommonMaster = jsonFile.GetInstanceByStr(item.BusinessContent);
							salesCommonMaster.CreatedTime = item.CreatedTime;
							salesCommonMaster.PayCode = item.PayCode;
							salesCommonMaster.PayAmt = item.OrderAmt;
							salesCommonMaster.tableName = item.OrderId;
							salesCommonMaster.TableSalesNo = item.OrderNo;
							salesCommonMaster.tableId = item.PayReturnNo;
							salesCommonMaster.Remark = item.PayChannel;
							// lstSelect is replaced for each order, because the query and booking
							// methods read it.
							lstSelect = salesCommonMaster;
							// lstSalesDetail is used without a null check. A null list throws, and
							// the outer catch ends the batch.
							lstSelect.lstSalesDetail.ForEach(delegate(SalesDetailMaster p)
							{
								p.SalesAmt = p.SalesPrice * p.SalesQty;
							});
							string ThirdOrderId = string.Empty;
							bool isQueryOk = false;
							// Canteen orders use the online query. Member-account orders are not
							// tried here, and there is no on-account fallback, so only confirmed
							// payments are booked.
							if (salesCommonMaster.PayCode == SysConfig.YGZXFJPayCode)
							{
								isQueryOk = OnlinePayQuery(out ThirdOrderId);
							}
							else if (salesCommonMaster.PayCode == "XFJ" && lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "1")
							{
								ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
								PayMaster payMaster = new PayMaster();
								payMaster.PayAmt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
								payMaster.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
								payMaster.PayOrdNo = ThirdOrderId;
								payMaster.Paytype = lstSelect.GZXFJLogMaster.pay_type;
								payMaster.Paytime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
								payMaster.pattern = 1;
								YGZXFJReturnDataMaster yGZXFJReturnDataMaster = YGZXFJPayBLL.YXFJPay(payMaster);
								if (yGZXFJReturnDataMaster != null)
								{
									string sub_code = yGZXFJReturnDataMaster.sub_code;
									string code = yGZXFJReturnDataMaster.code;
									// Unlike the manual path, success here sets isQueryOk, so the
									// sale gets the paid remarks.
									if (sub_code != null && code != null && string.Compare(code, "200", true) == 0 && string.Compare(sub_code, YGZXFJCode.GZXFJSUCCESS.ToString(), true) == 0)
									{
										lstSelect.GZXFJLogMaster.create_date = payMaster.Paytime;
										isQueryOk = true;
									}
								}
							}
							else if (salesCommonMaster.PayCode == SysConfig.XKXFJPayCode)
							{
								isQueryOk = XKXFJQuery(out ThirdOrderId);
							}
							if (isQueryOk)
							{
								string strSalesId = string.Empty;
								// Errors inside the loop are swallowed, so one bad order stops the
								// rest without any message.
								if (ReplacementOrder(isQueryOk, ThirdOrderId, out strSalesId) && (string.Compare(lstSelect.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(lstSelect.PayCode, SysConfig.XFJPayCode, true) == 0) && lstSelect.GZXFJLogMaster != null)
								{
									QueryPayMaster queryPayMaster = new QueryPayMaster();
									queryPayMaster.Amt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
									queryPayMaster.Paytype = lstSelect.GZXFJLogMaster.pay_type;
									queryPayMaster.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
									queryPayMaster.PayOrder = lstSelect.GZXFJLogMaster.order_no;
									queryPayMaster.PayTime = lstSelect.GZXFJLogMaster.create_date;
									queryPayMaster.pattern = DataParse.GetInt(lstSelect.GZXFJLogMaster.pattern);
									queryPayMaster.PayWay = "YGZXFJ";
									queryPayMaster.PayUserCode = lstSelect.GZXFJLogMaster.user_no;
									QueryReturnMaster queryReturnMaster = commPayBLL.CommPostPayOrder(queryPayMaster);
									if (string.Compare(queryReturnMaster.return_code, DrasaRia.Pay.CommBLL.PayCode.PaySUCCESS, true) == 0 && string.Compare(queryReturnMaster.result_code, DrasaRia.Pay.CommBLL.PayCode.PaySUCCESS, true) == 0)
									{
										DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("提交订单成功", new object[0]));
									}
								}
							}
						}
						// A single upload thread is started after all of today's orders have been
						// tried.
						ExecuteInfo uploadInfo = new ExecuteInfo
						{
							Flag = true,
							ExecuteTime = Utils.CDTToStringByMillisecond,
							Remark = SysConfig.POSTypeRemark + "手动补单后台线程自动上传销售数据"
						};
						// The thread starts whenever today's list is non-empty, even if no order
						// was booked.
						new Thread(CommonSales.GetInstance().AutoUploadSaleData)
						{
							IsBackground = true
						}.Start(uploadInfo);
					}
				}
				catch
				{
				}
			}, 300, "正在补单，请稍后...");
			form.StartPosition = FormStartPosition.CenterScreen;
			// Load calls this synchronously, so the form appears only after the batch has
			// finished.
			form.ShowDialog(this);
		}

		private void FrmThreeAbnormal_Load(object sender, EventArgs e)
		{
			// Load runs before Shown, so automatic settling finishes before the list is read for
			// display.
			BeingAbnormal();
		}

		//
		// 摘要:
		//     清理所有正在使用的资源。
		//
		// 参数:
		//   disposing:
		//     如果应释放托管资源，为 true；否则为 false。
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components. They are released only when
			// Dispose is called with disposing true.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a table of four rows and three columns holds the title bar, the button
		/// row, the 360-pixel header grid, a 1-pixel divider, the detail grid, and the summary
		/// labels below it.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DrasaRia.MainMenu.MoreForm.FrmThreeAbnormal));
			this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlZuo = new System.Windows.Forms.Panel();
			this.dgvAbnormalH = new DrasaRia.TControl.TDataGridView();
			this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.payCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlYou = new System.Windows.Forms.Panel();
			this.dgvAbnormalDeils = new DrasaRia.TControl.TDataGridView();
			this.pnlFun = new System.Windows.Forms.Panel();
			this.btnbatchDelete = new DrasaRia.TControl.UCButton();
			this.btnreplacement = new DrasaRia.TControl.UCButton();
			this.btnDelete = new DrasaRia.TControl.UCButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlLine2 = new System.Windows.Forms.Panel();
			this.lblPayCode = new System.Windows.Forms.Label();
			this.lblCountAmt = new System.Windows.Forms.Label();
			this.lblnumber1 = new System.Windows.Forms.Label();
			this.pnlLine = new System.Windows.Forms.Panel();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SalesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SalesAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tbpHome.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			(this.btnClose as System.ComponentModel.ISupportInitialize).BeginInit();
			this.pnlZuo.SuspendLayout();
			(this.dgvAbnormalH as System.ComponentModel.ISupportInitialize).BeginInit();
			this.pnlYou.SuspendLayout();
			(this.dgvAbnormalDeils as System.ComponentModel.ISupportInitialize).BeginInit();
			this.pnlFun.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.tbpHome.ColumnCount = 3;
			this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360f));
			this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1f));
			this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
			this.tbpHome.Controls.Add(this.pnlZuo, 0, 2);
			this.tbpHome.Controls.Add(this.pnlYou, 2, 2);
			this.tbpHome.Controls.Add(this.pnlFun, 0, 1);
			this.tbpHome.Controls.Add(this.panel1, 2, 3);
			this.tbpHome.Controls.Add(this.pnlLine, 1, 2);
			this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbpHome.Location = new System.Drawing.Point(0, 0);
			this.tbpHome.Margin = new System.Windows.Forms.Padding(1);
			this.tbpHome.Name = "tbpHome";
			this.tbpHome.Padding = new System.Windows.Forms.Padding(1);
			this.tbpHome.RowCount = 4;
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48f));
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48f));
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40f));
			this.tbpHome.Size = new System.Drawing.Size(980, 720);
			this.tbpHome.TabIndex = 0;
			this.tbpHome.Paint += new System.Windows.Forms.PaintEventHandler(this.tbpHome_Paint);
			this.tbpHome.SetColumnSpan(this.pnlTitle, 3);
			this.pnlTitle.Controls.Add(this.btnClose);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTitle.Location = new System.Drawing.Point(1, 1);
			this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(978, 48);
			this.pnlTitle.TabIndex = 0;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.all_closeMin;
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClose.Location = new System.Drawing.Point(924, -1);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(50, 50);
			this.btnClose.TabIndex = 290;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 22f, System.Drawing.FontStyle.Bold);
			this.lblTitle.ForeColor = System.Drawing.Color.Black;
			this.lblTitle.Location = new System.Drawing.Point(386, 7);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(137, 30);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "手动补单";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlZuo.Controls.Add(this.dgvAbnormalH);
			this.pnlZuo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlZuo.Location = new System.Drawing.Point(1, 97);
			this.pnlZuo.Margin = new System.Windows.Forms.Padding(0);
			this.pnlZuo.Name = "pnlZuo";
			this.tbpHome.SetRowSpan(this.pnlZuo, 2);
			this.pnlZuo.Size = new System.Drawing.Size(360, 622);
			this.pnlZuo.TabIndex = 1;
			this.dgvAbnormalH.AllowUserToAddRows = false;
			this.dgvAbnormalH.AllowUserToDeleteRows = false;
			this.dgvAbnormalH.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.LightCyan;
			this.dgvAbnormalH.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dgvAbnormalH.BackgroundColor = System.Drawing.Color.White;
			this.dgvAbnormalH.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvAbnormalH.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 13f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvAbnormalH.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvAbnormalH.ColumnHeadersHeight = 38;
			this.dgvAbnormalH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvAbnormalH.Columns.AddRange(this.LineNo, this.CreatedTime, this.FileName, this.tableName, this.payCode);
			this.dgvAbnormalH.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
			this.dgvAbnormalH.CustomGridColumns = null;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14f);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvAbnormalH.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvAbnormalH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvAbnormalH.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvAbnormalH.EnableHeadersVisualStyles = false;
			this.dgvAbnormalH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.dgvAbnormalH.Location = new System.Drawing.Point(0, 0);
			this.dgvAbnormalH.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.dgvAbnormalH.Name = "dgvAbnormalH";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14f);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAbnormalH.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvAbnormalH.RowHeadersVisible = false;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14f);
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvAbnormalH.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvAbnormalH.RowTemplate.Height = 40;
			this.dgvAbnormalH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAbnormalH.Size = new System.Drawing.Size(360, 622);
			this.dgvAbnormalH.TabIndex = 29;
			this.dgvAbnormalH.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvAbnormalH_CellClick_1);
			this.LineNo.DataPropertyName = "LineNo";
			this.LineNo.Frozen = true;
			this.LineNo.HeaderText = "序号";
			this.LineNo.Name = "LineNo";
			this.LineNo.ReadOnly = true;
			this.LineNo.Width = 50;
			this.CreatedTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.CreatedTime.DataPropertyName = "CreatedTime";
			this.CreatedTime.HeaderText = "时间";
			this.CreatedTime.MinimumWidth = 100;
			this.CreatedTime.Name = "CreatedTime";
			this.CreatedTime.ReadOnly = true;
			this.FileName.DataPropertyName = "FileName";
			this.FileName.HeaderText = "FileName";
			this.FileName.MinimumWidth = 100;
			this.FileName.Name = "FileName";
			this.FileName.ReadOnly = true;
			this.FileName.Visible = false;
			this.FileName.Width = 130;
			this.tableName.DataPropertyName = "tableName";
			this.tableName.HeaderText = "订单ID";
			this.tableName.MinimumWidth = 100;
			this.tableName.Name = "tableName";
			this.payCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.payCode.DataPropertyName = "Id";
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.payCode.DefaultCellStyle = dataGridViewCellStyle6;
			this.payCode.HeaderText = "Id";
			this.payCode.MinimumWidth = 110;
			this.payCode.Name = "payCode";
			this.payCode.ReadOnly = true;
			this.payCode.Visible = false;
			this.pnlYou.Controls.Add(this.dgvAbnormalDeils);
			this.pnlYou.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlYou.Location = new System.Drawing.Point(362, 97);
			this.pnlYou.Margin = new System.Windows.Forms.Padding(0);
			this.pnlYou.Name = "pnlYou";
			this.pnlYou.Size = new System.Drawing.Size(617, 582);
			this.pnlYou.TabIndex = 2;
			this.dgvAbnormalDeils.AllowUserToAddRows = false;
			this.dgvAbnormalDeils.AllowUserToDeleteRows = false;
			this.dgvAbnormalDeils.AllowUserToResizeRows = false;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightCyan;
			this.dgvAbnormalDeils.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.dgvAbnormalDeils.BackgroundColor = System.Drawing.Color.White;
			this.dgvAbnormalDeils.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvAbnormalDeils.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
			dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 13f);
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvAbnormalDeils.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.dgvAbnormalDeils.ColumnHeadersHeight = 38;
			this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvAbnormalDeils.Columns.AddRange(this.id, this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5, this.SalesQty, this.SalesAmt);
			this.dgvAbnormalDeils.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
			this.dgvAbnormalDeils.CustomGridColumns = null;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 14f);
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvAbnormalDeils.DefaultCellStyle = dataGridViewCellStyle9;
			this.dgvAbnormalDeils.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvAbnormalDeils.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvAbnormalDeils.EnableHeadersVisualStyles = false;
			this.dgvAbnormalDeils.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.dgvAbnormalDeils.Location = new System.Drawing.Point(0, 0);
			this.dgvAbnormalDeils.Margin = new System.Windows.Forms.Padding(0);
			this.dgvAbnormalDeils.Name = "dgvAbnormalDeils";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 14f);
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAbnormalDeils.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.dgvAbnormalDeils.RowHeadersVisible = false;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 14f);
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvAbnormalDeils.RowsDefaultCellStyle = dataGridViewCellStyle11;
			this.dgvAbnormalDeils.RowTemplate.Height = 40;
			this.dgvAbnormalDeils.Size = new System.Drawing.Size(617, 582);
			this.dgvAbnormalDeils.TabIndex = 29;
			this.tbpHome.SetColumnSpan(this.pnlFun, 3);
			this.pnlFun.Controls.Add(this.btnbatchDelete);
			this.pnlFun.Controls.Add(this.btnreplacement);
			this.pnlFun.Controls.Add(this.btnDelete);
			this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFun.Location = new System.Drawing.Point(1, 49);
			this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
			this.pnlFun.Name = "pnlFun";
			this.pnlFun.Size = new System.Drawing.Size(978, 48);
			this.pnlFun.TabIndex = 3;
			this.btnbatchDelete.BackColor = System.Drawing.Color.White;
			this.btnbatchDelete.BtnBackColor = System.Drawing.Color.White;
			this.btnbatchDelete.BtnFont = new System.Drawing.Font("微软雅黑", 15f);
			this.btnbatchDelete.BtnForeColor = System.Drawing.Color.White;
			this.btnbatchDelete.BtnText = "批量删除";
			this.btnbatchDelete.ConerRadius = 5;
			this.btnbatchDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnbatchDelete.EnabledMouseEffect = false;
			this.btnbatchDelete.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
			this.btnbatchDelete.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnbatchDelete.IsRadius = true;
			this.btnbatchDelete.IsShowRect = true;
			this.btnbatchDelete.IsShowTips = false;
			this.btnbatchDelete.Location = new System.Drawing.Point(639, 4);
			this.btnbatchDelete.Margin = new System.Windows.Forms.Padding(0);
			this.btnbatchDelete.Name = "btnbatchDelete";
			this.btnbatchDelete.RectColor = System.Drawing.Color.Empty;
			this.btnbatchDelete.RectWidth = 1;
			this.btnbatchDelete.Size = new System.Drawing.Size(100, 40);
			this.btnbatchDelete.TabIndex = 17;
			this.btnbatchDelete.TabStop = false;
			this.btnbatchDelete.TipsColor = System.Drawing.Color.Empty;
			this.btnbatchDelete.TipsText = "";
			this.btnbatchDelete.BtnClick += new System.EventHandler(btnbatchDelete_BtnClick);
			this.btnreplacement.BackColor = System.Drawing.Color.White;
			this.btnreplacement.BtnBackColor = System.Drawing.Color.White;
			this.btnreplacement.BtnFont = new System.Drawing.Font("微软雅黑", 15f);
			this.btnreplacement.BtnForeColor = System.Drawing.Color.White;
			this.btnreplacement.BtnText = "补单F1";
			this.btnreplacement.ConerRadius = 5;
			this.btnreplacement.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnreplacement.EnabledMouseEffect = false;
			this.btnreplacement.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
			this.btnreplacement.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnreplacement.IsRadius = true;
			this.btnreplacement.IsShowRect = true;
			this.btnreplacement.IsShowTips = false;
			this.btnreplacement.Location = new System.Drawing.Point(873, 4);
			this.btnreplacement.Margin = new System.Windows.Forms.Padding(0);
			this.btnreplacement.Name = "btnreplacement";
			this.btnreplacement.RectColor = System.Drawing.Color.Empty;
			this.btnreplacement.RectWidth = 1;
			this.btnreplacement.Size = new System.Drawing.Size(100, 40);
			this.btnreplacement.TabIndex = 16;
			this.btnreplacement.TabStop = false;
			this.btnreplacement.TipsColor = System.Drawing.Color.Empty;
			this.btnreplacement.TipsText = "";
			this.btnreplacement.BtnClick += new System.EventHandler(btnreplacement_BtnClick);
			this.btnDelete.BackColor = System.Drawing.Color.White;
			this.btnDelete.BtnBackColor = System.Drawing.Color.White;
			this.btnDelete.BtnFont = new System.Drawing.Font("微软雅黑", 15f);
			this.btnDelete.BtnForeColor = System.Drawing.Color.White;
			this.btnDelete.BtnText = "删除F2";
			this.btnDelete.ConerRadius = 5;
			this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDelete.EnabledMouseEffect = false;
			this.btnDelete.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
			this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnDelete.IsRadius = true;
			this.btnDelete.IsShowRect = true;
			this.btnDelete.IsShowTips = false;
			this.btnDelete.Location = new System.Drawing.Point(756, 4);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RectColor = System.Drawing.Color.Empty;
			this.btnDelete.RectWidth = 1;
			this.btnDelete.Size = new System.Drawing.Size(100, 40);
			this.btnDelete.TabIndex = 15;
			this.btnDelete.TabStop = false;
			this.btnDelete.TipsColor = System.Drawing.Color.Empty;
			this.btnDelete.TipsText = "";
			this.btnDelete.BtnClick += new System.EventHandler(btnDelete_BtnClick);
			this.panel1.Controls.Add(this.pnlLine2);
			this.panel1.Controls.Add(this.lblPayCode);
			this.panel1.Controls.Add(this.lblCountAmt);
			this.panel1.Controls.Add(this.lblnumber1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(362, 680);
			this.panel1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(617, 39);
			this.panel1.TabIndex = 4;
			this.pnlLine2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.pnlLine2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlLine2.Location = new System.Drawing.Point(0, 0);
			this.pnlLine2.Margin = new System.Windows.Forms.Padding(0);
			this.pnlLine2.Name = "pnlLine2";
			this.pnlLine2.Size = new System.Drawing.Size(617, 1);
			this.pnlLine2.TabIndex = 7;
			this.lblPayCode.AutoSize = true;
			this.lblPayCode.Font = new System.Drawing.Font("宋体", 12f);
			this.lblPayCode.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.lblPayCode.Location = new System.Drawing.Point(355, 13);
			this.lblPayCode.Name = "lblPayCode";
			this.lblPayCode.Size = new System.Drawing.Size(80, 16);
			this.lblPayCode.TabIndex = 6;
			this.lblPayCode.Text = "支付方式:";
			this.lblCountAmt.AutoSize = true;
			this.lblCountAmt.Font = new System.Drawing.Font("宋体", 12f);
			this.lblCountAmt.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.lblCountAmt.Location = new System.Drawing.Point(156, 13);
			this.lblCountAmt.Name = "lblCountAmt";
			this.lblCountAmt.Size = new System.Drawing.Size(64, 16);
			this.lblCountAmt.TabIndex = 5;
			this.lblCountAmt.Text = "总金额:";
			this.lblnumber1.AutoSize = true;
			this.lblnumber1.Font = new System.Drawing.Font("宋体", 12f);
			this.lblnumber1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.lblnumber1.Location = new System.Drawing.Point(14, 13);
			this.lblnumber1.Name = "lblnumber1";
			this.lblnumber1.Size = new System.Drawing.Size(48, 16);
			this.lblnumber1.TabIndex = 4;
			this.lblnumber1.Text = "件数:";
			this.pnlLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.pnlLine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLine.Location = new System.Drawing.Point(361, 97);
			this.pnlLine.Margin = new System.Windows.Forms.Padding(0);
			this.pnlLine.Name = "pnlLine";
			this.tbpHome.SetRowSpan(this.pnlLine, 2);
			this.pnlLine.Size = new System.Drawing.Size(1, 622);
			this.pnlLine.TabIndex = 5;
			this.id.DataPropertyName = "id";
			this.id.HeaderText = "id";
			this.id.Name = "id";
			this.id.Visible = false;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "LineNo";
			this.dataGridViewTextBoxColumn1.HeaderText = "序号";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 55;
			this.dataGridViewTextBoxColumn2.DataPropertyName = "ItemCode";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle12;
			this.dataGridViewTextBoxColumn2.HeaderText = "条码";
			this.dataGridViewTextBoxColumn2.MinimumWidth = 120;
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 140;
			this.dataGridViewTextBoxColumn3.DataPropertyName = "ItemName";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle13;
			this.dataGridViewTextBoxColumn3.HeaderText = "商品名称";
			this.dataGridViewTextBoxColumn3.MinimumWidth = 100;
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Width = 130;
			this.dataGridViewTextBoxColumn4.DataPropertyName = "UnitName";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridViewTextBoxColumn4.FillWeight = 80f;
			this.dataGridViewTextBoxColumn4.HeaderText = "单位";
			this.dataGridViewTextBoxColumn4.MinimumWidth = 55;
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.Width = 55;
			this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn5.DataPropertyName = "SalesPrice";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle15;
			this.dataGridViewTextBoxColumn5.HeaderText = "售价";
			this.dataGridViewTextBoxColumn5.MinimumWidth = 75;
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			this.SalesQty.DataPropertyName = "SalesQty";
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.SalesQty.DefaultCellStyle = dataGridViewCellStyle16;
			this.SalesQty.HeaderText = "数量";
			this.SalesQty.MinimumWidth = 80;
			this.SalesQty.Name = "SalesQty";
			this.SalesQty.ReadOnly = true;
			this.SalesQty.Width = 80;
			this.SalesAmt.DataPropertyName = "SalesAmt";
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.SalesAmt.DefaultCellStyle = dataGridViewCellStyle17;
			this.SalesAmt.HeaderText = "小计";
			this.SalesAmt.MinimumWidth = 80;
			this.SalesAmt.Name = "SalesAmt";
			this.SalesAmt.ReadOnly = true;
			this.SalesAmt.Width = 80;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(980, 720);
			base.Controls.Add(this.tbpHome);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "FrmThreeAbnormal";
			this.Text = "第三方支付异常订单";
			base.Load += new System.EventHandler(FrmThreeAbnormal_Load);
			base.Shown += new System.EventHandler(FrmThreeAbnormal_Shown);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(FrmThreeAbnormal_KeyDown);
			this.tbpHome.ResumeLayout(false);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			(this.btnClose as System.ComponentModel.ISupportInitialize).EndInit();
			this.pnlZuo.ResumeLayout(false);
			(this.dgvAbnormalH as System.ComponentModel.ISupportInitialize).EndInit();
			this.pnlYou.ResumeLayout(false);
			(this.dgvAbnormalDeils as System.ComponentModel.ISupportInitialize).EndInit();
			this.pnlFun.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
