/*
 * Handles two cashier-screen actions on the selected sales line: a single-item discount, and a
 * change of quantity or weight. Both read the row from UcSalesRowList into CurrentSalesRow, vet it
 * with CommonSales.CheckCurrentItem and a staff authority lookup, and open a modal dialog. They
 * then write new prices or quantities back onto the SalesDetailMaster. Each successful change is
 * logged with strauthorizer, which is then cleared, and recorded through DjStrOverlay.
 * CommonSales.RefreshAllSalesByProm then recalculates promotions over the whole sale. When
 * SalesMode is false, entered amounts and quantities are negated before use.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
  public partial class FrmScMainExt : BaseForm
    {
        #region 折扣
        /// <summary>
        /// Runs the single-item discount: guard checks, dialog, then either one line is repriced
        /// (modes 0 to 2) or a rate is applied to every line in a prepared list (mode 3).
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // When the head-office linkage config is present and StoreDisc is set, discounts are
            // refused before any row is read.
            if (SysConfig.GetInstance().G_LinkagesConfig != null)
            {
                if (SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
                {
                    DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行优惠！", "总店控制");
                    return;
                }
            }
            HiddenFrmKeyword();
            txtKeyword.Focus();
            #region 判断当前是否有信息
            // CurrentSalesRow is a shared field, so this also updates what other handlers see as
            // the current row.
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                DrasaRia.Common.Voice.DiscountVoice();
            if (CurrentSalesRow == null)
                return;
            SalesDetailMaster DiscountSales = CurrentSalesRow.salesItem;
            if (DiscountSales == null)
                return;
            //电子秤商品不做处理
            if (DiscountSales.ElecBar == true && (!DiscountSales.MeasureFlag.Equals("Z") && !DiscountSales.MeasureFlag.Equals("S")))
                return;
            //折扣商品检查
            string strRtnMsg;
            // An empty message means the check failed silently; the handler just returns.
            if (!CommonSales.CheckCurrentItem(out strRtnMsg, DiscountSales, "", BtnOperateType.DBSales))
            {
                if (!string.IsNullOrEmpty(strRtnMsg))
                    DrasaRiaMessageBox.ShowMsg(strRtnMsg);
                return;
            }
            //不允许打折
            if (DiscountSales.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            {
                // Reached when IsEnjoyVIPPrice is not "1" and IsNdisAlChangePrice is off; the same
                // test filters the batch list below.
                DrasaRiaMessageBox.ShowMsg("商品不可打折.");
                return;
            }
            // With the ValCardNoDis setting, every single-item discount is blocked here, whatever
            // the line.
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.ValCardNoDis)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }
            int PricePos = 0;
            // A null or empty list means no SingleDiscount right, and the handler returns without
            // a message; the list is also handed to the dialog.
            List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(StaffCode, "SingleDiscount", false, ""); //获取是否有单品折扣权限
            if (dicAuthority == null || dicAuthority.Count <= 0)
                return;
            PricePos = 1;
            // Base amount for the discount, e.g. RetailPrice 12.50 × SalesQty 3 = 37.500, kept to
            // three decimals.
            decimal Value = decimal.Round((DiscountSales.RetailPrice * DiscountSales.SalesQty), 3);
            //已存储的金额>0,再折扣时,理应按已存储的金额进行再次折扣;但是整单优惠情况下，存储的已存储的金额等于整单优惠后金额，故需排除
            if (DiscountSales.ElecBarItem && DiscountSales.OrgSalesAmt != 0 && DiscountSales.SingleDiscAmt == 0)
            {
                // ElecBarItem and OrgSalesAmt are set together further down when a discount
                // changed the amount, so this takes up an earlier stored amount as the base.
                Value = DiscountSales.OrgSalesAmt;
            }
            decimal returnValue = 0.00M;
            List<SalesDetailMaster> salesDetailItemList = new List<SalesDetailMaster>();
            // Builds the list for mode 3 from non-free lines that pass the same permission test;
            // when CateDisCoverage is on, lines already carrying a single discount or IsDiscount
            // are left out.
            foreach (SalesDetailMaster salesDetailItem in UcSalesRowList.SalesItemList.FindAll(p => p.FreeGoods == false))
            {
                //不允许打折
                if (salesDetailItem.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
                {
                    continue;
                }
                if (SysConfig.GetInstance().SysINIData.CateDisCoverage == true && (salesDetailItem.SingleDiscAmt != 0 || salesDetailItem.IsDiscount == true))
                    continue;
                salesDetailItemList.Add(salesDetailItem);
            }
            // The dialog receives the base amount, the current line, the candidate list and the
            // authority list; its result is read only on OK.
            using (FrmDiscount frmDis = new FrmDiscount("单品优惠", Value, false, PricePos))
            {
                frmDis.StartPosition = FormStartPosition.CenterParent;
                frmDis.TTLNoDiscountValue = 0.00M;
                frmDis.CurrentSalesDetail = DiscountSales;
                frmDis.SalesDetailItemList = salesDetailItemList;
                frmDis.DicAuthority = dicAuthority;
                frmDis.ShowDialog();
                if (frmDis.DialogResult == DialogResult.OK)
                {
                    // Mode codes, as written into the log below: 0 amount, 1 rate, 2 discount
                    // amount; 3 takes the else branch and applies a rate to the list.
                    int Model = frmDis.IsDiscountAmt;
                    if (Model != 3)
                    {
                        returnValue = frmDis.ReturnValue;
                        DiscountSales.SpecialLimit = false;//折扣品特殊限制标志
                        if (Model == 0 || Model == 2)
                        {
                            if (SalesMode == false)
                            {
                                // In return mode the entered amount is negated; an amount equal to
                                // the stored OrgSalesAmt then ends the handler with no change and
                                // no promotion refresh.
                                returnValue = returnValue * -1;
                            }
                            //如果输入的金额与已存储的金额相等，则说明是同一个，无需做处理
                            if (DiscountSales.OrgSalesAmt != 0 && DiscountSales.OrgSalesAmt == returnValue)
                                return;
                        }
                        //清除原有的促销时间和会员信息
                        CommonSales.ClearSalesByProm(DiscountSales);
                        if (Model == 1)
                        {
                            // In rate mode the entered number is the percent kept, stored as
                            // DiscPriceRate and then turned into an amount: Value 37.500 at 80
                            // gives 37.5 − 37.5 × 0.20 = 30.00.
                            DiscountSales.IsDiscPrice = true; DiscountSales.DiscPriceRate = returnValue;
                            returnValue = decimal.Round(Value - (Value * ((100 - returnValue) / 100)), 2, MidpointRounding.AwayFromZero);
                        }
                        //根据收银账套将抹零规则反馈
                        if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Decimal)
                        {
                            // Rounding follows sRoundType: Decimal uses GetRoundValue, Two rounds
                            // to cents away from zero, and Jiao floors to cents; any other type
                            // leaves the value as entered.
                            returnValue = CommonSales.GetRoundValue(returnValue);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Two)
                        {
                            returnValue = decimal.Round(returnValue, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Jiao)
                        {
                            // Floors toward negative infinity, e.g. 29.996 → 2999 / 100 = 29.99; a
                            // negative return amount such as −29.996 becomes −30.00.
                            returnValue = Math.Floor((returnValue * 100)) / 100;
                        }
                        // Traced: Value 37.500, result 30.00, qty 3 gives SingleDiscAmt 7.50,
                        // SingleDiscPrice 2.500 and a unit price of 10.00 in all four price
                        // fields.
                        decimal tempPrice = 0.00M;
                        //单品优惠金额
                        DiscountSales.SingleDiscAmt = decimal.Round(Value - returnValue, 2);
                        DiscountSales.SingleDiscPrice = Math.Abs(decimal.Round(DiscountSales.SingleDiscAmt / (DiscountSales.SalesQty * 1.0M), 3));
                        tempPrice = Math.Abs(decimal.Round((returnValue / (DiscountSales.SalesQty * 1.0M)), 2));
                        DiscountSales.SellingPrice = tempPrice;
                        DiscountSales.SalesPrice = tempPrice;
                        DiscountSales.OrgSalesPrice = tempPrice;
                        DiscountSales.ShopSalesPrice = tempPrice;
                        // The flags and stored amount are cleared first, then OrgSalesAmt and
                        // ElecBarItem are set only when the amount changed, which is what the
                        // base-amount test above reads next time.
                        DiscountSales.ElecBarItem = false;
                        DiscountSales.ElecBar = false;
                        DiscountSales.OrgSalesAmt = 0.00M;
                        //如果修改前单价不等于修改后单价
                        if (Value != returnValue)
                        {
                            DiscountSales.OrgSalesAmt = returnValue;
                            DiscountSales.ElecBarItem = true;
                        }
                        // A zero per-unit discount records no promotion entry, no logs and no
                        // print overlay.
                        if (DiscountSales.SingleDiscPrice != 0)
                        {
                            DiscountSales.MarkOfPrice = true;
                            string campaignId = Guid.NewGuid().ToString();
                            // A fresh GUID keeps each campaign id and code unique; discountAmt is
                            // the per-unit discount, and lineNo follows the current promotion
                            // count.
                            SalesPromMaster disProm = new SalesPromMaster() { campaignId = campaignId, campaignCode = "SingleDisAmt" + campaignId, campaignName = "单品优惠", limitDateRange = 0, limitCustQty = 0, campaignType = "", salesDate = DiscountSales.SalesDate, salesQty = DiscountSales.SalesQty, itemId = DiscountSales.ItemId, itemCode = DiscountSales.ItemCode, itemName = DiscountSales.ItemName, discountAmt = DiscountSales.SingleDiscPrice, lineNo = DiscountSales.SalesPromList.Count + 1 };
                            DiscountSales.SalesPromList.Add(disProm);
                            Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, DiscountSales.ItemName, DiscountSales.ItemCode, Value, returnValue));
                            DailyOperateLog.SaveOpeLog("9", $"商品:{DiscountSales.ItemName}[{DiscountSales.ItemCode}],原价格:{Value},优惠后价格:{returnValue},优惠方式:{Model}(0:金额,1:比率,2:优惠金额),行号:{DiscountSales.LineNo}", null,strauthorizer);
                            // Cleared after one use, so a captured authorizer is logged against
                            // this change only.
                            strauthorizer = string.Empty;
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(DiscountSales, "6");
                        }
                    }
                    else
                    {
                        // Loops over the dialog's list, not the local one; this skip uses
                        // NoCateDisCountCoverage "1" and SingleDiscAmt > 0, unlike the
                        // CateDisCoverage filter used to build the list.
                        foreach (SalesDetailMaster item in frmDis.SalesDetailItemList)
                        {
                            if (SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage == "1" && (item.SingleDiscAmt > 0 || item.IsDiscount == true))
                                continue;
                            // Reset on each pass because the previous pass turned returnValue into
                            // an amount.
                            returnValue = frmDis.ReturnValue;
                            // Each line gets its own base amount by the same rule as the
                            // single-line path.
                            Value = decimal.Round((item.RetailPrice * item.SalesQty), 3);
                            //已存储的金额>0,再折扣时,理应按已存储的金额进行再次折扣;但是整单优惠情况下，存储的已存储的金额等于整单优惠后金额，故需排除
                            if (item.ElecBarItem && item.OrgSalesAmt != 0 && item.SingleDiscAmt == 0)
                            {
                                Value = item.OrgSalesAmt;
                            }
                            item.SpecialLimit = false;
                            //清除原有的促销时间和会员信息
                            CommonSales.ClearSalesByProm(item);
                            // Mode 3 always treats the dialog value as a rate, so every line is
                            // marked IsDiscPrice.
                            item.IsDiscPrice = true; item.DiscPriceRate = returnValue;
                            returnValue = decimal.Round(Value - (Value * ((100 - returnValue) / 100)), 2, MidpointRounding.AwayFromZero);
                            //根据收银账套将抹零规则反馈
                            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Decimal)
                            {
                                returnValue = CommonSales.GetRoundValue(returnValue);
                            }
                            else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Two)
                            {
                                returnValue = decimal.Round(returnValue, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Jiao)
                            {
                                returnValue = Math.Floor((returnValue * 100)) / 100;
                            }
                            decimal tempPrice = 0.00M;
                            //单品优惠金额
                            item.SingleDiscAmt = decimal.Round(Value - returnValue, 2);
                            item.SingleDiscPrice = Math.Abs(decimal.Round(item.SingleDiscAmt / (item.SalesQty * 1.0M), 3));
                            tempPrice = Math.Abs(decimal.Round((returnValue / (item.SalesQty * 1.0M)), 2));
                            item.SellingPrice = tempPrice;
                            item.SalesPrice = tempPrice;
                            item.OrgSalesPrice = tempPrice;
                            item.ShopSalesPrice = tempPrice;
                            item.ElecBarItem = false;
                            item.ElecBar = false;
                            item.OrgSalesAmt = 0.00M;
                            //如果修改前单价不等于修改后单价
                            if (Value != returnValue)
                            {
                                item.OrgSalesAmt = returnValue;
                                item.ElecBarItem = true;
                            }
                            if (item.SingleDiscPrice != 0)
                            {
                                item.MarkOfPrice = true;
                                string campaignId = Guid.NewGuid().ToString();
                                SalesPromMaster disProm = new SalesPromMaster() { campaignId = campaignId, campaignCode = "SingleDisAmt" + campaignId, campaignName = "单品优惠", limitDateRange = 0, limitCustQty = 0, campaignType = "", salesDate = item.SalesDate, salesQty = item.SalesQty, itemId = item.ItemId, itemCode = item.ItemCode, itemName = item.ItemName, discountAmt = item.SingleDiscPrice, lineNo = item.SalesPromList.Count + 1 };
                                item.SalesPromList.Add(disProm);
                                Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, item.ItemName, item.ItemCode, Value, returnValue));
                                DailyOperateLog.SaveOpeLog("9", $"商品:{item.ItemName}[{item.ItemCode}],原价格:{Value},优惠后价格:{returnValue},优惠方式:{Model}(0:金额,1:比率,2:优惠金额),行号:{item.LineNo}", null,strauthorizer);
                                strauthorizer = string.Empty;
                                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(item, "6");
                            }
                        }
                    }
                    // Runs after either branch on OK, but not after the equal-amount early return
                    // above.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.DBSales, true);
                }				
            }
            #endregion
            // Focus returns to the keyword box whether or not the dialog was confirmed.
            txtKeyword.Focus();
        }
        #endregion
        #region 改数量
        /// <summary>
        /// Changes the quantity of the current line: weighed lines are re-weighed through
        /// RunWeightTaking, and other lines go through FrmDiscountDetail with a stock check before
        /// ChangeCurrentSales.
        /// </summary>
        private void btnChangeQtyClick(object sender, EventArgs e)
        {
            txtKeyword.Focus();
            #region 判断当前是否有信息
            //判断当前是否有商品明细
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                DrasaRia.Common.Voice.UpQtyVoice();
            if (CurrentSalesRow == null)
            {
                txtKeyword.Focus();
                return;
            }
            SalesDetailMaster ckSelObj = CurrentSalesRow.salesItem;
            if (ckSelObj == null)
            {
                txtKeyword.Focus();
                return;
            }
            //检查
            string strRtnMsg;
            // Same gate as the discount, with the "数量" label and the UpQty operation type.
            if (!CommonSales.CheckCurrentItem(out strRtnMsg, ckSelObj, "数量", BtnOperateType.UpQty))
            {
                if (!string.IsNullOrEmpty(strRtnMsg))
                    DrasaRiaMessageBox.ShowMsg(strRtnMsg);
                txtKeyword.Focus();
                return;
            }
            //数量影响配码
            if (!string.IsNullOrEmpty(ckSelObj.stkmapCode) && ((ckSelObj.stkmapCode.Equals("1") && (ckSelObj.mapCodeQty == null || ckSelObj.mapCodeQty == 0)) || ckSelObj.stkmapCode.Equals("2")))
            {
                // A stkmapCode of "2", or "1" with a null or zero mapCodeQty, leaves the line
                // unchanged without a message.
                txtKeyword.Focus();
                return;
            }
            //原本是拼组主品,现在是赠品
            if (ckSelObj.FreeGoods && !string.IsNullOrEmpty(ckSelObj.GroupId))
            {
                // Free lines that belong to a group are not editable here.
                txtKeyword.Focus();
                return;
            }
            // Coalesced to empty so the Equals calls below cannot hit a null.
            string MapCode = ckSelObj.mapCode ?? "";
            string stkMapCode = ckSelObj.stkmapCode ?? "";

            string strMsg;
            #region 记重商品
            // The weighed path is taken for MeasureFlag "Z" when there is no mapCode or stkmapCode
            // is "0".
            if (ckSelObj.MeasureFlag.Equals("Z") && (string.IsNullOrEmpty(MapCode) || stkMapCode.Equals("0")))
            {
                // Weighed lines with ElecBar set are left unchanged.
                if (ckSelObj.ElecBar)
                {
                    txtKeyword.Focus();
                    return;
                }
                decimal sumSalesQty = 0;
                decimal OldQty = ckSelObj.SalesQty;
                decimal OldPrice = ckSelObj.ShopSalesPrice;
                // OldSalesQty is saved before weighing here, but after the change in the other
                // branch.
                ckSelObj.OldSalesQty = ckSelObj.SalesQty;

                List<SalesDetailMaster> Ulsdmset = UcSalesRowList.SalesItemList.FindAll(p => p.MeasureFlag.Equals("Z"));
                if (Ulsdmset.Count > 1)
                {
                    Ulsdmset.ForEach(p => {
                        sumSalesQty += p.SalesQty + p.VirtualTare;
                    });
                    sumSalesQty = sumSalesQty - OldQty;
                }
                else
                {
                    sumSalesQty = 0;
                }
                TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，原重量为：{2},原来的价格为{3}", StaffCode, ckSelObj.ItemName, OldQty, OldPrice));
                ItemMaster ItemInfo = null;
                // Fills ItemInfo by ref; a null result ends the handler before weighing.
                CommonSales.GetItemWriteBack(ref ItemInfo, ckSelObj, true);
                if (ItemInfo == null)
                {
                    txtKeyword.Focus();
                    return;
                }

                // On a false result the stock check and ChangeCurrentSales are skipped, yet the
                // weight logs below still run.
                if (RunWeightTaking(ItemInfo, ckSelObj, true, sumSalesQty))
                {
                    // The stock check applies when negative stock is not allowed and the item is
                    // tracked (IsStock 1), of type "G", or mapped with stkmapCode "1" and a
                    // positive mapCodeQty; here it runs in return mode too.
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales && (ckSelObj.IsStock == 1 || ckSelObj.ItemType.Equals("G")
                    || !string.IsNullOrEmpty(ckSelObj.stkmapCode) && (ckSelObj.stkmapCode ?? "").Equals("1") && !string.IsNullOrEmpty(ckSelObj.mapCode) && ckSelObj.mapCodeQty > 0))
                    {
                        // Checks a deep clone so the live list is not touched; on failure SalesQty
                        // is put back to OldQty.
                        if (!CommonSales.CompareAllQty(DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcSalesRowList.SalesItemList), BaseForm.SalesMode, out strMsg))
                        {
                            ckSelObj.SalesQty = OldQty;
                            if (!string.IsNullOrEmpty(strMsg))
                            {
                                DrasaRiaMessageBox.ShowMsg(strMsg);
                            }
                            txtKeyword.Focus();
                            return;
                        }
                    }
                    // These hold the values after weighing and are passed to ChangeCurrentSales as
                    // the new price and quantity, negated in return mode.
                    decimal OldSalesPrice = ckSelObj.ShopSalesPrice;
                    decimal OldSalesQty = ckSelObj.SalesQty;
                    if (SalesMode == false)
                    {
                        OldSalesQty = -OldSalesQty;
                    }
                    // Dynamic attributes rebuild Define5, rebind the row and flag AginCalcKouWei
                    // for recalculation.
                    if (ckSelObj.DynamicAttrList != null && ckSelObj.DynamicAttrList.Count > 0)
                    {
                        ckSelObj.Define5 = CommonSales.GetDynamicAttr(null, ckSelObj.DynamicAttrList);
                        CurrentSalesRow.SetDataSource(ckSelObj);
                        ckSelObj.AginCalcKouWei = true;
                    }
                    if (!CommonSales.ChangeCurrentSales(ckSelObj, OldPrice, OldQty, OldSalesPrice, OldSalesQty, false))
                    {
                        txtKeyword.Focus();
                        return;
                    }
                }
                // Logs and the operation record run even when RunWeightTaking returned false.
                TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，更改后重量为：{2},后价格为：{3},", StaffCode, ckSelObj.ItemName, ckSelObj.SalesQty, ckSelObj.ShopSalesPrice));
                DailyOperateLog.SaveOpeLog("3", $"商品:{ckSelObj.ItemName}[{ckSelObj.ItemCode}],原价格:{OldPrice},修改后价格:{ckSelObj.ShopSalesPrice},原数量:{OldQty},修改后数量:{ckSelObj.SalesQty},行号:{ckSelObj.LineNo}", null, strauthorizer);
                strauthorizer = string.Empty;
            }
            else
            #endregion
            {
                // The non-weighed path refuses ElecBar lines unless MeasureFlag is "Z" or "S".
                if (ckSelObj.ElecBar && (!ckSelObj.MeasureFlag.Equals("Z") && !ckSelObj.MeasureFlag.Equals("S")))
                {
                    txtKeyword.Focus();
                    return;
                }
                // Without the Qty right the handler returns silently.
                List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(StaffCode, "Qty", false, "");//获取是否有数量权限
                if (dicAuthority == null || dicAuthority.Count <= 0)
                {
                    txtKeyword.Focus();
                    return;
                }
                string remark = "修改商品数量，单价-" + ckSelObj.ItemName;
                decimal Value = 0.00M;
                // The stored amount wins when set; otherwise it is price × quantity, e.g. 4.50 × 2
                // = 9.00.
                if (ckSelObj.ElecBarItem && ckSelObj.OrgSalesAmt != 0)
                {
                    Value = ckSelObj.OrgSalesAmt;
                }
                else
                {
                    Value = ckSelObj.ShopSalesPrice * ckSelObj.SalesQty;
                }
                decimal OldPrice = ckSelObj.ShopSalesPrice;
                decimal OldQty = ckSelObj.SalesQty;
                List<StoreDictItemMaster> OldLstDicItem = ckSelObj.LstDicItem;
                // The dialog gets retail price, shop price, amount, quantity, the line and the
                // authority list; LstSales gives it the whole sale.
                using (FrmDiscountDetail frmDis = new FrmDiscountDetail(remark, ckSelObj.RetailPrice, ckSelObj.ShopSalesPrice, Value, ckSelObj.SalesQty, true, ckSelObj, dicAuthority, false))
                {
                    frmDis.StartPosition = FormStartPosition.CenterParent;
                    frmDis.ShowInTaskbar = false;
                    frmDis.LstSales = UcSalesRowList.SalesItemList;
                    frmDis.ShowDialog();
                    if (frmDis.DialogResult == DialogResult.OK)
                    {
                        // Only in sale mode: the proposed ReturnQty is set on the matching line in
                        // a deep clone, and a failed CompareAllQty aborts with the live line
                        // unchanged.
                        if (BaseForm.SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales
                        && (ckSelObj.IsStock == 1 || ckSelObj.ItemType.Equals("G")
                        || !string.IsNullOrEmpty(ckSelObj.stkmapCode) && (ckSelObj.stkmapCode ?? "").Equals("1") && !string.IsNullOrEmpty(ckSelObj.mapCode) && ckSelObj.mapCodeQty > 0))
                        {
                            List<SalesDetailMaster> SalesDetailMasterset = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcSalesRowList.SalesItemList);
                            SalesDetailMaster SalesDetailMaster = SalesDetailMasterset.Find(p => p.id.Equals(ckSelObj.id));
                            SalesDetailMaster.SalesQty = frmDis.ReturnQty;
                            if (!CommonSales.CompareAllQty(SalesDetailMasterset, BaseForm.SalesMode, out strMsg))
                            {
                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(strMsg);
                                }
                                txtKeyword.Focus();
                                return;
                            }
                        }

                        // Negated in return mode before ChangeCurrentSales and the minPgQty
                        // update.
                        decimal ReturnQty = frmDis.ReturnQty;
                        if (SalesMode == false)
                        {
                            ReturnQty = -ReturnQty;
                        }
                        ckSelObj.Define3 = frmDis.ReturnReMark;
                        //存放的动态属性
                        ckSelObj.DynamicAttrList = frmDis.ReturnDynamicAttrList;
                        if (frmDis.ReturnDynamicAttrList != null && frmDis.ReturnDynamicAttrList.Count > 0)
                        {
                            ckSelObj.Define5 = CommonSales.GetDynamicAttr(null, frmDis.ReturnDynamicAttrList);
                            CurrentSalesRow.SetDataSource(ckSelObj);
                            ckSelObj.AginCalcKouWei = true;
                        }
                        ckSelObj.LstDicItem = frmDis.TransDicItem;
                        // This is a reference comparison, so any new list object from the dialog
                        // sets AginCalcDicItem, even with equal contents.
                        ckSelObj.AginCalcDicItem = OldLstDicItem != ckSelObj.LstDicItem;
                        // Batch recalculation is flagged only when the line has more than one
                        // batch.
                        ckSelObj.AginCalcBatch = ckSelObj.LstBatchs != null && ckSelObj.LstBatchs.Count > 1 ? true : false;
                        // A false result aborts before minPgQty, the logs, the print overlay and
                        // the promotion refresh.
                        if (!CommonSales.ChangeCurrentSales(ckSelObj, OldPrice, OldQty, frmDis.ReturnPrice, ReturnQty, frmDis.ReturnUpdatePrice))
                        {
                            txtKeyword.Focus();
                            return;
                        }
                        // A null mapCodeQty also passes this test and yields 0; otherwise, e.g., 3
                        // × 6 = 18, which is negative in return mode.
                        if (ckSelObj.mapCodeQty != 0 && stkMapCode.Equals("1"))
                        {
                            ckSelObj.minPgQty = ReturnQty * ckSelObj.mapCodeQty.GetValueOrDefault();
                        }
                        // Records the quantity before this change for later use.
                        ckSelObj.OldSalesQty = OldQty;
                        Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.", StaffCode, ckSelObj.ItemName, ckSelObj.ItemCode, OldQty, OldPrice, ckSelObj.SalesQty, ckSelObj.ShopSalesPrice));
                        DailyOperateLog.SaveOpeLog("3", $"商品:{ckSelObj.ItemName}[{ckSelObj.ItemCode}],原价格:{OldPrice},修改后价格:{ckSelObj.ShopSalesPrice},原数量:{OldQty},修改后数量:{ckSelObj.SalesQty},行号:{ckSelObj.LineNo}", null,strauthorizer);
                        // Cleared so the authorizer is tied to this change only.
                        strauthorizer = string.Empty;
                    }
                }
            }
            // Reached after either path, including a cancelled dialog or a failed weighing, and
            // tagged "8" where the discount uses "6".
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(ckSelObj, "8");
            // Promotions over the whole sale are recalculated with the UpQty operation type.
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.UpQty, true);
            txtKeyword.Focus();
            #endregion
        }
        #endregion
    }
}
