/*
 * Handles the main sales screen's keyword box and quantity actions: reducing or removing the
 * current sales line, turning keystrokes in the keyword box into item searches, and adding a
 * scanned item to the sale. The reduce handler and ScanSKU both read the current row from
 * UcSalesRowList and finish by re-running promotion pricing through CommonSales. The keyword
 * handlers share the fields count, isKey, preSearchKeyword, ts1 and ts2 between key events, so
 * each search decision depends on earlier keystrokes.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia;
    using DrasaRia.AiManage;
    using DrasaRia.Common;
    using DrasaRia.CommonTool;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.Device;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.SysManageUI;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using FrmHelper;
    using System;
    using System.Windows.Forms;

    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// Lowers the current line by one unit, or removes it when its absolute quantity is at most
        /// 1, after checks for batch totals, item rules and staff permission; each failed check
        /// returns without changes.
        /// </summary>
        private void btnReduceQty_Click(object sender, EventArgs e)
        {
            this.HiddenFrmKeyword();
           txtKeyword.Focus();
            this.CurrentSalesRow = this.UcSalesRowList.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.LessVoice();
            }

            if (this.CurrentSalesRow == null)
            {
                return;
            }

            var salesDetail = CurrentSalesRow.salesItem;
            if (salesDetail == null)
            {
                return;
            }

            decimal batchTtlQty = 0.000m;
            // A line that holds batches cannot be reduced below the summed batch quantity.
            if (salesDetail.LstBatchs != null && salesDetail.LstBatchs.Count > 0)
            {
                salesDetail.LstBatchs.ForEach(p =>
                {
                    batchTtlQty += (p.Value as BatchDetailMaster).BatchQty;
                });
                // Example: quantity 5 with batches summing to 5 gives 4 < 5, so it is refused;
                // quantity 6 gives 5 < 5, so it is allowed.
                if (Math.Abs(salesDetail.SalesQty) - 1 < Math.Abs(batchTtlQty))
                {
                    DrasaRiaMessageBox.ShowMsg("商品数量不能少于批次数量", "数量");
                    return;
                }
            }

            string strMsg;
            if (!CommonSales.CheckCurrentItem(out strMsg, salesDetail, "数量", BtnOperateType.Reduce))
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                }
                return;
            }

            //电子条码品项不支持减数量
            if (salesDetail.ElecBar)
            {
                return;
            }
            //弹性条码的称重品项可以减数量
            if (salesDetail.ElecBar && (!salesDetail.MeasureFlag.Equals("Z") && !salesDetail.MeasureFlag.Equals("S")))
            {
                return;
            }

            // Staff without the quantity-reduce right must pass GetStaffRule for the quantity
            // permission, otherwise nothing changes.
            if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity && !GetStaffRule(Authorize.数量, this.StaffCode))
                return;

            // Original quantity for the operation log; it stays 1 when the row is removed.
            decimal curSalesQty = 1;
            if (Math.Abs(salesDetail.SalesQty) <= 1)
            {
                // Removing a row needs the delete-line permission when the staff flag CutQuantity
                // is set.
                if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.删除销售单行, this.StaffCode))
                {
                    return;
                }
                DelFlag = true;
                UcSalesRowList.RemoveUCSalesRow(UcSalesRowList.CurrentUCSales);
                //如果是最后一笔记录的最后一行，跳转到上一页
                if (UcSalesRowList.Controls.Count == 0)
                {
                    btnPageUp.PerformClick();
                    CurrentSalesRow = UcSalesRowList.CurrentUCSales;
                }
                else if (UcSalesRowList.Controls.Count > 0)
                {
                    // The last visible row's LineNo equal to the page size is used as the cue to
                    // page up after a removal.
                    UCSalesRow lastItem = (UCSalesRow)UcSalesRowList.Controls[UcSalesRowList.Controls.Count - 1];
                    if (lastItem != null && lastItem.salesItem != null)
                    {
                        if (lastItem.salesItem.LineNo == GetPageSize())
                        {
                            btnPageUp.PerformClick();
                        }
                    }
                }
            }
            else
            {
                //销售退货减数量
                curSalesQty = salesDetail.SalesQty;
                // DelFlag stays true from here until the refresh and printing below have run, and
                // is reset afterwards.
                DelFlag = true;
                salesDetail.SpecialLimit = false;
                if (SalesMode)
                {
                    // Adding 1 in return mode brings a negative quantity one step toward zero,
                    // e.g. -3 becomes -2.
                    salesDetail.SalesQty = salesDetail.SalesQty - 1;
                }
                else
                {
                    //退货
                    salesDetail.SalesQty = salesDetail.SalesQty + 1;
                }
                // The line total is recalculated before the promotion refresh so the refresh works
                // from the new quantity.
                CommonSales.RecalculationSales(salesDetail);
            }

            if (this.UcSalesRowList.SalesItemList == null || this.UcSalesRowList.SalesItemList.Count == 0)
            {
                // With no lines left, any advance order held in CommonSales is cleared as well.
                CommonSales.AdvanceOrder.Clear();
            }

            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Reduce);
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesDetail, "11");
            TLog.Log.SaveLogByBusiness(string.Format("减少商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", this.StaffCode, salesDetail.ItemCode, salesDetail.ItemName, salesDetail.RetailPrice, salesDetail.LineNo));
            
            txtKeyword.Focus();
            DelFlag = false;

            //日志
            DailyOperateLog.SaveOpeLog("3",
                string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},行号:{4}", salesDetail.ItemName, salesDetail.ItemCode,
                salesDetail.RetailPrice, curSalesQty, salesDetail.LineNo), null, strauthorizer);
            // Cleared after logging so the authorizer recorded here is not reused by the next
            // operation.
            strauthorizer = string.Empty;
        }

        private void txtKeyword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // These three characters are swallowed so they never reach the keyword text.
            if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
            {
                e.Handled = true;
            }

            // Enter (character 13) runs the search button and keeps focus in the box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                 btnSearchKey.PerformClick();
                txtKeyword.Focus();
                e.Handled = true;
            }
        }

        private void txtKeyword_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }

            //只有设置了在主界面当中显示品项键盘，才操作以下代码
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                return;
            }
            //模糊查询设置为“是”
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                // Hidden category ids are passed only to the change-driven search; the timed
                // search below does not pass them.
                string hideCategory = SysConfig.GetInstance().HideCateIds;
                //获取要查询的关键词
                string keyWord = txtKeyword.Text.Trim();

                //第一次检查查询关键词是否为数字（查询关键词满足以下的其中一种情况，isKey=false）(修改只有第一次查询查的时候才作关键词数字检测)
                if (count <= 0 && !string.IsNullOrEmpty(keyWord))
                {
                    // The numeric test only runs while count is 0 or less, so isKey keeps its
                    // earlier value for later keystrokes.
                    isKey = isNumberic(keyWord);
                }
                //非数字按改变进行模糊范围查询
                //1、查询关键词框为空，且之前所查询关键词移除产生了一个字符变化则查询
                //2、查询关键词检测结果为非数字，且查询关键词有变化则查询
                if ((!isKey && !string.IsNullOrEmpty(keyWord)) || (string.IsNullOrEmpty(keyWord) && !string.IsNullOrEmpty(preSearchKeyword)))
                {
                    this.SearchItemByCateOrCache(true, keyWord.ToUpper(), hideCategory);
                }
                else  //数字按时间进行模糊范围查询（查询关键词不是查询框为空或者数字则情况，条件isKey为true且查询框内容不能为空）
                {
                    //计算现在时间字符串长度单双数
                    if (keyWord.Length % 2 != 0)
                    {
                        // ts1 is stamped only at length 1 and ts2 only at length 0 or 2, so longer
                        // input keeps comparing the time between the first characters.
                        if (keyWord.Length < 3)
                        {
                            DateTime d = System.DateTime.Now;
                            ts1 = new System.TimeSpan(d.Ticks);
                        }
                    }
                    else
                    {
                        if (keyWord.Length < 3)
                        {
                            DateTime d = System.DateTime.Now;
                            ts2 = new System.TimeSpan(d.Ticks);
                        }
                    }

                    // Example: '1' typed at 0 ms and '12' at 150 ms gives 150 ms, so no search
                    // runs; a gap above 200 ms searches once the text has two or more characters.
                    TimeSpan ts = ts1.Subtract(ts2).Duration();
                    //散列查询
                    if (keyWord.Length > 1 && ts.TotalMilliseconds > 200)
                    {
                        SearchItemByCateOrCache(true, keyWord.ToUpper());
                    }
                }
                //记录当前查询框所查询的关键词，用于下一次查询的状态判定
                preSearchKeyword = keyWord;
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// Adds an item to the sale; weight, when given, supplies the quantity for a weighed item
        /// and skips the zero-price check.
        /// </summary>
        public void ScanSKU(ItemMaster obj, params decimal[] weight)
        {

            //如果是改价
            if (this.IsModifyPrice)
            {
                // In price-change mode the scan only changes the price and adds no sales line.
                ModifyPriceItem(obj);
                return;
            }

            if (weight.Length == 0)
            {
                // The price check and the sale work on a deep copy, not on the caller's object.
                ItemMaster copyObj = CommonClone.ObjClone<ItemMaster>.DeepClone(obj);
                bool priceIsZero;
                // A false result from the zero-price check aborts the scan; priceIsZero only
                // decides whether the event is logged.
                if (!CommonFormSet.PriceIsZero(copyObj, SelectedCustomer, out priceIsZero))
                {
                    return;
                }

                if (priceIsZero)
                {
                    TLog.Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + obj.RetailPrice);
                }

                ScanSKUByBase(copyObj, false, 0, 0);
            }
            else
            {
                ScanSKUByBase(obj, false, 0, weight[0]);
            }

            bool openQtyChange = true;
            UCSalesRow curSales = this.UcSalesRowList.CurrentUCSales;
            if (curSales != null && curSales.salesItem != null)
            {
                SalesDetailMaster itemSales = curSales.salesItem;
                // openQtyChange is set by the batch check and then decides whether the quantity dialog
                // opens below. When no current row exists it stays true.
                if (CommonFormSet.OpenWinByBatch(itemSales, obj, this.UcSalesRowList.SalesItemList, out openQtyChange))
                {
                    if (itemSales.LstBatchs != null && itemSales.LstBatchs.Count > 0)
                    {
                        itemSales.AginCalcBatch = true;
                    }


                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.SaleMode);
                }
            }

            // The quantity dialog opens only with the KjGsl setting on, a measure flag of S or P
            // in any case, and the batch check not having cleared openQtyChange.
            if ((SysConfig.GetInstance().SysINIData.KjGsl && (string.Compare(obj.MeasureFlag, "S", true) == 0 || string.Compare(obj.MeasureFlag, "P", true) == 0))
                && openQtyChange)
            {
                this.btnChangeQty.PerformClick();
            }
        }
    }
}
