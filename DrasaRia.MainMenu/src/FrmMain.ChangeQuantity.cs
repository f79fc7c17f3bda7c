/*
 * Handles the change-quantity button on the sales screen and pushes sales totals to
 * customer-facing screens. The button handler takes the selected row and runs guard checks.
 * Weighed items without a map code, or with stkmapCode "0", are re-weighed. Other items go through
 * a FrmDiscountDetail dialog. Both paths log the change, update the two-line LED display and rerun
 * promotions via CommonSales. The two refresh methods compute the payable amount and discount
 * totals from ucSalesRowList1.SalesItemList and pass them to a screen's BindDataSource.
 * BaseForm.SalesMode (sale versus return) and BaseForm.strauthorizer are shared state, and
 * strauthorizer is cleared after each operation log.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;

using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 修改数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnChangeQtyClick(object sender, EventArgs e)
        {
            txtKeyword.Focus();
            // Stored in the form's CurrentUCSalesRow so later steps (SetDataSource) rebind this
            // same row after its data changes.
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            // The button voice plays when the config flag is "1", before the null-row check, so it
            // sounds even when no row is selected.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.UpQtyVoice();
            }
            if (CurrentUCSalesRow == null)
            {
                txtKeyword.Focus(); return;
            }
            #region UCSalesRow
            SalesDetailMaster salesItem = CurrentUCSalesRow.salesItem; ;
            if (salesItem == null)
            {
                txtKeyword.Focus();
                return;
            }
            string strCheckCurrItemMsg;
            // CheckCurrentItem decides whether this line's quantity may be edited for the 修改数量
            // operation; a false result with an empty message aborts without any prompt.
            if (!CommonSales.CheckCurrentItem(out strCheckCurrItemMsg, salesItem, @"数量", BtnOperateType.修改数量))
            {
                if (!string.IsNullOrEmpty(strCheckCurrItemMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strCheckCurrItemMsg);
                }
                txtKeyword.Focus();
                return;
            }
            if (salesItem.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg(@"已经是限时促销商品", @"提示");
                txtKeyword.Focus();
                return;
            }
            // Since && binds tighter than ||, this exits silently when stkmapCode is "2", or when
            // it is "1" with a null or zero mapCodeQty (GetValueOrDefault turns null into 0).
            if (!string.IsNullOrEmpty(salesItem.stkmapCode) && (salesItem.stkmapCode.Equals("1") && salesItem.mapCodeQty.GetValueOrDefault() == 0 || salesItem.stkmapCode.Equals("2")))
            {
                txtKeyword.Focus();
                return;
            }
            if (salesItem.FreeGoods && !string.IsNullOrEmpty(salesItem.GroupId))
            {
                txtKeyword.Focus();
                return;
            }

            // Null map codes become "" so the Equals calls below can run on them.
            string strmapCode = salesItem.mapCode == null ? "" : salesItem.mapCode;
            string strstkmapCode = salesItem.stkmapCode == null ? "" : salesItem.stkmapCode; //一码关联库存使用
            // Only weighed items ("Z") with no map code, or with stkmapCode "0", take the weighing
            // path; other "Z" items fall through to the dialog path further down.
            if (salesItem.MeasureFlag.Equals(@"Z"))
            {
                if (string.IsNullOrEmpty(strmapCode) || strstkmapCode.Equals("0"))
                {
                    if (salesItem.ElecBar)
                    {
                        txtKeyword.Focus();
                        return;
                    }
                    //修改数量前处理以下特殊设置
                    decimal sumSalesQty = 0;
                    decimal SalesQty = salesItem.SalesQty;
                    decimal ShopSalesPrice = salesItem.ShopSalesPrice;

                    // The pre-weighing quantity is recorded before RunWeightTaking can change
                    // SalesQty.
                    salesItem.OldSalesQty = salesItem.SalesQty;
                    List<SalesDetailMaster> arry = ucSalesRowList1.SalesItemList.FindAll(p => p.MeasureFlag.Equals(@"Z"));
                    if (arry.Count > 1)
                    {
                        arry.ForEach(p => sumSalesQty += p.SalesQty + p.VirtualTare);
                        sumSalesQty = sumSalesQty - SalesQty;
                    }
                    else
                    {
                        sumSalesQty = 0;
                    }
                    TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，原重量为：{2},原来的价格为{3}", StaffCode, salesItem.ItemName, SalesQty, ShopSalesPrice));
                    ItemMaster itemData = null;
                    // GetItemWriteBack fills itemData through the ref argument; when it stays null
                    // there is nothing to weigh against, so the handler exits.
                    CommonSales.GetItemWriteBack(ref itemData, salesItem, true);
                    if (itemData == null)
                    {
                        txtKeyword.Focus(); return;
                    }
                    // When weighing is not accepted, the stock check and price update are skipped,
                    // but the before/after logs, LED update and promotion rerun below still run.
                    if (RunWeightTaking(itemData, salesItem, true, sumSalesQty))
                    {

                        // Stock is checked only when negative-stock sales are off. CompareAllQty
                        // works on a deep clone of the list, so the check cannot alter live rows;
                        // on failure SalesQty is put back to the weight captured before weighing.
                        if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            #region
                            // The check covers stocked items, item type "G", and stkmapCode "1"
                            // lines that have a map code and a positive mapCodeQty.
                            if ((salesItem.IsStock == 1 || salesItem.ItemType.Equals("G")) || (!string.IsNullOrEmpty(salesItem.stkmapCode) && (salesItem.stkmapCode ?? "").Equals("1") && !string.IsNullOrEmpty(salesItem.mapCode) && salesItem.mapCodeQty > 0))
                            {
                                if (!CommonSales.CompareAllQty(DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(ucSalesRowList.SalesItemList), BaseForm.SalesMode, out string strBonusMsg))
                                {
                                    salesItem.SalesQty = SalesQty;
                                    // 提示信息
                                    if (!string.IsNullOrEmpty(strBonusMsg))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(strBonusMsg);
                                    }
                                    txtKeyword.Focus();
                                    return;
                                }
                            }
                            #endregion
                        }
                        // These are the post-weighing values. In return mode the quantity is
                        // negated, e.g. 0.8 becomes −0.8, before going to ChangeCurrentSales.
                        decimal _ShopSalesPrice = salesItem.ShopSalesPrice;
                        decimal _SalesQty = salesItem.SalesQty;
                        //如果是退货则数量是负数
                        if (!BaseForm.SalesMode)
                        {
                            _SalesQty = -_SalesQty;
                        }
                        //动态属性是否在更改数量后变化
                        if (salesItem.DynamicAttrList != null && salesItem.DynamicAttrList.Count > 0)
                        {
                            salesItem.Define5 = CommonSales.GetDynamicAttr(null, salesItem.DynamicAttrList);
                            CurrentUCSalesRow.SetDataSource(salesItem);
                            salesItem.AginCalcKouWei = true;
                        }
                        // ChangeCurrentSales gets the old and new price/quantity pairs. When it
                        // returns false, batches and promotions are refreshed and the handler
                        // exits before the after-change logs; on success it falls through to them.
                        if (!CommonSales.ChangeCurrentSales(salesItem, ShopSalesPrice, SalesQty, _ShopSalesPrice, _SalesQty, false))
                        {
                            salesItem.AginCalcBatch = salesItem.LstBatchs != null && salesItem.LstBatchs.Count > 1;
                            //刷新批次参数
                            CommonSales.RereshBatchs(salesItem);
                            // 重新根据促销计算
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.修改数量, true);
                            txtKeyword.Focus();
                            return;
                        }
                        // AginCalcBatch is true only when the line has more than one batch.
                        salesItem.AginCalcBatch = salesItem.LstBatchs != null && salesItem.LstBatchs.Count > 1;
                        CommonSales.RereshBatchs(salesItem);
                    }
                    // The after-change log pairs with the one written before weighing; the
                    // operation log records the authorizer, which is then cleared so it is not
                    // attached to a later entry.
                    TLog.Log.SaveLogByElec(string.Format("用户：{0},对记重商品{1}重新修改重量，更改后重量为：{2},后价格为：{3},", StaffCode, salesItem.ItemName, salesItem.SalesQty, salesItem.ShopSalesPrice));
                    DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                        salesItem.ItemName, salesItem.ItemCode, ShopSalesPrice, salesItem.ShopSalesPrice, SalesQty, salesItem.SalesQty, salesItem.LineNo), null, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = string.Empty;
                    //商品2行LED设置
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "8");
                    // 重新根据促销计算
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.修改数量, true);
                    txtKeyword.Focus();
                    return;
                }
            }

            // Electronic-barcode items are blocked here unless they are weighed ("Z") or flagged
            // "S".
            if (salesItem.ElecBar && !salesItem.MeasureFlag.Equals(@"Z") && !salesItem.MeasureFlag.Equals("S"))
            {
                txtKeyword.Focus();
                return;
            }
            // Quantity rights for this staff code; a null or empty list ends the handler silently,
            // otherwise the list goes to the dialog.
            List<System.Collections.DictionaryEntry> lstAuthority = CommonSales.GetAuthority(StaffCode, @"Qty", false);
            if (lstAuthority == null || lstAuthority.Count <= 0)
            {
                txtKeyword.Focus();
                return;
            }
            string strMsgMemo = @"修改商品数量，单价-" + salesItem.ItemName;
            // Despite its name, priceByOne holds the line amount: OrgSalesAmt for
            // electronic-barcode items when it is nonzero, else price × quantity, e.g. 12.50 × 3 =
            // 37.50.
            decimal priceByOne = new decimal(0.00);
            if (salesItem.ElecBarItem && salesItem.OrgSalesAmt != 0.00m)
            {
                priceByOne = salesItem.OrgSalesAmt;
            }
            else
            {
                priceByOne = (salesItem.ShopSalesPrice) * (salesItem.SalesQty);
            }
            // The original price and quantity are kept for ChangeCurrentSales and for both logs.
            decimal ShopSalesPrice0 = salesItem.ShopSalesPrice;
            decimal SalesQty0 = salesItem.SalesQty;
            // 调前辅料
            List<StoreDictItemMaster> tmpLstDicItem = salesItem.LstDicItem;
            using (FrmDiscountDetail frmDis = new FrmDiscountDetail(strMsgMemo, salesItem.RetailPrice, salesItem.ShopSalesPrice, priceByOne,
                salesItem.SalesQty, true, salesItem, lstAuthority))
            {
                frmDis.StartPosition = FormStartPosition.CenterParent;//设置窗体在父窗体上显示的位置
                frmDis.ShowInTaskbar = false;   //设置该窗体不显示在任务栏上
                frmDis.LstSales = ucSalesRowList1.SalesItemList;
                // Only an OK result applies changes. On cancel, control still reaches the LED
                // update and promotion rerun at the end.
                frmDis.ShowDialog();

                if (frmDis.DialogResult == DialogResult.OK)
                {
                    decimal tmpReturnPrice = frmDis.ReturnPrice;
                    decimal tmpReturnQty = frmDis.ReturnQty;
                    bool tmpUpdatePrice = frmDis.ReturnUpdatePrice;
                    // 计算数量与买赠赠送数量
                    if (BaseForm.SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                    {
                        #region
                        // Since && binds tighter than ||, this matches stocked items, type "G", or
                        // stkmapCode "1" lines with a map code and a positive mapCodeQty.
                        if ((salesItem.IsStock == 1 || salesItem.ItemType.Equals("G")) || (!string.IsNullOrEmpty(salesItem.stkmapCode) && (salesItem.stkmapCode ?? "").Equals("1")) && !string.IsNullOrEmpty(salesItem.mapCode) && salesItem.mapCodeQty > 0)
                        {
                            List<SalesDetailMaster> SalesItems = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(ucSalesRowList.SalesItemList);
                            SalesItems.Find(p => p.id.Equals(salesItem.id)).SalesQty = tmpReturnQty;
                            if (!CommonSales.CompareAllQty(SalesItems, BaseForm.SalesMode, out string strBonusMsg))
                            {
                                // 提示信息
                                if (!string.IsNullOrEmpty(strBonusMsg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(strBonusMsg);
                                }
                                txtKeyword.Focus(); return;
                            }
                        }
                        #endregion
                    }

                    // 如果是退货则数量是负数
                    if (!BaseForm.SalesMode)
                    {
                        // The negation comes after the stock check, so that check always sees the
                        // quantity as entered in the dialog.
                        tmpReturnQty = -tmpReturnQty;
                    }

                    // Define3 and DynamicAttrList are overwritten even when the dialog returns
                    // none. Define1 is also filled when the store TradeType equals "1", compared
                    // case-insensitively.
                    salesItem.Define3 = frmDis.ReturnReMark;
                    salesItem.DynamicAttrList = frmDis.ReturnDynamicAttrList;
                    if (frmDis.ReturnDynamicAttrList != null && frmDis.ReturnDynamicAttrList.Count > 0)
                    {
                        if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "1", true) == 0)
                        {
                            salesItem.Define1 = CommonSales.GetDynamicAttr(null, frmDis.ReturnDynamicAttrList);
                        }
                        salesItem.Define5 = CommonSales.GetDynamicAttr(null, frmDis.ReturnDynamicAttrList);
                        CurrentUCSalesRow.SetDataSource(salesItem);
                        salesItem.AginCalcKouWei = true;
                    }
                    #region 如果辅料发生变化，需要重新计价
                    salesItem.LstDicItem = frmDis.TransDicItem;
                    salesItem.AginCalcDicItem = tmpLstDicItem != salesItem.LstDicItem;
                    #endregion
                    // 重新计算批次
                    salesItem.AginCalcBatch = salesItem.LstBatchs != null && salesItem.LstBatchs.Count > 1;
                    //旅行社导游推销
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.旅行社类 && frmDis.LstSalesman != null && frmDis.LstSalesman.Count > 0)
                    {
                        // For travel-agency trade type, TsBonus is reset and then recalculated
                        // once per salesman chosen in the dialog.
                        salesItem.TsBonus = null;
                        frmDis.LstSalesman.ForEach(t =>
                        {
                            //计算提成
                            CommonSales.CalcTravelagencyBonus(salesItem, t.Id);
                        });
                    }

                    // A false result exits before logging and before the final LED update and
                    // promotion rerun.
                    if (!CommonSales.ChangeCurrentSales(salesItem, ShopSalesPrice0, SalesQty0, tmpReturnPrice, tmpReturnQty, tmpUpdatePrice))
                    {
                        txtKeyword.Focus(); return;
                    }
                    if (salesItem.mapCodeQty != 0 && strstkmapCode.Equals("1"))
                    {
                        // For stkmapCode "1" lines, minPgQty is the new quantity times mapCodeQty:
                        // 3 × 6 = 18, or −18 in return mode.
                        salesItem.minPgQty = tmpReturnQty * salesItem.mapCodeQty.GetValueOrDefault();
                    }
                    salesItem.OldSalesQty = SalesQty0;
                    TLog.Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.", StaffCode,
                        salesItem.ItemName, salesItem.ItemCode, SalesQty0, ShopSalesPrice0, salesItem.SalesQty, salesItem.ShopSalesPrice));
                    DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                        salesItem.ItemName, salesItem.ItemCode, ShopSalesPrice0, salesItem.ShopSalesPrice, SalesQty0, salesItem.SalesQty, salesItem.LineNo), null, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = string.Empty;
                }
            }
            #endregion

            //商品2行LED设置
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "8");
            // 重新根据促销计算
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.修改数量, true);
            // The dialog path ends here whether the dialog was confirmed or cancelled; the LED
            // update and promotion rerun above run in both cases.
            txtKeyword.Focus();
        }

        /// <summary>
        /// Sends the rows, the first visible line number and the payable amount to the second
        /// screen. SalesAmt, RoundAmt and DiscountAmt are filled only when the caller passed
        /// SalesAmt as zero.
        /// </summary>
        public void RefreshSecondScreen(ScreenTransferData transferData)
        {
            if (SysConfig.GetInstance().G_frmSecondScreen != null)
            {
                int lineno = 0;
                List<SalesDetailMaster> lst = new List<SalesDetailMaster>();
                // With no child controls, an empty list and line number 0 are sent. If the first
                // control is not a UCSalesRow, the full list is sent with line number 0.
                if (ucSalesRowList1.Controls.Count > 0)
                {
                    lst = ucSalesRowList1.SalesItemList;
                    //销售不是从第一行开始的，计算行号时会不准，故此处获取
                    if (ucSalesRowList1.Controls[0] is UCSalesRow)
                    {
                        UCSalesRow ucSales = (UCSalesRow)ucSalesRowList1.Controls[0];
                        if (ucSales != null)
                        {
                            lineno = ucSales.salesItem.LineNo;
                        }
                    }
                }
                // Payable amount is |total| minus the full-reduction markdowns. A total of −50
                // with 5 markdown gives 45; a deposit of 20 then leaves 25. The deposit is
                // subtracted only when there are rows and the amount is not negative, so the
                // result can drop below zero.
                decimal CusRealSalesAmt = Math.Abs(ucSalesRowList1.ShopTTLSalesAmt) - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                //20200520 预订单定金
                decimal advanceOrderAmt = new decimal(0.00);
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    // The deposit comes from the first AdvanceOrder entry's Value.
                    advanceOrderAmt = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0 && CusRealSalesAmt >= 0)
                    CusRealSalesAmt = CusRealSalesAmt - advanceOrderAmt;
                if (transferData.SalesAmt == 0.0m)
                {
                    // Return mode negates the shown amount, e.g. 25 becomes −25. The
                    // CusRealSalesAmt passed to BindDataSource stays positive.
                    transferData.SalesAmt = BaseForm.SalesMode ? CusRealSalesAmt : -CusRealSalesAmt;
                    transferData.RoundAmt = ucSalesRowList1.RoundAmt;
                    //表头参数
                    decimal adCutWayAmt = 0;
                    List<SalesDetailMaster> raiseReduceItems = ucSalesRowList1.SalesItemList.FindAll(p => p.FreeGoods);
                    if (raiseReduceItems != null && raiseReduceItems.Count > 0)
                    {
                        // Free goods count as discount at retail value, e.g. 2 × 3.00 = 6.00.
                        adCutWayAmt = raiseReduceItems.Sum(p => (p.RetailPrice * p.SalesQty));
                    }
                    // Each of the four per-line discount sums is rounded to 3 places and their
                    // total to 2, e.g. 1.2345 + 0.5 + 0 + 2 gives 1.235 + 0.5 + 0 + 2 = 3.735,
                    // then 3.74.
                    decimal olddiscountAmt = Math.Round(Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                        Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                        Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                        Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                                  //   组合促销抵扣总额
                                  decimal GroupDiscountAmt = ucSalesRowList1.SalesItemList.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
                    //增加团队优惠折扣
                    decimal TdDiscountAmt = ucSalesRowList1.SalesItemList.Where(p => p.IsPromTd).Sum(p => p.TdDiscountAmt);
                    //满減促销
                    decimal FullDiscAmt = ucSalesRowList1.SalesItemList.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

                    // Total discount adds free goods, group, team and full-reduction amounts to
                    // the per-line discounts, rounded to 2 places.
                    transferData.DiscountAmt = Math.Round(olddiscountAmt + adCutWayAmt + GroupDiscountAmt + TdDiscountAmt + FullDiscAmt, 2);
                }

                SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(lst, lineno, CusRealSalesAmt, CashType.正常交易, transferData);
            }
        }


        /// <summary>
        /// Same calculation as RefreshSecondScreen, but it targets the static
        /// SysConfig.G_frmSecondaryScreenNew.
        /// </summary>
        public void RefreshSecondaryScreen(ScreenTransferData transferData)
        {
            if (SysConfig.G_frmSecondaryScreenNew != null)
            {
                int lineno = 0;
                List<SalesDetailMaster> lst = new List<SalesDetailMaster>();
                if (ucSalesRowList1.Controls.Count > 0)
                {
                    lst = ucSalesRowList1.SalesItemList;
                    //销售不是从第一行开始的，计算行号时会不准，故此处获取
                    if (ucSalesRowList1.Controls[0] is UCSalesRow)
                    {
                        UCSalesRow ucSales = (UCSalesRow)ucSalesRowList1.Controls[0];
                        if (ucSales != null)
                        {
                            lineno = ucSales.salesItem.LineNo;
                        }
                    }
                }
                decimal CusRealSalesAmt = Math.Abs(ucSalesRowList1.ShopTTLSalesAmt) - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                //20200520 预订单定金
                decimal advanceOrderAmt = new decimal(0.00);
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    advanceOrderAmt = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0 && CusRealSalesAmt >= 0)
                    CusRealSalesAmt = CusRealSalesAmt - advanceOrderAmt;
                if (transferData.SalesAmt == 0.0m)
                {
                    // Unlike RefreshSecondScreen, SalesAmt is not negated in return mode.
                    transferData.SalesAmt = CusRealSalesAmt;
                    transferData.RoundAmt = ucSalesRowList1.RoundAmt;
                    //表头参数
                    decimal adCutWayAmt = 0;
                    List<SalesDetailMaster> raiseReduceItems = ucSalesRowList1.SalesItemList.FindAll(p => p.FreeGoods);
                    if (raiseReduceItems != null && raiseReduceItems.Count > 0)
                    {
                        adCutWayAmt = raiseReduceItems.Sum(p => (p.RetailPrice * p.SalesQty));
                    }
                    decimal olddiscountAmt = Math.Round(Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                        Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                        Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                        Math.Round(ucSalesRowList1.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                                  //   组合促销抵扣总额
                                  decimal GroupDiscountAmt = ucSalesRowList1.SalesItemList.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
                    //增加团队优惠折扣
                    decimal TdDiscountAmt = ucSalesRowList1.SalesItemList.Where(p => p.IsPromTd).Sum(p => p.TdDiscountAmt);
                    //满減促销
                    decimal FullDiscAmt = ucSalesRowList1.SalesItemList.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

                    transferData.DiscountAmt = Math.Round(olddiscountAmt + adCutWayAmt + GroupDiscountAmt + TdDiscountAmt + FullDiscAmt, 2);
                }

                // The un-negated payable amount and the filled transferData go to the screen
                // together.
                SysConfig.G_frmSecondaryScreenNew.BindDataSource(lst, lineno, CusRealSalesAmt, CashType.正常交易, transferData);
            }
        }
    }

}
