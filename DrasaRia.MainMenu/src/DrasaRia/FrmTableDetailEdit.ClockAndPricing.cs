/*
 * Handles checkout, salesperson choice, clock start/stop and line deletion for a table's order
 * form, and holds the static helpers that price lines for members and wholesale. The saved lines
 * shown in dgvSalesDetail live in oldTableSalesDetailList, and some changes are also copied into
 * TableParam.apiStoreTable.preSaleshDto, which checkout reloads from. New, unsaved lines sit in
 * dgvItemDetail as SalesDetailMaster objects. Clock actions run TimeStock first, which calls the
 * server and stores the returned line in apiTableSalesDetail; UpdateShopSalesDetail then merges
 * that line into the grid. Several handlers recompute the totals labels from both lists through
 * ShowTTLSales.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.MainMenu.Properties;
using CommonHelper;

namespace DrasaRia
{
    public partial class FrmTableDetailEdit : BaseForm
	{
		/// <summary>
		/// Checks out this table: runs three guards, saves through btnOK, then opens the payment
		/// form. If payment is not confirmed, it reloads the saved lines from TableParam.
		/// </summary>
		private void btnThisCheckOut_Click(object sender, System.EventArgs e)
		{
			// Stops at once when the logged-in staff lacks the create-sales permission.
			if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
			{
				DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
				return;
			}
			System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> list = this.dgvItemDetail.DataSource as System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster>;
			if (list != null && list.Count > 0)
			{
				foreach (DrasaRia.ItemManage.Entity.SalesDetailMaster current in list)
				{
					// Service items ("S") with a clock mark in Define2 or Define3 must be saved
					// before payment, so checkout is refused while any such line is still unsaved.
					if (current.ItemType == "S" && (!string.IsNullOrEmpty(current.Define2) || !string.IsNullOrEmpty(current.Define3)))
					{
						DrasaRiaMessageBox.ShowMsg("新增消费列表有标识上钟或下钟的计时商品,保存后方可结账!");
						return;
					}
				}
			}
			// Under batch billing, checkout is refused whenever the new-items grid is bound to a
			// list, even an empty one.
			if (this.dgvItemDetail.DataSource is System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> && this.TableParam.isPBilling)
			{
				DrasaRiaMessageBox.ShowMsg("批量点单,新增消费商品未保存状态不允许本桌结账!");
				return;
			}
			// Sets isAddItemPay and actionType "1" before the simulated OK click, so the save
			// handler runs in pay mode; actionType goes back to "0" if the payment is not
			// confirmed.
			this.isAddItemPay = true;
			this.actionType = "1";
			this.btnOK.PerformClick();
			DrasaRia.MainMenu.FrmPay frmPay = new DrasaRia.MainMenu.FrmPay(this.TableParam, this);
			frmPay.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			frmPay.ShowDialog();
			// A Yes from FrmPay means payment finished; the form reports "check" through
			// ReturnAcType and sets its own DialogResult to Yes.
			if (frmPay.DialogResult == System.Windows.Forms.DialogResult.Yes)
			{
				this.ReturnAcType = "check";
				base.DialogResult = System.Windows.Forms.DialogResult.Yes;
				return;
			}
			this.actionType = "0";
			// Payment was cancelled. The saved lines are rebound from preSaleshDto, the new-items
			// grid is cleared, and the totals are rebuilt from the saved lines only.
			if (this.TableParam != null && this.TableParam.apiStoreTable != null && this.TableParam.apiStoreTable.preSaleshDto != null && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
			{
				this.oldTableSalesDetailList = this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
				this.dgvSalesDetail.DataSource = this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
				this.dgvSalesDetail.Refresh();
				if (this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
				{
					this.selectTableSalesDetail = this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList[0];
				}
				this.dgvItemDetail.DataSource = null;
				this.dgvItemDetail.Refresh();
				this.ShowTTLSales(DrasaRia.TData.DataParse.GetDecimal(this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Sum((DrasaRia.API.TableSalesDetailMaster p) => p.salesQty)), DrasaRia.TData.DataParse.GetDecimal(this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Sum((DrasaRia.API.TableSalesDetailMaster p) => p.salesAmt)));
				this.txtCustCode.Text = this.TableParam.apiStoreTable.preSaleshDto.custCode;
			}
		}

		/// <summary>
		/// Lets the user pick a salesperson and writes the id, code, name and deduct rate into
		/// TableParam. They are also written into preSaleshDto when one exists, so the next save
		/// carries them.
		/// </summary>
		private void btnSalesman_Click(object sender, System.EventArgs e)
		{
			using (FrmSelectSalesman frmSelectSalesman = new FrmSelectSalesman())
			{
				frmSelectSalesman.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				frmSelectSalesman.ShowDialog();
				if (frmSelectSalesman.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					this.TableParam.salesmanId1 = frmSelectSalesman.ReturnStaffId;
					this.TableParam.salesmanCode1 = frmSelectSalesman.ReturnStaffCode;
					this.TableParam.salesmanName1 = frmSelectSalesman.ReturnStaffName;
					this.TableParam.SalesDeductRate = new decimal?(frmSelectSalesman.ReturnSalesDeductRate);
					if (this.TableParam.apiStoreTable != null && this.TableParam.apiStoreTable.preSaleshDto != null)
					{
						this.TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = this.TableParam.salesmanCode1;
						this.TableParam.apiStoreTable.preSaleshDto.salesmanId1 = this.TableParam.salesmanId1;
						this.TableParam.apiStoreTable.preSaleshDto.salesmanName1 = this.TableParam.salesmanName1;
						this.TableParam.apiStoreTable.preSaleshDto.salesDeductRate = this.TableParam.SalesDeductRate;
					}
					// The name box changes only when both code and name came back non-empty;
					// otherwise it keeps its old text.
					if (!string.IsNullOrEmpty(this.TableParam.salesmanCode1) && !string.IsNullOrEmpty(this.TableParam.salesmanName1))
					{
						this.txtSalesmanName.Text = this.TableParam.salesmanName1;
					}
				}
			}
		}

		/// <summary>
		/// Shows quantity and amount with two decimals and group separators, e.g. 1234.5 becomes
		/// 1,234.50 where the culture uses those separators.
		/// </summary>
		private void ShowTTLSales(decimal salesQty, decimal salesAmt)
		{
			this.lblSalesQty.Text = string.Format(salesQty.ToString("N2"));
			this.lblSalesAmt.Text = string.Format(salesAmt.ToString("N2"));
		}

		/// <summary>
		/// Lets only digits, backspace and a dot into the person count box.
		/// </summary>
		private void txtPersonNum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
			{
				e.Handled = true;
			}
			// A dot is refused when the box is empty. It is also refused when the current text
			// parses but the text with the dot added does not. Where the decimal separator is a
			// dot, "12.5" parses and "12.5." does not, so a second dot is blocked.
			if (e.KeyChar == '.')
			{
				if (this.txtPersonNum.Text.Length <= 0)
				{
					e.Handled = true;
					return;
				}
				bool isNumber = false;
				float personNum;
				isNumber = float.TryParse(this.txtPersonNum.Text, out personNum);
				float parsedWithDot;
				if (!float.TryParse(this.txtPersonNum.Text + e.KeyChar.ToString(), out parsedWithDot))
				{
					if (isNumber)
					{
						e.Handled = true;
						return;
					}
					e.Handled = false;
				}
			}
		}

		/// <summary>
		/// Code "2" is sent for start clock. The grid is updated only after the server accepts the
		/// call.
		/// </summary>
		private void btnStartClock_Click(object sender, System.EventArgs e)
		{
			if (this.TimeStock("2"))
			{
				this.UpdateShopSalesDetail("2");
			}
		}

		/// <summary>
		/// Code "3" is sent for end clock; UpdateShopSalesDetail also rebuilds the totals for this
		/// code.
		/// </summary>
		private void btnEndClock_Click(object sender, System.EventArgs e)
		{
			if (this.TimeStock("3"))
			{
				this.UpdateShopSalesDetail("3");
			}
		}

		/// <summary>
		/// Code "1" is sent for reset clock, again with the grid updated only on success.
		/// </summary>
		private void btnResetClock_Click(object sender, System.EventArgs e)
		{
			if (this.TimeStock("1"))
			{
				this.UpdateShopSalesDetail("1");
			}
		}

		/// <summary>
		/// Any row click sets selectTableSalesDetail, which the clock buttons use. A click in the
		/// btnDeleteOld column, matched case-insensitively, also removes that saved line.
		/// </summary>
		private void dgvSalesDetail_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Collections.Generic.List<DrasaRia.API.TableSalesDetailMaster> list = this.dgvSalesDetail.DataSource as System.Collections.Generic.List<DrasaRia.API.TableSalesDetailMaster>;
			if (e.RowIndex != -1)
			{
				int index = e.RowIndex;
				this.selectTableSalesDetail = list[index];
			}
			if (e.RowIndex != -1 && e.ColumnIndex != -1 && this.dgvSalesDetail.DataSource != null && string.Compare(this.dgvSalesDetail.Columns[e.ColumnIndex].Name, "btnDeleteOld", true) == 0)
			{
				// The delete is skipped when the staff code is not "1001", CutQuantity is set and
				// the staff lacks the 标识产品 rule.
				if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.CutQuantity && !BaseForm.GetStaffRule(BaseForm.Authorize.标识产品, base.StaffCode))
				{
					return;
				}
				int rowIndex = e.RowIndex;
				decimal savedQty = 0m;
				decimal savedAmt = 0m;
				if (this.oldTableSalesDetailList != null && this.oldTableSalesDetailList.Count > 0)
				{
					System.Collections.Generic.List<DrasaRia.API.TableSalesDetailMaster> tableSalesDetailList = this.oldTableSalesDetailList;
					// The row index is applied to oldTableSalesDetailList, so this list must be
					// the one bound to the grid. A service item with define3 set has already ended
					// its clock and cannot be deleted.
					DrasaRia.API.TableSalesDetailMaster tableSalesDetailMaster = tableSalesDetailList[rowIndex];
					if (tableSalesDetailMaster != null && tableSalesDetailMaster.itemType == "S" && !string.IsNullOrEmpty(tableSalesDetailMaster.define3))
					{
						DrasaRiaMessageBox.ShowMsg("该商品是计时商品,已经下钟,不允许删除!");
						return;
					}
					tableSalesDetailList.RemoveAt(e.RowIndex);
					// The grid is unbound while the list changes and bound again afterwards, so it
					// reads the new row count.
					this.dgvSalesDetail.EndEdit();
					this.dgvSalesDetail.DataSource = null;
					if (tableSalesDetailList != null && tableSalesDetailList.Count > 0)
					{
						// Line numbers are rewritten 1, 2, 3… in list order, so no gap remains
						// where the row was removed.
						int seq = 1;
						tableSalesDetailList.ToList<DrasaRia.API.TableSalesDetailMaster>().ForEach(delegate(DrasaRia.API.TableSalesDetailMaster p)
						{
							p.lineNo = new int?(seq++);
						});
						tableSalesDetailList.OrderBy((DrasaRia.API.TableSalesDetailMaster p) => p.lineNo);
					}
					this.dgvSalesDetail.DataSource = tableSalesDetailList;
					this.oldTableSalesDetailList = tableSalesDetailList;
					// Selection moves to the first remaining line, or to null when the list is now
					// empty.
					if (tableSalesDetailList != null && tableSalesDetailList.Count > 0)
					{
						this.selectTableSalesDetail = tableSalesDetailList[0];
					}
					else
					{
						this.selectTableSalesDetail = null;
					}
					if (tableSalesDetailList != null && tableSalesDetailList.Count > 0)
					{
						savedQty += DrasaRia.TData.DataParse.GetDecimal(tableSalesDetailList.Sum((DrasaRia.API.TableSalesDetailMaster p) => p.salesQty));
						savedAmt += DrasaRia.TData.DataParse.GetDecimal(tableSalesDetailList.Sum((DrasaRia.API.TableSalesDetailMaster p) => p.salesAmt));
					}
				}
				decimal newQty = 0m;
				decimal newAmt = 0m;
				// New lines are repriced before totalling. Non-service lines get price × quantity,
				// e.g. 12.5 × 3 = 37.5, while service lines count as 0. Each amount is rounded to
				// two decimals as it is added.
				System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> itemDetailList = this.dgvItemDetail.DataSource as System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster>;
				if (itemDetailList != null && itemDetailList.Count > 0)
				{
					for (int i = 0; i < itemDetailList.Count; i++)
					{
						if (itemDetailList[i].ItemType != "S")
						{
							itemDetailList[i].SalesAmt = itemDetailList[i].SalesPrice * itemDetailList[i].SalesQty;
						}
						else
						{
							itemDetailList[i].SalesAmt = 0m;
						}
						newAmt += decimal.Round(itemDetailList[i].SalesAmt, 2);
						newQty += itemDetailList[i].SalesQty;
					}
				}
				// Totals are the sum of the saved and the unsaved lines.
				this.ShowTTLSales(savedQty + newQty, savedAmt + newAmt);
			}
		}

		/// <summary>
		/// Sends a clock action for the selected saved line and returns true only when the server
		/// answers with code "0". It expects selectTableSalesDetail to be set, since its id is
		/// sent.
		/// </summary>
		private bool TimeStock(string stockType)
		{
			// The customer id stays empty when no customer is selected.
			string custId = "";
			if (this.TableParam != null && this.TableParam.SelectedCustomer != null)
			{
				custId = this.TableParam.SelectedCustomer.id;
			}
			// The label is used in the wait text and in the success and failure messages; any code
			// other than "1", "2" or "3" leaves it empty.
			string clockAction = "";
			if (stockType == "1")
			{
				clockAction = "重置起钟";
			}
			else
			{
				if (stockType == "2")
				{
					clockAction = "起钟";
				}
				else
				{
					if (stockType == "3")
					{
						clockAction = "下钟";
					}
				}
			}
			ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
			string storeId = base.StoreId;
			string tableId = this.TableParam.TableId;
			// The API call runs inside FrmWaiting, which shows a wait dialog while it runs; rm is
			// assigned inside the delegate and read after ShowDialog returns.
			FrmWaiting frmWaiting = new FrmWaiting(delegate(object obj, System.EventArgs args)
			{
				rm = APITableRuleBLL.PosStartOrStopClock(storeId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, custId, this.selectTableSalesDetail.id, stockType);
			}, 30, "正在" + clockAction + ",请稍后...", false, true);
			frmWaiting.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			frmWaiting.ShowDialog(this);
			// A non-empty Message from the wait form is logged and shown, and the action counts as
			// failed.
			if (!string.IsNullOrEmpty(frmWaiting.Message))
			{
				Log.SaveLogByBusiness(frmWaiting.Message);
				DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
				return false;
			}
			if (!rm.IsSuccess)
			{
				DrasaRiaMessageBox.ShowMsg(clockAction + "失败");
				return false;
			}
			if (rm.IsSuccess)
			{
				// On code "0", data is parsed as an APIStoreTable, and its first detail line
				// becomes apiTableSalesDetail for UpdateShopSalesDetail to merge.
				if (rm.Data.code.Equals("0"))
				{
					DrasaRiaMessageBox.ShowMsg(clockAction + "成功");
					JsonFile<DrasaRia.API.APIStoreTable> jsonFile = new JsonFile<DrasaRia.API.APIStoreTable>();
					DrasaRia.API.APIStoreTable instanceByStr = jsonFile.GetInstanceByStr(rm.Data.data);
					if (instanceByStr != null && instanceByStr.preSaleshDto != null && instanceByStr.preSaleshDto.posPreSalesdetailList != null && instanceByStr.preSaleshDto.posPreSalesdetailList.Count > 0)
					{
						this.apiTableSalesDetail = instanceByStr.preSaleshDto.posPreSalesdetailList[0];
					}
					return true;
				}
				// Any other code is a server-side refusal; its msg is logged and shown.
				Log.SaveLogByBusiness(rm.Data.msg);
				DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
				return false;
			}
			return false;
		}

		/// <summary>
		/// Merges apiTableSalesDetail into the matching saved line by id. It copies define2,
		/// define3, salesAmt and, for service items, salesPrice.
		/// </summary>
		private void UpdateShopSalesDetail(string stockType)
		{
			if (this.apiTableSalesDetail != null && this.oldTableSalesDetailList != null && this.oldTableSalesDetailList.Count > 0)
			{
				foreach (DrasaRia.API.TableSalesDetailMaster current in this.oldTableSalesDetailList)
				{
					if (current.id == this.apiTableSalesDetail.id)
					{
						current.define2 = this.apiTableSalesDetail.define2;
						current.define3 = this.apiTableSalesDetail.define3;
						current.salesAmt = this.apiTableSalesDetail.salesAmt;
						if (current.itemType == "S")
						{
							current.salesPrice = this.apiTableSalesDetail.salesPrice;
						}
						// Once define3 is set, meaning the clock has ended, the same values go
						// into TableParam's preSaleshDto list. That keeps checkout's reload
						// consistent with the grid.
						if (!string.IsNullOrEmpty(current.define3) && this.TableParam != null && this.TableParam.apiStoreTable != null && this.TableParam.apiStoreTable.preSaleshDto != null && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
						{
							foreach (DrasaRia.API.TableSalesDetailMaster preSalesLine in this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList)
							{
								if (preSalesLine.id == this.apiTableSalesDetail.id)
								{
									preSalesLine.define2 = this.apiTableSalesDetail.define2;
									preSalesLine.define3 = this.apiTableSalesDetail.define3;
									preSalesLine.salesAmt = this.apiTableSalesDetail.salesAmt;
									if (preSalesLine.itemType == "S")
									{
										preSalesLine.salesPrice = this.apiTableSalesDetail.salesPrice;
									}
								}
							}
						}
					}
				}
				// Setting DataSource to null before the same list makes the grid read the changed
				// values again.
				this.dgvSalesDetail.DataSource = null;
				this.dgvSalesDetail.DataSource = this.oldTableSalesDetailList;
				this.dgvSalesDetail.Refresh();
				// Totals change only when the clock ends, because only then does the line amount
				// change. They are rebuilt the same way as after a delete.
				if (stockType == "3")
				{
					decimal savedQty = 0m;
					decimal savedAmt = 0m;
					if (this.oldTableSalesDetailList != null && this.oldTableSalesDetailList.Count > 0)
					{
						System.Collections.Generic.List<DrasaRia.API.TableSalesDetailMaster> list = this.oldTableSalesDetailList;
						if (list != null && list.Count > 0)
						{
							savedQty += DrasaRia.TData.DataParse.GetDecimal(list.Sum((DrasaRia.API.TableSalesDetailMaster p) => p.salesQty));
							savedAmt += DrasaRia.TData.DataParse.GetDecimal(list.Sum((DrasaRia.API.TableSalesDetailMaster p) => p.salesAmt));
						}
					}
					decimal newQty = 0m;
					decimal newAmt = 0m;
					System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> itemDetailList = this.dgvItemDetail.DataSource as System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster>;
					if (itemDetailList != null && itemDetailList.Count > 0)
					{
						for (int i = 0; i < itemDetailList.Count; i++)
						{
							if (itemDetailList[i].ItemType != "S")
							{
								itemDetailList[i].SalesAmt = itemDetailList[i].SalesPrice * itemDetailList[i].SalesQty;
							}
							else
							{
								itemDetailList[i].SalesAmt = 0m;
							}
							newAmt += decimal.Round(itemDetailList[i].SalesAmt, 2);
							newQty += itemDetailList[i].SalesQty;
						}
					}
					this.ShowTTLSales(savedQty + newQty, savedAmt + newAmt);
				}
			}
		}

		/// <summary>
		/// Reprices the lines that take member prices and are not free goods, based on the customer
		/// and on retail or wholesale mode. It changes the lines in place and does nothing when no
		/// line qualifies.
		/// </summary>
		public static void GetPriceByCondition(DrasaRia.CustManage.Entity.CustMaster objCust, System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> LstSales)
		{
			int fullRate = 100;
			System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> list = LstSales.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.EnjoyVIPPrice && !p.FreeGoods);
			if (list == null || list.Count == 0)
			{
				return;
			}
			if (objCust != null)
			{
				// In retail mode, discountType "0" leaves prices untouched. Lines with a manual
				// discount, an amount discount, a single discount price, free status or a unit
				// price are skipped. Electronic-scale lines are repriced only when ElecIsDiscount
				// is set.
				if (SysConfig.GetInstance().G_SalesStatusEnum == DrasaRia.Common.SalesStatusEnum.零售)
				{
					if (objCust.discountType != "0")
					{
						// Any type other than "2" takes its price from GetVipPrice, and
						// SetVipPrice then records the discount.
						if (objCust.discountType != "2")
						{
							list.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => !p.IsDiscount && !p.IsDiscountAmount && p.SingleDiscPrice == 0m && !p.FreeGoods && !p.IsUseUnPrice).ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
							{
								if (p.ElecBar && SysConfig.ElecIsDiscount || !p.ElecBar)
								{
									decimal vipPrice = FrmTableDetailEdit.GetVipPrice(objCust, p);
									FrmTableDetailEdit.SetVipPrice(p, vipPrice, objCust);
								}
							});
						}
						else
						{
							// Type "2" applies only when the rate is above 0 and at most 100. For
							// example, RetailPrice 50 at rate 80 gives 50 × 80 / 100 = 40.
							// GetCustPrice may still change that back to the retail price.
							decimal? discountRate = objCust.discountRate;
							decimal d = 0m;
							if (discountRate.GetValueOrDefault() > d && discountRate.HasValue)
							{
								discountRate = objCust.discountRate;
								decimal maxRate = fullRate;
								if (discountRate.GetValueOrDefault() <= maxRate && discountRate.HasValue)
								{
									list.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => !p.IsDiscount && !p.IsDiscountAmount && p.SingleDiscPrice == 0m && !p.FreeGoods && !p.IsUseUnPrice).ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
									{
										int percentBase = 100;
										if (p.ElecBar && SysConfig.ElecIsDiscount || !p.ElecBar)
										{
											decimal ratePrice = DrasaRia.Common.ConvertData.GetDecimalValue(p.RetailPrice * objCust.discountRate / percentBase);
											ratePrice = FrmTableDetailEdit.GetCustPrice(objCust, p, ratePrice, DrasaRia.Common.SalesStatusEnum.零售);
											FrmTableDetailEdit.SetVipPrice(p, ratePrice, objCust);
										}
									});
								}
							}
						}
					}
				}
				else
				{
					// In wholesale mode an empty wholePriceType is set to "1" on the customer
					// object itself. Every qualifying line then gets its whole-price tier in all
					// five price fields; manual discounts are not checked here.
					if (string.IsNullOrEmpty(objCust.wholePriceType))
					{
						objCust.wholePriceType = "1";
					}
					list.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SingleDiscPrice == 0m && !p.FreeGoods && !p.IsUseUnPrice).ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
					{
						if (p.ElecBar && SysConfig.ElecIsDiscount || !p.ElecBar)
						{
							decimal wholePrice = FrmTableDetailEdit.GetWholePrice(objCust, p);
							p.RetailPrice = wholePrice;
							p.OrgSalesPrice = wholePrice;
							p.ShopSalesPrice = wholePrice;
							p.SalesPrice = wholePrice;
							p.SellingPrice = wholePrice;
						}
					});
				}
			}
			else
			{
				// With no customer, earlier VIP discounts are undone: each flagged line goes back
				// to RetailPrice with a zero discount amount.
				System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesDetailMaster> list2 = list;
				foreach (DrasaRia.ItemManage.Entity.SalesDetailMaster current in list2.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.IsVIPDiscount))
				{
					current.VIPDiscAmt = 0m;
					decimal retailPrice = current.RetailPrice;
					current.ShopSalesPrice = retailPrice;
					current.OrgSalesPrice = retailPrice;
					current.SellingPrice = retailPrice;
					current.SalesPrice = retailPrice;
					current.IsVIPDiscount = false;
				}
				// In wholesale mode without a customer, lines with no single discount price take
				// WholePrice1, or 0 when it is null.
				if (SysConfig.GetInstance().G_SalesStatusEnum == DrasaRia.Common.SalesStatusEnum.批发)
				{
					list2.FindAll((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.SingleDiscPrice == 0m).ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
					{
						decimal wholePrice = p.WholePrice1.GetValueOrDefault();
						p.OrgSalesPrice = wholePrice;
						p.ShopSalesPrice = wholePrice;
						p.SellingPrice = wholePrice;
						p.SalesPrice = wholePrice;
						p.RetailPrice = wholePrice;
					});
				}
			}
		}

		/// <summary>
		/// Writes the price into all four sale-price fields. With a customer, the gap to
		/// RetailPrice is stored as the VIP discount, e.g. 50 and 40 give a flag of true and 10.
		/// Without one the discount is cleared.
		/// </summary>
		public static void SetVipPrice(DrasaRia.ItemManage.Entity.SalesDetailMaster p, decimal nVipPrice, DrasaRia.CustManage.Entity.CustMaster cust)
		{
			p.OrgSalesPrice = nVipPrice;
			p.SalesPrice = nVipPrice;
			p.SellingPrice = nVipPrice;
			p.ShopSalesPrice = nVipPrice;
			if (cust != null)
			{
				p.IsVIPDiscount = (p.RetailPrice != nVipPrice);
				p.VIPDiscAmt = p.RetailPrice - nVipPrice;
				return;
			}
			p.IsVIPDiscount = false;
			p.VIPDiscAmt = 0.00m;
		}

		/// <summary>
		/// Picks the retail member price by discountType. "0" gives RetailPrice, "1" gives
		/// VIPPrice, "2" gives the percentage of RetailPrice, and "3" to "6" give VIPPrice2 to
		/// VIPPrice5, with null read as 0. An unknown type gives 0. The result then passes through
		/// GetCustPrice.
		/// </summary>
		public static decimal GetVipPrice(DrasaRia.CustManage.Entity.CustMaster cust, DrasaRia.ItemManage.Entity.SalesDetailMaster p)
		{
			int fullRate = 100;
			decimal result = 0m;
			if (cust.discountType == "0")
			{
				result = p.RetailPrice;
			}
			if (cust.discountType == "1")
			{
				result = p.VIPPrice;
			}
			if (cust.discountType == "2")
			{
				decimal? d = p.RetailPrice * cust.discountRate / fullRate;
				result = DrasaRia.Common.ConvertData.GetDecimalValue(d);
			}
			if (cust.discountType == "3")
			{
				result = p.VIPPrice2.GetValueOrDefault();
			}
			if (cust.discountType == "4")
			{
				result = p.VIPPrice3.GetValueOrDefault();
			}
			if (cust.discountType == "5")
			{
				result = p.VIPPrice4.GetValueOrDefault();
			}
			if (cust.discountType == "6")
			{
				result = p.VIPPrice5.GetValueOrDefault();
			}
			result = FrmTableDetailEdit.GetCustPrice(cust, p, result, DrasaRia.Common.SalesStatusEnum.零售);
			return result;
		}

		/// <summary>
		/// Picks the whole-price tier for wholePriceType "1" to "5", with null tiers and unknown
		/// types giving 0. It then applies GetCustPrice in wholesale mode.
		/// </summary>
		public static decimal GetWholePrice(DrasaRia.CustManage.Entity.CustMaster cust, DrasaRia.ItemManage.Entity.SalesDetailMaster p)
		{
			decimal result = 0m;
			if (cust.wholePriceType == "1")
			{
				result = p.WholePrice1.GetValueOrDefault();
			}
			if (cust.wholePriceType == "2")
			{
				result = p.WholePrice2.GetValueOrDefault();
			}
			if (cust.wholePriceType == "3")
			{
				result = p.WholePrice3.GetValueOrDefault();
			}
			if (cust.wholePriceType == "4")
			{
				result = p.WholePrice4.GetValueOrDefault();
			}
			if (cust.wholePriceType == "5")
			{
				result = p.WholePrice5.GetValueOrDefault();
			}
			result = FrmTableDetailEdit.GetCustPrice(cust, p, result, DrasaRia.Common.SalesStatusEnum.批发);
			return result;
		}

		/// <summary>
		/// Returns nPrice unchanged unless three things hold: a store system code is set,
		/// IsBaseNoVNDiscout is on, and the customer's ttlUseRecharge is zero or less. In that case
		/// retail mode returns RetailPrice, other modes return OrgRetailPrice, and the card number
		/// is logged.
		/// </summary>
		private static decimal GetCustPrice(DrasaRia.CustManage.Entity.CustMaster objCust, DrasaRia.ItemManage.Entity.SalesDetailMaster p, decimal nPrice, DrasaRia.Common.SalesStatusEnum salesStatus)
		{
			decimal result = nPrice;
			if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_BaseParamConfig.IsBaseNoVNDiscout && objCust.ttlUseRecharge <= 0m)
			{
				result = ((salesStatus == DrasaRia.Common.SalesStatusEnum.零售) ? p.RetailPrice : p.OrgRetailPrice);
				Log.SaveLogByBusiness(string.Concat(new object[]
				{
					"会员卡号:",
					objCust.custCode,
					",余额为零,不享受会员价/批发价,按零售价销售！"
				}));
			}
			return result;
		}

		/// <summary>
		/// Item-master form of the price lookup, choosing retail or wholesale from the system sales
		/// mode. It returns 0 for a null customer or an unknown type and does not apply
		/// GetCustPrice.
		/// </summary>
		public static decimal GetVipPrice(DrasaRia.ItemManage.Entity.ItemMaster p, DrasaRia.CustManage.Entity.CustMaster cust)
		{
			int fullRate = 100;
			decimal result = 0m;
			if (cust != null)
			{
				if (SysConfig.GetInstance().G_SalesStatusEnum == DrasaRia.Common.SalesStatusEnum.零售)
				{
					if (cust.discountType == "0")
					{
						result = p.RetailPrice;
					}
					if (cust.discountType == "1")
					{
						result = p.VipPrice1;
					}
					if (cust.discountType == "2")
					{
						decimal? d = p.RetailPrice * cust.discountRate / fullRate;
						result = DrasaRia.Common.ConvertData.GetDecimalValue(d);
					}
					if (cust.discountType == "3")
					{
						result = p.VipPrice2;
					}
					if (cust.discountType == "4")
					{
						result = p.VipPrice3;
					}
					if (cust.discountType == "5")
					{
						result = p.VipPrice4;
					}
					if (cust.discountType == "6")
					{
						result = p.VipPrice5;
					}
				}
				else
				{
					if (cust.wholePriceType == "1")
					{
						result = p.WholePrice1;
					}
					if (cust.wholePriceType == "2")
					{
						result = p.WholePrice2.GetValueOrDefault();
					}
					if (cust.wholePriceType == "3")
					{
						result = p.WholePrice3.GetValueOrDefault();
					}
					if (cust.wholePriceType == "4")
					{
						result = p.WholePrice4.GetValueOrDefault();
					}
					if (cust.wholePriceType == "5")
					{
						result = p.WholePrice5.GetValueOrDefault();
					}
				}
			}
			return result;
		}
	}
}
