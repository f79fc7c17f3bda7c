/*
 * Turns a looked-up item record into a sales line and puts it in the current sale. ScanSKUByBase
 * copies the item's fields and prices onto a new SalesDetailMaster. It then gets the quantity from
 * the scale barcode, a dialog, the weighing routine or the passed totals. Next it applies
 * CommonSales promotion and customer pricing against G_SaleHGridInfo.SalesItemList and adds the
 * line or lines through AddSalesItem. Afterwards it refreshes sale-wide promotions, selects the
 * grid row, may print a prepackaging label and logs the addition. Many early returns stop the scan
 * before anything is added, and they usually put focus back on txtKeyword.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using DrasaRia.StockManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Google.Protobuf;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;


namespace DrasaRia.MainMenu
{
	public partial class FrmGridMain : BaseForm
	{
		/// <summary>
		/// Optional zengsong[0] works as a flag: 1 sets IsFree on the new line, and 0 makes the
		/// final promotion refresh run with BtnOperateType.删除 instead of 新增. ttlAmt and ttlQty feed
		/// the scale-barcode calculation, the quantity for lines with returnCancel set, and the
		/// quantity of free goods.
		/// </summary>
		private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty, params int[] zengsong)
		{
			// In sales mode the scan ends with nothing added when SalesPriceIsLowCostPrice returns
			// false for the retail and purchase price. The non-sales mode, whose quantities are
			// negated further down, skips this check.
			if (BaseForm.SalesMode && !CommonSales.SalesPriceIsLowCostPrice(obj.RetailPrice, obj.PurchasePrice))
			{
				return;
			}
			bool hasSingleSkuProm = false;
			SalesDetailMaster salesDetailMaster = new SalesDetailMaster();
			if (zengsong.Length != 0 && zengsong[0] == 1)
			{
				salesDetailMaster.IsFree = "1";
			}
			salesDetailMaster.IsStock = obj.IsStock;
			salesDetailMaster.ItemCode = obj.ItemCode;
			salesDetailMaster.barCode = obj.BarCode;
			salesDetailMaster.ItemName = obj.ItemName;
			// For the shoe trade type the line shows the name that includes colour and size.
			if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Shoe)
			{
				salesDetailMaster.ItemName = obj.ItemNameColorSize;
			}
			// OrgItemName keeps the plain name, so that the free-goods suffix added later is built
			// from it and not from an already changed name.
			salesDetailMaster.OrgItemName = salesDetailMaster.ItemName;
			salesDetailMaster.ItemId = obj.Id;
			salesDetailMaster.OrgItemName = salesDetailMaster.ItemName;
			salesDetailMaster.PrimalRetailPrice = obj.RetailPrice;
			salesDetailMaster.PriceIsZero = obj.PriceIsZero;
			salesDetailMaster.lstCommeal = obj.lstCommeal;
			salesDetailMaster.externCode = obj.externCode;
			salesDetailMaster.mapCode = obj.mapCode;
			salesDetailMaster.stkmapCode = obj.stkmapCode;
			// The minPg fields start out pointing at the scanned item itself.
			salesDetailMaster.minPgItemId = obj.Id;
			salesDetailMaster.minPgItemCode = obj.ItemCode;
			salesDetailMaster.minPgItemName = obj.ItemName;
			// A null, empty or "0" stock mapping code counts as no mapping. mapCodeQty is then
			// zeroed on the item as well as the line. Because the item is changed too, a
			// weigh-by-item product without mapCode reaches RunWeightTaking below and does not
			// take the fixed mapped quantity.
			string stkMapCode = obj.stkmapCode ?? "";
			salesDetailMaster.mapCodeQty = obj.mapCodeQty.GetValueOrDefault();
			if (string.IsNullOrEmpty(stkMapCode) || stkMapCode.Equals("0"))
			{
				salesDetailMaster.mapCodeQty = decimal.Zero;
				obj.mapCodeQty = decimal.Zero;
			}
			// Every price field is seeded from the custom price. Later steps overwrite SalesPrice
			// and then copy it back into the others.
			decimal salesPrice = CommonSales.GetPriceCustom(obj);
			salesDetailMaster.RetailPrice = salesPrice;
			salesDetailMaster.OrgRetailPrice = salesDetailMaster.RetailPrice;
			salesDetailMaster.SalesPrice = salesDetailMaster.RetailPrice;
			salesDetailMaster.ShopSalesPrice = salesDetailMaster.RetailPrice;
			salesDetailMaster.CostPrice = obj.PurchasePrice;
			salesDetailMaster.PurchasePrice = obj.PurchasePrice;
			salesDetailMaster.lowestPrice = obj.lowestPrice;
			// A zero VIP tier falls back to the retail price. For example, VipPrice1 = 0 with a
			// retail price of 12.50 gives VIPPrice = 12.50.
			salesDetailMaster.VIPPrice = ((obj.VipPrice1 == decimal.Zero) ? salesDetailMaster.RetailPrice : obj.VipPrice1);
			salesDetailMaster.VIPPrice2 = ((obj.VipPrice2 == decimal.Zero) ? salesDetailMaster.RetailPrice : obj.VipPrice2);
			salesDetailMaster.VIPPrice3 = ((obj.VipPrice3 == decimal.Zero) ? salesDetailMaster.RetailPrice : obj.VipPrice3);
			salesDetailMaster.VIPPrice4 = ((obj.VipPrice4 == decimal.Zero) ? salesDetailMaster.RetailPrice : obj.VipPrice4);
			salesDetailMaster.VIPPrice5 = ((obj.VipPrice5 == decimal.Zero) ? salesDetailMaster.RetailPrice : obj.VipPrice5);
			// Gross weight is rounded to the configured quantity decimals. With QtyNumber = 2,
			// 0.1256 becomes 0.13.
			salesDetailMaster.grossWeight = decimal.Round(obj.grossWeight.GetValueOrDefault(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
			salesDetailMaster.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
			// Any LinkElecIsRGW value other than "0" counts as true.
			salesDetailMaster.IsLinkElecIsRGW = ((SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0")) ? false : true);
			salesDetailMaster.isSaleDicount = obj.IsDiscount;
			// Wholesale uses WholePrice1, or the item's own RetailPrice when that is zero, not the
			// custom price. The same fallback applies to a null or zero WholePrice2 through
			// WholePrice5.
			if (SalesStatus == SalesStatusEnum.WholesaleSales)
			{
				salesDetailMaster.RetailPrice = ((obj.WholePrice1 == decimal.Zero) ? obj.RetailPrice : obj.WholePrice1);
				salesDetailMaster.PrimalRetailPrice = salesDetailMaster.RetailPrice;
				salesDetailMaster.OrgRetailPrice = salesDetailMaster.RetailPrice;
				salesDetailMaster.SalesPrice = salesDetailMaster.RetailPrice;
				salesDetailMaster.WholePrice1 = salesDetailMaster.RetailPrice;
				salesDetailMaster.ShopSalesPrice = salesDetailMaster.RetailPrice;
				salesDetailMaster.WholePrice2 = ((obj.WholePrice2.GetValueOrDefault() != decimal.Zero) ? obj.WholePrice2.GetValueOrDefault() : obj.RetailPrice);
				salesDetailMaster.WholePrice3 = ((obj.WholePrice3.GetValueOrDefault() != decimal.Zero) ? obj.WholePrice3.GetValueOrDefault() : obj.RetailPrice);
				salesDetailMaster.WholePrice4 = ((obj.WholePrice4.GetValueOrDefault() != decimal.Zero) ? obj.WholePrice4.GetValueOrDefault() : obj.RetailPrice);
				salesDetailMaster.WholePrice5 = ((obj.WholePrice5.GetValueOrDefault() != decimal.Zero) ? obj.WholePrice5.GetValueOrDefault() : obj.RetailPrice);
			}
			salesDetailMaster.WholePrice1 = obj.WholePrice1;
			salesDetailMaster.SingleDiscByName = obj.WholePrice1.ToString();
			// Each line gets a fresh id, even when the same item is scanned again.
			salesDetailMaster.id = Utils.GuidToStringID();
			salesDetailMaster.StoreId = base.StoreId;
			salesDetailMaster.ItemType = obj.ItemType;
			salesDetailMaster.MultiPackage = obj.IsMultiPackage;
			salesDetailMaster.BatchCtl = obj.isBatchCtl;
			salesDetailMaster.MeasureFlag = obj.MeasureFlag;
			salesDetailMaster.BrandId = obj.BrandId;
			salesDetailMaster.CategoryId = obj.CategoryId;
			salesDetailMaster.CategoryCode = obj.CateCode;
			salesDetailMaster.PicPath = obj.ImageName;
			salesDetailMaster.UnPrice = obj.UnPrice;
			salesDetailMaster.UnQuantity = obj.UnQuantity;
			salesDetailMaster.IsLabelPrint = obj.IsLabelPrint;
			salesDetailMaster.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
			salesDetailMaster.PYCode = obj.PYCode;
			salesDetailMaster.StrBatchCode = "";
			salesDetailMaster.cateCode = obj.CateCode;
			salesDetailMaster.DeductType = obj.DeductType;
			salesDetailMaster.DeductValue = obj.DeductValue;
			salesDetailMaster.IsPoint = obj.IsPoint;
			salesDetailMaster.PointValue = obj.PointValue;
			salesDetailMaster.IsSys = obj.IsSys;
			salesDetailMaster.CategoryName = obj.CateName;
			salesDetailMaster.BrandName = obj.BrandName;
			salesDetailMaster.VendorId = obj.VendorId;
			salesDetailMaster.VendorName = obj.VendorName;
			salesDetailMaster.Specificateion = obj.Specification;
			salesDetailMaster.ItemCreatedTime = obj.CreatedTime;
			salesDetailMaster.ItemInitStock = obj.InitStock;
			salesDetailMaster.Define1 = obj.Color;
			salesDetailMaster.Define2 = obj.Size;
			salesDetailMaster.SelfNum = obj.SelfNum;
			salesDetailMaster.SourceGoodsId = obj.SourceGoodsId;
			salesDetailMaster.IsInventory = obj.IsInventory;
			salesDetailMaster.ItemRemark = obj.Remark;
			salesDetailMaster.SoldoutNum = obj.SoldoutNum;
			if (!string.IsNullOrEmpty(obj.shoppeId))
			{
				salesDetailMaster.shoppeId = obj.shoppeId;
				salesDetailMaster.shoppeNo = obj.shoppeNo;
				salesDetailMaster.shoppeName = obj.shoppeName;
				salesDetailMaster.lyRate = obj.lyRate;
				salesDetailMaster.OrglyRate = obj.lyRate;
			}
			salesDetailMaster.strIsDiscount = obj.IsDiscount;
			// Production date, internal code, origin and validity days are joined with commas into
			// one print field.
			salesDetailMaster.PrintRemark1 = string.Format("{0},{1},{2},{3}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays);
			salesDetailMaster.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
			salesDetailMaster.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
			salesDetailMaster.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
			salesDetailMaster.spuCode = obj.SpuCode;
			salesDetailMaster.costTaxPercent = obj.inputTaxPercent;
			salesDetailMaster.untaxPurchasePrice = obj.untaxPurchasePrice;
			salesDetailMaster.salesTaxPercent = obj.salesTaxPercent;
			// For a scale barcode, CalcScanSKUByElecBar derives the quantity and price from ttlAmt
			// and ttlQty. A resulting quantity of zero or less aborts the scan with a message
			// about quantity decimals.
			if (elecBar)
			{
				salesDetailMaster.ElecBar = true;
				CommonSales.CalcScanSKUByElecBar(obj, salesDetailMaster, ttlAmt, ttlQty, SelectedCustomer);
				if (salesDetailMaster.SalesQty <= decimal.Zero)
				{
					DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!");
					return;
				}
				// In sales mode, a zero price on a scale-barcode line aborts the scan for
				// weigh-by-item goods. For other goods, the whole barcode amount ttlAmt becomes
				// the unit price.
				if (BaseForm.SalesMode && salesDetailMaster.ElecBar && (salesDetailMaster.SalesPrice <= decimal.Zero || salesDetailMaster.ShopSalesPrice <= decimal.Zero))
				{
					if (salesDetailMaster.FlagType == MeasureFlagType.WeightTakingSKU)
					{
						Log.SaveLogByBusiness($"条码秤商品{obj.ItemName + "(" + obj.ItemCode})零售价格为零,请更新价格后再次尝试");
						DrasaRiaMessageBox.ShowMsg("商品零售价格为零,请更新价格后再次尝试!");
						return;
					}
					salesDetailMaster.SalesPrice = ttlAmt.GetValueOrDefault();
					salesDetailMaster.ShopSalesPrice = salesDetailMaster.SalesPrice;
					salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
				}
			}
			else if (salesDetailMaster.PriceQtyType == UnPriceQtyType.总价定量 || salesDetailMaster.PriceQtyType == UnPriceQtyType.不定价不定量)
			{
				if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
				{
					salesDetailMaster.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
					salesDetailMaster.VIPPrice = salesDetailMaster.RetailPrice;
					salesDetailMaster.VIPPrice2 = salesDetailMaster.RetailPrice;
					salesDetailMaster.VIPPrice3 = salesDetailMaster.RetailPrice;
					salesDetailMaster.VIPPrice4 = salesDetailMaster.RetailPrice;
					salesDetailMaster.VIPPrice5 = salesDetailMaster.RetailPrice;
					salesDetailMaster.WholePrice1 = salesDetailMaster.RetailPrice;
					salesDetailMaster.WholePrice2 = salesDetailMaster.RetailPrice;
					salesDetailMaster.WholePrice3 = salesDetailMaster.RetailPrice;
					salesDetailMaster.WholePrice4 = salesDetailMaster.RetailPrice;
					salesDetailMaster.WholePrice5 = salesDetailMaster.RetailPrice;
				}
			}
			// The condition reduces to !elecBar || ElecIsDiscount: scale-barcode lines take
			// customer wholesale pricing only when ElecIsDiscount allows it. The inner check also
			// needs sales mode, wholesale status, EnjoyVIPPrice, a non-free line, a selected
			// customer and IsUseUnPrice turned off.
			if ((elecBar && SysConfig.ElecIsDiscount) || !elecBar)
			{
				if (BaseForm.SalesMode && SalesStatus == SalesStatusEnum.WholesaleSales && salesDetailMaster.EnjoyVIPPrice && !salesDetailMaster.FreeGoods && SelectedCustomer != null && !SysConfig.GetInstance().SysINIData.IsUseUnPrice)
				{
					salesDetailMaster.SalesPrice = CommonSales.GetWholePrice(SelectedCustomer, salesDetailMaster);
					salesDetailMaster.WholePrice1 = salesDetailMaster.SalesPrice;
					salesDetailMaster.SingleDiscByName = salesDetailMaster.SalesPrice.ToString();
				}
			}
			salesDetailMaster.UnitName = obj.UnitName;
			// The selling, original and shop prices are synced to the price chosen so far, before
			// the quantity is settled.
			salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
			salesDetailMaster.OrgSalesPrice = salesDetailMaster.SalesPrice;
			salesDetailMaster.ShopSalesPrice = salesDetailMaster.SalesPrice;
			// When IsItemSelectUpdateQty is on, a granular item whose xsqty equals its SalesQty
			// keeps that quantity, or 1 if it is not positive. The interactive quantity paths
			// below are then skipped.
			if (SysConfig.GetInstance().SysINIData.IsItemSelectUpdateQty && obj.xsqty == obj.SalesQty && BaseForm.SalesMode && obj.FlagType == MeasureFlagType.Granularity)
			{
				if (obj.SalesQty > decimal.Zero)
				{
					salesDetailMaster.SalesQty = obj.SalesQty;
				}
				else
				{
					salesDetailMaster.SalesQty = decimal.One;
				}
			}
			else if (!elecBar && !salesDetailMaster.FreeGoods)
			{
				// Lines without returnCancel get their quantity interactively by product type.
				// Lines with it take the absolute ttlQty, or 1 when that is zero or null.
				if (string.IsNullOrEmpty(obj.returnCancel))
				{
					// This covers weigh-by-item goods with no mapCode, and any item with a real
					// stock mapping code. With no mapped quantity the weighing routine must
					// succeed, or the scan stops. With a mapped quantity the line is one unit, and
					// minPgQty holds the base quantity: mapCodeQty = 6 gives minPgQty = 6.
					if ((obj.FlagType == MeasureFlagType.WeightTakingSKU && string.IsNullOrEmpty(obj.mapCode)) || (!string.IsNullOrEmpty(obj.stkmapCode) && !obj.stkmapCode.Equals("0")))
					{
						if (obj.mapCodeQty.GetValueOrDefault() == decimal.Zero)
						{
							if (!RunWeightTaking(obj, salesDetailMaster, false, decimal.Zero))
							{
								txtKeyword.Focus();
								return;
							}
						}
						else
						{
							salesDetailMaster.SalesQty = decimal.One;
							salesDetailMaster.minPgQty = salesDetailMaster.SalesQty * obj.mapCodeQty.GetValueOrDefault();
						}
					}
					else if (obj.PriceQtyType == UnPriceQtyType.总价定量 || obj.PriceQtyType == UnPriceQtyType.单价定量 || obj.PriceQtyType == UnPriceQtyType.不定价不定量)
					{
						string saleMsg = $"商品:{obj.ItemName} 销售价格:{salesDetailMaster.SalesPrice:N2}/{obj.UnitName} ";
						using (FrmUnPriceQuantity frmUnPriceQuantity = new FrmUnPriceQuantity(salesDetailMaster.SalesPrice, saleMsg, salesDetailMaster, obj))
						{
							frmUnPriceQuantity.StartPosition = FormStartPosition.CenterScreen;
							frmUnPriceQuantity.ShowDialog();
							if (frmUnPriceQuantity.DialogResult == DialogResult.OK)
							{
								if (decimal.Round(frmUnPriceQuantity.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == decimal.Zero)
								{
									DrasaRiaMessageBox.ShowMsg("数量不允许为零,请检查参数设置中数量小数位数!");
									return;
								}
								salesDetailMaster.SalesQty = frmUnPriceQuantity.SalesQty;
								// In this log format, index 3 (amount) receives the formatted
								// price and index 2 (weight) receives the quantity.
								Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", new object[4]
								{
									obj.ItemCode,
									obj.ItemName,
									salesDetailMaster.SalesQty,
									salesDetailMaster.SalesPrice.ToString("N2")
								}));
							}
							else
							{
								txtKeyword.Focus();
								return;
							}
						}
					}
					else if (obj.FlagType == MeasureFlagType.Weighting)
					{
						// Weighted goods with a gross weight go through FrmTransWeight, which is
						// given the current grid list. Cancelling, or a quantity of zero or less,
						// ends the scan without moving focus back to the keyword box. Goods
						// without a gross weight default to one unit.
						if (obj.grossWeight.GetValueOrDefault() != decimal.Zero)
						{
							using (FrmTransWeight frmTransWeight = new FrmTransWeight(salesDetailMaster, G_SaleHGridInfo.SalesItemList, false, decimal.Zero, obj))
							{
								frmTransWeight.WindowState = FormWindowState.Normal;
								frmTransWeight.StartPosition = FormStartPosition.CenterScreen;
								frmTransWeight.ShowDialog();
								if (frmTransWeight.DialogResult != DialogResult.OK || frmTransWeight.SalesQty <= 0m)
								{
									return;
								}
								salesDetailMaster.SalesQty = Math.Abs(frmTransWeight.SalesQty);
							}
						}
						else
						{
							salesDetailMaster.SalesQty = decimal.One;
						}
					}
					else
					{
						salesDetailMaster.SalesQty = decimal.One;
					}
				}
				else
				{
					decimal absQty = Math.Abs(ttlQty.GetValueOrDefault());
					if (absQty > decimal.Zero)
					{
						salesDetailMaster.SalesQty = absQty;
					}
					else
					{
						salesDetailMaster.SalesQty = decimal.One;
					}
				}
			}
			// In non-sales mode the quantity is always made negative whatever its sign so far, and
			// scale-barcode lines also get a negative original amount.
			if (!BaseForm.SalesMode)
			{
				salesDetailMaster.SalesQty = -Math.Abs(salesDetailMaster.SalesQty);
				if (elecBar)
				{
					salesDetailMaster.OrgSalesAmt = -Math.Abs(salesDetailMaster.OrgSalesAmt);
				}
			}
			// A free line with a positive ttlQty takes that quantity. A null ttlQty fails the
			// comparison and changes nothing.
			if (salesDetailMaster.FreeGoods && ttlQty > decimal.Zero)
			{
				salesDetailMaster.SalesQty = ttlQty.GetValueOrDefault();
			}
			// A zero quantity ends the scan silently. The next check rejects quantities that only
			// become zero after rounding: with QtyNumber = 2, 0.004 shows a logged message.
			if (salesDetailMaster.SalesQty == decimal.Zero)
			{
				txtKeyword.Focus();
				return;
			}
			if (!salesDetailMaster.FreeGoods && string.IsNullOrEmpty(obj.returnCancel) && decimal.Round(salesDetailMaster.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == decimal.Zero)
			{
				string zeroQtyMsg = $"当前商品名:{salesDetailMaster.ItemName}条码:{salesDetailMaster.ItemCode}数量不允许为零\r\n请检查参数设置中数量小数位数";
				Log.SaveLogByBusiness(zeroQtyMsg);
				DrasaRiaMessageBox.ShowMsg(zeroQtyMsg);
				return;
			}
			if (SysConfig.GetInstance().SysINIData.IsShowStock)
			{
				CommonSales.GetStockByItem(salesDetailMaster);
			}
			// Promotions run only for retail sales. When single-item promotions return split
			// lines, hasSingleSkuProm is set so customer pricing is not applied on top of the promoted price.
			if (SalesStatus == SalesStatusEnum.RetailSales)
			{
				// RefreshSingleSkuProm fills ResultSales by reference with the lines the promotion
				// produces.
				List<SalesDetailMaster> ResultSales = null;
				if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && salesDetailMaster.RetailPrice > decimal.Zero && !salesDetailMaster.FreeGoods)
				{
					CommonSales.RefreshSingleSkuProm(SelectedCustomer, G_SaleHGridInfo.SalesItemList, null, ref ResultSales, salesDetailMaster, true);
					if (ResultSales != null && ResultSales.Count > 0)
					{
						bool isGridItemSort = SysConfig.GetInstance().G_uiConfig.IsGridItemSort;
						hasSingleSkuProm = true;
						if (SysConfig.GetInstance().SysINIData.MergeSales != MergeType.ITEM_MERGE)
						{
							ResultSales.ForEach(delegate(SalesDetailMaster p)
							{
								AddSalesItem(p, true);
							});
						}
						else
						{
							ResultSales.Select((SalesDetailMaster p) => new
							{
								ItemCode = p.ItemCode,
								SalesPrice = p.SalesPrice
							}).ToList().Distinct()
								.ToList()
								.ForEach(item =>
								{
									// A group's total is added to a grid line with the same code
									// and price when there is one. Otherwise a deep clone of the
									// group's first line is numbered after the last grid line and
									// either appended or inserted at the top, following
									// IsGridItemSort. In both cases the first promotion record's
									// salesQty and itemQty are kept equal to the line quantity.
									List<SalesDetailMaster> list = ResultSales.FindAll((SalesDetailMaster i) => i.ItemCode == item.ItemCode && i.SalesPrice == item.SalesPrice);
									decimal totalQty = list.Sum((SalesDetailMaster sale) => sale.SalesQty);
									SalesDetailMaster existingSale = G_SaleHGridInfo.SalesItemList.Find((SalesDetailMaster i) => i.ItemCode == item.ItemCode && i.SalesPrice == item.SalesPrice);
									if (existingSale != null)
									{
										existingSale.SalesQty += totalQty;
										if (existingSale.SalesPromList != null && existingSale.SalesPromList.Count > 0)
										{
											existingSale.SalesPromList[0].salesQty = existingSale.SalesPromList[0].itemQty = existingSale.SalesQty;
										}
									}
									else
									{
										SalesDetailMaster newSale = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(list[0]);
										newSale.LineNo = G_SaleHGridInfo.SalesItemList.Count + 1;
										newSale.SalesQty = totalQty;
										if (newSale.SalesPromList != null && newSale.SalesPromList.Count > 0)
										{
											newSale.SalesPromList[0].salesQty = newSale.SalesPromList[0].itemQty = newSale.SalesQty;
										}
										if (isGridItemSort)
										{
											G_SaleHGridInfo.SalesItemList.Add(newSale);
										}
										else
										{
											G_SaleHGridInfo.SalesItemList.Insert(0, newSale);
										}
									}
								});
						}
					}
				}
				// The discount-by-amount promotion is refreshed only for a sales-mode, priced,
				// VIP-eligible, non-free line that is not already discounted.
				if (BaseForm.SalesMode && SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && salesDetailMaster.RetailPrice > decimal.Zero && salesDetailMaster.EnjoyVIPPrice && !salesDetailMaster.FreeGoods && !salesDetailMaster.IsDiscount)
				{
					CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, G_SaleHGridInfo.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.ShopByDisAmt), salesDetailMaster);
				}
				// The filter reads AllowChangeQtyAmt from each grid line p, so lines that forbid
				// quantity/amount changes are left out.
				List<SalesDetailMaster> custPriceLines = G_SaleHGridInfo.SalesItemList.FindAll((SalesDetailMaster p) => BaseForm.SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != PromTypeEnum.Manual);
				if (BaseForm.SalesMode && salesDetailMaster.RetailPrice > decimal.Zero && salesDetailMaster.EnjoyVIPPrice && !salesDetailMaster.FreeGoods && !salesDetailMaster.IsDiscount && salesDetailMaster.AllowChangeQtyAmt && salesDetailMaster.PromType != PromTypeEnum.Manual && !hasSingleSkuProm)
				{
					CommonSales.RefreshCustPrice(custPriceLines, SelectedCustomer, salesDetailMaster);
				}
			}
			// Promotions and customer pricing may have changed SalesPrice, so the derived prices
			// are copied again and the subtotal recomputed: 3.50 × 2 = 7.00.
			salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
			salesDetailMaster.OrgSalesPrice = salesDetailMaster.SalesPrice;
			salesDetailMaster.ShopSalesPrice = salesDetailMaster.SalesPrice;
			salesDetailMaster.Subtotal = salesDetailMaster.ShopSalesPrice * salesDetailMaster.SalesQty;
			string[] arrReturnValue = null;
			// Supervised goods need codes from FrmSuperviseCode. Cancelling refreshes the sale's
			// promotions and returns without adding the line. On OK, the code array and the single
			// ReturnValue are kept, and ReturnValue goes into Define5.
			if (obj.FlagType == MeasureFlagType.EleSupervise)
			{
				using (FrmSuperviseCode frmSuperviseCode = new FrmSuperviseCode())
				{
					frmSuperviseCode.StartPosition = FormStartPosition.CenterParent;
					frmSuperviseCode.ShowInTaskbar = false;
					frmSuperviseCode.ShowDialog();
					if (frmSuperviseCode.DialogResult == DialogResult.OK)
					{
						arrReturnValue = frmSuperviseCode.arrReturnValue;
						string returnValue = frmSuperviseCode.ReturnValue;
						if (!string.IsNullOrEmpty(returnValue))
						{
							salesDetailMaster.Define5 = $"{returnValue}";
						}
					}
					else
					{
						CommonSales.RefreshAllSalesByProm(SelectedCustomer, salesDetailMaster.DateRangeType == LimitDateRangeType.按时段, BtnOperateType.新增, true);
						return;
					}
				}
			}
			// A free line has every price and amount set to zero, gets the suffix on its original
			// name, and keeps freeRemark in Define4. It also gets a manual promotion record with a
			// new GUID, whose discountAmt is the retail price, so the given-away value stays
			// recorded.
			if (salesDetailMaster.FreeGoods)
			{
				salesDetailMaster.SellingPrice = decimal.Zero;
				salesDetailMaster.SalesPrice = decimal.Zero;
				salesDetailMaster.OrgSalesPrice = decimal.Zero;
				salesDetailMaster.ShopSalesPrice = decimal.Zero;
				salesDetailMaster.SellingAmt = decimal.Zero;
				salesDetailMaster.OrgSalesAmt = decimal.Zero;
				salesDetailMaster.ItemName = salesDetailMaster.OrgItemName + "-(赠)";
				salesDetailMaster.Define4 = freeRemark;
				string manualCampaignId = Guid.NewGuid().ToString();
				SalesPromMaster manualGiftProm = new SalesPromMaster
				{
					campaignCode = "M" + manualCampaignId,
					campaignId = manualCampaignId,
					campaignName = "手动赠送" + freeRemark,
					salesDate = salesDetailMaster.SalesDate,
					discountAmt = salesDetailMaster.RetailPrice,
					limitDateRange = 0,
					limitCustQty = decimal.Zero,
					lineNo = salesDetailMaster.SalesPromList.Count + 1
				};
				salesDetailMaster.SalesPromList.Add(manualGiftProm);
			}
			// Formatting with "N" + QtyNumber and parsing back rounds the quantity to the
			// configured decimals. With QtyNumber = 3, 1.23456 becomes 1.235.
			salesDetailMaster.SalesQty = DataParse.GetDecimal(salesDetailMaster.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
			// With more than one supervision code, each code gets its own line. The first code
			// stays on the original line, and the others go on deep clones with new ids and LineNo
			// i + 1. Every line keeps the full quantity: three codes give three lines.
			if (arrReturnValue != null && arrReturnValue.Length > 1)
			{
				for (int i = 0; i < arrReturnValue.Length; i++)
				{
					if (i > 0)
					{
						SalesDetailMaster codeLine = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(salesDetailMaster);
						codeLine.Define5 = arrReturnValue[i];
						codeLine.id = Utils.GuidToStringID();
						codeLine.LineNo = i + 1;
						AddSalesItem(codeLine, true);
					}
					else
					{
						salesDetailMaster.Define5 = arrReturnValue[i];
						AddSalesItem(salesDetailMaster, true);
					}
				}
			}
			else
			{
				AddSalesItem(salesDetailMaster, true);
			}
			if (SysConfig.GetInstance().SysINITwoData.OpenScanSuccessVoice == "1")
			{
				DrasaRia.Common.Voice.ScancodeSuccessfully();
			}
			// The follow-up below runs only for lines without returnCancel. It refreshes all
			// promotions, then works out which grid row to select from the merge and sort
			// settings.
			if (string.IsNullOrEmpty(obj.returnCancel))
			{
				BtnOperateType btnOperateType = BtnOperateType.新增;
				if (zengsong.Length != 0 && zengsong[0] == 0)
				{
					btnOperateType = BtnOperateType.删除;
				}
				CommonSales.RefreshAllSalesByProm(SelectedCustomer, salesDetailMaster.DateRangeType == LimitDateRangeType.按时段, btnOperateType, true);
				int currentLineNo = 1;
				int lineCount = 0;
				List<SalesDetailMaster> gridLines = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
				if (gridLines != null && gridLines.Count > 0)
				{
					// Without merging, the selection goes to the last row when sorting is on and
					// to the first row otherwise. With merging, it goes to the first line whose
					// code matches case-insensitively, or it stays at LineNo 1.
					if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NOT_MERGE)
					{
						if (SysConfig.GetInstance().G_uiConfig.IsGridItemSort)
						{
							lineCount = gridLines.Count;
							currentLineNo = gridLines.Count;
						}
						else
						{
							lineCount = 1;
							currentLineNo = 1;
						}
					}
					else
					{
						lineCount = gridLines.Count;
						List<SalesDetailMaster> sameItemLines = gridLines.FindAll((SalesDetailMaster p) => string.Compare(p.ItemCode, salesDetailMaster.ItemCode, ignoreCase: true) == 0);
						if (sameItemLines != null && sameItemLines.Count > 0)
						{
							currentLineNo = sameItemLines[0].LineNo;
						}
					}
				}
				// The row index is currentLineNo − 1 when sorting is on, else lineCount −
				// currentLineNo. With 5 lines: unmerged and sorted gives 4, unmerged and unsorted
				// gives 1 − 1 = 0, and merged and unsorted with a match at LineNo 5 gives 0.
				SelectCurrentRow(G_SaleHGridInfo.SalesItemList, SysConfig.GetInstance().G_uiConfig.IsGridItemSort ? (currentLineNo - 1) : (lineCount - currentLineNo));
				// A prepackaging label prints only for weigh-by-item goods with a positive
				// quantity. Turning off the tag print setting logs an error and no label is
				// printed.
				if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1" && salesDetailMaster.FlagType == MeasureFlagType.WeightTakingSKU && salesDetailMaster.SalesQty > decimal.Zero)
				{
					if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
					{
						Log.SaveLogByError("请在参数设置中开放打印标签功能!");
					}
					else
					using (PrintDocument printDocument = new PrintDocument())
					{
						// The printer check runs only when PrintZhiLing is "0". PreLabel is used
						// unless it is empty or the literal shown, then TagPrinter, then the
						// default printer. A failed status check returns early, which also skips
						// the overlay, the final log and the refocus.
						if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
						{
							string printerName = ((!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) && !(SysConfig.GetInstance().SysINIData.PreLabel == "无")) ? SysConfig.GetInstance().SysINIData.PreLabel : SysConfig.GetInstance().SysINIData.TagPrinter);
							printDocument.PrinterSettings.PrinterName = ((!string.IsNullOrEmpty(printerName)) ? printerName : printDocument.DefaultPageSettings.PrinterSettings.PrinterName);
							if (!Printer.GetInstance().GetPrintStatus(printDocument.PrinterSettings.PrinterName))
							{
								Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
								return;
							}
						}
						DoPrintWeight(obj, salesDetailMaster);
					}
				}
				// DjStrOverlay gets the finished line with "0" once it has been added and the row
				// selected.
				SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesDetailMaster, "0", null, null);
			}
			// The log records staff, item, quantity and shop price after the line is added. Focus
			// then returns to the keyword box for the next scan.
			Log.SaveLogByBusiness($"用户{base.StaffCode}添加商品{salesDetailMaster.ItemName}条码{salesDetailMaster.ItemCode}数量{salesDetailMaster.SalesQty}价格{salesDetailMaster.ShopSalesPrice}到购物车.");
			txtKeyword.Focus();
		}
	}
}
