/*
 * Adds one scanned item to the current sale in the main form's sales-row list. ScanSKUByBase fills
 * the transfer parameter from form state and runs price, cost and stock checks. It then builds a
 * sales detail and may open dialogs for attributes, quantity, weight or tracking codes. After that
 * it signs the quantity for refund mode, applies promotions and customer prices, appends one or
 * more rows and reprices the whole sale. CheckSalesLastRow runs before the detail is built and
 * redraws the list from its last page; GetPageSize gives the row count it uses. The list,
 * SelectedCustomer and SysConfig singleton fields such as FSItemGList and presentParentDetailId
 * are shared across calls.
 */
using DrasaRia.API;
using DrasaRia.AiManage;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using Google.Protobuf;
using Newtonsoft.Json;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;
using WMPLib;
namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// Every failed check or cancelled dialog returns without adding a row, and many of those
        /// paths refocus txtKeyWord so the next scan can start. A null result from the attribute
        /// dialog also sets param.IsFSParentItem to "1" before returning.
        /// </summary>
        private void ScanSKUByBase(ItemMaster obj, TransferParam param)
		{
			// The parameter is filled first because CompareQty and CompareGuQingQty below read the
			// current list, item and customer from it.
			param.SalesItemList = this.UcMsSalesRowList.SalesItemList;
			param.CurrentItem = obj;
			param.SelectedCustomer = this.SelectedCustomer;
			if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Clothing && SysConfig.GetInstance().SysINIData.IsClothingLoadMsMain == "1")
			{
				// In clothing trade mode with the INI flag set, this overwrites the name on the
				// passed item itself, so later messages and logs show the colour and size name.
				obj.ItemName = obj.ItemNameColorSize;
			}
			bool priceIsZero;
			// A false return aborts the scan. The out flag only marks a zero retail or member
			// price; here it is only recorded on param and logged.
			if (!CommonFormSet.PriceIsZero(obj, this.SelectedCustomer, out priceIsZero))
			{
				return;
			}
			if (priceIsZero)
			{
				param.PriceIsZero = true;
				Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + obj.RetailPrice);
			}
			if (!CommonSales.SalesPriceIsLowCostPrice(obj.RetailPrice, obj.PurchasePrice))
			{
				return;
			}
			if (!CommonSales.CompareQty(param))
			{
				this.txtKeyWord.Focus();
				return;
			}
			if (!CommonSales.CompareGuQingQty(param))
			{
				this.txtKeyWord.Focus();
				return;
			}
			this.CheckSalesLastRow();
			SalesDetailMaster dataBaseByDetail = CommonSales.GetDataBaseByDetail(obj, param);
			// Scale-barcode details keep the quantity GetDataBaseByDetail produced, and every
			// other detail takes param.SalesQty.
			dataBaseByDetail.SalesQty = (dataBaseByDetail.ElecBar ? dataBaseByDetail.SalesQty : param.SalesQty);
			if (dataBaseByDetail.ElecBar && dataBaseByDetail.SalesQty <= 0m)
			{
				DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!", new int[0]);
				return;
			}
			// This only applies in sales mode. A scale-barcode detail with a zero price is
			// rejected when its FlagType is ElecBar. Any other flag type takes param.TtlAmt (0
			// when null) as its sales, shop and selling price.
			if (BaseForm.SalesMode && dataBaseByDetail.ElecBar && (dataBaseByDetail.SalesPrice <= 0m || dataBaseByDetail.ShopSalesPrice <= 0m))
			{
				if (dataBaseByDetail.FlagType == MeasureFlagType.ElecBar)
				{
					Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,请更新价格后再次尝试", obj.ItemName + "(" + obj.ItemCode));
					DrasaRiaMessageBox.ShowMsg("商品零售价格为零,请更新价格后再次尝试!", new int[0]);
					return;
				}
				dataBaseByDetail.SalesPrice = param.TtlAmt.GetValueOrDefault();
				dataBaseByDetail.ShopSalesPrice = dataBaseByDetail.SalesPrice;
				dataBaseByDetail.SellingPrice = dataBaseByDetail.SalesPrice;
			}
			dataBaseByDetail.isSaleDicount = obj.IsDiscount;
			// The quantity comes from TtlQty as an absolute value, so a TtlQty of -3 gives 3; the
			// sign is set later from SalesMode. When TtlQty is null or 0 and the quantity is still
			// 0, it defaults to 1.
			if (!param.ElecBar && !dataBaseByDetail.FreeGoods)
			{
				decimal? tTlQty = param.TtlQty;
				decimal ttlQty = Math.Abs(tTlQty.GetValueOrDefault());
				if (ttlQty > 0m)
				{
					dataBaseByDetail.SalesQty = ttlQty;
				}
				else if (dataBaseByDetail.SalesQty == 0m)
				{
					dataBaseByDetail.SalesQty = 1m;
				}
			}
			// These lines collect the addition groups, additions and sibling SKUs that share this
			// detail's SpuId. Each list stays null when its source list is null.
			List<ItemAdditionGroupMaster> lstGroup = SysConfig.GetInstance().ItemLstAdditionGroup == null ? null : SysConfig.GetInstance().ItemLstAdditionGroup.FindAll((ItemAdditionGroupMaster p) => p.refSpuId == dataBaseByDetail.SpuId);
			List<ItemAdditionMaster> lstItemAdditon = SysConfig.GetInstance().ItemLstAddition == null ? null : SysConfig.GetInstance().ItemLstAddition.FindAll((ItemAdditionMaster p) => p.refSpuId == dataBaseByDetail.SpuId);
			List<ItemMaster> lstSpuItem = SpulstItems == null ? null : SpulstItems.FindAll((ItemMaster p) => p.SpuId == dataBaseByDetail.SpuId).ToList<ItemMaster>();
			// The attribute dialog opens only when two conditions hold. The item must have dynamic
			// attributes, both addition lists non-empty, or more than one SKU in the SPU. The
			// store must also be trade type "kc" missing a combo list, or CenterPic must be set,
			// and the dialog must not already have been opened.
			if ((dataBaseByDetail.DynamicAttrList != null && dataBaseByDetail.DynamicAttrList.Count > 0 || (lstGroup != null && lstGroup.Count > 0 && lstItemAdditon != null && lstItemAdditon.Count > 0 || lstSpuItem != null && lstSpuItem.Count > 1)) && ((SysConfig.GetInstance().G_StoreInfo.TradeType == "kc" && (param.LstComboGroup == null || param.LstCombo == null) || param.CenterPic) && !param.AlreadyOpen))
			{
				dataBaseByDetail = this.UpdateItemdynamicAttr(dataBaseByDetail);
				if (dataBaseByDetail == null)
				{
					param.IsFSParentItem = "1";
					return;
				}
				if (param != null)
				{
					param.fsParentQty = new decimal?(dataBaseByDetail.SalesQty);
				}
			}
			string message;
			// Scan-gun items of the three listed PriceQtyType values get their quantity from
			// FrmUnPriceQuantity. Items with a nonzero grossWeight get it from FrmTransWeight. All
			// other scan-gun items are fixed at 1, which replaces any TtlQty taken above.
			if (obj.FlagType == MeasureFlagType.SweepGun)
			{
				if (obj.PriceQtyType == UnPriceQtyType.BuDingJia2 || obj.PriceQtyType == UnPriceQtyType.WeightAmtType || obj.PriceQtyType == UnPriceQtyType.DingZhong)
				{
					message = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, dataBaseByDetail.SalesPrice.ToString("N2"), obj.UnitName);
					using (FrmUnPriceQuantity frmUnPriceQuantity = new FrmUnPriceQuantity(dataBaseByDetail.SalesPrice, message, dataBaseByDetail, obj))
					{
						frmUnPriceQuantity.StartPosition = FormStartPosition.CenterScreen;
						frmUnPriceQuantity.ShowDialog();
						if (frmUnPriceQuantity.DialogResult == DialogResult.OK)
						{
							// The entered quantity is rounded to QtyNumber decimals before the
							// zero test. With QtyNumber 2, an entry of 0.004 rounds to 0 and is
							// refused.
							if (Math.Round(frmUnPriceQuantity.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0m)
							{
								this.txtKeyWord.Focus();
								DrasaRiaMessageBox.ShowMsg("数量不允许为零,请检查参数设置中数量小数位数!", new int[0]);
								return;
							}
							dataBaseByDetail.SalesQty = frmUnPriceQuantity.SalesQty;
							Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", new object[]{obj.ItemCode, obj.ItemName, dataBaseByDetail.SalesQty, dataBaseByDetail.SalesPrice.ToString("N2")}));
						}
						else
						{
							this.txtKeyWord.Focus();
							return;
						}
					}
				}
				else if (obj.grossWeight != null && obj.grossWeight != 0m)
				{
					using (FrmTransWeight frmTransWeight = new FrmTransWeight(dataBaseByDetail, this.UcMsSalesRowList.SalesItemList, false, 0m, obj))
					{
						frmTransWeight.WindowState = FormWindowState.Normal;
						frmTransWeight.StartPosition = FormStartPosition.CenterScreen;
						frmTransWeight.ShowDialog();
						// A cancelled weight dialog or a non-positive weight ends the scan, and no
						// focus change happens on this path.
						if (frmTransWeight.DialogResult != DialogResult.OK || frmTransWeight.SalesQty <= 0m)
						{
							return;
						}
						dataBaseByDetail.SalesQty = Math.Abs(frmTransWeight.SalesQty);
					}
				}
				else
				{
					dataBaseByDetail.SalesQty = 1m;
				}
			}
			// In refund mode the quantity is forced negative whatever sign it had. Scale-barcode
			// lines also negate OrgSalesAmt so the amount matches the quantity.
			if (!BaseForm.SalesMode)
			{
				dataBaseByDetail.SalesQty = -Math.Abs(dataBaseByDetail.SalesQty);
				if (param.ElecBar)
				{
					dataBaseByDetail.OrgSalesAmt = -Math.Abs(dataBaseByDetail.OrgSalesAmt);
				}
			}
			// Free goods take TtlQty only when it is positive; otherwise their current quantity
			// stays.
			if (dataBaseByDetail.FreeGoods)
			{
				decimal? tTlQty = param.TtlQty;
				decimal zero = 0m;
				if (tTlQty.GetValueOrDefault() > zero && tTlQty != null)
				{
					dataBaseByDetail.SalesQty = param.TtlQty.GetValueOrDefault();
				}
			}
			if (dataBaseByDetail.SalesQty == 0m)
			{
				this.txtKeyWord.Focus();
				return;
			}
			// This second zero test uses the configured decimal rounding and skips free goods and
			// items with returnCancel set.
			if (!dataBaseByDetail.FreeGoods && string.IsNullOrEmpty(obj.returnCancel) && Math.Round(dataBaseByDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0m)
			{
				message = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", dataBaseByDetail.ItemName, dataBaseByDetail.ItemCode);
				Log.SaveLogByBusiness(message);
				DrasaRiaMessageBox.ShowMsg(message, new int[0]);
				return;
			}
			// Promotion and customer-price work runs only while the sale is started. SKU promotion
			// lines found here are added at once, and the scanned detail itself is still added
			// further down.
			if (base.SalesStatus == SalesStatusEnum.Start)
			{
				List<SalesDetailMaster> ResultSales = null;
				bool hasSkuProm = false;
				if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && dataBaseByDetail.RetailPrice > 0m && !dataBaseByDetail.FreeGoods)
				{
					CommonSales.RefreshSingleSkuProm(this.SelectedCustomer, this.UcMsSalesRowList.SalesItemList, null, ref ResultSales, dataBaseByDetail, true);
					if (ResultSales != null && ResultSales.Count > 0)
					{
						hasSkuProm = true;
						// With merging off, every promotion result becomes its own row, numbered
						// from the list count at the moment it is added.
						if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.Off)
						{
							ResultSales.ForEach(delegate(SalesDetailMaster p)
							{
								p.LineNo = this.UcMsSalesRowList.SalesItemList.Count + 1;
								this.AddUCSalesRow(p, true, false, new object[0]);
							});
						}
						else
						{
							(from p in ResultSales
							select new { ItemCode = p.ItemCode, SalesPrice = p.SalesPrice }).ToList().Distinct().ToList().ForEach(item =>
							{
								// Results are grouped by ItemCode and SalesPrice; anonymous types
								// compare by value, so Distinct removes repeats. Each group's
								// quantity is summed, and a cart row with the same code and price
								// absorbs that sum. Otherwise a deep clone of the first result
								// becomes a new row. For example, results of 1 and 2 for an item
								// at 5.00 give 3, and a cart row holding 4 becomes 7.
								List<SalesDetailMaster> results = ResultSales.FindAll((SalesDetailMaster p) => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
								decimal SumQty = results.Sum((SalesDetailMaster sale) => sale.SalesQty);
								SalesDetailMaster existingSales = this.UcMsSalesRowList.SalesItemList.Find((SalesDetailMaster p) => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
								if (existingSales != null)
								{
									existingSales.SalesQty += SumQty;
									if (existingSales.SalesPromList != null && existingSales.SalesPromList.Count > 0)
									{
										// The first promotion entry's quantities are kept equal to
										// the merged row quantity.
										existingSales.SalesPromList[0].salesQty = (existingSales.SalesPromList[0].itemQty = existingSales.SalesQty);
									}
									return;
								}
								SalesDetailMaster newSales = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(results[0]);
								newSales.LineNo = this.UcMsSalesRowList.SalesItemList.Count + 1;
								newSales.SalesQty = SumQty;
								if (newSales.SalesPromList != null && newSales.SalesPromList.Count > 0)
								{
									newSales.SalesPromList[0].salesQty = (newSales.SalesPromList[0].itemQty = newSales.SalesQty);
								}
								this.AddNewUCSalesRow(newSales, true);
							});
						}
					}
				}
				// The discount-amount promotion runs only in sales mode, for priced, VIP-eligible,
				// non-free and non-discounted items.
				if (BaseForm.SalesMode && SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && dataBaseByDetail.RetailPrice > 0m && dataBaseByDetail.EnjoyVIPPrice && !dataBaseByDetail.FreeGoods && !dataBaseByDetail.IsDiscount)
				{
					CommonSales.RefreshShopByDisAmtProm(this.SelectedCustomer, this.UcMsSalesRowList.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.DiscountAmount), dataBaseByDetail);
				}
				// SalesMode sits inside the predicate, so in refund mode this list is empty.
				List<SalesDetailMaster> lastSalesItemList = this.UcMsSalesRowList.SalesItemList.FindAll((SalesDetailMaster p) => BaseForm.SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != PromTypeEnum.HandFree);
				// Customer pricing is skipped when a single-SKU promotion already produced lines.
				if (BaseForm.SalesMode && dataBaseByDetail.RetailPrice > 0m && dataBaseByDetail.EnjoyVIPPrice && !dataBaseByDetail.FreeGoods && !dataBaseByDetail.IsDiscount && dataBaseByDetail.AllowChangeQtyAmt && dataBaseByDetail.PromType != PromTypeEnum.HandFree && !hasSkuProm)
				{
					CommonSales.RefreshCustPrice(lastSalesItemList, this.SelectedCustomer, dataBaseByDetail);
				}
			}
			// Promotions and customer pricing may have changed SalesPrice, so the other price
			// fields are synced to it here. LineNo then continues after the current list count.
			dataBaseByDetail.SellingPrice = dataBaseByDetail.SalesPrice;
			dataBaseByDetail.OrgSalesPrice = dataBaseByDetail.SalesPrice;
			dataBaseByDetail.ShopSalesPrice = dataBaseByDetail.SalesPrice;
			if (this.UcMsSalesRowList.SalesItemList != null)
			{
				dataBaseByDetail.LineNo = this.UcMsSalesRowList.SalesItemList.Count + 1;
			}
			else
			{
				dataBaseByDetail.LineNo = 1;
			}
			dataBaseByDetail.ProductionDate = obj.ProductionDate;
			dataBaseByDetail.ValidityDays = new decimal?(obj.ValidityDays);
			dataBaseByDetail.ItemCreatedTime = obj.CreatedTime;
			dataBaseByDetail.ItemInitStock = new decimal?(obj.InitStock);
			dataBaseByDetail.Component = obj.component;
			dataBaseByDetail.Grade = obj.grade;
			dataBaseByDetail.PlusMaterial = obj.plusMaterial;
			string[] superviseCodes = null;
			// Sales-order items ask for tracking codes. A cancel reprices the whole sale and adds
			// nothing. A non-empty ReturnValue goes into Define5, and the array is kept for the
			// split further down.
			if (obj.FlagType == MeasureFlagType.SalesOrder)
			{
				using (FrmSuperviseCode frmSuperviseCode = new FrmSuperviseCode())
				{
					frmSuperviseCode.StartPosition = FormStartPosition.CenterParent;
					frmSuperviseCode.ShowInTaskbar = false;
					frmSuperviseCode.ShowDialog();
					if (frmSuperviseCode.DialogResult != DialogResult.OK)
					{
						CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, dataBaseByDetail.DateRangeType == LimitDateRangeType.IllustrateTime, BtnOperateType.IEnter, true);
						return;
					}
					superviseCodes = frmSuperviseCode.arrReturnValue;
					string returnValue = frmSuperviseCode.ReturnValue;
					if (!string.IsNullOrEmpty(returnValue))
					{
						dataBaseByDetail.Define5 = returnValue;
					}
				}
			}
			// Kitchen and label print settings are copied only when BaseXdKitPrint is "1". The
			// listed table types also mark the detail as a new item.
			if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
			{
				dataBaseByDetail.PrintKitSeting = obj.printKitSeting;
				dataBaseByDetail.PrintLabSeting = obj.printLabSeting;
				if (this.TableParam != null && (this.TableParam.TableType == TableTypes.Ingredient || this.TableParam.TableType == TableTypes.AssistantRetreat || this.TableParam.TableType == TableTypes.HoldFlow || this.TableParam.TableType == TableTypes.AssistantOrder))
				{
					dataBaseByDetail.IsNewItem = true;
				}
			}
			// Free goods have every price and amount set to zero and carry freeRemark in Define4.
			// They also get a manual promotion record whose discount equals the retail price and
			// whose code is "M" plus a fresh GUID.
			if (dataBaseByDetail.FreeGoods)
			{
				dataBaseByDetail.SellingPrice = 0m;
				dataBaseByDetail.SalesPrice = 0m;
				dataBaseByDetail.OrgSalesPrice = 0m;
				dataBaseByDetail.ShopSalesPrice = 0m;
				dataBaseByDetail.SellingAmt = 0m;
				dataBaseByDetail.OrgSalesAmt = 0m;
				dataBaseByDetail.Define4 = freeRemark;
				string campaignId = Guid.NewGuid().ToString();
				SalesPromMaster item = new SalesPromMaster
				{
					campaignCode = "M" + campaignId,
					campaignId = campaignId,
					campaignName = "手动赠送" + freeRemark,
					salesDate = dataBaseByDetail.SalesDate,
					discountAmt = dataBaseByDetail.RetailPrice,
					limitDateRange = 0,
					limitCustQty = 0m,
					lineNo = dataBaseByDetail.SalesPromList.Count + 1
				};
				dataBaseByDetail.SalesPromList.Add(item);
				// One line per tracking code. The first code stays on the original detail; later
				// codes go on deep clones with a fresh id, numbered after the original line.
				if (superviseCodes != null && superviseCodes.Length > 1)
				{
					for (int i = 0; i < superviseCodes.Length; i++)
					{
						if (i > 0)
						{
							SalesDetailMaster cloneDetail = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(dataBaseByDetail);
							cloneDetail.Define5 = superviseCodes[i];
							cloneDetail.id = Utils.GuidToStringID();
							cloneDetail.LineNo = dataBaseByDetail.LineNo + i;
							this.AddUCSalesRow(cloneDetail, true, true, new object[0]);
						}
						else
						{
							dataBaseByDetail.Define5 = superviseCodes[i];
							this.AddUCSalesRow(dataBaseByDetail, true, true, new object[0]);
						}
					}
				}
				else
				{
					this.AddUCSalesRow(dataBaseByDetail, true, true, new object[0]);
				}
			}
			else if (superviseCodes != null && superviseCodes.Length > 1)
			{
				// Non-free items with several tracking codes are split the same way, and this path
				// skips the combo and present handling below.
				for (int j = 0; j < superviseCodes.Length; j++)
				{
					if (j > 0)
					{
						SalesDetailMaster cloneDetail = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(dataBaseByDetail);
						cloneDetail.Define5 = superviseCodes[j];
						cloneDetail.id = Utils.GuidToStringID();
						cloneDetail.LineNo = dataBaseByDetail.LineNo + j;
						this.AddUCSalesRow(cloneDetail, true, true, new object[0]);
					}
					else
					{
						dataBaseByDetail.Define5 = superviseCodes[j];
						this.AddUCSalesRow(dataBaseByDetail, true, true, new object[0]);
					}
				}
			}
			else
			{
				// Any exception in the combo and present handling is discarded. Repricing below
				// still runs even if no row was added.
				try
				{
					// For a combo item of type "G", FSItemGList is rebuilt from scratch. Each
					// combo line's presentItemJson is parsed, and each present item is recorded
					// with this detail's id, the combo line's ItemId as mxId and that line's
					// quantity. The collected present items are then written back onto the combo
					// detail as JSON.
					if (obj.ItemType == "G" && dataBaseByDetail.LstComboSales != null && dataBaseByDetail.LstComboSales.Count > 0)
					{
						SysConfig.GetInstance().FSItemGList = new List<FSItemG>();
						List<PresentItemMaster> presentItems = new List<PresentItemMaster>();
						foreach (SalesDetailMaster comboSales in dataBaseByDetail.LstComboSales)
						{
							if (!string.IsNullOrEmpty(comboSales.presentItemJson))
							{
								JsonFile<List<PresentItemMaster>> jsonFile = new JsonFile<List<PresentItemMaster>>();
								foreach (PresentItemMaster presentItemMaster in jsonFile.GetInstanceByStr(comboSales.presentItemJson).ToList<PresentItemMaster>())
								{
									FSItemG fsitemG = new FSItemG();
									fsitemG.id = dataBaseByDetail.id;
									fsitemG.ItemCode = presentItemMaster.itemCode;
									fsitemG.mxId = comboSales.ItemId;
									fsitemG.itemQty = new decimal?(comboSales.SalesQty);
									SysConfig.GetInstance().FSItemGList.Add(fsitemG);
									presentItemMaster.mxId = comboSales.ItemId;
									presentItems.Add(presentItemMaster);
								}
							}
						}
						if (presentItems != null && presentItems.Count > 0)
						{
							string value = JsonConvert.SerializeObject(presentItems);
							dataBaseByDetail.presentItemJson = value;
						}
					}
					else if (!string.IsNullOrEmpty(obj.presentItemJson) && obj.presentItemJson != "[]")
					{
						// A non-combo item with its own present list clears FSItemGList and stores
						// its own id for present items scanned later.
						SysConfig.GetInstance().FSItemGList = null;
						dataBaseByDetail.presentItemJson = obj.presentItemJson;
						SysConfig.GetInstance().presentParentDetailId = dataBaseByDetail.id;
					}
					// While a present-item context is active, the quantity is multiplied by
					// presentItem.itemQty. A matching FSItemG, with the same code and mxId,
					// multiplies it again by the combo quantity and supplies the parent id. For
					// example, 1 × 2 × 3 gives 6. Without FSItemG entries, the parent id stored by
					// an earlier scan is used.
					if (!string.IsNullOrEmpty(SysConfig.GetInstance().strPresentItem) && SysConfig.GetInstance().presentItem != null && SysConfig.GetInstance().presentItem.itemQty != null && SysConfig.GetInstance().presentItem.itemQty > 0m)
					{
						dataBaseByDetail.SalesQty = TData.DataParse.GetDecimal(dataBaseByDetail.SalesQty * SysConfig.GetInstance().presentItem.itemQty, new int[0]);
						dataBaseByDetail.IsPresentItem = "1";
						if (SysConfig.GetInstance().FSItemGList != null && SysConfig.GetInstance().FSItemGList.Count > 0)
						{
							foreach (FSItemG fsitemG2 in SysConfig.GetInstance().FSItemGList)
							{
								if (fsitemG2.ItemCode == dataBaseByDetail.ItemCode && obj.mxId == fsitemG2.mxId)
								{
									dataBaseByDetail.presentParentDetailId = fsitemG2.id;
									dataBaseByDetail.mxId = fsitemG2.mxId;
									dataBaseByDetail.SalesQty = TData.DataParse.GetDecimal(dataBaseByDetail.SalesQty * fsitemG2.itemQty, new int[0]);
									dataBaseByDetail.tcItemQty = new decimal?(TData.DataParse.GetDecimal(fsitemG2.itemQty, new int[0]));
								}
							}
						}
						else
						{
							dataBaseByDetail.presentParentDetailId = SysConfig.GetInstance().presentParentDetailId;
						}
						this.AddUCSalesRow(dataBaseByDetail, true, true, new object[0]);
					}
					else
					{
						// The third AddUCSalesRow argument is true only when the cart already
						// holds present-item lines.
						List<SalesDetailMaster> presentSalesItems = (from p in this.UcMsSalesRowList.SalesItemList
						where p.IsPresentItem == "1"
						select p).ToList<SalesDetailMaster>();
						if (presentSalesItems != null && presentSalesItems.Count > 0)
						{
							this.AddUCSalesRow(dataBaseByDetail, true, true, new object[0]);
						}
						else
						{
							this.AddUCSalesRow(dataBaseByDetail, true, false, new object[0]);
						}
					}
				}
				catch
				{
				}
			}
			// The whole-sale repricing gets IEnter for free scans and IApprove otherwise.
			BtnOperateType updatebyType = BtnOperateType.IEnter;
			if (!param.IsFree)
			{
				updatebyType = BtnOperateType.IApprove;
			}
			CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, false, updatebyType, true);
			// The success sound plays only when both the voice setting and param.FreshSItem are
			// "1".
			if (SysConfig.GetInstance().SysINITwoData.OpenScanSuccessVoice == "1" && param.FreshSItem == "1")
			{
				Voice.ScancodeSuccessfully();
			}
			this.txtKeyWord.Focus();
			// This is logged after repricing, so the price, quantity and subtotal reflect the
			// promotions applied.
			Log.SaveLogByBusiness(string.Format("商品条码{0},名称{1},价格{2},数量{3},小计{4}加入购物车", new object[]
			{
				dataBaseByDetail.ItemCode,
				dataBaseByDetail.ItemName,
				dataBaseByDetail.ShopSalesPrice,
				dataBaseByDetail.SalesQty,
				dataBaseByDetail.ShopSalesAmt
			}));
        }

        private void CheckSalesLastRow()
        {
            if (this.UcMsSalesRowList != null)
            {
                int pageSize = this.GetPageSize();
                List<SalesDetailMaster> salesItemList = this.UcMsSalesRowList.SalesItemList;
                if (this.UcMsSalesRowList.CurrentSalesItem != null && salesItemList != null)
                {
                    int totalRows = salesItemList.Count;
                    int lineNo = this.UcMsSalesRowList.CurrentSalesItem.LineNo;
                    if (this.UcMsSalesRowList.CurrentSalesItem.LineNo != totalRows && lineNo < totalRows - pageSize)
                    {
                        this.UcMsSalesRowList.Controls.Clear();
                        List<SalesDetailMaster> list = salesItemList.FindAll((SalesDetailMaster p) => p.LineNo > totalRows - pageSize);
                        if (list != null)
                        {
                            foreach (SalesDetailMaster obj in from p in list
                            orderby p.LineNo
                            select p)
                            {
                                this.AddUCSalesRow(obj, false, true, new object[0]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The page size is the number of whole rows that fit in the list's height, using integer
        /// division: a height of 300 with rows of 50 gives 6. It is 1 when the list control is
        /// missing, and 0 when the height is below one row, in which case CheckSalesLastRow re-adds
        /// nothing.
        /// </summary>
        private int GetPageSize()
        {
            int result = 1;
            if (this.UcMsSalesRowList != null)
            {
                result = this.UcMsSalesRowList.Height / this.nSalesItemHight;
            }
            return result;
        }
    }
}
