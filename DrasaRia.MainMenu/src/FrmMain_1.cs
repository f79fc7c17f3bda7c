/*
 * Part of the sales form that sends cart totals to customer-facing screens, handles the plus and
 * minus quantity buttons, reacts to keystrokes in the keyword box, and adds a scanned item to the
 * cart. The quantity buttons and scans work on ucSalesRowList1: its SalesItemList holds the cart
 * lines and its CurrentUCSales is the selected row. After a line changes, the handlers call
 * CommonSales.RecalculationSales on that line, then RefreshAllSalesByProm to reapply promotions
 * across the cart, then log the operation. In supermarket mode (SalesMode true), adding quantity
 * usually loads the item again from the database and passes it to ScanSKUByBase instead of editing
 * the line. The other mode changes SalesQty in place with the sign reversed. The strauthorizer
 * field passes an authorizer into the operation log and is reset to empty after each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.Script.Serialization;
using System.Speech.Synthesis;
using System.Data.SQLite;

using System.Windows.Forms;

using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Device.Printer;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.ManageUI;
using DrasaRia.SysManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using DrasaRia.GoodTraffic;
using ZXing;
using ZXing.QrCode;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.Report;
using DrasaRia.CustManage.BLL;
using DrasaRia.SysManage.BLL;
using Newtonsoft.Json;
using DrasaRia.StockManageUI;
using DrasaRia.ReportUI;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain
    {
        /// <summary>
        /// 刷新副屏
        /// </summary>
        /// <param name="transferData"></param>
        public void RefreshHprizontalScreen(ScreenTransferData transferData)
        {
            // Nothing is computed unless the horizontal screen form exists; otherwise the call
            // does nothing.
            if (SysConfig.G_frmHorizontalScreen != null)
            {
                // index becomes the LineNo of the first row control on the visible page, and lst
                // the whole item list; both keep their defaults (0 and an empty list) when the
                // page has no rows.
                int index = 0;
                List<SalesDetailMaster> lst = new List<SalesDetailMaster>();
                if (ucSalesRowList1.Controls.Count > 0)
                {
                    lst = ucSalesRowList1.SalesItemList;
                    UCSalesRow ucSalesRow = ucSalesRowList1.Controls[0] as UCSalesRow;
                    if (ucSalesRow != null)
                    {
                        index = ucSalesRow.salesItem.LineNo;
                    }
                }

                // The amount to collect is the absolute shop total minus full-markdown amounts on
                // lines flagged FixedFullOrgPrice; e.g. a total of -120.00 with one such line
                // marked down 20.00 gives 100.00.
                var tmpRecvAmt = Math.Abs(ucSalesRowList1.ShopTTLSalesAmt) - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                decimal fudav = 0.00m;
                // Only the value of the first advance-order entry is used as the deposit.
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    fudav = DrasaRia.Common.ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                }
                //如果已经有订金，那么会员实收需要减去订金
                if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0 && tmpRecvAmt >= 0)
                {
                     // The deposit is subtracted only when the cart has lines and the amount is
                     // not negative; e.g. 100.00 with a 30.00 deposit gives 70.00, while -5.00 is
                     // left unchanged.
                     tmpRecvAmt = tmpRecvAmt - fudav;
                }


                // A caller that already set SalesAmt keeps its values; only a zero SalesAmt makes
                // this method fill in the sales, rounding and discount amounts itself.
                if (transferData.SalesAmt == 0.00M)
                {
                    transferData.SalesAmt = tmpRecvAmt;
                    transferData.RoundAmt = ucSalesRowList1.RoundAmt;
                    decimal freegoodsamt = 0.00M;

                    // Free goods count as discount at full retail value, RetailPrice times
                    // SalesQty; e.g. two units at 3.50 add 7.00.
                    var frelist = ucSalesRowList1.SalesItemList.FindAll(p => p.FreeGoods);
                    if (frelist != null && frelist.Count > 0) {
                        freegoodsamt = frelist.Sum(p => p.RetailPrice * p.SalesQty);
                    }

                    //去掉尾差金额
                     decimal ceTaleAmt = Decimal.Round(
                    Decimal.Round(ucSalesRowList1.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                    Decimal.Round(ucSalesRowList1.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                    Decimal.Round(ucSalesRowList1.SalesItemList.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                    Decimal.Round(ucSalesRowList1.SalesItemList.Sum(p => p.DiscountAmount), 3)
                    , 2);

                     // The four per-line discount sums above are each rounded to 3 decimals, then
                     // their total to 2; the group, Td and full-markdown sums below include only
                     // lines with IsPromGroup, IsPromTd or FixedFullOrgPrice set.
                     var GrpAmt = ucSalesRowList1.SalesItemList.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
                     var TradAmt = ucSalesRowList1.SalesItemList.Where(p => p.IsPromTd).Sum(p => p.TdDiscountAmt);
                     var FullAmt = ucSalesRowList1.SalesItemList.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);

                     // Example: per-line discounts of 1.234 and 0.500 give 1.73 after rounding;
                     // adding 7.00 of free goods and no other discounts gives 8.73.
                     transferData.DiscountAmt = Decimal.Round(ceTaleAmt + freegoodsamt  + GrpAmt + TradAmt + FullAmt,2);
                }

                // The screen always receives the full list, the first visible line number and the
                // computed amount to collect, even when transferData brought its own SalesAmt.
                SysConfig.G_frmHorizontalScreen.BindDataSource(lst, index, tmpRecvAmt, CashType.OtherSales, transferData);
            }
        }
        /// <summary>
        /// 刷新客显副屏
        /// </summary>
        /// <param name="transferData"></param>
        public void Secondary(ScreenTransferData transferData)
        {
            // Refresh is skipped when there is no config or its IsOenScreen switch is off; after
            // that, SecondType chooses one refresh routine, and any other type does nothing.
            if (SysConfig.G_SecondScreenConfig == null)
                return;
            if (!SysConfig.G_SecondScreenConfig.IsOenScreen)
                return;

            if (SysConfig.SecondType == ScreenType.SecondOpenTime)
            {
                RefreshSecondaryScreen(transferData);
                return;
            }

            if (SysConfig.SecondType == ScreenType.Second)
            {
                RefreshSecondScreen(transferData);
            }
        }

        private void btnAddQty_Click(object sender, EventArgs e)
        {
            // The value 1 is passed as the fourth ScanSKUByBase argument each time the item is
            // scanned again below.
            int tmpNewRetailByFullDiscount = 1;
            HiddenFrmKeyword();
            txtKeyword.Focus();
            // The handler works on the row selected in ucSalesRowList1; with no selection it does
            // nothing beyond focusing the keyword box and the optional voice.
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1") { DrasaRia.Common.Voice.AddVoice(); }
            decimal qty = 1;
            if (this.CurrentUCSalesRow != null)
            {
                var item = this.CurrentUCSalesRow.salesItem;
                if (item == null) return;
                string error;
                // CheckCurrentItem can refuse the change with or without a message; an empty error
                // means the refusal is silent.
                if (CommonSales.CheckCurrentItem(out error, item, "数量", BtnOperateType.Add))
                {

                }
                else
                {
                    if (!string.IsNullOrEmpty(error))
                    {
                        DrasaRiaMessageBox.ShowMsg(error);
                    }
                    return;
                }
                // qty keeps the quantity from before the change for the operation log.
                qty = item.SalesQty;//原数量

                // Lines with ElecBar set are never changed by this button.
                if (item.ElecBar == true)
                {
                    return;
                }

                if (item.ElecBar && !(item.MeasureFlag.Equals("Z") || item.MeasureFlag.Equals("S")))
                {
                    return;
                }

                if (item.IsLimitItem)
                {
                    DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                    txtKeyword.Focus();
                    return;
                }
                if (SalesMode)
                {
                    //超市模式
                    DailyOperateLog.SaveOpeLog("3",
                        string.Format("商品:{0}[{1}],价格:{2},原数量:{3},行号:{4}",
                        item.ItemName, item.ItemCode, item.RetailPrice, qty, item.LineNo)
                        , null, strauthorizer);
                    // The authorizer is written into this one log entry and then cleared, so a
                    // later operation does not reuse it.
                    strauthorizer = string.Empty;
                    // Stock is checked only when selling into negative stock is not allowed.
                    if (SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales == false)
                    {
                        //不允许负库存销售
                        bool checkStock = true;
                        // For lines whose IsStock is not 1 and whose ItemType is not G, stock is
                        // checked only if stkmapCode is "1", mapCode is set and mapCodeQty is
                        // positive.
                        if (item.IsStock != 1 && !item.ItemType.Equals("G"))
                        {
                            //限库存配货
                            checkStock = !string.IsNullOrEmpty(item.stkmapCode) && (item.stkmapCode ?? "").Equals("1") && !string.IsNullOrEmpty(item.mapCode) && item.mapCodeQty > 0;
                        }
                        if (checkStock)
                        {
                            // The check uses deep clones so the live cart is not touched: a copy
                            // of the line with SalesQty 1 stands for the extra unit, and
                            // CompareStockQty judges the enlarged list.
                            List<SalesDetailMaster> lstCheckItems = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(ucSalesRowList.SalesItemList);
                            SalesDetailMaster checkItem = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                            checkItem.SalesQty = 1;
                            lstCheckItems.Add(checkItem);
                            string stockError;
                            if (!CommonSales.CompareStockQty(lstCheckItems, SalesMode, out stockError))
                            {
                                if (!string.IsNullOrEmpty(stockError))
                                {
                                    DrasaRiaMessageBox.ShowMsg(stockError);
                                }
                                txtKeyword.Focus();
                                return;
                            }
                        }
                    }
                    // Promoted lines (a discount without AllowChangeQtyAmt, a discount amount, a
                    // GroupId or a full markdown) are not increased in place; the item is loaded
                    // again by id and scanned, so the promotion logic builds the new quantity.
                    if (!string.IsNullOrEmpty(item.PromCode) && ((item.IsDiscount && !item.AllowChangeQtyAmt) || item.IsDiscountAmount || !string.IsNullOrEmpty(item.GroupId) || item.FixedFullOrgPrice))
                    {
                        string keyword = " and id = @id ";
                        List<ItemMaster> lstItemMaster = ItemBLL.getInstance().GetModelList(keyword, new SQLiteParameter[] { new SQLiteParameter("@id", item.ItemId) });
                        if (lstItemMaster != null && lstItemMaster.Count > 0)
                        {
                            ItemMaster itemMaster = lstItemMaster[0];
                            // The method returns right after, so this path skips the
                            // recalculation, promotion refresh and business log at the end of the
                            // method.
                            this.ScanSKUByBase(itemMaster, false, new decimal?(0), new decimal?(tmpNewRetailByFullDiscount), 0);
                            return;
                        }
                    }
                    else if (item.ItemCode.Equals("999999999"))
                    {
                        // In this mode, item code 999999999 is the only case whose quantity is
                        // increased in place.
                        item.SalesQty += 1;
                    }
                    else
                    {
                        #region 扫描先获取最新价格

                        //获取商品零售价格
                        string itemKeyword = " and id = @id ";
                        // Other lines are loaded again by id so the latest retail price applies;
                        // if no row comes back, control falls through to the recalculation at the
                        // end without any change to quantity.
                        List<ItemMaster> lstNewItemMaster = ItemBLL.getInstance().GetModelList(itemKeyword, new SQLiteParameter[] { new SQLiteParameter("@id", item.ItemId) });
                        if (lstNewItemMaster != null && lstNewItemMaster.Count > 0)
                        {
                            ItemMaster newItemMaster = lstNewItemMaster[0];
                            this.ScanSKUByBase(newItemMaster, false, new decimal?(0), new decimal?(tmpNewRetailByFullDiscount), 0);
                            return;
                        }
                        #endregion
                    }
                }
                else
                {
                    // Outside supermarket mode the add button subtracts one from SalesQty.
                    item.SalesQty -= 1;
                }
                // The line is recalculated first, then promotions are reapplied for the selected
                // customer, then DjStrOverlay is called with the code "10".
                CommonSales.RecalculationSales(item);
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Add,true);
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(item, "10");
                Log.SaveLogByBusiness(string.Format("增加商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", this.StaffCode, item.ItemCode, item.ItemName, item.RetailPrice, item.LineNo));
                return;
            }
        }

        private void btnReduceQty_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            txtKeyword.Focus();
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1") { DrasaRia.Common.Voice.LessVoice(); }
            if (this.CurrentUCSalesRow != null)
            {
                var item = this.CurrentUCSalesRow.salesItem;
                if (item == null) return;
                decimal batchTtlQty = 0.000m;
                // A line with batch details cannot be decreased below the summed batch quantity.
                if (item.LstBatchs != null && item.LstBatchs.Count > 0)
                {
                    // BatchQty is summed over all batch entries, and one unit may be removed only
                    // if at least that sum remains; e.g. SalesQty 3 with 2.5 in batches gives 2 <
                    // 2.5, so the change is refused.
                    item.LstBatchs.ForEach(p => 
                    {
                        batchTtlQty += (p.Value as BatchDetailMaster).BatchQty;
                    });
                    // Absolute values let the same rule hold for negative quantities.
                    if (Math.Abs(item.SalesQty) - 1 < Math.Abs(batchTtlQty))
                    {
                        DrasaRiaMessageBox.ShowMsg("商品数量不能少于批次数量", "数量");
                        return;
                    }
                }

                string error;
                // As with the add button, an empty error from CheckCurrentItem means a silent
                // refusal.
                if (CommonSales.CheckCurrentItem(out error, item, "数量", BtnOperateType.Subtract))
                {

                }
                else
                {
                    if (!string.IsNullOrEmpty(error))
                    {
                        DrasaRiaMessageBox.ShowMsg(error);
                    }
                    return;
                }

                if (item.ElecBar == true) { return; }

                if (item.IsLimitItem)
                {
                    DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                    txtKeyword.Focus();
                    return;
                }

                if (item.ElecBar && !(item.MeasureFlag.Equals("Z") || item.MeasureFlag.Equals("S")))
                {
                    return;
                }
                //删除权限
                if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity && !GetStaffRule(Authorize.AbridgedQuantity, StaffCode))
                { return; }

                // qty stays 1 in the log when the row is removed; otherwise it takes the quantity
                // from before the change. To get here, the staff member has AbridgedQuantity or
                // GetStaffRule granted it.
                decimal qty = 1;//记录上一个值为了日志记录
                // At an absolute quantity of one or less, the row is removed instead of reduced;
                // when the logged-in staff has CutQuantity set, GetStaffRule must also approve the
                // removal.
                if (Math.Abs(item.SalesQty) <= 1)
                {
                    if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.CutQuantity, StaffCode))
                    { return; }
                    // DelFlag stays raised during the change and is lowered after the business log
                    // near the end, on both paths.
                    DelFlag = true;
                    ucSalesRowList1.RemoveUCSalesRow(ucSalesRowList1.CurrentUCSales);
                    // If the removal emptied the visible page, the previous page is shown and the
                    // selection is read again.
                    if (ucSalesRowList1.Controls.Count == 0)
                    {
                        btnPageUp.PerformClick();
                        CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
                    }
                    else
                    {
                        if (ucSalesRowList1.Controls.Count > 0)
                        {
                            // If the last row left on the page has a LineNo equal to the page
                            // size, btnPageUp is also clicked.
                            var rowControl = ucSalesRowList1.Controls[ucSalesRowList1.Controls.Count - 1] as UCSalesRow;
                            if (rowControl != null && rowControl.salesItem != null
                                && (rowControl.salesItem.LineNo) == GetPageSize()
                                )
                            {
                                btnPageUp.PerformClick();
                            }
                        }
                    }
                }
                else
                {
                    qty = item.SalesQty;//上一个值
                    DelFlag = true;
                    // SpecialLimit is cleared on any reduction that keeps the row.
                    item.SpecialLimit = false;
                    if (SalesMode)
                    {
                        //超市模式
                        item.SalesQty -= 1;
                    }
                    else
                    {
                        //传统模式
                        item.SalesQty += 1;
                    }
                    CommonSales.RecalculationSales(item); 
                }
                // Once the cart is empty, the advance-order deposit is cleared so it is not
                // applied to the next sale.
                if (ucSalesRowList1.SalesItemList == null || ucSalesRowList1.SalesItemList.Count == 0)
                {
                    //清空订金
                    CommonSales.AdvanceOrder.Clear();
                }
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Subtract, true);
                // DjStrOverlay is called with the code "11" here, where the add button uses "10".
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(item, "11");
                Log.SaveLogByBusiness(string.Format("减少商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", this.StaffCode, item.ItemCode, item.ItemName, item.RetailPrice, item.LineNo));
                txtKeyword.Focus();
                DelFlag = false;
                DailyOperateLog.SaveOpeLog("3",
                         string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},行号:{4}",
                         item.ItemName, item.ItemCode, item.RetailPrice, qty, item.LineNo)
                         , null, strauthorizer);
                strauthorizer = string.Empty;
            }
        }

        /// <summary> 输入查询商品关键字回车事件 </summary>
        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The characters *, + and / are swallowed before they reach the text box; Enter
            // (character 13) clicks the search button and keeps the focus in the box.
            if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
            { e.Handled = true; }
            if (e.KeyChar == Convert.ToChar(13))
            {
                btnSearchKey.PerformClick();
                (txtKeyword).Focus();
                e.Handled = true;
            }
        }

        /// <summary> 弹出商品查询窗口 </summary>
        private void txtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape is ignored; live search needs IsShowSearchKeyboard to be true and
            // OpenKeyboardSearch to be "1".
            if (e.KeyCode == Keys.Escape) return;
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard) return;

            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                //获取隐藏类别id
                string cateID = SysConfig.GetInstance().HideCateIds;
                //搜索关键字
                string keyword = txtKeyword.Text.Trim();
                // isKey is set from the keyword only while count is not positive; numeric text
                // goes through the timing test below, and other text searches at once.
                if (count <= 0 && !string.IsNullOrEmpty(keyword))
                {
                    isKey = isNumberic(keyword);
                }
                // Non-numeric text searches at once, and so does clearing the box after a previous
                // keyword, which searches with an empty keyword.
                if ((!isKey && !string.IsNullOrEmpty(keyword)) || (string.IsNullOrEmpty(keyword) && !string.IsNullOrEmpty(this.preSearchKeyword)))
                {
                    //搜索商品
                    this.searchItemByCateOrCache(true, keyword.ToUpper(), cateID);
                }
                else
                {
                    // While the keyword is shorter than 3 characters, odd lengths stamp ts1 and
                    // even lengths stamp ts2. Example: "1" at 0 ms and "12" at 250 ms give a 250
                    // ms gap, over 200, so a search runs from length 2 on.
                    if (keyword.Length % 2 != 0)
                    {
                        //奇数
                        if (keyword.Length < 3)
                        {
                            this.ts1 = new TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    else
                    {
                        //偶数
                        if (keyword.Length < 3)
                        {
                            this.ts2 = new TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    TimeSpan ts = ts1.Subtract(ts2).Duration();
                    //两次响应时间超过200毫秒，表示人工输入
                    if (keyword.Length > 1 && ts.TotalMilliseconds > 200)
                    {
                        //搜索商品
                        this.searchItemByCateOrCache(true, keyword.ToUpper(), cateID);
                    }
                }
                // preSearchKeyword keeps this keyword so the next key can detect a cleared box.
                this.preSearchKeyword = keyword;
            }
            txtKeyword.Focus();
        }

        /// <summary> 添加商品</summary>
        /// <param name="obj">商品对象</param>
        /// <param name="weight">可变参数</param>
        public void ScanSKU(ItemMaster obj, params decimal[] weight)
        {            
            // In modify-price mode the item goes to ModifyPriceItem and nothing is added to the
            // cart.
            if (this.IsModifyPrice)
            {//修改价格
                ModifyPriceItem(obj);
            }
            else
            {
                // A given weight goes straight to ScanSKUByBase as its fourth argument, with no
                // price prompt.
                if (weight.Length > 0)//键入重量信息
                {
                    ScanSKUByBase(obj, false, 0, weight[0]);

                }
                else
                {//下面的重量信息为默认为*1不修改重量信息

                    //复制对象
                    var copy = Clone<ItemMaster>.GetObject(obj);
                    bool isZeroPrice;
                    // Returning false means the cashier cancelled the price prompt, so nothing is
                    // added. isZeroPrice means a custom price was entered.
                    if (!CommonFormSet.PriceIsZero(copy, SelectedCustomer, out isZeroPrice))
                    {
                        return;//false零售价为0取消扫描
                    }

                    if (isZeroPrice)
                    {
                        Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + obj.RetailPrice);
                    }

                    ScanSKUByBase(copy, false, null, null);
                }
                // isFlag starts true and is set by OpenWinByBatch; when it comes back false, the
                // automatic quantity dialog below is not opened.
                bool isFlag = true;
                var uc = this.ucSalesRowList1.CurrentUCSales;
                if (uc != null && uc.salesItem != null)
                {
                    var salesItem = uc.salesItem;
                    // After either scan path, the current row may need batch entry; when
                    // OpenWinByBatch reports a change, a line with batches gets AginCalcBatch set
                    // and promotions are reapplied with BtnOperateType.Scan.
                    if (CommonFormSet.OpenWinByBatch(salesItem, obj, ucSalesRowList1.SalesItemList, out isFlag))
                    {
                        if (salesItem.LstBatchs != null && salesItem.LstBatchs.Count > 0)
                        {
                            salesItem.AginCalcBatch = true;
                        }
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Scan, true);
                    }
                }

                // When KjGsl is on and the scanned item's MeasureFlag is S or P
                // (case-insensitive), the quantity button is clicked automatically, except for
                // item code 999999999.
                if (((SysConfig.GetInstance().SysINIData.KjGsl && (string.Compare(obj.MeasureFlag, "S", true) == 0 || string.Compare(obj.MeasureFlag, "P", true) == 0))) && isFlag)
                {
                    if (obj.ItemCode != "999999999")
                    {
                        btnChangeQty.PerformClick();
                    }
                }
            }
        }
    }
}
