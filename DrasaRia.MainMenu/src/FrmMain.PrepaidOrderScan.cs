/*
 * Builds a sales-ticket line for an item tied to an advance (advanceId with amount ydAmt) and adds
 * it to the current sale; separately, it obtains the weight of a weighed item.
 * ScanSKUByBaseAdvance first adopts the passed customer, then copies item data into a
 * SalesDetailMaster. It prices the line by ticket status, scale barcode and customer, settles the
 * quantity, and applies promotions while a sale is in progress. It then adds the row and refreshes
 * every promotion on the ticket. RunWeightTaking either reads the scale directly or opens the
 * weighing dialog through OpenWinWeight, and shares the OpenWin and CurObjDetial fields with the
 * rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DrasaRia;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.StockManageUI;
using DrasaRia.ReportUI;
using DrasaRia.SysManageUI;
using DrasaRia.ManageUI;
using DrasaRia.Report;
using DrasaRia.Pay;
using DrasaRia.ItemManageUI;
using static DrasaRia.Common.CommonClone;


namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {

        public void ScanSKUByBaseAdvance(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal?ttlQty,decimal ydAmt ,string advanceId, CustMaster cust)
        {
            // Nothing is added outside sales mode, so every later step runs with SalesMode true.
            if (!SalesMode) { return; }

            // The passed customer replaces the selection when none is selected or it differs from
            // cust. This happens only if the customer control exists; otherwise SelectedCustomer
            // is left as it was.
            if (SelectedCustomer == null || SelectedCustomer != cust)
            {
                if (ucCustomer1 != null) 
                {
                    SelectedCustomer = cust;
                    ucCustomer1.SetDataSource(cust);
                }

            }
          
            CheckSalesLastRow();

            SalesDetailMaster objDetail = new SalesDetailMaster();
            objDetail.AdvanceId =advanceId;
            objDetail.AdvanceAmt = ydAmt;
            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            // ItemName is set only for the two fashion trade types; for any other trade type it
            // keeps its default, and OrgItemName copies that value.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.FashionShop)
            {
                objDetail.ItemName = obj.ItemName;
            }
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.FashionShopNew)
            {
                objDetail.ItemName = obj.ItemNameColorSize;
            }
            objDetail.ItemId = obj.Id;
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.OrgRetailPrice = obj.RetailPrice;
            objDetail.RetailPrice = obj.RetailPrice;
            objDetail.SalesPrice = obj.RetailPrice;
            objDetail.ShopSalesPrice = obj.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            objDetail.lowestPrice = obj.lowestPrice;
            // A VIP tier of 0 falls back to the retail price: VipPrice1 = 0 with RetailPrice = 50
            // gives VIPPrice = 50.
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? obj.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? obj.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? obj.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? obj.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? obj.RetailPrice : obj.VipPrice5;

            // A missing gross weight counts as 0 and is rounded to the configured quantity
            // decimals.
            objDetail.grossWeight = Math.Round(obj.grossWeight ?? 0M, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

            objDetail.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
            // The flag is false only when the config string is exactly "0"; any other value turns
            // it on.
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;

            //如果当前是开单模式,则当前模式的商品取批发价
            if (SalesStatus == SalesStatusEnum.Ticket)
            {
                // In Ticket status every wholesale tier replaces the retail-based prices, and a
                // zero or null tier falls back to RetailPrice. With WholePrice1 = 0 and
                // RetailPrice = 30, SalesPrice becomes 30.
                objDetail.OrgRetailPrice = obj.RetailPrice;
                objDetail.RetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.SalesPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.WholePrice1 = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.ShopSalesPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.WholePrice2 = (obj.WholePrice2 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice2.Value;
                objDetail.WholePrice3 = (obj.WholePrice3 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice3.Value;
                objDetail.WholePrice4 = (obj.WholePrice4 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice4.Value;
                objDetail.WholePrice5 = (obj.WholePrice5 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice5.Value;

            }
            // This runs in every status, so WholePrice1 ends up as the item's own value even after
            // the Ticket-status fallback above; SingleDiscByName carries the same value as text.
            objDetail.WholePrice1 = obj.WholePrice1;
            objDetail.SingleDiscByName = obj.WholePrice1 + "";
            // Each line gets a fresh unique id, even when the same item is scanned again.
            objDetail.id = Utils.GuidToStringID();
            objDetail.StoreId = this.StoreId;
            objDetail.ItemType = obj.ItemType;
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
            objDetail.ItemRemark = obj.Remark;
            objDetail.Define1 = obj.Color;
            objDetail.Define2 = obj.Size;
            objDetail.SelfNum = obj.SelfNum;
            if (!String.IsNullOrEmpty(obj.shoppeId)) 
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
            }
            // Five item attributes are joined by commas in a fixed order; a null attribute leaves
            // its slot empty between the commas.
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}",obj.ProductionDate,obj.InternalCode,obj.PlaceOrigin,obj.ValidityDays,obj.SpuCode);
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
            objDetail.spuCode = obj.SpuCode;
            //电子秤商品、计量商品处理
            if (elecBar)
            {
                // For a scale barcode, CalcScanSKUByElecBar derives the line's figures from the
                // item and the ttlAmt and ttlQty read from the barcode.
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty);
            }else if(objDetail.PriceQtyType==UnPriceQtyType.NoPriceNoQty || objDetail.PriceQtyType == UnPriceQtyType.OnlyQty)
            {
                if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    // With unit pricing on, every VIP and wholesale tier is collapsed to
                    // RetailPrice, so later tier-based pricing cannot move the price away from
                    // retail.
                    objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                    objDetail.VIPPrice2 = objDetail.VIPPrice3 = objDetail.VIPPrice4 = objDetail.VIPPrice5 = objDetail.VIPPrice = objDetail.RetailPrice;
                    objDetail.WholePrice1 = objDetail.WholePrice2 = objDetail.WholePrice3 = objDetail.WholePrice4 = objDetail.WholePrice5 = objDetail.RetailPrice;
                }
            }
            // 电子秤商品会员重新计算
            if ((elecBar && SysConfig.ElecIsDiscount) || !elecBar)
            {
                // Customer wholesale pricing applies to non-scale items, or to scale items when
                // ElecIsDiscount is set. It also needs Ticket status, a selected customer, a line
                // that enjoys VIP price and is not free, and unit pricing off. The result is
                // mirrored into WholePrice1 and SingleDiscByName.
                if (SalesMode && SalesStatus == SalesStatusEnum.Ticket && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && SelectedCustomer != null && !SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    //开始计算批发价
                    objDetail.SalesPrice = CommonSales.GetWholePrice(SelectedCustomer, objDetail);
                    objDetail.WholePrice1 = objDetail.SalesPrice;
                    objDetail.SingleDiscByName = objDetail.SalesPrice + "";
                }
            }

            // The quantity is the absolute value of ttlQty and defaults to 1 when ttlQty is null
            // or 0: ttlQty = -2 gives 2, and null gives 1.
            decimal qty = Math.Abs(ttlQty ?? 0);
            if (qty > 0)
            {
                objDetail.SalesQty = qty;
            }
            else
            {
                objDetail.SalesQty = 1;
            }
            if (!SalesMode)
            {
                objDetail.SalesQty = -objDetail.SalesQty;
                //写单时,电子秤是有已经算了金额的,这里不要再计算
                if (elecBar)
                {
                    objDetail.OrgSalesAmt = -objDetail.OrgSalesAmt;
                }
            }

            // A free line with a positive ttlQty takes that value directly as its quantity.
            if (objDetail.FreeGoods && ttlQty > 0)
            {
                objDetail.SalesQty = ttlQty.Value;
            }

            if (objDetail.SalesQty == 0)
            {
                this.txtKeyword.Focus();
                return;
            }
            // Promotions are recalculated only while the sale is in progress; in other statuses
            // the line is added with the prices set above.
            if (SalesStatus == SalesStatusEnum.SalesStatusIng)
            {
                //实时重算满促
                List<SalesDetailMaster> ResultSales = null;
                bool isFindProm = false;
                // Step promotions need configured promotions, a positive retail price, a line that
                // enjoys VIP price and is not free. RefreshSingleSkuProm returns the promoted
                // lines through ResultSales.
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                {
                    //自动用单品阶梯促销
                    CommonSales.RefreshSingleSkuProm(SelectedCustomer, ucSalesRowList1.SalesItemList, null, ref ResultSales, objDetail, true);
                    if (ResultSales != null && ResultSales.Count > 0)
                    {
                        // isFindProm later stops RefreshCustPrice from overriding the prices a
                        // step promotion produced.
                        isFindProm = true;
                        //合并销售设置
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.BySku)
                        {
                            // Result lines are grouped by item code and sales price, and each
                            // group's quantities are summed. With results A@10 ×1 and A@10 ×2 and
                            // an existing row A@10 ×3, the existing row becomes ×6 and no new row
                            // is added.
                            ResultSales.Select(p => new { p.ItemCode, p.SalesPrice }).Distinct().ToList().ForEach(item =>
                            {
                                var saleLst = ResultSales.FindAll(sale => sale.ItemCode == item.ItemCode && sale.SalesPrice == item.SalesPrice);
                                var sumQty = saleLst.Sum(sale => sale.SalesQty);
                                var dt = ucSalesRowList1.SalesItemList.Find(sku => sku.ItemCode == item.ItemCode && sku.SalesPrice == item.SalesPrice);
                                if (dt != null)
                                {
                                    dt.SalesQty += sumQty;
                                    if (dt.SalesPromList != null && dt.SalesPromList.Count > 0)
                                    {
                                        // The first promotion record's sales and item quantities
                                        // are kept equal to the row's new total.
                                        dt.SalesPromList[0].salesQty = dt.SalesPromList[0].itemQty = dt.SalesQty;
                                    }
                                }
                                else
                                {
                                    // A deep clone of the group's first line is added, so the new
                                    // row shares no references with ResultSales; its quantity is
                                    // the group total.
                                    SalesDetailMaster temp = ObjClone<SalesDetailMaster>.DeepClone(saleLst[0]);
                                    temp.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                                    temp.SalesQty = sumQty;
                                    if (temp.SalesPromList != null && temp.SalesPromList.Count > 0)
                                    {
                                        temp.SalesPromList[0].salesQty = temp.SalesPromList[0].itemQty = temp.SalesQty;
                                    }
                                    AddNewUCSalesRow(temp, true);
                                }
                            });
                        }
                        else
                        {
                            ResultSales.ForEach(p =>
                            {
                                // Without merging, each result line is appended in order and
                                // numbered from the current row count.
                                p.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                                AddUCSalesRow(p, true);
                            });
                        }

                    }
                }
                //自动调价按金额促销
                if (SalesMode && SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount)
                {
                    CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucSalesRowList1.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.ShopDisAmt), objDetail);
                }

                //获取所有销售小票明细非新加价商品(会员价都取批发价)
                List<SalesDetailMaster> reslut = ucSalesRowList1.SalesItemList.FindAll(p=>SalesMode&&!p.IsDiscount&&p.AllowChangeQtyAmt&&p.PromType != PromTypeEnum.BuyAmtPayReturn);
                //零售状态下,则将商品的价格换成批发价格
                if (SalesMode && !objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && objDetail.PromType != PromTypeEnum.BuyAmtPayReturn && !isFindProm)
                {
                    // Customer repricing runs only when the new line meets the same conditions and
                    // no step promotion was found for it.
                    CommonSales.RefreshCustPrice(reslut, SelectedCustomer, objDetail);
                }

            }

            objDetail.UnitName = obj.UnitName;
            // Once pricing is final, the selling, original and shop prices are aligned to
            // SalesPrice.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            // The new line takes the next line number after the rows already listed, or 1 when
            // there is no list.
            if (ucSalesRowList1.SalesItemList != null)
            {
                objDetail.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
            }
            else
            {
                objDetail.LineNo = 1;
            }
            if (obj.FlagType == MeasureFlagType.Supervise)
            {
                // Supervised items need a code from the modal dialog. Cancelling abandons the
                // whole scan: no row is added, promotions are not refreshed and focus is not
                // returned.
                using (FrmSuperviseCode frm = new FrmSuperviseCode())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        string superviseCode = frm.ReturnValue;
                        // The code is kept in Define5 behind a fixed label.
                        objDetail.Define5 = string.Format("监管码:{0}",superviseCode);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            //明细增加不扣减赠品库存
            if (objDetail.FreeGoods)
            {
                // A free line has every price and amount zeroed and its remark stored in Define4.
                objDetail.SellingPrice = 0M;
                objDetail.SalesPrice = 0M;
                objDetail.OrgSalesPrice = 0M;
                objDetail.ShopSalesPrice = 0M;
                objDetail.SellingAmt = 0M;
                objDetail.OrgSalesAmt = 0M;
                objDetail.Define4 = freeRemark;
                var promGuid = Guid.NewGuid().ToString();
                // A manual promotion record is attached, with discountAmt set to RetailPrice so
                // the given-away value is still recorded. Its campaign id is a new GUID, the code
                // is "M" plus that GUID, and lineNo follows the records already on the line.
                SalesPromMaster m = new SalesPromMaster
                {
                    campaignCode = "M" + promGuid,
                    campaignId = promGuid,
                    campaignName = "手动赠送" + freeRemark,
                    salesDate = objDetail.SalesDate,
                    discountAmt = objDetail.RetailPrice,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    lineNo = objDetail.SalesPromList.Count + 1
                };
                objDetail.SalesPromList.Add(m);
                // Free lines are added with the extra flag set, which separates them from ordinary
                // rows in AddUCSalesRow.
                AddUCSalesRow(objDetail, true, true);
            }
            else
            {
                AddUCSalesRow(objDetail, true);
            }
            
            // After the row is added, promotions are recalculated across the whole ticket for an
            // AddItem operation, and the cursor goes back to the keyword box.
            CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, false, BtnOperateType.AddItem, true);
            this.txtKeyword.Focus();

        }
        /// <summary>
        /// A snapshot of the line, taken just before the weighing dialog opens when retail-fresh
        /// mode is on.
        /// </summary>
        private SalesDetailMaster CurObjDetial { get; set; }
        /// <summary>
        /// True only while the weighing dialog is being shown; RunWeightTaking always clears it on
        /// exit.
        /// </summary>
        private bool OpenWin { get; set; }
        /// <summary>
        /// Returns true once a weight is on objDetail. It returns false when the dialog is
        /// cancelled, when there is no hardware config, or when any exception occurs.
        /// </summary>
        private bool RunWeightTaking(ItemMaster obj,SalesDetailMaster objDetail, bool changeQty, decimal totalWeight)
        {
            try
            {
                HardwareSettingMaster h = SysConfig.GetInstance().G_hardwareConfig;
                if(h != null)
                {
                    // The dialog is used when the scale is set to open at startup, no scale is
                    // linked, the line has a stkmapCode other than "0", or the item's
                    // price/quantity type is one of the three listed. Otherwise the scale reading
                    // is taken directly.
                    if(h.OpenWin==ElecOpenWin.StartUp || !h.LinkElecScale||(!string.IsNullOrEmpty(objDetail.stkmapCode)&&!objDetail.stkmapCode.Equals("0")|| (obj.PriceQtyType == UnPriceQtyType.NoPriceNoQty||obj.PriceQtyType==UnPriceQtyType.OnlyPriceAndQty|| obj.PriceQtyType == UnPriceQtyType.OnlyQty)))
                    {
                        if(SysConfig.GetInstance().SysINIData.IsRetailFresh)
                        {
                            OpenWin = true;
                            CurObjDetial = Clone<SalesDetailMaster>.GetObject(objDetail);
                        }
                        if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                        {
                            if (SysConfig.GetInstance().EntranceMarking && SysConfig.GetInstance().SysINIData.IsRetailFresh)
                            {
                                // On a cancelled dialog with entrance marking and retail-fresh
                                // mode on, the weigh control's unit name is refreshed through
                                // Invoke on the form's thread.
                                this.Invoke(new Action(() => uCTakeWeight.GetUnitName()));
                            }
                            return false;
                        }
                        OpenWin = false;
                    }
                    else
                    {
                       // ReturnWeight fills the quantity from the scale; a zero result falls back
                       // to the same dialog path as above.
                       CommonFormSet.ReturnWeight(objDetail,ucSalesRowList1.SalesItemList,changeQty,totalWeight);
                        if(objDetail.SalesQty == 0)
                        {
                            //第一次启动时，判断数量为０，或者是固定秤 且有手动取重打印小票时收到重量时,是否弹触摸框标志
                            if (SysConfig.GetInstance().SysINIData.IsRetailFresh)
                            {
                                OpenWin = true;
                                CurObjDetial = Clone<SalesDetailMaster>.GetObject(objDetail);
                            }
                            if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                            {
                                if (SysConfig.GetInstance().EntranceMarking && SysConfig.GetInstance().SysINIData.IsRetailFresh)
                                {
                                    this.Invoke(new Action(() => uCTakeWeight.GetUnitName()));
                                }
                                return false;
                            }
                            OpenWin = false;
                        }
                    }
                    return true;
                }
                // A weighed item cannot be handled without hardware settings, so the user is told
                // and false is returned.
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
                return false;
            }
            catch
            {
                // Any exception is swallowed and reported to the caller only as false.
                return false;
            }
            finally//异常的情况下也需要释放标志
            {
                // The flag is cleared here so that neither an early return nor an exception leaves
                // it set.
                OpenWin = false;
            }
        }

        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            // The dialog receives every ticket row, or, when IsRestartElecAccum is on, only the
            // rows whose CheckFlag is false.
            List<SalesDetailMaster> reslut = ucSalesRowList1.SalesItemList;
            if (SysConfig.GetInstance().SysINIData.IsRestartElecAccum)
            {
                reslut = ucSalesRowList1.SalesItemList.FindAll(p => !p.CheckFlag);
            }

            using (FrmTakeWeight frmTakeWeight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, reslut, changeQty, currentSumWeight, obj))
            {

                frmTakeWeight.StartPosition = FormStartPosition.CenterScreen;
                frmTakeWeight.ShowDialog();
                // On OK, the weight is shown on the second screen to three decimals. SalesQty and
                // minPgQty are copied onto the line, and a business log entry records the item,
                // the price to two decimals and the weight.
                if (frmTakeWeight.DialogResult == DialogResult.OK)
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(frmTakeWeight.SalesQty.ToString("N3"));
                    }
                    objDetail.SalesQty = frmTakeWeight.SalesQty;
                    objDetail.minPgQty = frmTakeWeight.MapQty;
                    TLog.Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty));
                    return true;
                }
                else
                {
                    // On cancel, objDetail is left unchanged and the caller decides what to do.
                    return false;
                }
                    
            }
        }

      
    }
}
