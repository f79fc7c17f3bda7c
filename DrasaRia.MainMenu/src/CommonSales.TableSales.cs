/*
 * Converts table orders received through the API into the POS's own sales header and detail
 * entities, and recalculates an open sale after a scan. RefreshCustchkPayByScan first splits
 * multi-batch lines into one line per batch using AgainCalcSalesByBatch, then reprices, applies
 * promotions in a fixed order, restores combo and package quantities with DeassignSalesQty, and
 * totals the sale with CalcShopTTlSalesAmt. Travel-agency commissions are derived from staff
 * category settings by matching a line's category code, then ever shorter prefixes of it. Static
 * fields and nested classes hold state and data shapes shared by every part of CommonSales.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using CommonHelper;
using FrmHelper;
using OpenCvSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 公共销售
    /// </summary>
    public partial class CommonSales
    {
        /// <summary>
        /// 桌台明细转成正常行
        /// </summary>
        /// <param name="lstTableSalesDetail"></param>
        /// <returns></returns>
        public static List<SalesDetailMaster> SetSalesDetailList(List<DrasaRia.API.TableSalesDetailMaster> lstTableSalesDetail)
        {
            // Any exception while copying is logged and the method returns null rather than a
            // partial list, so callers must handle both null and empty results.
            try
            {
                List<SalesDetailMaster> lstSelSalDetail = new List<SalesDetailMaster>();
                // A null source list yields an empty list, not null.
                if (lstTableSalesDetail != null)
                {
                    for (int i = 0; i < lstTableSalesDetail.Count; i++)
                    {
                        SalesDetailMaster objSalesDetail = new SalesDetailMaster();
                        objSalesDetail.id = lstTableSalesDetail[i].id;
                        objSalesDetail.SalesNo = lstTableSalesDetail[i].salesNo;
                        objSalesDetail.ItemName = lstTableSalesDetail[i].itemName;
                        objSalesDetail.CreatedTime = lstTableSalesDetail[i].createdTime;
                        objSalesDetail.RetailPrice = lstTableSalesDetail[i].retailPrice.GetDecimal();
                        objSalesDetail.VIPPrice = lstTableSalesDetail[i].vipprice.GetDecimal();
                        objSalesDetail.SalesPrice = lstTableSalesDetail[i].salesPrice.GetDecimal();
                        // The store sales price starts equal to the table's sales price. Later
                        // promotion steps may change one and not the other.
                        objSalesDetail.ShopSalesPrice = lstTableSalesDetail[i].salesPrice.GetDecimal();
                        objSalesDetail.SalesQty = lstTableSalesDetail[i].salesQty.GetDecimal();
                        objSalesDetail.SalesAmt = lstTableSalesDetail[i].salesAmt.GetDecimal();
                        objSalesDetail.LineNo = lstTableSalesDetail[i].lineNo.GetInt();
                        objSalesDetail.ItemCode = lstTableSalesDetail[i].itemCode;
                        objSalesDetail.ItemId = lstTableSalesDetail[i].itemId;
                        objSalesDetail.ReturnQty = lstTableSalesDetail[i].returnQty;
                        objSalesDetail.ItemType = lstTableSalesDetail[i].itemType;
                        objSalesDetail.allReturnQty = lstTableSalesDetail[i].allReturnQty;
                        objSalesDetail.CostPrice = lstTableSalesDetail[i].costPrice.GetDecimal();
                        objSalesDetail.CategoryId = lstTableSalesDetail[i].categoryId;
                        objSalesDetail.CategoryName = lstTableSalesDetail[i].categoryName;
                        objSalesDetail.BrandId = lstTableSalesDetail[i].brandId;
                        //brandName
                        objSalesDetail.BrandName = lstTableSalesDetail[i].brandName;
                        objSalesDetail.VendorId = lstTableSalesDetail[i].vendorId;
                        //vendorName
                        objSalesDetail.VendorName = lstTableSalesDetail[i].vendorName;
                        //UnitName
                        objSalesDetail.UnitName = lstTableSalesDetail[i].unitName;
                        //自编码
                        objSalesDetail.SelfNum = lstTableSalesDetail[i].selfNum;
                        //自定义1
                        objSalesDetail.Define1 = lstTableSalesDetail[i].define1;
                        //自定义2
                        objSalesDetail.Define2 = lstTableSalesDetail[i].define2;
                        //自定义3
                        objSalesDetail.Define3 = lstTableSalesDetail[i].define3;
                        objSalesDetail.SalespersonId = lstTableSalesDetail[i].salespersonId;
                        objSalesDetail.SalespersonCode = lstTableSalesDetail[i].salespersonCode;
                        objSalesDetail.SalespersonName = lstTableSalesDetail[i].salespersonName;
                        // The handover id comes from the current POS session, not from the table
                        // record, so imported lines are charged to the cashier shift that loads
                        // them.
                        objSalesDetail.HandoverId = SysConfig.GetInstance().HandoverHId;
                        objSalesDetail.IsEnjoyVIPPrice = lstTableSalesDetail[i].isEnjoyVIPPrice;
                        lstSelSalDetail.Add(objSalesDetail);
                    }
                }
                return lstSelSalDetail;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
            }
            // Reached only from the catch block.
            return null;
        }

        /// <summary>
        /// 还原所有组合明细数量
        /// </summary>
        public static void DeassignSalesQty(List<SalesDetailMaster> lstSales)
        {
            // Recomputes quantities that depend on the parent line's quantity. It is run after
            // promotions, which may have split or changed parent quantities.
            if (lstSales != null && lstSales.Count > 0)
            {
                lstSales.ForEach(p =>
                {
                    // Applies only to combo lines (type "G", any case) that have a positive
                    // quantity and both a combo definition and combo sales rows. Each component
                    // gets its per-set quantity times the parent quantity, rounded to 3 places.
                    // For example, 2 per set × 1.5 sets = 3.000.
                    if (!string.IsNullOrEmpty(p.ItemType) && (string.Compare(p.ItemType, "G", true) == 0) && p.SalesQty > 0 && p.LstCombo != null && p.LstCombo.Count > 0 && p.LstComboSales != null && p.LstComboSales.Count > 0)
                    {
                        p.LstComboSales.ForEach(combo =>
                        {
                            combo.SalesQty = Decimal.Round((combo.OriginalSetQty * p.SalesQty), 3);
                        });
                    }
                    if (p.LstAddition != null && p.LstAddition.Count > 0)
                    {
                        // Add-on and dictionary items are recalculated by their own helpers, and
                        // only when the line carries such items.
                        AgainCalcSalesAdditionItem(p);
                    }
                    if (p.LstDicItem != null && p.LstDicItem.Count > 0)
                    {
                        AgainCalcSalesDitItem(p);
                    }
                    //还原当前反推基本单位数量
                    if (!string.IsNullOrEmpty(p.mapCode) && !string.IsNullOrEmpty(p.stkmapCode) && p.stkmapCode.Equals("1"))
                    {
                        // For a mapped item whose stock map flag is "1", the base-unit quantity is
                        // the sales quantity times the map quantity, e.g. 3 × 12 = 36. A null map
                        // quantity also passes this check and gives 0 through GetValueOrDefault.
                        if (p.mapCodeQty != 0)
                        {
                            p.minPgQty = p.SalesQty * p.mapCodeQty.GetValueOrDefault();
                        }
                    }
                    // Package rows are rescaled the same way as combo rows, but only when the
                    // trade type is hairdressing/beauty.
                    if (!string.IsNullOrEmpty(p.ItemType) && (string.Compare(p.ItemType, "G", true) == 0) && p.SalesQty > 0 && p.LstPackageSales != null && p.LstPackageSales.Count > 0 && DrasaRia.SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.HairdressingBeauty)
                    {
                        p.LstPackageSales.ForEach(package =>
                        {
                            package.SalesQty = Decimal.Round((package.OriginalSetQty * p.SalesQty), 3);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// 按批次重新计算销售明细
        /// </summary>
        public static void AgainCalcSalesByBatch(SalesDetailMaster objDetail, int pNum, DictionaryEntry b, Dictionary<string, string> dicBatchs)
        {
            // The first batch (pNum 0) keeps the line's existing id so it stays the original row.
            // Every later batch gets a fresh id because it becomes a new row.
            if (pNum != 0)
            {
                objDetail.id = DrasaRia.Common.Utils.GuidToStringID();
            }
            // The line's quantity becomes the quantity of this single batch.
            objDetail.SalesQty = ((BatchDetailMaster)b.Value).BatchQty;
            objDetail.LstBatchs = new List<DictionaryEntry>();
            objDetail.LstBatchs.Add(b);
            objDetail.DicBatchs = new Dictionary<string, string>();
            // dicBatchs must contain b.Key. Otherwise FirstOrDefault returns a pair with a null
            // key and the Add below throws.
            KeyValuePair<string, string> kvBatch = dicBatchs.FirstOrDefault(key => key.Key.Equals(b.Key));
            objDetail.DicBatchs.Add(kvBatch.Key, kvBatch.Value);
            objDetail.StrBatchCode = b.Key.ToString();
            // The batch code is written to returnReason as well as StrBatchCode.
            objDetail.returnReason = b.Key.ToString();
            // Clearing this flag stops RefreshCustchkPayByScan from splitting the same line again
            // on a later call.
            objDetail.AginCalcBatch = false;
            // Vendor fields are overwritten from the batch master, so each split line reports its
            // own batch's vendor.
            objDetail.VendorId = ((BatchDetailMaster)b.Value).batchMaster.vendorId;
            objDetail.VendorName = ((BatchDetailMaster)b.Value).batchMaster.vendorName;
        }

        /// <summary>
        /// 扫码后刷新客户价格及促销
        /// </summary>
        public static List<SalesDetailMaster> RefreshCustchkPayByScan(List<SalesDetailMaster> lstSales, CustMaster SelectedCustomer, bool calcAgain, bool salesMode, DrasaRia.Common.SalesStatusEnum salesStatus, out decimal dShopTTLSalesAmt, out decimal dRoundAmt, out decimal dFullMarkdownAmt)
        {
            // Valid promotions for the customer are loaded once, then filtered per promotion type
            // for each step below.
            List<PromHMaster> lstProm = GetVerifyLstProm(SelectedCustomer, DrasaRia.Common.PromTypeEnum.All);
            // Only lines holding more than one batch that are still flagged for recalculation are
            // split. FindAll returns references to the same objects held in lstSales.
            List<SalesDetailMaster> batchSales = lstSales.FindAll(p => p.LstBatchs != null && p.LstBatchs.Count > 1 && p.AginCalcBatch);
            if (batchSales != null && batchSales.Count > 0)
            {
                // The loop runs over deep clones, so appending rows to lstSales and editing the
                // originals does not disturb the data being iterated. Each split row is cloned
                // from the untouched copy.
                DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(batchSales).ForEach(p =>
                {
                    List<DictionaryEntry> lstBatchs = DrasaRia.Common.CommonClone.ObjClone<List<DictionaryEntry>>.DeepClone(p.LstBatchs);
                    Dictionary<string, string> dicBatchs = DrasaRia.Common.CommonClone.ObjClone<Dictionary<string, string>>.DeepClone(p.DicBatchs);
                    int pNum = 0;
                    lstBatchs.ForEach(b =>
                    {
                        if (pNum == 0)
                        {
                            // The first batch rewrites the original row in place, found by id
                            // among the shared references. For example, batches A (3) and B (2)
                            // turn the original row into qty 3 / batch A.
                            AgainCalcSalesByBatch(batchSales.Find(s => s.id.Equals(p.id)), pNum, b, dicBatchs);
                            pNum++;
                            return;
                        }
                        SalesDetailMaster objNewDetail = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(p);
                        AgainCalcSalesByBatch(objNewDetail, pNum, b, dicBatchs);
                        // Later batches are appended as new rows numbered after the current end of
                        // the list, so batch B becomes a new row with qty 2.
                        objNewDetail.LineNo = lstSales.Count + 1;
                        lstSales.Add(objNewDetail);
                    });
                });
            }
            // Customer prices are refreshed only on request. Promotions run only in sales mode
            // with a Sales status, so returns or other states keep their prices untouched.
            if (calcAgain)
            {
                RefreshCustPrice(lstSales, SelectedCustomer, null);
            }
            if (salesMode && salesStatus == DrasaRia.Common.SalesStatusEnum.Sales)
            {
                List<SalesDetailMaster> lstCxSales = null;
                // Each promotion step may produce extra lines in lstCxSales, which OverWriteSales
                // appends to the sale. The order of steps sets which promotion sees the results of
                // the earlier ones: single SKU, amount discount, discount, group, special price,
                // redemption, then full markdown.
                RefreshSingleSkuProm(SelectedCustomer, lstSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.SingleSku), ref lstCxSales, null, true);
                OverWriteSales(lstCxSales, lstSales);
                RefreshShopByDisAmtProm(SelectedCustomer, lstSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.DiscountAmt), null);
                RefreshShopByDzProm(SelectedCustomer, lstSales, ref lstCxSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.Discount), DrasaRia.Common.CashType.Cash);
                OverWriteSales(lstCxSales, lstSales);
                lstCxSales = null;
                RefreshShopByGroupProm(SelectedCustomer, lstSales, ref lstCxSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.Group));
                OverWriteSales(lstCxSales, lstSales);
                lstCxSales = null;
                RefreshShopByTdProm(SelectedCustomer, lstSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.SpecialPrice), ref lstCxSales);
                OverWriteSales(lstCxSales, lstSales);
                lstCxSales = null;
                RefreshShopByHgProm(SelectedCustomer, lstSales, ref lstCxSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.Redemption));
                OverWriteSales(lstCxSales, lstSales);
                RefreshByFullMarkdownProm(SelectedCustomer, lstSales, GetLstPromByCondition(lstProm, DrasaRia.Common.PromTypeEnum.FullMarkdown));
                // Combo, package and base-unit quantities are restored after all promotions have
                // run.
                DeassignSalesQty(lstSales);
            }
            // The total and its rounding and markdown outputs are computed in every mode.
            dShopTTLSalesAmt = CalcShopTTlSalesAmt(lstSales, out dRoundAmt, out dFullMarkdownAmt);
            return lstSales;
        }

        /// <summary>
        /// Appends promotion-generated lines to the sale, numbering each as the next line. Null or
        /// empty input leaves the sale unchanged.
        /// </summary>
        private static void OverWriteSales(List<SalesDetailMaster> lstSource, List<SalesDetailMaster> lstDestion)
        {
            if (lstSource != null && lstSource.Count > 0)
            {
                lstSource.ForEach(p =>
                {
                    p.LineNo = lstDestion.Count + 1;
                    lstDestion.Add(p);
                });
            }
        }

        /// <summary>
        /// Returns the payable total after the configured rounding and reports the amount removed
        /// by rounding and the fixed full-markdown amount.
        /// </summary>
        private static decimal CalcShopTTlSalesAmt(List<SalesDetailMaster> lstSales, out decimal dRoundAmt, out decimal dFullMarkdownAmt)
        {
            string strRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            bool bIsNeg = false;
            // Free lines and times-deduction lines ("1" flags) are excluded from the total.
            decimal dSalesAmt = decimal.Round(lstSales.Where(p => p.IsFree != "1" && p.IsTimesDK != "1").Sum(p => p.ShopSalesAmt), 3);
            // Dictionary item amounts are added as an absolute value on top of the line total.
            decimal dItemAmt = Math.Abs(lstSales.Sum(p => p.DicItemAmt));
            // Rounding is applied to the magnitude, and the sign is restored at the end, so a
            // negative (refund) total rounds toward zero the same way a positive one does.
            if (dSalesAmt < 0)
            {
                bIsNeg = true;
                dSalesAmt = Math.Abs(dSalesAmt);
            }
            dSalesAmt = dSalesAmt + dItemAmt;
            decimal dOldSalesAmt = dSalesAmt;
            // When per-line (position) rounding is enabled, the total is left unrounded and the
            // round amount is the sum of the lines' own round amounts. Otherwise the round type
            // picks one rule below, and an unknown type leaves the total unchanged with a round
            // amount of 0.
            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.EnablePosition)
            {
                if (strRoundType == "1")
                {
                    // Type 1 drops the fraction: 12.37 becomes 12, with a round amount of 0.37.
                    dOldSalesAmt = Math.Floor(dSalesAmt);
                }
                else if (strRoundType == "2")
                {
                    // Type 2 truncates to one decimal: 12.37 × 10 = 123.7, floored to 123, then
                    // divided by 10 gives 12.3.
                    dOldSalesAmt = Math.Floor(dSalesAmt * 10) / 10;
                }
                else if (strRoundType == "3")
                {
                    // Type 3 rounds to whole units, with halves going up in magnitude: 12.50
                    // becomes 13.
                    dOldSalesAmt = decimal.Round(dSalesAmt, 0, MidpointRounding.AwayFromZero);
                }
                else if (strRoundType == "4")
                {
                    // Type 4 rounds to one decimal, with halves going up in magnitude: 12.35
                    // becomes 12.4.
                    dOldSalesAmt = decimal.Round(dSalesAmt, 1, MidpointRounding.AwayFromZero);
                }
                else if (strRoundType == "5")
                {
                    // Type 5 rounds down to the nearest half unit by splitting the decimal's text
                    // form at the point.
                    string strSalesAmt = dSalesAmt.ToString();
                    if (strSalesAmt.Contains("."))
                    {
                        string[] strArray = strSalesAmt.Split('.');
                        if (strArray.Length == 2)
                        {
                            // The fraction is rounded to 2 places with the default banker's
                            // rounding, so .495 counts as .50. For example, 12.68 becomes 12.5 and
                            // 12.37 becomes 12.
                            if (decimal.Round(decimal.Parse("0." + strArray[1]), 2) >= 0.5M)
                            {
                                dOldSalesAmt = decimal.Parse(strArray[0]) + 0.5M;
                            }
                            else
                            {
                                dOldSalesAmt = decimal.Parse(strArray[0]);
                            }
                        }
                        else
                        {
                            dOldSalesAmt = dSalesAmt;
                        }
                    }
                    else
                    {
                        dOldSalesAmt = dSalesAmt;
                    }
                }
                // The round amount is taken from the magnitudes before the sign is restored, so it
                // is not negated for negative totals.
                dRoundAmt = dSalesAmt - dOldSalesAmt;
            }
            else
            {
                dRoundAmt = decimal.Round(lstSales.Where(p => p.IsFree != "1" && p.IsTimesDK != "1").Sum(p => p.RoundAmt), 2);
            }
            if (bIsNeg)
            {
                dOldSalesAmt = -dOldSalesAmt;
            }
            // Only lines flagged with a fixed full original price contribute to the markdown
            // amount.
            dFullMarkdownAmt = lstSales.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            return dOldSalesAmt;
        }

        /// <summary>
        /// 计算旅行社提成
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="salesManId"></param>
        public static void CalcTravelagencyBonus(SalesDetailMaster objDetail, string salesManId)
        {
            // Commission applies only in the travel-agency trade type. In every other case the
            // line is left untouched.
            if (DrasaRia.SysConfig.GetInstance().TradeType != TradeTypeEnum.Travelagency)
            {
                return;
            }
            if (objDetail == null)
            {
                return;
            }
            // Category settings are read fresh on each call and narrowed to the chosen salesman.
            // With no settings, or none for this staff id, the line is left unchanged.
            List<SalesmanCateSettingModel> lstSetting = DrasaRia.SysManage.BLL.StaffBLL.GetInstance().GetModelListByCateSetting();
            if (lstSetting == null || lstSetting.Count == 0)
            {
                return;
            }
            List<SalesmanCateSettingModel> lstManCate = lstSetting.FindAll(p => p.staffId.Equals(salesManId));
            if (lstManCate == null || lstManCate.Count == 0)
            {
                return;
            }
            GetTravelagencyBonus(objDetail, lstManCate);
        }

        /// <summary>
        /// Finds the most specific category setting for the line and records a commission and
        /// salesperson from it. An exact match on the full category code is tried first.
        /// </summary>
        private static void GetTravelagencyBonus(SalesDetailMaster p, List<SalesmanCateSettingModel> lstManCate)
        {
            SalesmanCateSettingModel modTsCateSetting = lstManCate.Find(cate => cate.cateCode.Equals(p.CategoryCode));
            if (modTsCateSetting != null)
            {
                if (p.TsBonus == null)
                {
                    p.TsBonus = new List<DrasaRia.ItemManage.Entity.SalesManBonusMaster>();
                }
                p.TsBonus.Add(GetTsBonus(p, modTsCateSetting));
                SetTsSalesPerson(p, modTsCateSetting);
                return;
            }
            // Codes of two characters or fewer that had no exact match end here. The commission
            // list and salesperson are cleared.
            if (p.CategoryCode.Length <= 2)
            {
                modTsCateSetting = lstManCate.Find(cate => cate.cateCode.Equals(p.CategoryCode));
                if (modTsCateSetting == null)
                {
                    p.TsBonus = null;
                    SetTsSalesPerson(p, null);
                    return;
                }
                else
                {
                    if (p.TsBonus == null)
                    {
                        p.TsBonus = new List<DrasaRia.ItemManage.Entity.SalesManBonusMaster>();
                    }
                    p.TsBonus.Add(GetTsBonus(p, modTsCateSetting));
                    SetTsSalesPerson(p, modTsCateSetting);
                    return;
                }
            }
            // Longer codes are tried by dropping two characters at a time. For "010203", "0102" is
            // tried, then "01". A miss clears the commission and salesperson and moves on, and the
            // first hit adds a commission and returns.
            for (int j = p.CategoryCode.Length / 2 - 1; j > 0; j--)
            {
                string tCode = p.CategoryCode.Substring(0, j * 2);
                modTsCateSetting = lstManCate.Find(cate => cate.cateCode.Equals(tCode));
                if (modTsCateSetting == null)
                {
                    p.TsBonus = null;
                    SetTsSalesPerson(p, null);
                    continue;
                }
                else
                {
                    if (p.TsBonus == null)
                    {
                        p.TsBonus = new List<DrasaRia.ItemManage.Entity.SalesManBonusMaster>();
                    }
                    p.TsBonus.Add(GetTsBonus(p, modTsCateSetting));
                    SetTsSalesPerson(p, modTsCateSetting);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds one commission record for the line from the setting's staff and rates.
        /// </summary>
        private static DrasaRia.ItemManage.Entity.SalesManBonusMaster GetTsBonus(SalesDetailMaster objDetail, SalesmanCateSettingModel cateSetting)
        {
            DrasaRia.ItemManage.Entity.SalesManBonusMaster modTsBonus = new DrasaRia.ItemManage.Entity.SalesManBonusMaster();
            modTsBonus.DeductType = "0";
            decimal dDeductRate = cateSetting.deductRate;
            // Lines with any VIP discount amount, or marked as VIP-discounted, use the VIP
            // commission rate instead of the normal rate.
            if (objDetail.VIPDiscAmt != 0 || objDetail.IsVIPDiscount)
            {
                dDeductRate = cateSetting.vipDeductRate;
            }
            modTsBonus.DeductValue = dDeductRate;
            modTsBonus.Id = DrasaRia.Common.Utils.GuidToStringID();
            modTsBonus.ItemId = objDetail.ItemId;
            modTsBonus.ItemName = objDetail.ItemName;
            modTsBonus.RetailAmt = objDetail.SalesPrice;//零售单价
            modTsBonus.RealSalesAmt = objDetail.SalesAmt;//总零售金额
            modTsBonus.StoreId = objDetail.StoreId;
            modTsBonus.SalesQty = objDetail.SalesQty;//总数量
            modTsBonus.TransId = objDetail.SalesId;
            modTsBonus.TransDate = objDetail.SalesDate;
            modTsBonus.TransCode = objDetail.SalesNo;
            modTsBonus.SalesmanId = cateSetting.staffId;
            modTsBonus.SalesmanCode = cateSetting.StaffCode;
            modTsBonus.SalesmanName = cateSetting.StaffName;
            modTsBonus.TransType = objDetail.SalesType;
            modTsBonus.TransDetailId = objDetail.id;
            modTsBonus.Remark = string.Format("导游提成:提成类别:{0}提成比例:{1}", objDetail.CategoryName, dDeductRate);
            modTsBonus.CostPrice = objDetail.CostPrice;
            modTsBonus.transTime = objDetail.CreatedTime;
            modTsBonus.DeductFormula = string.Format("销售金额:{0}*提成比例{1}", objDetail.SalesAmt, dDeductRate);
            // The commission is a percentage of the line amount. For example, an amount of 200 at
            // rate 5 gives 10.00.
            modTsBonus.DeductAmt = Decimal.Round(objDetail.SalesAmt * dDeductRate / 100, 2);
            modTsBonus.DeductTypeName = "销售金额*提成比列";
            // The gain is amount minus total cost minus commission. For example, 200 − 30 × 4 − 10
            // = 70.
            modTsBonus.GainAmt = objDetail.SalesAmt - objDetail.CostPrice * objDetail.SalesQty - modTsBonus.DeductAmt;
            modTsBonus.performanceAmt = objDetail.SalesAmt;
            return modTsBonus;
        }

        /// <summary>
        /// A null setting clears the salesperson fields and the deduction type and zeroes the
        /// deduction value. Otherwise the salesperson is taken from the setting, the type is set to
        /// "0", and the existing deduction value is kept.
        /// </summary>
        private static void SetTsSalesPerson(SalesDetailMaster p, SalesmanCateSettingModel cateSetting)
        {
            p.SalespersonId = (cateSetting == null) ? "" : cateSetting.staffId;
            p.SalespersonCode = (cateSetting == null) ? "" : cateSetting.StaffCode;
            p.SalespersonName = (cateSetting == null) ? "" : cateSetting.StaffName;
            p.DeductType = (cateSetting == null) ? "" : "0";
            p.DeductValue = (cateSetting == null) ? 0 : p.DeductValue;
        }

        /// <summary>
        /// 根据台位数据处理获取销售单
        /// </summary>
        /// <param name="objTabSalesH"></param>
        /// <returns></returns>
        public static DrasaRia.ItemManage.Entity.SalesCommonMaster GetSalesCommonHByTab(DrasaRia.API.TableSalesHMaster objTabSalesH)
        {
            // Returns null for null input. If an exception is thrown part-way, the error is logged
            // and the object is returned as far as it was built, which can mean a header and
            // detail list that were never assigned.
            DrasaRia.ItemManage.Entity.SalesCommonMaster objSalesC = null;
            try
            {
                if (objTabSalesH != null)
                {
                    objSalesC = new DrasaRia.ItemManage.Entity.SalesCommonMaster();
                    DrasaRia.ItemManage.Entity.SalesHMaster objSalesH = new DrasaRia.ItemManage.Entity.SalesHMaster();
                    List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesD = new List<DrasaRia.ItemManage.Entity.SalesDetailMaster>();

                    objSalesH.Id = objTabSalesH.id;//销售单ID
                    objSalesH.StoreId = objTabSalesH.storeId;//门店ID
                    objSalesH.StoreName = DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreName;//门店名称
                    objSalesH.SalesDate = objTabSalesH.salesDate;//销售日期
                    objSalesH.SalesNo = objTabSalesH.salesNo;//销售单号
                    // The customer name field is filled from the table's customer code.
                    objSalesH.CustName = objTabSalesH.custCode;//客户姓名
                    objSalesH.CustPhone = objTabSalesH.custPhone;//客户电话
                    objSalesH.CustAddr = objTabSalesH.custAddr;//客户地址
                    // The header amount counts only lines marked as new items.
                    objSalesH.SalesAmt = DataParse.GetDecimal(objTabSalesH.posPreSalesdetailList?.Where(c => c.IsNewItem).Sum(p => p.salesAmt) ?? 0);//零售金额
                    objSalesH.Remark = objTabSalesH.remark;//备注
                    // The header quantity sums all detail lines, new or not, so it can disagree
                    // with the amount and with the detail list built below.
                    objSalesH.SalesQty = objTabSalesH.posPreSalesdetailList?.Sum(p => DataParse.GetDecimal(p.salesQty)) ?? 0;//销售数量
                    objSalesH.CreatedBy = objTabSalesH.createdBy;//创建员ID
                    objSalesH.CreatedTime = objTabSalesH.createdTime;//创建时间

                    objSalesH.tableName = objTabSalesH.tableName;
                    objSalesH.tableNo = objTabSalesH.tableCode;
                    objSalesH.personNum = objTabSalesH.personNum;

                    // Cashier and POS identity come from the current login and configuration, not
                    // from the table record.
                    objSalesH.CashierId = DrasaRia.SysConfig.GetInstance().G_LoginStaff.Id;
                    objSalesH.CashierCode = DrasaRia.SysConfig.GetInstance().G_LoginStaff.StaffCode;
                    objSalesH.CashierName = DrasaRia.SysConfig.GetInstance().G_LoginStaff.StaffName;
                    objSalesH.POSId = DrasaRia.SysConfig.POSId;//机器号
                    objSalesH.mealNo = objTabSalesH.mealNo;//餐号/工单号
                    objSalesH.tableName = objTabSalesH.tableName;
                    objSalesH.tableNo = objTabSalesH.tableCode;
                    objSalesH.personNum = objTabSalesH.personNum;
                    objSalesH.SerialNum = objTabSalesH.serialNum;
                    objSalesH.SalesmanId1 = objTabSalesH.salesmanId1;
                    objSalesH.SalesmanCode1 = objTabSalesH.salesmanCode1;
                    objSalesH.SalesmanName1 = objTabSalesH.salesmanName1;
                    if (objTabSalesH.posPreSalesdetailList != null && objTabSalesH.posPreSalesdetailList.Count > 0)
                    {
                        // Only new item lines are copied, ordered by their line number.
                        foreach (var item in objTabSalesH.posPreSalesdetailList.Where(p => p.IsNewItem).ToList().OrderBy(p => p.lineNo))
                        {
                            DrasaRia.ItemManage.Entity.SalesDetailMaster objSalesD = new DrasaRia.ItemManage.Entity.SalesDetailMaster();
                            objSalesD.id = item.id;
                            objSalesD.ItemId = item.itemId;//商品Id
                            objSalesD.ItemCode = item.itemCode;//商品编码
                            objSalesD.ItemName = item.itemName;//商品名称
                            // Both the store price and the sales price come from the table line's
                            // sales price. A missing value becomes 0.
                            objSalesD.ShopPrice = item.salesPrice.GetValueOrDefault();//门店零售价
                            objSalesD.SalesQty = item.salesQty.GetValueOrDefault();//销售数量
                            objSalesD.SalesPrice = item.salesPrice.GetValueOrDefault();//销售单价
                            objSalesD.RetailPrice = item.retailPrice.GetValueOrDefault();//会员价
                            objSalesD.SalesAmt = DataParse.GetDecimal(item.salesAmt);//零售金额
                            objSalesD.CreatedBy = item.createdBy;//创建员ID
                            objSalesD.CreatedTime = item.createdTime;//创建时间
                            objSalesD.PrintKitSeting = item.printKitSeting;//厨打设置
                            objSalesD.PrintLabSeting = item.printLabSeting;//标签打印设置
                            objSalesD.ItemType = item.itemType;
                            objSalesD.UnitName = item.unitName;
                            objSalesD.LineNo = item.lineNo.GetValueOrDefault();//商品行号
                            objSalesD.Define5 = item.define5;
                            objSalesD.Define3 = item.define3;
                            objSalesD.Define1 = item.define1;
                            lstSalesD.Add(objSalesD);
                        }
                    }
                    objSalesC.objSalesH = objSalesH;
                    objSalesC.lstSalesDetail = lstSalesD;
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("GetSalesCommonHByTab:" + ex.Message);
            }
            return objSalesC;

        }

        /// <summary>
        /// Static, so the flag is shared by every user of CommonSales in the process. It starts as
        /// false.
        /// </summary>
        private static bool PrintIsValid { get; set; } = false;
        public static bool isReadCard = false;
        /// <summary>
        /// A static list shared process-wide. It starts empty, never null.
        /// </summary>
        public static List<DrasaRia.BaseForm.ComParam> AdvanceOrder { get; set; } = new List<DrasaRia.BaseForm.ComParam>();
        /// <summary>
        /// Pairs a commission category with an amount.
        /// </summary>
        private class CateSales
        {
            /// <summary>
            /// 提成大类
            /// </summary>
            public string Cate { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public decimal CateAmt { get; set; }
        }
        /// <summary>
        /// A single static object shared by all callers of CommonSales.
        /// </summary>
        private static readonly object lockVoice = new object();
        /// <summary>
        /// Static, process-wide string. It starts empty, not null.
        /// </summary>
        public static string custstring = string.Empty;
        #region 电源开关
        /// <summary>
        /// 开启继电器时的发送值
        /// </summary>
        public static byte[] OpenSends = new byte[] { 0XA0, 0X01, 0X01, 0XA2 };
        /// <summary>
        /// 关闭继电器时的发送值
        /// </summary>
        public static byte[] CloseSends = new byte[] { 0XA0, 0X01, 0X00, 0XA1 };

        #endregion
        /// <summary>
        /// Pairs a customer id and item code with a sales price.
        /// </summary>
        public class CustHistorical
        {
            public string custId { get; set; }
            public decimal salesPrice { get; set; }
            public string itemCode { get; set; }


        }
        /// <summary>
        /// Stock row for an item and its parent item. The string properties default to empty rather
        /// than null.
        /// </summary>
        public class ItemStock
        {
            public string PItemId { get; set; } = "";
            public string PItemCode { get; set; } = "";
            public string ItemId { get; set; } = "";
            public string ItemCode { get; set; } = "";
            public string ItemName { get; set; } = "";
            public decimal Qty { get; set; }
            public string Remark { get; set; } = "";
        }
        /// <summary>
        /// Bundles a sales line with its item, an optional original price and a flag.
        /// </summary>
        public class SalesPrint
        {
            public SalesDetailMaster detail { get; set; }
            public bool intel { get; set; }
            public decimal? orgPrice { get; set; }

            public ItemMaster item { get; set; }
        }

        /// <summary>
        /// Payment text, payment name and a sales-mode flag carried together.
        /// </summary>
        public class VoiceParam
        {
            public string strSalesPayStr { get; set; }
            public bool isSalesMode { get; set; }
            public string strSalesPayName { get; set; }
        }
    }
}
