/*
 * Builds sales-detail lines (SalesDetailMaster) from item master records for the sales screen.
 * GetDataBaseByDetail is the full path. It copies the item fields and picks retail, wholesale,
 * VIP, unit-price or limited-item prices from SysConfig flags and the TransferParam. It then
 * attaches combo child lines built through GetSaleDataByItem, plus any addition lists, and ends
 * with a subtotal. AgainCalcSales first checks stock against the quantity already on the bill and
 * returns null when the check fails; otherwise it builds a slimmer line and reruns the discount
 * step when the sale price differs from retail. All three methods read global settings from the
 * SysConfig singleton and give each line a new GUID id.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using System;
using DrasaRia.Common;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 获取单品销售明细/GetDataBaseByDetail
        /// <summary>
        /// 根据SKU信息来获取销售明细
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static SalesDetailMaster GetDataBaseByDetail(ItemMaster obj, TransferParam param)
        {
            // Builds the main line for one SKU. Price fields are set in stages, and each later
            // stage overwrites the earlier ones: custom price and caller override, then wholesale
            // mode, then barcode or unit-price handling, then discount recalculation, then
            // limited-item prices. SellingPrice, OrgSalesPrice and ShopSalesPrice are copied from
            // the final SalesPrice near the end.
            SalesDetailMaster objDetail = new SalesDetailMaster();
            if (param != null && param.LimitItemFlag)
            {
                objDetail.IsLimitItem = true;
            }
            // IsFree is stored as the string "1" or "0", not as a bool.
            objDetail.IsFree = param.IsFree ? "1" : "0";

            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            objDetail.ItemName = obj.ItemName;
            objDetail.ItemId = obj.Id;
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.PrimalRetailPrice = obj.RetailPrice;
            //是否0.01元
            objDetail.PriceIsZero = obj.PriceIsZero;
            objDetail.lstCommeal = obj.lstCommeal;
            // The caller's quantity is taken only when it is nonzero and the new line has no
            // quantity yet; otherwise the line keeps its own value.
            if (param.SalesQty != 0 && objDetail.SalesQty == 0)
            {
                objDetail.SalesQty = param.SalesQty;
            }
            objDetail.externCode = obj.externCode;
            objDetail.mapCode = obj.mapCode;
            objDetail.stkmapCode = obj.stkmapCode;
            // The min-package fields start out as the SKU itself.
            objDetail.minPgItemId = obj.Id;
            objDetail.minPgItemCode = obj.ItemCode;
            objDetail.minPgItemName = obj.ItemName;
            // A null mapCodeQty on the item becomes 0 on the line.
            objDetail.mapCodeQty = obj.mapCodeQty ?? 0;

            // With no stock mapping code (empty or "0"), the mapped quantity is zeroed on both the
            // line and the source item, so the ItemMaster passed in is changed by this call.
            if (string.IsNullOrEmpty(obj.stkmapCode) || obj.stkmapCode.Equals("0"))
            {
                objDetail.mapCodeQty = 0;
                obj.mapCodeQty = 0;
            }

            // GetPriceCustom gives the base price used for both the original and the current
            // retail price. A nonzero param.SalesPrice replaces only the sale price. Example: base
            // 10 and param 8 give RetailPrice 10 and SalesPrice 8, which later sends the line
            // through GetSalesDetailByChange.
            decimal __RetailPrice = GetPriceCustom(obj);
            objDetail.OrgRetailPrice = __RetailPrice;
            objDetail.RetailPrice = __RetailPrice;

            if (param != null && param.SalesPrice != 0)
            {
                __RetailPrice = param.SalesPrice;
            }
            objDetail.SalesPrice = __RetailPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            // Cost and purchase price both come from the item's purchase price.
            objDetail.CostPrice = obj.PurchasePrice;
            objDetail.PurchasePrice = obj.PurchasePrice;
            objDetail.lowestPrice = obj.lowestPrice;

            // CreasePrice is added to every nonzero VIP or wholesale price below. A zero VIP price
            // falls back to RetailPrice without the increase. Examples: VipPrice1 9 with increase
            // 1 gives 10; VipPrice1 0 with retail 12 gives 12.
            decimal creat = param.CreasePrice;
            //会员1的价格默认跟零售价一样
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? objDetail.RetailPrice : obj.VipPrice1 + creat;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? objDetail.RetailPrice : obj.VipPrice2 + creat;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? objDetail.RetailPrice : obj.VipPrice3 + creat;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? objDetail.RetailPrice : obj.VipPrice4 + creat;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? objDetail.RetailPrice : obj.VipPrice5 + creat;
            // Gross weight is rounded to the configured number of quantity decimals, and null is
            // treated as 0.
            objDetail.grossWeight = Math.Round(obj.grossWeight ?? 0, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            objDetail.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
            // Any setting value other than "0" counts as linked.
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            objDetail.cateCode = obj.CateCode;
            //批发开启时
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.MassSales)
            {
                #region 批发价逻辑
                // In wholesale mode, six price fields are rebuilt from WholePrice1 plus the
                // increase. When WholePrice1 is 0 they fall back to the item's raw RetailPrice,
                // not the custom price. This also discards any param.SalesPrice set above, so
                // RetailPrice and SalesPrice start out equal here. Example: WholePrice1 20 with
                // increase 2 gives 22 in all six fields.
                decimal __WholePrice = obj.WholePrice1 == 0 ? obj.RetailPrice : (obj.WholePrice1 + creat);
                objDetail.PrimalRetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : (obj.WholePrice1 + creat);
                objDetail.OrgRetailPrice = __WholePrice;
                objDetail.RetailPrice = __WholePrice;
                objDetail.SalesPrice = __WholePrice;
                objDetail.WholePrice1 = __WholePrice;
                objDetail.ShopSalesPrice = __WholePrice;
                // WholePrice2 to WholePrice5 are nullable; null or 0 falls back to the raw retail
                // price, and other values get the increase.
                objDetail.WholePrice2 = obj.WholePrice2.GetValueOrDefault() == 0 ? obj.RetailPrice : (obj.WholePrice2.GetValueOrDefault() + creat);
                objDetail.WholePrice3 = obj.WholePrice3.GetValueOrDefault() == 0 ? obj.RetailPrice : (obj.WholePrice3.GetValueOrDefault() + creat);
                objDetail.WholePrice4 = obj.WholePrice4.GetValueOrDefault() == 0 ? obj.RetailPrice : (obj.WholePrice4.GetValueOrDefault() + creat);
                objDetail.WholePrice5 = obj.WholePrice5.GetValueOrDefault() == 0 ? obj.RetailPrice : (obj.WholePrice5.GetValueOrDefault() + creat);
                #endregion
            }
            // Child combo lines store this new id in mPid to point back to this line.
            objDetail.id = Utils.GuidToStringID();
            objDetail.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
            objDetail.ItemType = obj.ItemType;
            objDetail.MultiPackage = obj.IsMultiPackage;
            objDetail.BatchCtl = obj.isBatchCtl;
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;
            objDetail.CategoryCode = obj.CateCode;
            objDetail.PicPath = obj.ImageName;
            objDetail.UnPrice = obj.UnPrice;
            objDetail.UnQuantity = obj.UnQuantity;
            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            objDetail.PYCode = obj.PYCode;
            objDetail.DeductType = obj.DeductType;
            objDetail.DeductValue = obj.DeductValue;
            objDetail.IsPoint = obj.IsPoint;
            objDetail.PointValue = obj.PointValue;
            objDetail.IsSys = obj.IsSys;
            objDetail.CategoryName = obj.CateName;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.Define1 = obj.Color;
            objDetail.Define2 = obj.Size;
            objDetail.SelfNum = obj.SelfNum;
            objDetail.SourceGoodsId = obj.SourceGoodsId;
            objDetail.IsInventory = obj.IsInventory;
            objDetail.cateCode = obj.CateCode;

            objDetail.ItemRemark = obj.Remark;

            objDetail.SoldoutNum = obj.SoldoutNum;

            objDetail.PrintKitSeting = obj.printKitSeting;
            objDetail.PrintLabSeting = obj.printLabSeting;
            // The counter (shoppe) fields are copied only when the item has a shoppe id; lyRate is
            // also kept as OrglyRate.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
                objDetail.OrglyRate = obj.lyRate;
            }
            //打印标签要用到
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);

            objDetail.ProductionDate = obj.ProductionDate;
            objDetail.ValidityDays = obj.ValidityDays;

            // The rounding modes for the single price, the line amount and labels come from the
            // global base parameters.
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;

            // Dynamic attributes and the Define5 text are first taken from the item here and may
            // be replaced further down.
            objDetail.DynamicAttrList = obj.ReturnDynamicAttrList;
            objDetail.Define5 = GetDynamicAttr(obj, null);

            // Define3 and the salesperson values come straight from the caller.
            objDetail.Define3 = param.Define3;
            objDetail.SalespersonId = param.SalespersonId;
            objDetail.SalespersonCode = param.SalespersonCode;
            objDetail.SalespersonName = param.SalespersonName;
            objDetail.SalesDeductRate = param.SalesDeductRate;
            objDetail.SpuId = obj.SpuId;
            objDetail.spuCode = obj.SpuCode;
            // The SPU and parent SPU both name the item itself, which marks this as a top-level
            // line.
            objDetail.SpuName = obj.ItemName;
            objDetail.parentSpuId = obj.SpuId;
            objDetail.parentSpuName = obj.ItemName;
            objDetail.relatedType = "M";        //M-主商品，S-搭售商品，Gc-组合明细，X-选择性商品，W-称重批次自动生成的SKU
            objDetail.isSaleDicount = obj.IsDiscount;
            objDetail.costTaxPercent = obj.inputTaxPercent;
            objDetail.untaxPurchasePrice = obj.untaxPurchasePrice;
            objDetail.salesTaxPercent = obj.salesTaxPercent;
            //组合商品的搭售明细相关
            if (!string.IsNullOrEmpty(obj.ItemType) && string.Compare(obj.ItemType, "G", true) == 0 && param.LstCombo != null && param.LstCombo.Count > 0 && param.LstItems != null && param.LstItems.Count > 0)
            {
                objDetail.parentSpuId = obj.SpuId;
                objDetail.parentSpuName = objDetail.ItemName;
                objDetail.relatedType = "M";//M-主商品，S-搭售商品，Gc-组合明细，X-选择性商品
                objDetail.LstComboSales = new List<SalesDetailMaster>();
                param.LstItems.ForEach(p =>
                {
                    TransferParam childParam = new TransferParam();
                    childParam.SalesQty = p.ChoiceQty;
                    SalesDetailMaster comboSales = GetSaleDataByItem(p, childParam);
                    // OriginalSetQty keeps the quantity the child line started with.
                    comboSales.OriginalSetQty = comboSales.SalesQty;
                    comboSales.parentSpuId = obj.SpuId;
                    comboSales.parentSpuName = objDetail.ItemName;
                    comboSales.relatedType = "G";       //M-主商品，S-搭售商品，Gc-组合明细，X-选择性商品
                    comboSales.mPid = objDetail.id;
                    // Both branches give Count + 1, so children are numbered 1, 2, 3 in the order
                    // of LstItems.
                    comboSales.LineNo = objDetail.LstComboSales.Count == 0 ? 1 : objDetail.LstComboSales.Count + 1;
                    // The combo definition is found through the child's comboDetailId, which
                    // GetSaleDataByItem copies from the item. With no match, the child keeps the
                    // item's own attribute list.
                    ItemComBo combo = param.LstCombo.Find(c => { return c.id == comboSales.comboDetailId; });
                    if (combo != null)
                        comboSales.DynamicAttrList = combo.lstFlavor;
                    //标记备注
                    comboSales.Define5 = GetDynamicAttr(null, comboSales.DynamicAttrList);
                    // Define1 is given the same attribute text as Define5.
                    comboSales.Define1 = comboSales.Define5;

                    // Additions whose itemId equals the child's comboDetailId are joined as
                    // name*qty pairs. Two additions give "A*1,B*2,", and the trailing comma is cut
                    // to leave "A*1,B*2". Define2 is written only when LstAddition has entries,
                    // and it is an empty string if none of them match.
                    string strAddtion = "";
                    if (param.LstAddition != null && param.LstAddition.Count > 0)
                    {
                        List<ItemAdditionMaster> childAdditions = param.LstAddition.FindAll(c => c.itemId == comboSales.comboDetailId);
                        if (childAdditions != null && childAdditions.Count > 0)
                        {
                            childAdditions.ForEach(a =>
                            {
                                strAddtion += string.Format("{0}*{1},", a.additionName, a.SalesQty);
                            });
                        }
                        if (!string.IsNullOrEmpty(strAddtion))
                        {
                            strAddtion = strAddtion.Substring(0, strAddtion.LastIndexOf(','));
                        }
                        comboSales.Define2 = strAddtion;
                    }
                    objDetail.LstComboSales.Add(comboSales);
                });
                // The combo and group definitions are kept on the main line alongside its
                // children.
                objDetail.LstCombo = param.LstCombo;
                objDetail.LstGroups = param.LstComboGroup;

            }
            // Addition lists are attached only when both the groups and the additions are
            // non-empty; this runs for any item type, not only combos.
            if (param.LstAdditionGroup != null && param.LstAdditionGroup.Count > 0 && param.LstAddition != null && param.LstAddition.Count > 0)
            {
                objDetail.parentSpuId = obj.SpuId;
                objDetail.parentSpuName = objDetail.ItemName;
                objDetail.relatedType = "M";//M-主商品，S-搭售商品，Gc-组合明细，X-选择性商品
                objDetail.LstAddition = param.LstAddition;
                objDetail.LstAdditionGroup = param.LstAdditionGroup;
            }
            //计算条码的销售明细信息
            if (param.ElecBar)
            {
                objDetail.ElecBar = true;
                CalcScanSKUByElecBar(obj, objDetail, param.TtlAmt, param.TtlQty, param.SelectedCustomer);
            }
            else if (objDetail.PriceQtyType == UnPriceQtyType.QtyUnShow || objDetail.PriceQtyType == UnPriceQtyType.UnShow)
            {
                if (SysConfig.GetInstance().SysINIData.IsUseUnPrice && !objDetail.IsLimitItem)
                {
                    objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                    objDetail.WholePrice1 = objDetail.RetailPrice;
                    objDetail.WholePrice2 = objDetail.RetailPrice;
                    objDetail.WholePrice3 = objDetail.RetailPrice;
                    objDetail.WholePrice4 = objDetail.RetailPrice;
                    objDetail.WholePrice5 = objDetail.RetailPrice;
                    objDetail.VIPPrice = objDetail.RetailPrice;
                    objDetail.VIPPrice2 = objDetail.RetailPrice;
                    objDetail.VIPPrice3 = objDetail.RetailPrice;
                    objDetail.VIPPrice4 = objDetail.RetailPrice;
                    objDetail.VIPPrice5 = objDetail.RetailPrice;
                }
            }
            // Barcode lines skip the discount step unless SysConfig.ElecIsDiscount is set; all
            // other lines always enter it.
            if ((param.ElecBar && SysConfig.ElecIsDiscount) || !param.ElecBar)
            {
                // A sale price that differs from retail goes to GetSalesDetailByChange. Before
                // that, the caller's quantity replaces the line quantity when it is nonzero.
                if (objDetail.RetailPrice != objDetail.SalesPrice)
                {
                    objDetail.SalesQty = param.SalesQty == 0 ? objDetail.SalesQty : param.SalesQty;
                    GetSalesDetailByChange(objDetail);
                }
                //批发状态下 会员有批发价 但是会员价格已经变更 这时候针对没有批发的SKU 需要用会员价
                else if (SysConfig.GetInstance().SalesMode && SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.MassSales && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && param.SelectedCustomer != null && SysConfig.GetInstance().SysINIData.IsUseUnPrice == false)
                {
                    // GetWholePrice picks the price for the selected customer. The result also
                    // becomes WholePrice1 and the SingleDiscByName text.
                    objDetail.SalesPrice = GetWholePrice(param.SelectedCustomer, objDetail);
                    objDetail.WholePrice1 = objDetail.SalesPrice;
                    objDetail.SingleDiscByName = objDetail.SalesPrice.ToString();
                }
            }
            objDetail.UnitName = obj.UnitName;
            // Limited items override all earlier pricing. SalesPrice becomes discSalesPrice, or
            // limitSalesPrice when PType is true. Example: disc 8 and limit 6 give 6 with PType
            // set and 8 without it.
            if (objDetail.IsLimitItem)
            {
                objDetail.discSalesPrice = param.discSalesPrice;
                objDetail.SalesPrice = param.discSalesPrice;
                objDetail.limitSalesPrice = param.limitSalesPrice;
                objDetail.pType = param.PType;
                if (param.PType)
                {
                    objDetail.SalesPrice = param.limitSalesPrice;
                }
            }
            // Selling, original and shop sale prices all take the final SalesPrice.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            objDetail.userDefined1 = obj.userDefined1;
            objDetail.userDefined2 = obj.userDefined2;
            objDetail.userDefined3 = obj.userDefined3;
            objDetail.userDefined4 = obj.userDefined4;
            objDetail.userDefined5 = obj.userDefined5;
            objDetail.IsAddItem = param.IsAddItem;

            // Attribute source order: the item's parsed list if it is non-empty, else the item's
            // JSON string parsed through JsonFile, else the caller's list. If none of these
            // applies, the list set earlier from the item stays.
            if (!string.IsNullOrEmpty(obj.dynamicAttr))
            {
                if (obj.ReturnDynamicAttrList != null && obj.ReturnDynamicAttrList.Count > 0)
                {
                    objDetail.DynamicAttrList = obj.ReturnDynamicAttrList;
                }
                else
                {
                    JsonFile<List<ItemDynamicAttrHMaster>> jsFile = new JsonFile<List<ItemDynamicAttrHMaster>>();
                    List<ItemDynamicAttrHMaster> tempA = jsFile.GetInstanceByStr(obj.dynamicAttr);
                    objDetail.DynamicAttrList = tempA;
                }
            }
            else if (param.DynamicAttrList != null && param.DynamicAttrList.Count > 0)
            {
                objDetail.DynamicAttrList = param.DynamicAttrList;
            }
            // Define5 is rebuilt from whichever list was chosen. Added items use the
            // single-argument GetDynamicAttr overload; the others use the (null, list) form.
            if (objDetail.DynamicAttrList != null && objDetail.DynamicAttrList.Count > 0)
            {
                if (param.IsAddItem)
                {
                    objDetail.Define5 = GetDynamicAttr(objDetail.DynamicAttrList);
                }
                else
                {
                    objDetail.Define5 = GetDynamicAttr(null, objDetail.DynamicAttrList);
                }
            }
            // WholePrice1 and SingleDiscByName are reset here to the item's raw WholePrice1, after
            // any value set by the wholesale, unit-price or customer branches above.
            objDetail.WholePrice1 = obj.WholePrice1;
            objDetail.SingleDiscByName = obj.WholePrice1.ToString();

            objDetail.PosType = SysConfig.PosType;
            objDetail.PrintKitSeting = obj.printKitSeting;
            objDetail.PrintLabSeting = obj.printLabSeting;

            objDetail.ItemCreatedTime = obj.CreatedTime;
            objDetail.ItemInitStock = obj.InitStock;
            // Subtotal uses ShopSalesPrice after all overrides, with no rounding here. Example:
            // 12.5 × 2 = 25.
            objDetail.Subtotal = objDetail.ShopSalesPrice * objDetail.SalesQty;
            return objDetail;
        }
        #endregion

        #region 需求变更之后需要重新计算促销折扣/AgainCalcSales
        /// <summary>
        /// 需求变更之后需要重新计算促销折扣逻辑
        /// </summary>
        public static SalesDetailMaster AgainCalcSales(ItemMaster obj, TransferParam param, List<SalesDetailMaster> lstSales)
        {
            // The stock check runs only in SalesMode when the base parameters forbid selling below
            // stock. A failed check shows CompareQty's message, if any, and returns null, so
            // callers must handle a null line.
            if (SysConfig.GetInstance().SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
            {
                string mess = "";

                // Weighed items check a quantity of zero. Other items check the quantity already
                // on the bill for this SPU code plus the new quantity. With an empty bill the
                // new quantity alone is checked.
                decimal stockQty = param.SalesQty;
                if (obj.FlagType == MeasureFlagType.Weight)
                {
                    stockQty = 0;
                }
                else
                {
                    if (lstSales != null && lstSales.Count > 0)
                    {
                        // Bill lines are matched by their ItemCode against the item's SpuCode,
                        // case-insensitive. Example: bill lines of 2 and 1 plus a new 3 means 6 is
                        // checked.
                        stockQty = lstSales.FindAll(p => string.Compare(p.ItemCode, obj.SpuCode, true) == 0).Sum(p => p.SalesQty);
                        stockQty += param.SalesQty;
                    }
                }
                if (CompareQty(stockQty, obj.Id, obj.ItemType, obj.SpuCode, obj.IsDiscount, ref mess) == false)
                {
                    if (!string.IsNullOrEmpty(mess))
                    {
                        DrasaRiaMessageBox.ShowMsg(mess);
                    }
                    return null;
                }
            }
            // The rebuilt line takes SalesPrice straight from the caller, with no fallback when it
            // is 0. VIP prices are copied as stored, with no increase and no retail fallback.
            SalesDetailMaster objDetail = new SalesDetailMaster();
            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            objDetail.ItemName = obj.ItemName;
            objDetail.ItemId = obj.Id;
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.RetailPrice = obj.RetailPrice;
            objDetail.SalesPrice = param.SalesPrice;
            objDetail.ShopSalesPrice = param.SalesPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            objDetail.VIPPrice = obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5;
            objDetail.grossWeight = obj.grossWeight ?? 0;
            // Each rebuilt line gets a fresh id and does not reuse the id of any line it replaces.
            objDetail.id = Utils.GuidToStringID();
            objDetail.ItemType = obj.ItemType;
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;
            objDetail.PicPath = obj.ImageName;
            objDetail.UnPrice = obj.UnPrice;
            objDetail.UnQuantity = obj.UnQuantity;
            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            objDetail.PYCode = obj.PYCode;

            objDetail.DeductType = obj.DeductType;
            objDetail.DeductValue = obj.DeductValue;
            objDetail.IsPoint = obj.IsPoint;
            objDetail.PointValue = obj.PointValue;
            objDetail.CategoryName = obj.CateName;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.SelfNum = obj.SelfNum;

            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
                objDetail.OrglyRate = obj.lyRate;
            }

            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);

            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;

            objDetail.DynamicAttrList = obj.ReturnDynamicAttrList;
            // Define5 is built from the item's own attributes only; the caller's attribute list is
            // not consulted here.
            objDetail.Define5 = GetDynamicAttr(obj, null);

            objDetail.Define3 = param.Define3;
            objDetail.SalespersonId = param.SalespersonId;
            objDetail.SalespersonCode = param.SalespersonCode;
            objDetail.SalespersonName = param.SalespersonName;
            objDetail.SalesDeductRate = param.SalesDeductRate;
            objDetail.SpuId = obj.SpuId;
            objDetail.SpuName = obj.ItemName;
            // The quantity is set before the discount step so that GetSalesDetailByChange sees it.
            objDetail.SalesQty = param.SalesQty;
            //计算促销折扣
            if (objDetail.RetailPrice != objDetail.SalesPrice)
            {
                // Outside SalesMode the quantity is negated just before the discount step. When
                // retail and sale price are equal, the quantity stays as passed.
                if (!SysConfig.GetInstance().SalesMode)
                {
                    objDetail.SalesQty = -objDetail.SalesQty;
                }
                GetSalesDetailByChange(objDetail);
            }

            objDetail.UnitName = obj.UnitName;
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;

            // WholePrice1, its text and the tax fields are copied last, raw from the item.
            objDetail.WholePrice1 = obj.WholePrice1;
            objDetail.SingleDiscByName = obj.WholePrice1.ToString();

            objDetail.costTaxPercent = obj.inputTaxPercent;
            objDetail.untaxPurchasePrice = obj.untaxPurchasePrice;
            objDetail.salesTaxPercent = obj.salesTaxPercent;
            return objDetail;
        }
        #endregion

        #region 获取单品销售信息
        /// <summary>
        /// 获取SKU销售信息
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static SalesDetailMaster GetSaleDataByItem(ItemMaster obj, TransferParam param)
        {
            // Builds a plain child line at the item's stored prices. Of the caller's values only
            // SalesQty is read; salesperson fields are blanked and the deduction rate is set to
            // 100.
            SalesDetailMaster model = new SalesDetailMaster();
            model.id = Utils.GuidToStringID();
            model.IsFree = "0";
            model.IsStock = obj.IsStock;
            model.ItemCode = obj.ItemCode;
            model.ItemName = obj.ItemNameColorSize;//颜色和尺码的搭配类商品需要显示适用的尺码或颜色
            model.ItemId = obj.Id;
            model.OrgItemName = model.ItemName;
            // Retail, sale and shop prices start at the raw RetailPrice; neither GetPriceCustom
            // nor the price increase is applied here.
            model.OrgRetailPrice = obj.RetailPrice;
            model.RetailPrice = obj.RetailPrice;
            model.SalesPrice = obj.RetailPrice;
            model.ShopSalesPrice = obj.RetailPrice;
            model.CostPrice = obj.PurchasePrice;
            model.VIPPrice = obj.VipPrice1;
            model.VIPPrice2 = obj.VipPrice2;
            model.VIPPrice3 = obj.VipPrice3;
            model.VIPPrice4 = obj.VipPrice4;
            model.VIPPrice5 = obj.VipPrice5;
            model.grossWeight = obj.grossWeight ?? 0;
            //批发价格
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.MassSales)
            {
                #region 批发
                // In wholesale mode the prices switch to WholePrice1 as stored. Unlike
                // GetDataBaseByDetail, there is no fallback to retail when it is 0.
                model.RetailPrice = obj.WholePrice1;
                model.SalesPrice = obj.WholePrice1;
                model.WholePrice1 = obj.WholePrice1;
                model.ShopSalesPrice = obj.WholePrice1;
                // Null wholesale tiers become 0 through GetValueOrDefault.
                model.WholePrice2 = obj.WholePrice2.GetValueOrDefault();
                model.WholePrice3 = obj.WholePrice3.GetValueOrDefault();
                model.WholePrice4 = obj.WholePrice4.GetValueOrDefault();
                model.WholePrice5 = obj.WholePrice5.GetValueOrDefault();
                #endregion
            }
            // WholePrice1 is set in every mode, and SingleDiscByName holds its text.
            model.WholePrice1 = obj.WholePrice1;
            model.SingleDiscByName = obj.WholePrice1.ToString();
            model.ItemType = obj.ItemType;
            model.MeasureFlag = obj.MeasureFlag;
            model.BrandId = obj.BrandId;
            model.CategoryId = obj.CategoryId;
            model.PicPath = obj.ImageName;
            model.UnPrice = obj.UnPrice;
            model.UnQuantity = obj.UnQuantity;
            model.IsLabelPrint = obj.IsLabelPrint;
            model.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            model.PYCode = obj.PYCode;
            model.DeductType = obj.DeductType;
            model.DeductValue = obj.DeductValue;
            model.IsPoint = obj.IsPoint;
            model.PointValue = obj.PointValue;
            model.CategoryName = obj.CateName;
            model.BrandName = obj.BrandName;
            model.VendorId = obj.VendorId;
            model.VendorName = obj.VendorName;
            model.Specificateion = obj.Specification;
            model.SelfNum = obj.SelfNum;
            model.SourceGoodsId = obj.SourceGoodsId;
            model.IsInventory = obj.IsInventory;
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                model.shoppeId = obj.shoppeId;
                model.shoppeNo = obj.shoppeNo;
                model.shoppeName = obj.shoppeName;
                model.lyRate = obj.lyRate;
            }
            //打印标签要用到
            model.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);

            model.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            model.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            model.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;

            model.DynamicAttrList = obj.ReturnDynamicAttrList;
            model.Define5 = GetDynamicAttr(obj, null);

            model.Define3 = "";
            model.SalespersonId = "";
            model.SalespersonCode = "";
            model.SalespersonName = "";
            model.SalesDeductRate = 100;
            model.SpuId = obj.SpuId;
            model.SpuName = obj.ItemName;
            // The quantity comes from the caller; for combo children it is the chosen quantity set
            // by GetDataBaseByDetail.
            model.SalesQty = param.SalesQty;
            model.UnitName = obj.UnitName;
            // Selling, original and shop sale prices follow the final SalesPrice.
            model.SellingPrice = model.SalesPrice;
            model.OrgSalesPrice = model.SalesPrice;
            model.ShopSalesPrice = model.SalesPrice;
            model.PrintKitSeting = obj.printKitSeting;
            model.PrintLabSeting = obj.printLabSeting;
            // GetDataBaseByDetail uses comboDetailId to find this child's combo definition and
            // additions.
            model.comboDetailId = obj.comboDetailId;
            model.presentItemJson = obj.presentItemJson;
            model.costTaxPercent = obj.inputTaxPercent;
            model.untaxPurchasePrice = obj.untaxPurchasePrice;
            model.salesTaxPercent = obj.salesTaxPercent;
            return model;
        }
        #endregion

    }
}
