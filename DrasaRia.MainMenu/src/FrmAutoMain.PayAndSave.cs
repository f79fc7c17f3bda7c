/*
 * Runs checkout for a self-service sale: pnlPay_Click picks a payment dialog from the configured
 * default pay code, turns the confirmed payment into the one row of a freshly reset lstSalesPay,
 * and, when the sale status is Close, calls SaveSalesData and then CallOrder. SaveSalesData builds
 * a new sales header from the item list, the total label and that payment list, and stamps every
 * detail and payment row with the header's ids. It then works out customer points, settles a
 * stored-value payment, and persists everything through SalesCommonBLL. On success it plays audio,
 * prints and uploads on background threads, and clears the item list; isBeingPay, statatus,
 * IsFocus and PayCode are form state that the failure paths reset.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class FrmAutoMain : DrasaRia.BaseForm
	{
		/// <summary>
		/// The dialog branches are tried in order: ZFB or WX online pay, then the Socket card code,
		/// then the XFJ, XHSK and XKXFJ family, then any other code that is neither null nor "ZW".
		/// A null or "ZW" code opens no dialog, which leaves payTypeCode empty and shows the
		/// configuration message below.
		/// </summary>
		private void pnlPay_Click(object sender, EventArgs e)
		{
			this.G_TxtFoucs = false;
			DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("自助收银开通支付通道{0}", DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode));
			// Both are rebuilt on every click, so a retry never carries payment rows or payment
			// settings over from an earlier attempt.
			this.lstSalesPay = new List<SalesPayMaster>();
			this.CurrentPayment = new PaymentMaster();
			// Nothing happens unless there are items and the shop total is above zero.
			if (this.ucAutoItemList1.SalesItemList.Count > 0 && this.ucAutoItemList1.ShopTTLSalesAmt > 0m)
			{
				string filePath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/PayWaiting.mp3");
				this.Voice(filePath);
				string payTypeCode = string.Empty;
				// The amount to charge comes from the displayed total label, not from the item
				// rows; the same label is read again for PayAmt and SalesAmt.
				decimal decimalValue = DrasaRia.Common.ConvertData.GetDecimalValue(this.lblTTLAmt.Text);
				if (string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, "ZFB", true) == 0 || string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, "WX", true) == 0)
				{
					this.isBeingPay = true;
					// The online pay dialog gets the current PayCode and a new GUID-based id for
					// this payment attempt.
					using (DrasaRia.FrmOnlinePay frmOnlinePay = new DrasaRia.FrmOnlinePay(this.PayCode, decimalValue, DrasaRia.Common.Utils.GuidToStringID(), null))
					{
						if (this.ucAutoItemList1.SalesItemList != null && this.ucAutoItemList1.SalesItemList.Count > 0)
						{
							// The remark strips % and & from the first item's name and adds "..."
							// when there are more items, e.g. two items with the first named
							// "Cola" give "Cola...".
							string itemName = this.ucAutoItemList1.SalesItemList[0].ItemName.Replace("%", "").Replace("&", "");
							if (this.ucAutoItemList1.SalesItemList.Count == 1)
							{
								frmOnlinePay.PayRemark = string.Format("{0}", itemName);
							}
							else
							{
								frmOnlinePay.PayRemark = string.Format("{0}...", itemName);
							}
						}
						this.statatus = 1;
						this.IsFocus = true;
						frmOnlinePay.StartPosition = FormStartPosition.CenterParent;
						frmOnlinePay.ShowDialog();
						// On any result other than OK, this plays the failure sound, resets the
						// focus and status flags, clears PayCode and returns before a payment row
						// is made.
						if (frmOnlinePay.DialogResult != DialogResult.OK)
						{
							this.isBeingPay = false;
							string filePath2 = DrasaRia.Common.Utils.GetFilePath("icon/Audio/PayFailure.mp3");
							this.Voice(filePath2);
							this.axWindowsMediaPlayer1.settings.mute = false;
							this.statatus = 0;
							this.IsFocus = false;
							this.PayCode = "";
							return;
						}
						this.isBeingPay = false;
						this.strTransId = frmOnlinePay.ReturnTransId;
						// The pay type code comes from the dialog's result, not from the
						// configured MPayCode.
						payTypeCode = frmOnlinePay.ReturnPayTypeCode;
						this.PayType = frmOnlinePay.PayType;
					}
				}
				else if (string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, DrasaRia.SysConfig.SYKTPayCode, true) == 0)
				{
					this.isBeingPay = true;
					// The card dialog is given the Id of the header object CurrentSalesCommmon
					// holds at this moment; SaveSalesData later replaces that header with a new
					// one.
					DrasaRia.FrmSocketYKT frmSocketYKT = new DrasaRia.FrmSocketYKT(decimalValue, this.CurrentSalesCommmon.objSalesH.Id, DrasaRia.SysConfig.SYKTPayCode, null);
					frmSocketYKT.StartPosition = FormStartPosition.CenterParent;
					frmSocketYKT.ShowDialog();
					// This failure path only clears isBeingPay: no sound is played and statatus is
					// left unchanged.
					if (frmSocketYKT.DialogResult != DialogResult.OK)
					{
						this.isBeingPay = false;
						return;
					}
					this.isBeingPay = false;
					decimalValue = frmSocketYKT.ReturnPayValue;
					this.strTransId = frmSocketYKT.ReturnTransId;
					DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("[Socket一卡通]已经支付成功", new object[0]));
					payTypeCode = DrasaRia.SysConfig.SYKTPayCode;
				}
				else if (string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, DrasaRia.SysConfig.XFJPayCode, true) == 0 || string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, DrasaRia.SysConfig.XHSKPayCode, true) == 0 || string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, DrasaRia.SysConfig.XKXFJPayCode, true) == 0)
				{
					// This branch leaves isBeingPay and statatus untouched, unlike the other
					// dialog branches.
					using (DrasaRia.FrmXFJPay frmXFJPay = new DrasaRia.FrmXFJPay(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, decimalValue, DrasaRia.Common.Utils.GuidToStringID(), null))
					{
						frmXFJPay.StartPosition = FormStartPosition.CenterParent;
						frmXFJPay.ShowDialog();
						if (frmXFJPay.DialogResult != DialogResult.OK)
						{
							return;
						}
						decimalValue = frmXFJPay.ReturnPayValue;
						this.strTransId = frmXFJPay.ReturnTransId;
						payTypeCode = DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode;
						this.PayType = this.CurrentPayment.PayName;
					}
				}
				else if (DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode != null && DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode != "ZW")
				{
					this.isBeingPay = true;
					using (DrasaRia.FrmLinePay frmLinePay = new DrasaRia.FrmLinePay(DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode, decimalValue, DrasaRia.Common.Utils.GuidToStringID(), null, this.PayCode, false))
					{
						// statatus and IsFocus are set only after the dialog has closed, whatever
						// its result.
						frmLinePay.IsPayStop = true;
						frmLinePay.StartPosition = FormStartPosition.CenterParent;
						frmLinePay.ShowDialog();
						this.statatus = 1;
						this.IsFocus = true;
						if (frmLinePay.DialogResult != DialogResult.OK)
						{
							string filePath3 = DrasaRia.Common.Utils.GetFilePath("icon/Audio/PayFailure.mp3");
							this.Voice(filePath3);
							this.axWindowsMediaPlayer1.settings.mute = false;
							this.statatus = 0;
							this.PayCode = "";
							this.isBeingPay = false;
							return;
						}
						decimalValue = frmLinePay.ReturnPayValue;
						this.strTransId = frmLinePay.ReturnTransId;
						payTypeCode = DrasaRia.SysConfig.GetInstance().SysINIData.MPayCode;
						this.PayType = frmLinePay.PayType;
						this.isBeingPay = false;
					}
				}
				// An empty code means no dialog branch ran or a dialog returned no pay type code.
				if (string.IsNullOrEmpty(payTypeCode))
				{
					DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("还未配置任何支付方式,\r\n请到参数配置中开启默认支付方式", new int[]
					{
						10
					});
					return;
				}
				// The payment master is looked up by the chosen code, and its fields fill in the
				// new payment row.
				this.CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode(payTypeCode);
				SalesPayMaster salesPayMaster = new SalesPayMaster();
				salesPayMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
				salesPayMaster.ChangeFlag = 0;
				salesPayMaster.PayCode = this.CurrentPayment.PayCode;
				salesPayMaster.PayId = this.CurrentPayment.Id;
				salesPayMaster.POSId = base.POSId;
				salesPayMaster.StoreId = base.StoreId;
				salesPayMaster.PayName = this.CurrentPayment.PayName;
				salesPayMaster.StoreCode = base.StoreCode;
				salesPayMaster.PayDate = DrasaRia.Common.Utils.CurrentDateToString;
				salesPayMaster.PayAmt = DrasaRia.Common.ConvertData.GetDecimalValue(this.lblTTLAmt.Text);
				salesPayMaster.PayTransId = this.strTransId;
				// Change is allowed only when the payment's AllowChange is exactly 1.
				salesPayMaster.IsAllowChange = (this.CurrentPayment.AllowChange == 1);
				// lstSalesPay was reset at the start of the click, so this row always gets LineNo
				// 1.
				if (this.lstSalesPay != null && this.lstSalesPay.Count >= 1)
				{
					salesPayMaster.LineNo = new int?(this.lstSalesPay.Count + 1);
				}
				else
				{
					salesPayMaster.LineNo = new int?(1);
				}
				this.lstSalesPay.Add(salesPayMaster);
				// The sale is saved only when SalesStatus is Close; CallOrder runs only if
				// SaveSalesData returns true.
				if (base.SalesStatus == SalesStatusEnum.Close)
				{
					this.statatus = 0;
					this.IsFocus = false;
					if (!this.SaveSalesData())
					{
						return;
					}
					this.CallOrder();
				}
			}
		}

		/// <summary>
		/// Returns true only when SaveSalesNo succeeds. lstSalesPay must be non-null on entry,
		/// because it is summed for PayAmt before the later null check.
		/// </summary>
		public bool SaveSalesData()
		{
			bool result = false;
			// This is the item control's own list, so the per-row edits below change the rows that
			// control holds.
			this.lstSalesDetail = this.ucAutoItemList1.SalesItemList;
			// Each call creates a new header with a new GUID, which is also exposed as
			// ReturnSalesId.
			this.CurrentSalesCommmon.objSalesH = new SalesHMaster();
			SalesHMaster objSalesHMaster = this.CurrentSalesCommmon.objSalesH;
			objSalesHMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
			objSalesHMaster.StoreCode = base.StoreCode;
			objSalesHMaster.StoreId = base.StoreId;
			objSalesHMaster.ChangeAmt = new decimal?(0m);
			objSalesHMaster.CreatedBy = base.StaffId;
			objSalesHMaster.CreatedTime = DrasaRia.SysConfig.CurrentDateTimeString;
			objSalesHMaster.Remark = null;
			objSalesHMaster.HandoverId = DrasaRia.SysConfig.GetInstance().HandoverHId;
			if (this.SelectedCustomer != null)
			{
				objSalesHMaster.BirthDay = this.SelectedCustomer.birthDay;
				objSalesHMaster.CustGradeId = this.SelectedCustomer.gradeId;
				if (!string.IsNullOrEmpty(this.SelectedCustomer.WxCustCode))
				{
					objSalesHMaster.CustGradeCode = string.Format("wx:{0}", this.SelectedCustomer.WxCustCode);
				}
				objSalesHMaster.CustName = this.SelectedCustomer.custName;
				objSalesHMaster.CustPhone = this.SelectedCustomer.custMobile;
				objSalesHMaster.CustId = this.SelectedCustomer.id;
				objSalesHMaster.CustCode = this.SelectedCustomer.custCode;
			}
			objSalesHMaster.POSId = base.POSId;
			objSalesHMaster.SalesDate = DrasaRia.Common.Utils.CurrentDateToString;
			// Quantity is rounded to the configured QtyNumber decimals, and money totals to 2
			// decimals.
			objSalesHMaster.SalesQty = Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.SalesQty), DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
			objSalesHMaster.POSType = "A";
			objSalesHMaster.AutoSalesRemind = 0;
			objSalesHMaster.RetailAmt = Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.RetailPrice * p.SalesQty), 2);
			objSalesHMaster.SalesAmt = DrasaRia.Common.ConvertData.GetDecimalValue(this.lblTTLAmt.Text);
			objSalesHMaster.PayAmt = Decimal.Round(this.lstSalesPay.Sum((SalesPayMaster p) => p.PayAmt), 2);
			objSalesHMaster.DiscountAmt = Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.SalesQty * p.DiscountByOne), 2);
			objSalesHMaster.VIPDiscAmt = Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.VIPDiscAmt * p.SalesQty), 2);
			// TTLDiscAmt is the per-line single discounts plus the whole-order discount amount.
			objSalesHMaster.TTLDiscAmt = Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.SingleDiscPrice * p.SalesQty), 2) + this.FullOrderDiscountAmt;
			objSalesHMaster.FullMarkdownAmt = this.FullMarkdownAmt;
			// Each of the three sums is rounded on its own before adding. With the default
			// midpoint-to-even rounding, 1.005 and 2.005 give 1.00 + 2.00 = 3.00, where rounding
			// the total would give 3.01.
			objSalesHMaster.SingleTTLDiscAmt = Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.SalesQty * p.DiscountByOne), 2) + Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.VIPDiscAmt * p.SalesQty), 2) + Decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.SingleDiscPrice * p.SalesQty), 2);
			objSalesHMaster.FullOrderTTLDiscAmt = this.FullMarkdownAmt + this.FullOrderDiscountAmt;
			objSalesHMaster.SalesType = "S";
			bool isOrder = DrasaRia.SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
			// The sales number is the type letter "S" followed by the next number for this POS;
			// DisorderSalesNo "1" is passed as isOrder.
			objSalesHMaster.SalesNo = objSalesHMaster.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(base.POSId, isOrder);
			string serialNum = string.Empty;
			// The serial is built only when SalesNo has at least 8 characters: today's yyMMdd from
			// DateTime.Now, then POSId, then the last 4 characters of SalesNo. For example, POSId
			// "02" and SalesNo ending "1234" give yyMMdd + "021234"; otherwise the serial stays
			// empty.
			if (objSalesHMaster.SalesNo.Length >= 8)
			{
				DateTime now = DateTime.Now;
				serialNum = now.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length - 4, 4);
			}
			objSalesHMaster.SerialNum = serialNum;
			// The value returned as the sales number is this serial, not SalesNo.
			this._returnSalesNo = serialNum;
			this.ReturnSalesId = objSalesHMaster.Id;
			objSalesHMaster.SalesTime = DrasaRia.SysConfig.CurrentDateTimeString;
			objSalesHMaster.CashierId = base.StaffId;
			objSalesHMaster.CashierName = base.StaffName;
			objSalesHMaster.CashierCode = base.StaffCode;
			if (this.lstSalesDetail != null)
			{
				// Order inside the lambda matters. DiscountAmt, VIPDiscAmt and SingleDiscAmt are
				// turned into line amounts before SingleTTLDiscAmt adds them, and VIPDiscAmt is
				// overwritten from a per-unit value to a line value, so running this twice would
				// multiply it again. FullOrderTTLDiscAmt reads TTLDiscAmt before that field is
				// reassigned.
				this.lstSalesDetail.ForEach(delegate(SalesDetailMaster p)
				{
					if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig != null)
					{
						p.QtyNumber = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
					}
					p.id = DrasaRia.Common.Utils.GuidToStringID();
					p.SalesPrice = p.SellingPrice;
					p.StoreId = objSalesHMaster.StoreId;
					p.StoreCode = objSalesHMaster.StoreCode;
					p.CreatedBy = objSalesHMaster.CreatedBy;
					p.CreatedTime = objSalesHMaster.CreatedTime;
					p.SalesDate = objSalesHMaster.SalesDate;
					p.SalesNo = objSalesHMaster.SalesNo;
					p.SalesId = objSalesHMaster.Id;
					p.SalesAmt = Decimal.Round(p.SalesPrice * p.SalesQty, 2);
					// Free rows (IsFree "1") get zero discount amounts, and their whole retail
					// value counts as single and total discount. Retail 5.00 at quantity 2 gives
					// 10.00 for both.
					p.DiscountAmt = ((p.IsFree == "1") ? new decimal(0, 0, 0, false, 2) : Decimal.Round(p.DiscountByOne * p.SalesQty, 2));
					p.VIPDiscAmt = ((p.IsFree == "1") ? new decimal(0, 0, 0, false, 2) : Decimal.Round(p.VIPDiscAmt * p.SalesQty, 2));
					p.SingleDiscAmt = ((p.IsFree == "1") ? new decimal(0, 0, 0, false, 2) : Decimal.Round(p.SingleDiscPrice * p.SalesQty, 2));
					p.SingleTTLDiscAmt = ((p.IsFree == "1") ? Decimal.Round(p.RetailPrice * p.SalesQty, 2) : (p.DiscountAmt + p.VIPDiscAmt + p.SingleDiscAmt));
					p.FullOrderTTLDiscAmt = ((p.IsFree == "1") ? new decimal(0, 0, 0, false, 2) : (p.FullMarkdownAmt + p.DiscountAmount + p.TTLDiscAmt));
					p.TTLDiscAmt = ((p.IsFree == "1") ? Decimal.Round(p.RetailPrice * p.SalesQty, 2) : (p.TTLDiscAmt + p.DiscountAmount + Decimal.Round(p.SingleDiscPrice * p.SalesQty, 2)));
					p.ShopPrice = p.SalesPrice;
					p.ShopAmt = p.SalesAmt;
				});
			}
			if (this.lstSalesPay != null)
			{
				// Payment rows are given new ids and linked to the header only in SalesMode;
				// otherwise they keep the values set when the payment was taken.
				if (DrasaRia.BaseForm.SalesMode)
				{
					this.lstSalesPay.ForEach(delegate(SalesPayMaster p)
					{
						p.Id = DrasaRia.Common.Utils.GuidToStringID();
						p.CreatedBy = objSalesHMaster.CreatedBy;
						p.CreatedTime = objSalesHMaster.CreatedTime;
						p.SalesId = objSalesHMaster.Id;
						p.SalesNo = objSalesHMaster.SalesNo;
						p.StoreCode = objSalesHMaster.StoreCode;
						p.StoreId = objSalesHMaster.StoreId;
						p.SalesId = objSalesHMaster.Id;
					});
				}
			}
			else
			{
				this.lstSalesPay = new List<SalesPayMaster>();
			}
			List<PointLedgerMaster> pointLedgerList = null;
			// SalesType was just set to "S", so in practice this only checks that a customer is
			// selected.
			if (objSalesHMaster.SalesType == "S" && this.SelectedCustomer != null)
			{
				int? isPoint = this.SelectedCustomer.isPoint;
				// Points are earned only when the customer's isPoint is 1 and customer points are
				// switched on in the point config.
				if ((isPoint.GetValueOrDefault() == 1 && isPoint != null) && DrasaRia.SysConfig.GetInstance().G_CustPointConfig != null && DrasaRia.SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint)
				{
					PointLedgerMaster pointLedgerMaster = new PointLedgerMaster();
					pointLedgerMaster.custCode = this.SelectedCustomer.custCode;
					pointLedgerMaster.custId = this.SelectedCustomer.id;
					pointLedgerMaster.custName = this.SelectedCustomer.custName;
					pointLedgerMaster.pointType = "S";
					pointLedgerMaster.storeId = objSalesHMaster.StoreId;
					pointLedgerMaster.storeCode = objSalesHMaster.StoreCode;
					pointLedgerMaster.transCode = objSalesHMaster.SalesNo;
					pointLedgerMaster.transDate = objSalesHMaster.SalesDate;
					pointLedgerMaster.transId = objSalesHMaster.Id;
					pointLedgerMaster.createdBy = objSalesHMaster.CreatedBy;
					pointLedgerMaster.createdTime = objSalesHMaster.CreatedTime;
					// ByPointType 1 adds PointValue times quantity over non-free items marked
					// IsPoint "Y". ByPointType 0 needs a positive ConsumeAmt and divides either
					// SalesAmt (scope 0) or the point-marked item sum (scope 1, free items
					// included) by it; SalesAmt 57 and ConsumeAmt 10 give 5.7.
					if (DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ByPointType == 1)
					{
						pointLedgerMaster.pointValue = this.lstSalesDetail.FindAll((SalesDetailMaster p) => string.Compare(p.IsPoint, "Y", true) == 0 && string.Compare(p.IsFree, "0", true) == 0).Sum((SalesDetailMaster p) => p.PointValue * p.SalesQty);
					}
					else if (DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ByPointType == 0 && DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0m)
					{
						if (DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 0)
						{
							pointLedgerMaster.pointValue = DrasaRia.Common.ConvertData.GetDecimalValue(objSalesHMaster.SalesAmt / DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
						}
						else if (DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
						{
							decimal pointAmt = this.lstSalesDetail.FindAll((SalesDetailMaster p) => string.Compare(p.IsPoint, "Y", true) == 0).Sum((SalesDetailMaster p) => p.PointValue * p.SalesQty);
							pointLedgerMaster.pointValue = DrasaRia.Common.ConvertData.GetDecimalValue(pointAmt / DrasaRia.SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
						}
					}
					// Below 1 point, no ledger row is written. Otherwise the header's
					// TTLPointValue is truncated, so 5.7 becomes 5.
					if (pointLedgerMaster.pointValue >= 1m)
					{
						objSalesHMaster.TTLPointValue = Math.Truncate(pointLedgerMaster.pointValue);
						pointLedgerList = new List<PointLedgerMaster>();
						pointLedgerList.Add(pointLedgerMaster);
					}
					else
					{
						pointLedgerMaster = null;
					}
				}
			}
			decimal rechargeAmt = new decimal(0, 0, 0, false, 2);
			// The stored-value payment is found by a case-insensitive match on ADPayCode, and is
			// settled only in SalesMode.
			SalesPayMaster salesPayMaster = this.lstSalesPay.Find((SalesPayMaster p) => string.Compare(p.PayCode, DrasaRia.SysConfig.ADPayCode, true) == 0);
			if (salesPayMaster != null && DrasaRia.BaseForm.SalesMode)
			{
				ReturnType returnType = ReturnType.Error;
				rechargeAmt = salesPayMaster.PayAmt;
				decimal reChargePoints = new decimal(0, 0, 0, false, 2);
				decimal cashAmt = new decimal(0, 0, 0, false, 2);
				// When the recharge payment fails, Cancel drops the stored-value rows and aborts
				// the save. Any other result opens the order sheet, which either supplies the
				// transaction id or, when cancelled, drops those rows, shows a notice and aborts.
				if (!this.ExecuteReChargePay(salesPayMaster, ref returnType, rechargeAmt, reChargePoints, null, cashAmt, null) && returnType != ReturnType.OK)
				{
					if (returnType == ReturnType.Cancel)
					{
						this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(DrasaRia.SysConfig.ADPayCode));
						return false;
					}
					FrmOrderSheet frmOrderSheet = new FrmOrderSheet(rechargeAmt, objSalesHMaster.Id, this.SelectedCustomer, reChargePoints);
					frmOrderSheet.StartPosition = FormStartPosition.CenterScreen;
					frmOrderSheet.TopMost = true;
					frmOrderSheet.ShowDialog();
					if (frmOrderSheet.DialogResult == DialogResult.Cancel)
					{
						this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(DrasaRia.SysConfig.ADPayCode));
						DrasaRiaMessageBox.ShowConfirmMsg("储值卡支付确定订单支付失败，\r\n可以尝试使用其他支付方式", "提示", null);
                        frmOrderSheet.Dispose();
						frmOrderSheet = null;
						// After the order sheet is disposed, a full collection runs and finalizers
						// are awaited, then there is a 100 ms pause before returning.
						GC.Collect();
						GC.WaitForPendingFinalizers();
						Thread.Sleep(100);
						return false;
					}
					salesPayMaster.PayTransId = frmOrderSheet.ReturnTransId;
                    frmOrderSheet.Dispose();
					frmOrderSheet = null;
					GC.Collect();
					GC.WaitForPendingFinalizers();
					Thread.Sleep(100);
				}
			}
			// BeforeTTLPoint is taken from the customer's ttlPoints and copied onto the first
			// ledger row as its starting balance.
			if (!string.IsNullOrEmpty(objSalesHMaster.CustId))
			{
				objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
			}
			this.CurrentSalesCommmon.objSalesH = objSalesHMaster;
			this.CurrentSalesCommmon.lstSalesDetail = this.lstSalesDetail;
			this.CurrentSalesCommmon.lstSalesPay = this.lstSalesPay;
			this.CurrentSalesCommmon.pointLedger = pointLedgerList;
			if (this.CurrentSalesCommmon.pointLedger != null && this.CurrentSalesCommmon.pointLedger.Count > 0)
			{
				this.CurrentSalesCommmon.pointLedger[0].beforePointValue = objSalesHMaster.BeforeTTLPoint;
			}
			bool isTopStore = true;
			// A store with a ParentId is treated as a non-top store when the sale is persisted.
			if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_StoreInfo.ParentId))
			{
				isTopStore = false;
			}
			this.CurrentSalesCommmon.GroupSalesCost = (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1");
			if (SalesCommonBLL.GetInstance().SaveSalesNo(this.CurrentSalesCommmon, isTopStore, DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull, new object[0]).IsSuccess)
			{
				// After a successful save, the cached day counter is incremented; a null value
				// stays null.
				int? dayMaxNo = SalesHBLL.nDayMaxNo;
				SalesHBLL.nDayMaxNo = ((dayMaxNo != null) ? new int?(dayMaxNo.GetValueOrDefault() + 1) : null);
				// Ticket printing, and uploading on the main POS client only, run on background
				// threads so the form is not held up by them.
				new Thread(new ThreadStart(this.PrintSalesTicket))
				{
					IsBackground = true
				}.Start();
				string filePath = Utils.GetFilePath("icon/Audio/PaySuccess.mp3");
				this.Voice(filePath);
				this.axWindowsMediaPlayer1.settings.mute = false;
				if (DrasaRia.SysConfig.GetInstance().MainPOSClient)
				{
					new Thread(new ThreadStart(this.AutoUploadAndDownload))
					{
						IsBackground = true
					}.Start();
				}
				result = true;
				// Only the item control's child controls are cleared. The detail list is attached
				// to the header and PostAcceptorder runs on this thread before true is returned.
				this.ucAutoItemList1.Controls.Clear();
				objSalesHMaster.salesDetailMasterslist = this.lstSalesDetail;
				CommonEtStore.PostAcceptorder(objSalesHMaster);
				return result;
			}
			// On failure a message is shown and false is returned, with the payment rows left in
			// lstSalesPay.
			DrasaRiaMessageBox.ShowMsg("销售失败", "销售");
			return result;
		}
	}
}
