/*
 * Pushes the running sale from the main sales list to whichever customer-facing display is open,
 * and adds one unit to the selected sales line. The three refresh methods share the same
 * computation: read the item list and first row from UcSalesRowList, derive a payable amount, and
 * fill any empty totals in the ScreenTransferData before binding it to one display form. Secondary
 * chooses between two of them from the configured screen type. The add-quantity handler checks the
 * selected line, runs a stock check on a cloned list, and then either re-scans the item through
 * ScanSKUByBase or changes the quantity in place. Only the in-place path recalculates the sale and
 * refreshes promotions.
 */
using DrasaRia.API;
using DrasaRia.Common;
using System;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.ItemManage.Entity;
using System.Linq;
using System.Data;
using DrasaRia.CustManage.BLL;
using Newtonsoft.Json;
using DrasaRia.StockManage;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.Device;
using DrasaRia.Report;
using DrasaRia.SysManage;
using DrasaRia.CommonTool;
using DrasaRia.TLog;
using System.Web;
using DrasaRia.Sockets;
using CommonHelper;
using DrasaRia.MainMenu;
using NAudio.Wave;
using System.Drawing.Printing;

/// <summary>
/// 扩展页面
/// </summary>
namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// 刷新客显
        /// 主销售列表页面Or主购物车页面
        /// </summary>
        public void RefreshSecondScreen(ScreenTransferData transferData)
        {
            // Does nothing unless the second-screen form exists, so callers can invoke this on
            // every sale change without checking for a display.
            if (SysConfig.GetInstance().G_frmSecondScreen != null)
            {
                int currLineNo = 0;
                List<SalesDetailMaster> items = new List<SalesDetailMaster>();


                // With no row controls, items stays an empty list and currLineNo stays 0, so the
                // display is bound to an empty sale.
                if (UcSalesRowList.Controls.Count > 0)
                {
                    items = UcSalesRowList.SalesItemList;
                    // The line shown as current is taken from the first control in the list, not
                    // from the selected row.
                    if (UcSalesRowList.Controls[0] is UCSalesRow)
                    {
                        UCSalesRow row = (UCSalesRow)UcSalesRowList.Controls[0];
                        if (row != null)
                        {
                            currLineNo = row.salesItem.LineNo;
                        }
                    }
                }


                // Uses the absolute total so return sales (negative totals) give a positive
                // figure. Fixed full-original-price markdowns are taken out of it. For example, a
                // total of -50 with a 5 markdown gives 45.
                decimal orgAmount = Math.Abs(UcSalesRowList.ShopTTLSalesAmt) -
            UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                decimal ok = 0.00M;
                // Only the first advance-order entry is read. Its Value is parsed as a decimal and
                // treated as an amount already paid.
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    ok = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                // The advance payment is deducted only when there are items and the amount is not
                // negative. Continuing the example, an advance of 10 gives 35.
                if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0 && orgAmount >= 0)
                {
                    orgAmount = orgAmount - ok;
                }


                // A caller that already set SalesAmt keeps its own totals. Only a zero SalesAmt
                // makes this method fill SalesAmt, RoundAmt and DiscountAmt.
                if (transferData.SalesAmt == 0.00M)
                {
                    // This variant restores the sign for return mode, giving -35 in the example.
                    // The other two refresh methods pass the positive amount.
                    transferData.SalesAmt = BaseForm.SalesMode ? orgAmount : -orgAmount;
                    transferData.RoundAmt = UcSalesRowList.RoundAmt;


                    decimal FreeAmount = 0.00M;
                    // Free goods count toward the discount at full retail value, price times
                    // quantity.
                    List<SalesDetailMaster> Frees = UcSalesRowList.SalesItemList.FindAll(p => p.FreeGoods == true);
                    if (Frees != null && Frees.Count > 0)
                    {
                        FreeAmount = Frees.Sum(p => p.RetailPrice * p.SalesQty);
                    }


                    // Each of the four per-line discount sums is rounded to 3 places before they
                    // are added, and the total is rounded to 2. Single, VIP per-unit and per-unit
                    // discounts are multiplied by quantity only where the expression does so.
                    decimal DiscountAmount = Decimal.Round(Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.SalesQty * (p.DiscountByOne)), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                    // Promotion discounts only count for lines whose matching promotion flag is
                    // set.
                    decimal PromGroupDiscount = UcSalesRowList.SalesItemList.Where(p => p.IsPromGroup == true).Sum(p => p.GroupDiscountAmt);
                    decimal PromTimeDiscount = UcSalesRowList.SalesItemList.Where(p => p.IsPromTd == true).Sum(p => p.TdDiscountAmt);
                    decimal PromFixedDiscount = UcSalesRowList.SalesItemList.Where(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                    // The fixed markdown appears here as a discount although it was already
                    // removed from orgAmount, so the display shows it as savings and not in the
                    // payable amount.
                    transferData.DiscountAmt = Decimal.Round(DiscountAmount + FreeAmount + PromGroupDiscount + PromTimeDiscount + PromFixedDiscount, 2);
                }
                // CashType.NoCash is always passed, so this refresh never reports tendered cash or
                // change.
                SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(items, currLineNo, orgAmount, CashType.NoCash, transferData);
            }
        }
        #region 多屏多行


        /// <summary>
        /// 刷新客显
        /// 主销售列表页面Or主购物车页面
        /// </summary>
        public void RefreshSecondaryScreen(ScreenTransferData transferData)
        {
            // Same steps as RefreshSecondScreen, but aimed at the newer multi-line display held in
            // a static SysConfig field.
            if (SysConfig.G_frmSecondaryScreenNew != null)
            {
                int currLineNo = 0;
                List<SalesDetailMaster> items = new List<SalesDetailMaster>();


                if (UcSalesRowList.Controls.Count > 0)
                {
                    items = UcSalesRowList.SalesItemList;
                    if (UcSalesRowList.Controls[0] is UCSalesRow)
                    {
                        UCSalesRow row = (UCSalesRow)UcSalesRowList.Controls[0];
                        if (row != null)
                        {
                            currLineNo = row.salesItem.LineNo;
                        }
                    }
                }


                decimal orgAmount = Math.Abs(UcSalesRowList.ShopTTLSalesAmt) -
            UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                decimal ok = 0.00M;
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    ok = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0 && orgAmount >= 0)
                {
                    orgAmount = orgAmount - ok;
                }


                if (transferData.SalesAmt == 0.00M)
                {
                    // Unlike RefreshSecondScreen, the amount is not negated in return mode.
                    transferData.SalesAmt = orgAmount;
                    transferData.RoundAmt = UcSalesRowList.RoundAmt;


                    decimal FreeAmount = 0.00M;
                    List<SalesDetailMaster> Frees = UcSalesRowList.SalesItemList.FindAll(p => p.FreeGoods == true);
                    if (Frees != null && Frees.Count > 0)
                    {
                        FreeAmount = Frees.Sum(p => p.RetailPrice * p.SalesQty);
                    }


                    decimal DiscountAmount = Decimal.Round(Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.SalesQty * (p.DiscountByOne)), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                    decimal PromGroupDiscount = UcSalesRowList.SalesItemList.Where(p => p.IsPromGroup == true).Sum(p => p.GroupDiscountAmt);
                    decimal PromTimeDiscount = UcSalesRowList.SalesItemList.Where(p => p.IsPromTd == true).Sum(p => p.TdDiscountAmt);
                    decimal PromFixedDiscount = UcSalesRowList.SalesItemList.Where(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                    transferData.DiscountAmt = Decimal.Round(DiscountAmount + FreeAmount + PromGroupDiscount + PromTimeDiscount + PromFixedDiscount, 2);
                }
                // Binds to the multi-line display with no cash tendered.
                SysConfig.G_frmSecondaryScreenNew.BindDataSource(items, currLineNo, orgAmount, CashType.NoCash, transferData);
            }
        }


        /// <summary>
        /// 刷新客显
        /// 主销售列表页面Or主购物车页面
        /// </summary>
        public void RefreshHprizontalScreen(ScreenTransferData transferData)
        {
            // Same steps again for the horizontal display form. Secondary does not call this
            // method.
            if (SysConfig.G_frmHorizontalScreen != null)
            {
                int currLineNo = 0;
                List<SalesDetailMaster> items = new List<SalesDetailMaster>();


                if (UcSalesRowList.Controls.Count > 0)
                {
                    items = UcSalesRowList.SalesItemList;
                    if (UcSalesRowList.Controls[0] is UCSalesRow)
                    {
                        UCSalesRow row = (UCSalesRow)UcSalesRowList.Controls[0];
                        if (row != null)
                        {
                            currLineNo = row.salesItem.LineNo;
                        }
                    }
                }


                decimal orgAmount = Math.Abs(UcSalesRowList.ShopTTLSalesAmt) -
                         UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                decimal ok = 0.00M;
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    ok = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0 && orgAmount >= 0)
                {
                    orgAmount = orgAmount - ok;
                }


                if (transferData.SalesAmt == 0.00M)
                {
                    // The amount is assigned without a sign change, as in RefreshSecondaryScreen.
                    transferData.SalesAmt = orgAmount;
                    transferData.RoundAmt = UcSalesRowList.RoundAmt;


                    decimal FreeAmount = 0.00M;
                    List<SalesDetailMaster> Frees = UcSalesRowList.SalesItemList.FindAll(p => p.FreeGoods == true);
                    if (Frees != null && Frees.Count > 0)
                    {
                        FreeAmount = Frees.Sum(p => p.RetailPrice * p.SalesQty);
                    }


                    decimal DiscountAmount = Decimal.Round(Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.SalesQty * (p.DiscountByOne)), 3) +
                          Decimal.Round(UcSalesRowList.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                    decimal PromGroupDiscount = UcSalesRowList.SalesItemList.Where(p => p.IsPromGroup == true).Sum(p => p.GroupDiscountAmt);
                    decimal PromTimeDiscount = UcSalesRowList.SalesItemList.Where(p => p.IsPromTd == true).Sum(p => p.TdDiscountAmt);
                    decimal PromFixedDiscount = UcSalesRowList.SalesItemList.Where(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                    transferData.DiscountAmt = Decimal.Round(DiscountAmount + FreeAmount + PromGroupDiscount + PromTimeDiscount + PromFixedDiscount, 2);
                }
                // Binds to the horizontal display with no cash tendered.
                SysConfig.G_frmHorizontalScreen.BindDataSource(items, currLineNo, orgAmount, CashType.NoCash, transferData);
            }
        }

        /// <summary>
        /// 多屏
        /// </summary>
        /// <param name="transferData"></param>
        public void Secondary(ScreenTransferData transferData)
        {
            // Runs only when a second-screen configuration exists and its IsOenScreen flag is set.
            // Otherwise no display is refreshed.
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                // LCD4 goes to the multi-line display. Any screen type other than the two tested
                // here is ignored.
                if (SysConfig.SecondType == ScreenType.LCD4)
                {
                    RefreshSecondaryScreen(transferData);
                }
                else if (SysConfig.SecondType == ScreenType.HORIZONTALLCD3)
                {
                    // HORIZONTALLCD3 refreshes the G_frmSecondScreen form through
                    // RefreshSecondScreen, not RefreshHprizontalScreen.
                    RefreshSecondScreen(transferData);
                }
            }
        }


        #endregion


        #region 加减数量
        /// <summary>
        /// 加数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddQty_Click(object sender, EventArgs e)
        {
            // Each click adds exactly one unit. This value is handed to ScanSKUByBase.
            int qty = 1;
            HiddenFrmKeyword();
            this.txtKeyword.Focus();
            // The target line is whatever UcSalesRowList reports as current when the button is
            // pressed. If it is null, the click does nothing.
            CurrentSalesRow = UcSalesRowList.CurrentUCSales;
            // Any value other than the string "1" in the INI setting suppresses the click sound.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")//加载声音提醒
            {
                DrasaRia.Common.Voice.AddVoice();
            }
            decimal salesQty = 1.0M;
            if (this.CurrentSalesRow != null)
            {
                SalesDetailMaster salesItem = this.CurrentSalesRow.salesItem;


                if (salesItem == null)
                {
                    return;
                }


                string msg;
                // CheckCurrentItem can refuse with an empty message. In that case the click is
                // dropped silently.
                if (!CommonSales.CheckCurrentItem(out msg, salesItem, "数量", BtnOperateType.Other))
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg);
                    }
                    return;
                }


                // The quantity before the change is kept for the operation log.
                salesQty = salesItem.SalesQty;


                // Lines flagged ElecBar are never changed by this button, whatever their measure
                // flag.
                if (salesItem.ElecBar)
                {
                    return;
                }


                if (salesItem.ElecBar && (!salesItem.MeasureFlag.Equals("Z") && !salesItem.MeasureFlag.Equals("S")))
                {
                    return;
                }


                // In sales mode the quantity grows through re-scanning or direct increment. In the
                // other mode the line is decremented below.
                if (SalesMode == true)//销售模式
                {
                    //记录操作日志
                    DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],价格:{2},原数量:{3},行号:{4}", salesItem.ItemName, salesItem.ItemCode,
                           salesItem.RetailPrice, salesQty, salesItem.LineNo), null, strauthorizer);
                    // The authorizer is cleared after one log entry, so it applies only to this
                    // operation.
                    strauthorizer = string.Empty;


                    // The stock check runs only when the parameter forbids selling with
                    // insufficient stock.
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)//7.1.56 当库存不足时，禁止销售参数
                    {
                        // Only stock-tracked lines are checked: IsStock 1, item type "G", or a
                        // mapped stock code "1" with a non-empty map code and a positive map
                        // quantity.
                        if (salesItem.IsStock == 1 || salesItem.ItemType.Equals("G")
                            || (!string.IsNullOrEmpty(salesItem.stkmapCode) && salesItem.stkmapCode.Equals("1") && !string.IsNullOrEmpty(salesItem.mapCode) && salesItem.mapCodeQty > 0)
                            )
                        {
                            // Deep clones keep the real sales list and line unchanged. Adding a
                            // one-unit copy makes CompareStockQty judge the quantity the sale
                            // would reach after this click.
                            List<SalesDetailMaster> tempSaleList = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcSalesRowList.SalesItemList);
                            SalesDetailMaster tempModel = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(salesItem);
                            tempModel.SalesQty = 1.00M;
                            tempSaleList.Add(tempModel);
                            string strResult;
                            // On failure the message is shown if there is one, focus returns to
                            // the keyword box, and the quantity is left as it was.
                            if (!CommonSales.CompareStockQty(tempSaleList, SalesMode, out strResult))
                            {
                                if (!string.IsNullOrEmpty(strResult))
                                {
                                    DrasaRiaMessageBox.ShowMsg(strResult);
                                }
                                this.txtKeyword.Focus();
                                return;
                            }
                        }
                    }


                    //参加促销的商品不能修改
                    bool promItemNotFound = false;
                    // Promotion lines that are discounted with quantity changes disallowed, or
                    // that use an amount discount, a group, or a fixed original price, are not
                    // edited in place.
                    if (!string.IsNullOrEmpty(salesItem.PromCode))
                    {
                        if ((salesItem.IsDiscount && salesItem.AllowChangeQtyAmt == false) || salesItem.IsDiscountAmount || !String.IsNullOrEmpty(salesItem.GroupId) || salesItem.FixedFullOrgPrice)
                        {
                            #region 如果有促销商品

                            string strWhere = " and id = @id ";

                            // The item is looked up again by ItemId in the local SQLite item table
                            // using a parameterized query.
                            List<ItemMaster> itemModel = ItemBLL.getInstance().GetModelList(strWhere, new SQLiteParameter[] { new SQLiteParameter("@id", salesItem.ItemId) });
                            if (itemModel != null && itemModel.Count > 0)
                            {
                                // Re-scanning one unit through the normal scan path lets the scan
                                // logic decide how the extra unit is priced and placed. The method
                                // returns without recalculating here.
                                ScanSKUByBase(itemModel[0], false, decimal.Zero, qty, new int[1]);
                                return;
                            }
                            // If the item is no longer found, the flag skips the branch below.
                            // Execution then reaches recalculation with the quantity unchanged.
                            promItemNotFound = true;
                            #endregion
                        }
                    }
                    if (!promItemNotFound)
                    {
                        // For the item code "999999999" the quantity is raised directly on the
                        // existing line, with no lookup.
                        if (salesItem.ItemCode.Equals("999999999"))//随机码商品
                        {
                            salesItem.SalesQty += 1.00M;
                        }
                        else
                        {
                            // Other items are also added by re-scanning rather than by editing the
                            // line's quantity.
                            string strWhere = " and id = @id ";
                            List<ItemMaster> itemModel = ItemBLL.getInstance().GetModelList(strWhere, new SQLiteParameter[] { new SQLiteParameter("@id", salesItem.ItemId) });
                            if (itemModel != null && itemModel.Count > 0)
                            {
                                // Returns after the scan. If the lookup finds nothing, execution
                                // falls through to recalculation without any quantity change.
                                ScanSKUByBase(itemModel[0], false, decimal.Zero, qty, new int[1]);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Outside sales mode the line quantity is reduced by one directly, with no
                    // stock or promotion checks.
                    salesItem.SalesQty -= 1.00M;
                }
                // Reached only after a direct quantity change or a failed item lookup. The line's
                // amounts are recomputed from its current quantity first.
                CommonSales.RecalculationSales(salesItem);
                // Promotions across the whole sale are then re-evaluated for the selected
                // customer, passing BtnOperateType.Reduce.
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Reduce);
                // Passes the changed line with code "10" to the print-string overlay object held
                // by SysConfig.
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "10");


                //记录日志
                TLog.Log.SaveLogByBusiness(string.Format("增加商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", StaffCode, salesItem.ItemCode, salesItem.ItemName, salesItem.RetailPrice, salesItem.LineNo));
            }
        }


        #endregion
    }
}
