/*
 * Pages the visible sales rows, changes the quantity of the current cart line, and keeps linked
 * child lines in step with their parent line. BtnUpClick rebuilds the row panel from SalesItemList
 * by LineNo ranges, and UcMsSalesRowDispose clears the old row controls before each rebuild.
 * BtnChangeQtyClick runs a chain of checks and then one of three edit paths: the weighing window,
 * FrmDiscountDetailMore, or FrmDiscountDetail. After a successful edit it rebinds the row, scales
 * the child lines through PosFSChangeSalesRow and re-runs promotions. PosFSDeleteSalesRow removes
 * a parent line and its children, then rebuilds the cart with renumbered lines. PosFSItemJoinShop
 * adds the items listed in the shared SysConfig strPresentItem text and links them to their
 * parent.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
	public partial class FrmMsMain : BaseForm
	{
		/// <summary>
		/// Shows the previous page of rows, chosen by comparing the LineNo of the first and last
		/// row on screen with the page size. Each range relies on LineNo running 1..Count. If no
		/// branch matches, targetList stays null and the panel is left as it is.
		/// </summary>
		private void BtnUpClick(object sender, EventArgs e)
		{
			// Both paging buttons stay disabled while the panel is rebuilt, so a second click
			// cannot start another rebuild part way through; they are re-enabled at the end
			// whatever the outcome.
			this.BtnUp.Enabled = false;
			this.BtnDown.Enabled = false;
			if (!this.isDel && SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
			{
				Voice.LastpageVoice();
			}
			// isDel silences the voice prompt for this one call only and is then cleared.
			this.isDel = false;
			if (this.UcMsSalesRowList != null && this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
			{
				List<SalesDetailMaster> mathList = this.UcMsSalesRowList.SalesItemList;
				int pageSize = this.GetPageSize();
				int firstLast = 0;
				List<SalesDetailMaster> targetList = null;
				if (this.UcMsSalesRowList.CurrentUcSalesRow != null)
				{
					// The first and last child controls are read as the first and last lines
					// shown, so the panel must hold only UCMsSalesRow controls in LineNo order.
					firstLast = ((UCMsSalesRow)this.UcMsSalesRowList.Controls[0]).SalesItem.LineNo;
					int nLesLast = ((UCMsSalesRow)this.UcMsSalesRowList.Controls[this.UcMsSalesRowList.Controls.Count - 1]).SalesItem.LineNo;
					if (nLesLast > pageSize && nLesLast - pageSize * 2 > 0)
					{
						this.UcMsSalesRowDispose();
						targetList = (from p in mathList
						where p.LineNo >= firstLast - pageSize && p.LineNo < firstLast
						select p).ToList<SalesDetailMaster>();
					}
					else if (nLesLast >= pageSize && nLesLast - pageSize * 2 <= 0)
					{
						this.UcMsSalesRowDispose();
						targetList = (from p in mathList
						where p.LineNo <= pageSize
						select p).ToList<SalesDetailMaster>();
					}
					else if (nLesLast <= pageSize && this.UcMsSalesRowList.SalesItemList.Count >= pageSize)
					{
						this.UcMsSalesRowDispose();
						targetList = (from p in mathList
						where p.LineNo <= pageSize
						select p).ToList<SalesDetailMaster>();
					}
				}
				else
				{
					this.UcMsSalesRowDispose();
					int nCount = this.UcMsSalesRowList.SalesItemList.Count;
					targetList = (from p in mathList
					where p.LineNo > nCount - pageSize
					select p).ToList<SalesDetailMaster>();
				}
				if (targetList != null)
				{
					// Rows are added in LineNo order so the panel lists them top to bottom
					// whatever order the filtered list holds.
					foreach (SalesDetailMaster salesItem in from p in targetList
					orderby p.LineNo
					select p)
					{
						this.AddUCSalesRow(salesItem, false, true, new object[0]);
					}
				}
			}
			this.BtnUp.Enabled = true;
			this.BtnDown.Enabled = true;
			this.txtKeyWord.Focus();
		}

		/// <summary>
		/// Disposes every row control and empties the panel before it is refilled.
		/// </summary>
		private void UcMsSalesRowDispose()
		{
			if (this.UcMsSalesRowList.Controls.Count > 0)
			{
				// The controls are copied to a list first, because disposing a WinForms control
				// removes it from its parent's Controls collection, which would change the
				// collection during the loop.
				foreach (object control in this.UcMsSalesRowList.Controls.Cast<object>().ToList())
				{
					UCMsSalesRow salesRow = control as UCMsSalesRow;
					if (salesRow != null && !salesRow.IsDisposed)
					{
						salesRow.Dispose();
					}
				}
				// Clear also drops any controls that are not UCMsSalesRow and so were not disposed
				// above.
				this.UcMsSalesRowList.Controls.Clear();
			}
		}

		/// <summary>
		/// Edits the quantity (and, through the dialogs, the price, remark, salesperson and
		/// attributes) of the selected line. Each check below ends the method early, some of them
		/// without a message. Only a successful edit sets blResult, and only then are the row and
		/// the promotions refreshed.
		/// </summary>
		private void BtnChangeQtyClick(object sender, EventArgs e)
		{
			this.IsChangeQty = true;
			this.HiddenFrmKeyword();
			if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
			{
				Voice.UpQtyVoice();
			}
			this.txtKeyWord.Focus();
			SalesDetailMaster currentSales = this.UcMsSalesRowList.CurrentSalesItem;
			if (currentSales == null)
			{
				return;
			}
			// Electronic-barcode lines can be edited only when MeasureFlag is "Z" or "S"; other
			// cases return silently.
			if (currentSales.ElecBar && !currentSales.MeasureFlag.Equals("Z") && !currentSales.MeasureFlag.Equals("S"))
			{
				return;
			}
			string checkMsg;
			// CheckCurrentItem can refuse the edit; its message is shown only when it is not
			// empty.
			if (!CommonSales.CheckCurrentItem(out checkMsg, currentSales, "数量", BtnOperateType.SaveItem))
			{
				if (!string.IsNullOrEmpty(checkMsg))
				{
					DrasaRiaMessageBox.ShowMsg(checkMsg, new int[0]);
				}
				return;
			}
			if (currentSales.IsLimitItem)
			{
				DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
				this.txtKeyWord.Focus();
				return;
			}
			// A free line that belongs to a group cannot be edited on its own.
			if (currentSales.FreeGoods && !string.IsNullOrEmpty(currentSales.GroupId))
			{
				return;
			}
			// The operator's "Qty" authority entries are needed both to go on and to be passed to
			// the dialogs; an empty result ends the method without a message.
			List<DictionaryEntry> lstAuthority = CommonSales.GetAuthority(base.StaffCode, "Qty", false, "");
			if (lstAuthority == null || lstAuthority.Count <= 0)
			{
				return;
			}
			bool blResult = false;
			// The price and quantity are captured before any edit, so the operation log can show
			// the before and after values.
			decimal saveSalesQty = currentSales.SalesQty;
			decimal decSalesPrice = currentSales.ShopSalesPrice;
			// oldQty and newQty stay 0 on the weighed path, so PosFSChangeSalesRow sees no change
			// there and leaves the child lines alone.
			decimal oldQty = 0.00M;
			decimal newQty = 0.00M;
			// The attribute text is kept so a change made in a dialog can be detected and
			// AginCalcKouWei set.
			string define5 = currentSales.Define5 ?? "";
			TransferParam param = CommonSales.GetItemParam(currentSales, null, null);
			// Weighed items take their new quantity from the weighing window, not from the
			// discount dialog. That window writes the weight, the portions and, for an unpriced
			// item, the price onto the line itself, so every failed check below puts the line
			// from before it (oldSales) back in its place.
			if (currentSales.FlagType == MeasureFlagType.A3 && !currentSales.IsLimitItem)
			{
				SalesDetailMaster oldSales = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(currentSales);
				// The item master is looked up by code, because the weighing window needs it; if
				// none is found, nothing changes.
				List<ItemMaster> lstItem = ItemBLL.getInstance().GetModelByKeywordOther(currentSales.ItemCode, "", string.Empty, new string[0]);
				if (lstItem == null || lstItem.Count <= 0)
				{
					return;
				}
				currentSales.TransLstAddition = param.LstAddition;
				currentSales.IsAddItem = false;
				if (!CommonSales.OpenWinWeight(lstItem[0], currentSales, this.UcMsSalesRowList.SalesItemList, true, false))
				{
					return;
				}
				// The stock check runs only when sales with negative stock are not allowed.
				if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
				{
					string stockMsg = "";
					if (!CommonSales.CompareQty(currentSales.SalesQty, currentSales.ItemId, currentSales.ItemType, currentSales.ItemCode, currentSales.isSaleDicount, ref stockMsg))
					{
						this.UcMsSalesRowList.SalesItemList[this.UcMsSalesRowList.SalesItemList.IndexOf(currentSales)] = oldSales;
						this.UcMsSalesRowList.CurrentUcSalesRow.SetDataSource(oldSales);
						if (!string.IsNullOrEmpty(stockMsg))
						{
							DrasaRiaMessageBox.ShowMsg(stockMsg, new int[0]);
						}
						return;
					}
				}
				// This quota check runs whatever the stock setting, and it checks the line against
				// the whole cart list.
				string guQingMsg = "";
				if (!CommonSales.CompareGuQingQty(this.UcMsSalesRowList.SalesItemList, currentSales, ref guQingMsg))
				{
					this.UcMsSalesRowList.SalesItemList[this.UcMsSalesRowList.SalesItemList.IndexOf(currentSales)] = oldSales;
					this.UcMsSalesRowList.CurrentUcSalesRow.SetDataSource(oldSales);
					if (!string.IsNullOrEmpty(guQingMsg))
					{
						DrasaRiaMessageBox.ShowMsg(guQingMsg, new int[0]);
					}
					this.txtKeyWord.Focus();
					return;
				}
				currentSales.SpecialLimit = false;
				blResult = true;
				TLog.Log.SaveLogByBusiness(string.Format("删除商品 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", new object[]
				{
					base.StaffCode,
					currentSales.ItemCode,
					currentSales.ItemName,
					currentSales.RetailPrice,
					currentSales.LineNo
				}));
				// Operation log type "3" records the price and quantity before and after the edit,
				// together with the current authorizer.
				DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", new object[]
				{
					currentSales.ItemName,
					currentSales.ItemCode,
					decSalesPrice,
					currentSales.ShopSalesPrice,
					saveSalesQty,
					currentSales.SalesQty,
					currentSales.LineNo
				}), null, BaseForm.strauthorizer);
				SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(currentSales, "8", null, null);
				// The shared authorizer is cleared once it has been logged, so it is not carried
				// into the next logged operation.
				BaseForm.strauthorizer = string.Empty;
			}
			else
			{
				// The dialog is given the authority list and the line's current remark,
				// salesperson and zero-price flag, so it opens with them filled in.
				param.UpdateType = true;
				param.DicAuthority = lstAuthority;
				param.Define3 = currentSales.Define3;
				param.SalespersonId = currentSales.SalespersonId;
				param.SalespersonCode = currentSales.SalespersonCode;
				param.SalespersonName = currentSales.SalespersonName;
				param.PriceIsZero = currentSales.PriceIsZero;
				decimal currentSalesQty = currentSales.SalesQty;
				oldQty = currentSalesQty;
				decimal currentPrice = currentSales.ShopSalesPrice;
				// The store trade type is compared with "3" ignoring case: any other value uses
				// FrmDiscountDetailMore and "3" uses FrmDiscountDetail.
				if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) != 0)
				{
					using (FrmDiscountDetailMore frmDis = new FrmDiscountDetailMore(param, true))
					{
						frmDis.SalesItem = currentSales;
						frmDis.StartPosition = FormStartPosition.CenterScreen;
						frmDis.ShowDialog();
						if (frmDis.DialogResult == DialogResult.OK)
						{
							currentSales.SpecialLimit = false;
							ItemMaster returnItemSelect = frmDis.ReturnItemSelect;
							List<ItemAdditionMaster> returnLstAddition = frmDis.ReturnLstAddition;
							List<ItemAdditionGroupMaster> returnLstAdditionGroup = frmDis.ReturnLstAdditionGroup;
							// If another item was picked in the dialog, a new line is built for it
							// from the dialog's price and quantity and takes the old line's place
							// and LineNo.
							if (returnItemSelect.Id != currentSales.ItemId)
							{
								TransferParam param2 = new TransferParam
								{
									SalesPrice = frmDis.ReturnPrice,
									SalesQty = frmDis.ReturnQty,
									SalespersonCode = param.SalespersonCode,
									SalespersonName = param.SalespersonName,
									SalespersonId = param.SalespersonId,
									SalesDeductRate = param.SalesDeductRate,
									Define3 = frmDis.ReturnReMark
								};
								// The old line's position is found by both ItemId and id before
								// the new line is built, so the right slot is replaced even when
								// the same item appears on several lines.
								int oldIndex = this.UcMsSalesRowList.SalesItemList.FindIndex((SalesDetailMaster p) => p.ItemId.Equals(currentSales.ItemId) && p.id.Equals(currentSales.id));
								SalesDetailMaster newSales = CommonSales.AgainCalcSales(returnItemSelect, param2, this.UcMsSalesRowList.SalesItemList);
								if (newSales == null)
								{
									this.txtKeyWord.Focus();
									this.DisposeControl(frmDis);
									return;
								}
								newSales.LineNo = currentSales.LineNo;
								currentSales = newSales;
								currentSales.DynamicAttrList = returnItemSelect.ReturnDynamicAttrList;
								currentSales.Define5 = CommonSales.GetDynamicAttr(null, currentSales.DynamicAttrList);
								currentSales.LstAdditionGroup = returnLstAdditionGroup;
								currentSales.LstAddition = returnLstAddition;
								if (returnLstAddition != null && returnLstAddition.Count > 0)
								{
									currentSales.AginCalcAddition = true;
								}
								string guQingMsg = "";
								if (!CommonSales.CompareGuQingQty(this.UcMsSalesRowList.SalesItemList, currentSales, ref guQingMsg))
								{
									// On a quota failure the new line is not written into the
									// list, so the cart keeps the old line.
									currentSales.SalesQty = currentSalesQty;
									if (!string.IsNullOrEmpty(guQingMsg))
									{
										DrasaRiaMessageBox.ShowMsg(guQingMsg, new int[0]);
									}
									this.txtKeyWord.Focus();
									return;
								}
								// The new line is put into the list only after the quota check has
								// passed.
								this.UcMsSalesRowList.SalesItemList[oldIndex] = currentSales;
								newQty = param2.SalesQty;
							}
							else
							{
								currentSales.DynamicAttrList = returnItemSelect.ReturnDynamicAttrList;
								currentSales.Define5 = CommonSales.GetDynamicAttr(null, currentSales.DynamicAttrList);
								if (currentSales.Define5 != define5)
								{
									currentSales.AginCalcKouWei = true;
								}
								currentSales.LstAdditionGroup = returnLstAdditionGroup;
								currentSales.LstAddition = returnLstAddition;
								if (returnLstAddition != null && returnLstAddition.Count > 0)
								{
									currentSales.AginCalcAddition = true;
								}
								decimal decDisPrice = frmDis.ReturnPrice;
								decimal decDisQty = frmDis.ReturnQty;
								bool blUpdatePrice = frmDis.ReturnUpdatePrice;
								// In return mode the quantity is negated, so a dialog quantity of
								// 3 becomes -3 before it is applied.
								if (!BaseForm.SalesMode)
								{
									decDisQty = -decDisQty;
								}
								// ChangeCurrentSales gets the old price and quantity along with
								// the new ones. When it fails, the remark and salesperson from the
								// dialog are still copied onto the line before returning.
								if (!CommonSales.ChangeCurrentSales(currentSales, currentPrice, currentSalesQty, decDisPrice, decDisQty, blUpdatePrice))
								{
									currentSales.Define3 = frmDis.ReturnReMark;
									currentSales.SalespersonId = frmDis.Params.SalespersonId;
									currentSales.SalespersonCode = frmDis.Params.SalespersonCode;
									currentSales.SalespersonName = frmDis.Params.SalespersonName;
									this.DisposeControl(frmDis);
									this.txtKeyWord.Focus();
									return;
								}
								currentSales.Define3 = frmDis.ReturnReMark;
								currentSales.SalespersonId = frmDis.Params.SalespersonId;
								currentSales.SalespersonCode = frmDis.Params.SalespersonCode;
								currentSales.SalespersonName = frmDis.Params.SalespersonName;
								string guQingMsg = "";
								if (!CommonSales.CompareGuQingQty(this.UcMsSalesRowList.SalesItemList, currentSales, ref guQingMsg))
								{
									// Only SalesQty is put back to its value before the dialog;
									// the other fields already applied to the line stay.
									currentSales.SalesQty = currentSalesQty;
									if (!string.IsNullOrEmpty(guQingMsg))
									{
										DrasaRiaMessageBox.ShowMsg(guQingMsg, new int[0]);
									}
									this.txtKeyWord.Focus();
									return;
								}
								newQty = decDisQty;
							}
							blResult = true;
							TLog.Log.SaveLogByBusiness(string.Format("删除商品 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", new object[]
							{
								base.StaffCode,
								currentSales.ItemCode,
								currentSales.ItemName,
								currentSales.RetailPrice,
								currentSales.LineNo
							}));
							DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", new object[]
							{
								currentSales.ItemName,
								currentSales.ItemCode,
								decSalesPrice,
								currentSales.ShopSalesPrice,
								saveSalesQty,
								currentSales.SalesQty,
								currentSales.LineNo
							}), null, BaseForm.strauthorizer);
							SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(currentSales, "8", null, null);
							BaseForm.strauthorizer = string.Empty;
						}
						this.DisposeControl(frmDis);
					}
				}
				else
				{
					string strOperating = "修改商品数量，单价-" + currentSales.ItemName;
					decimal totalMoney = 0.00M;
					// For an electronic-barcode line with a stored original amount, that amount is
					// used as the total; otherwise the total is price × quantity, for example 2.50
					// × 4 = 10.00.
					if (currentSales.ElecBarItem && currentSales.OrgSalesAmt != 0.00M)
					{
						totalMoney = currentSales.OrgSalesAmt;
					}
					else
					{
						totalMoney = currentSales.ShopSalesPrice * currentSales.SalesQty;
					}
					using (FrmDiscountDetail frmDis2 = new FrmDiscountDetail(strOperating, currentSales.RetailPrice, currentSales.ShopSalesPrice, totalMoney, currentSales.SalesQty, true, currentSales, lstAuthority, false, new string[0]))
					{
						frmDis2.StartPosition = FormStartPosition.CenterParent;
						frmDis2.ShowInTaskbar = false;
						// The dialog gets the whole cart list as well as the current line.
						frmDis2.LstSales = this.UcMsSalesRowList.SalesItemList;
						frmDis2.ShowDialog();
						if (frmDis2.DialogResult == DialogResult.OK)
						{
							currentSales.SpecialLimit = false;
							currentSales.DynamicAttrList = frmDis2.ReturnDynamicAttrList;
							currentSales.Define5 = CommonSales.GetDynamicAttr(null, currentSales.DynamicAttrList);
							if (currentSales.Define5 != define5)
							{
								currentSales.AginCalcKouWei = true;
							}
							decimal decDisPrice = frmDis2.ReturnPrice;
							decimal decDisQty = frmDis2.ReturnQty;
							bool blUpdatePrice = frmDis2.ReturnUpdatePrice;
							if (!BaseForm.SalesMode)
							{
								decDisQty = -decDisQty;
							}
							// Same apply-and-copy sequence as the other dialog, but the
							// salesperson comes from the dialog's own return values.
							if (!CommonSales.ChangeCurrentSales(currentSales, currentPrice, currentSalesQty, decDisPrice, decDisQty, blUpdatePrice))
							{
								currentSales.Define3 = frmDis2.ReturnReMark;
								currentSales.SalespersonId = frmDis2.ReturnSalesmanId;
								currentSales.SalespersonCode = frmDis2.ReturnSalesmanCode;
								currentSales.SalespersonName = frmDis2.ReturnSalesmanName;
								this.DisposeControl(frmDis2);
								this.txtKeyWord.Focus();
								return;
							}
							currentSales.Define3 = frmDis2.ReturnReMark;
							currentSales.SalespersonId = frmDis2.ReturnSalesmanId;
							currentSales.SalespersonCode = frmDis2.ReturnSalesmanCode;
							currentSales.SalespersonName = frmDis2.ReturnSalesmanName;
							newQty = decDisQty;
							blResult = true;
							TLog.Log.SaveLogByBusiness(string.Format("删除商品 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", new object[]
							{
								base.StaffCode,
								currentSales.ItemCode,
								currentSales.ItemName,
								currentSales.RetailPrice,
								currentSales.LineNo
							}));
							DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", new object[]
							{
								currentSales.ItemName,
								currentSales.ItemCode,
								decSalesPrice,
								currentSales.ShopSalesPrice,
								saveSalesQty,
								currentSales.SalesQty,
								currentSales.LineNo
							}), null, BaseForm.strauthorizer);
							SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(currentSales, "8", null, null);
							BaseForm.strauthorizer = string.Empty;
						}
						this.DisposeControl(frmDis2);
					}
				}
			}
			if (blResult)
			{
				// The row is rebound to currentSales, which on the item-swap path is the newly
				// built line.
				this.UcMsSalesRowList.CurrentUcSalesRow.SetDataSource(currentSales);
				// The child lines are scaled before promotions are recalculated, so the
				// recalculation sees their new quantities.
				this.PosFSChangeSalesRow(oldQty, newQty,currentSales);
				CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.DeleteAll, true);
				this.CurrentUcSalesRow = this.UcMsSalesRowList.CurrentUcSalesRow;
			}
			this.txtKeyWord.Focus();
			// The keyword box is cleared on every exit through the end of the method, whether or
			// not the edit succeeded.
			this.txtKeyWord.Text = string.Empty;
		}

		/// <summary>
		/// Scales child lines (those whose presentParentDetailId equals the parent's id) by the
		/// parent's change in quantity. It acts only in sales mode and only when the quantity
		/// changed. Per-unit ratios come from the parent's presentItemJson. Any exception is logged
		/// and ignored, so changes made before it stay.
		/// </summary>
		private void PosFSChangeSalesRow(decimal fsOldQty, decimal fsNewQty, SalesDetailMaster obj)
		{
			try
			{
				if (BaseForm.SalesMode && fsOldQty != fsNewQty)
				{
					if (this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
					{
						List<SalesDetailMaster> list = (from p in this.UcMsSalesRowList.SalesItemList
						where p.presentParentDetailId == obj.id
						select p).ToList<SalesDetailMaster>();
						if (list != null && list.Count > 0)
						{
							// Increase: each child grows by the rise times its ratio. Parent 2 → 5
							// with ratio 2 adds 3 × 2 = 6 to the child.
							if (fsNewQty > fsOldQty)
							{
								decimal upQty = fsNewQty - fsOldQty;
								if (!string.IsNullOrEmpty(obj.presentItemJson))
								{
									JsonFile<List<PresentItemMaster>> pfile = new JsonFile<List<PresentItemMaster>>();
									List<PresentItemMaster> presList = (from p in pfile.GetInstanceByStr(obj.presentItemJson)
									select p).ToList<PresentItemMaster>();
									if (presList != null && presList.Count > 0)
									{
										// For a combo parent the ratio is itemQty × tcItemQty, and
										// a child must match on both code and mxId. Otherwise
										// matching is by code alone and the ratio is itemQty.
										if (obj.ItemType == "G" && obj.LstComboSales != null && obj.LstComboSales.Count > 0)
										{
											foreach (SalesDetailMaster sales in list)
											{
												foreach (PresentItemMaster item in presList)
												{
													if (item.itemCode == sales.ItemCode && item.mxId == sales.mxId)
													{
														decimal? comboQty = item.itemQty * sales.tcItemQty;
														decimal fsQty = DataParse.GetDecimal(comboQty, new int[0]);
														decimal ownUpQty = upQty * fsQty;
														sales.SalesQty += ownUpQty;
													}
												}
											}
										}
										else
										{
											foreach (SalesDetailMaster sales in list)
											{
												foreach (PresentItemMaster item in presList)
												{
													if (item.itemCode == sales.ItemCode)
													{
														decimal fsQty = DataParse.GetDecimal(item.itemQty, new int[0]);
														decimal ownUpQty = upQty * fsQty;
														sales.SalesQty += ownUpQty;
													}
												}
											}
										}
									}
								}
							}
							else
							{
								// Decrease: each child shrinks by the drop times its ratio.
								decimal downQty = fsOldQty - fsNewQty;
								if (!string.IsNullOrEmpty(obj.presentItemJson))
								{
									JsonFile<List<PresentItemMaster>> pfile = new JsonFile<List<PresentItemMaster>>();
									List<PresentItemMaster> presList = (from p in pfile.GetInstanceByStr(obj.presentItemJson)
									select p).ToList<PresentItemMaster>();
									if (presList != null && presList.Count > 0)
									{
										if (obj.ItemType == "G" && obj.LstComboSales != null && obj.LstComboSales.Count > 0)
										{
											foreach (SalesDetailMaster sales in list)
											{
												foreach (PresentItemMaster item in presList)
												{
													if (item.itemCode == sales.ItemCode && item.mxId == sales.mxId)
													{
														decimal? comboQty = item.itemQty * sales.tcItemQty;
														decimal fsQty = DataParse.GetDecimal(comboQty, new int[0]);
														decimal ownDownQty = downQty * fsQty;
														// A result below zero sets the child to 1 instead. A
														// child of 4 with parent 5 → 2 and ratio 2 would
														// reach 4 - 6 < 0, so it becomes 1; a result of
														// exactly 0 is kept.
														if (sales.SalesQty - ownDownQty < 0.00M)
														{
															sales.SalesQty = 1.00M;
														}
														else
														{
															sales.SalesQty -= ownDownQty;
														}
													}
												}
											}
										}
										else
										{
											foreach (SalesDetailMaster sales in list)
											{
												foreach (PresentItemMaster item in presList)
												{
													if (item.itemCode == sales.ItemCode)
													{
														decimal fsQty = DataParse.GetDecimal(item.itemQty, new int[0]);
														decimal ownDownQty = downQty * fsQty;
														if (sales.SalesQty - ownDownQty < 0.00M)
														{
															sales.SalesQty = 1.00M;
														}
														else
														{
															sales.SalesQty -= ownDownQty;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				TLog.Log.SaveLogByError("变更购物车中的附属商品数量:" + ex.Message);
			}
		}

		/// <summary>
		/// Deletes a parent line with linked items, and all of its child lines, then rebuilds the
		/// cart. It acts only in sales mode, and only when presentItemJson is neither empty nor
		/// "[]". Errors are logged and not rethrown.
		/// </summary>
		private void PosFSDeleteSalesRow(SalesDetailMaster CurrentSalesItem)
		{
			try
			{
				if (BaseForm.SalesMode)
				{
					if (!string.IsNullOrEmpty(CurrentSalesItem.presentItemJson))
					{
						if (CurrentSalesItem.presentItemJson != "[]")
						{
							if (this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
							{
								this.UcMsSalesRowList.SalesItemList.Remove(CurrentSalesItem);
								// Children are removed by index; i is stepped back after each
								// removal so the line that moves into slot i is checked too.
								for (int i = 0; i < this.UcMsSalesRowList.SalesItemList.Count; i++)
								{
									SalesDetailMaster currSales = this.UcMsSalesRowList.SalesItemList[i];
									if (currSales.presentParentDetailId == CurrentSalesItem.id)
									{
										this.UcMsSalesRowList.SalesItemList.Remove(currSales);
										i--;
									}
								}
								if (this.UcMsSalesRowList.SalesItemList != null && this.UcMsSalesRowList.SalesItemList.Count > 0)
								{
									// The remaining lines are deep-cloned before the clear calls,
									// so the rebuild works from a copy rather than from the list
									// being cleared.
									List<SalesDetailMaster> cloneSales = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(this.UcMsSalesRowList.SalesItemList);
									this.SalesCompleteByClear(true);
									this.ClearTableInfo(true);
									this.txtKeyWord.Focus();
									if (cloneSales != null && cloneSales.Count > 0)
									{
										int seq = 1;
										cloneSales.ForEach(delegate (SalesDetailMaster p)
										{
											p.LineNo = seq++;
										});
										foreach (SalesDetailMaster salesItem in cloneSales)
										{
											this.AddUCSalesRow(salesItem, true, true, new object[0]);
										}
										// Promotions are recalculated once, after all lines have
										// been added again.
										CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, false, BtnOperateType.None, true);
										this.txtKeyWord.Focus();
									}
								}
								else
								{
									this.SalesCompleteByClear(true);
									this.ClearTableInfo(true);
									this.txtKeyWord.Focus();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				TLog.Log.SaveLogByError("删除购物车的附属商品:" + ex.Message);
			}
		}

		/// <summary>
		/// Adds each item listed in SysConfig strPresentItem to the cart, provided it matches an
		/// item in SpulstItems by code. Each added item is linked to the parent through mxId, which
		/// PosFSChangeSalesRow compares for combo parents. presentItem holds the current entry only
		/// while it is being scanned. strPresentItem is cleared only when both lists are non-empty.
		/// </summary>
		private void PosFSItemJoinShop(ItemMaster oldItem, TransferParam param)
		{
			int intQty = 1;
			try
			{
				if (!string.IsNullOrEmpty(SysConfig.GetInstance().strPresentItem))
				{
					JsonFile<List<PresentItemMaster>> file = new JsonFile<List<PresentItemMaster>>();
					List<PresentItemMaster> lstI = (from p in file.GetInstanceByStr(SysConfig.GetInstance().strPresentItem)
					select p).ToList<PresentItemMaster>();
					if (lstI != null && lstI.Count > 0 && this.SpulstItems != null && this.SpulstItems.Count > 0)
					{
						foreach (PresentItemMaster presenitem in lstI)
						{
							SysConfig.GetInstance().presentItem = presenitem;
							ItemMaster fsItem = (from p in this.SpulstItems
							where p.ItemCode == presenitem.itemCode
							select p).FirstOrDefault<ItemMaster>();
							if (fsItem != null)
							{
								TransferParam mainparam = new TransferParam
								{
									AlreadyOpen = true
								};
								TLog.Log.SaveLogByBusiness(string.Concat(new string[]
								{
									"执行原商品'",
									oldItem.ItemName,
									"(",
									oldItem.ItemCode,
									")'的附属商品'",
									fsItem.ItemName,
									"(",
									fsItem.ItemCode,
									")'加入购物车"
								}));
								fsItem.mxId = oldItem.Id;
								if (param != null)
								{
									decimal? parentQty = param.fsParentQty;
									// A quantity is set only when the parent's quantity differs
									// from 1. A parent quantity of 3 scans the item with SalesQty
									// 3, while 1 leaves SalesQty unset.
									if (parentQty != intQty)
									{
										mainparam.SalesQty = DataParse.GetDecimal(param.fsParentQty, new int[0]);
									}
								}
								this.ScanSKUByBase(fsItem, mainparam);
								SysConfig.GetInstance().presentItem = null;
							}
						}
						SysConfig.GetInstance().strPresentItem = string.Empty;
					}
				}
			}
			catch (Exception ex)
			{
				TLog.Log.SaveLogByError("执行附属商品加入购物车:" + ex.Message);
			}
		}
	}
}
