/*
 * Handles table-service actions on the main sales form and sends sales data to the customer-facing
 * second screen. The actions are clearing a table, placing or cancelling a table order, gifting
 * part or all of a line, printing a table's items and opening a set item's components. The
 * handlers share form state: TableParam holds the selected table, JsMode and IsBillOrder tell
 * table browsing apart from ordering, and selectSalesDetail and ShopSalesDetailList hold the
 * current line and cart. AddSecondary and ShowSecondary use the same paging rule based on
 * GetPageSize. Each one hands its data to whichever second-screen window SysConfig holds for the
 * configured ScreenType. Most handlers either swallow exceptions or log only the message, so a
 * failure leaves the screen as it was without telling the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;

using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Common;

using DrasaRia.API;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DrasaRia.CustManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// 清台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClearTableClick(object sender, EventArgs e)
        {
            // Any exception in the permission check, the confirm dialog or the clear itself is
            // swallowed by the empty catch below, so a failed clear leaves the table view
            // unchanged without a message.
            try
            {
                // A staff member whose BulkCancel flag is set skips the permission check; everyone
                // else needs the QingTai right for StaffCode.
                if (SysConfig.GetInstance().G_LoginStaff.BulkCancel == false)
                {
                    //检测操作权限
                    if (!GetStaffRule(Authorize.QingTai, StaffCode))
                    {
                        return;
                    }
                }
                if (string.IsNullOrEmpty(TableParam.TableId))
                {
                    DrasaRiaMessageBox.ShowMsg("请选中桌台!");
                    return;
                }
                // Only status values 1 and 5 can be cleared; every other status stops here before
                // the confirm dialog is shown.
                if (TableParam.TableStatus != 1 && TableParam.TableStatus != 5)
                {
                    DrasaRiaMessageBox.ShowMsg("该桌台状态不在清台范围内,不允许清台!");
                    return;
                }
                //桌台状态为预开台，或者就餐中的可以清台
                //桌台上面存在单据 将单据删除
                DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("确认要清台吗?", "提示");

                if (result == DialogResult.Yes)
                {
                    //删除单据
                    if (ClearTable())
                    {
                        RefreshTable();

                        // A new decimal is zero, so the pay button is reset to the pay symbol
                        // followed by 0.00 in N2 format.
                        this.BtnPay.BtnText = "收款    " + SysConfig.GetInstance().paySymbol + new decimal().ToString("N2");
                        //清除客户信息
                        ClearCustInfo();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_BtnClick(object sender, EventArgs e)
        {
            // BtnBillClick runs while IsBillOrder still holds its old value, and the flag is
            // cleared only afterwards.
            BtnBillClick(null, null);
            IsBillOrder = false;
        }

        /// <summary>
        /// 点击下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXiadan_BtnClick(object sender, EventArgs e)
        {
            // The order is saved before BtnBillClick switches back to the table view, so the
            // refresh done in that switch can include the new items.
            BtnBillSave();
            BtnBillClick(null, null);
            // These are the table-level buttons that are hidden while ordering, and they are shown
            // again once ordering ends.
            BtnOrder.Visible = true;
            BtnBillingP.Visible = true;
            BtnHzTable.Visible = true;
            BtnMerger.Visible = true;
            BtnClearTable.Visible = true;
            IsBillOrder = false;
            // Both the form flag and the table's isPBilling flag are cleared so that later clicks
            // treat the table as browsed again, not as being ordered for.
            TableParam.isPBilling = false;

        }

        /// <summary>
        /// Sys显示时间定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysTimerShow(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers raises Elapsed on a pool thread, so the labels are set through
            // BeginInvoke on the UI thread. BeginInvoke needs a window handle, so nothing is done
            // until the handle exists.
            if (IsHandleCreated)
            {
                try
                {
                    // The catch covers the case where the handle is destroyed between the check
                    // and the call, for example while the form is closing.
                    BeginInvoke(new Action(() =>
                    {
                        this.lblDay.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                        this.lblTime.Text = System.DateTime.Now.ToString("HH:mm");
                    }));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 添加副屏
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="salesDetailList"></param>
        /// <param name="type"></param>
        private void AddSecondary(ItemManage.Entity.SalesDetailMaster objDetail, List<ItemManage.Entity.SalesDetailMaster> salesDetailList, string type)
        {
            // Pushes one added or changed line to the second screen. The start index follows the
            // same rule as ShowSecondary, but a ControlParam is handed to SecondAddControl instead
            // of a full rebind.
            try
            {
                // Nothing is sent unless a second-screen config exists with IsOenScreen set and
                // the ScreenType is not None.
                if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
                {
                    int nIndex = 0;
                    if (SysConfig.SecondType == ScreenType.None)
                    {
                        return;
                    }
                    List<ItemManage.Entity.SalesDetailMaster> lstSales = new List<ItemManage.Entity.SalesDetailMaster>();
                    lstSales = salesDetailList;
                    // ShopTTLSalesAmt is the sum of ShopSalesAmt over every passed line. nIndex
                    // starts at 0 and is replaced below when there are lines.
                    DrasaRia.ControlParam ctLModify = new ControlParam
                    {
                        LstSales = lstSales,
                        SalesDetail = objDetail,
                        PageSize = GetPageSize(),
                        nIndex = nIndex,
                        ShopTTLSalesAmt = lstSales.Sum(p => p.ShopSalesAmt),
                        cashType = CashType.PayWinAddItem
                    };

                    if (lstSales != null && lstSales.Count > 0)
                    {
                        int nRowCount = lstSales.Count;
                        int nPageSize = GetPageSize();
                        // If all lines fit on one page, the index is a LineNo: the last line's for
                        // "pos" and the first line's otherwise. If they do not fit, it is a row
                        // position. For example, 12 lines with a page size of 5 give 12 - 5 + 1 =
                        // 8, so the last page shows rows 8 to 12.
                        if (nRowCount <= nPageSize)
                        {
                            if (type == "pos")
                            {
                                ctLModify.nIndex = lstSales[lstSales.Count - 1].LineNo;
                            }
                            else
                            {
                                ctLModify.nIndex = lstSales[0].LineNo;
                            }
                        }
                        else
                        {
                            int n = nRowCount - nPageSize + 1;
                            ctLModify.nIndex = n;
                        }
                    }

                    // GiveWood accepts either the second-screen form or the horizontal form, and
                    // HorizontalScreen needs the new secondary form. These are separate ifs, but a
                    // single SecondType matches at most one of them.
                    if (SysConfig.SecondType == ScreenType.GiveWood)
                    {
                        if (SysConfig.GetInstance().G_frmSecondScreen != null || SysConfig.G_frmHorizontalScreen != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(ctLModify);
                        }
                    }
                    if (SysConfig.SecondType == ScreenType.HorizontalScreen)
                    {
                        if (SysConfig.G_frmSecondaryScreenNew != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(ctLModify);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack, and the caller gets no sign
                // that the screen was not updated.
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 副屏展示数据
        /// </summary>
        /// <param name="transferData"></param>
        /// <param name="lstSalesDetail"></param>
        /// <param name="type"></param>
        /// <param name="tableSalesH"></param>
        public void ShowSecondary(ScreenTransferData transferData, List<ItemManage.Entity.SalesDetailMaster> lstSalesDetail, string type, DrasaRia.API.TableSalesHMaster tableSalesH)
        {
            // Rebinds the whole second screen. It works out the start row, the amount collected,
            // the rounding and the discount, then calls BindDataSource on the window that matches
            // the ScreenType.
            try
            {
                //显示到副屏幕
                if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
                {

                    if (SysConfig.SecondType == ScreenType.None)
                    {
                        return;
                    }

                    int nIndex = 0;

                    // When no lines are passed, an empty list and index 0 are sent, which clears
                    // the screen's line area.
                    List<ItemManage.Entity.SalesDetailMaster> lstSales = new List<ItemManage.Entity.SalesDetailMaster>();
                    if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                    {
                        lstSales = lstSalesDetail;

                        int nRowCount = lstSalesDetail.Count;
                        int nPageSize = GetPageSize();
                        // This is the same paging rule as AddSecondary. For example, 3 lines with
                        // a page size of 6 and type "pos" use the third line's LineNo.
                        if (nRowCount <= nPageSize)
                        {
                            if (type == "pos")
                            {
                                nIndex = lstSalesDetail[lstSalesDetail.Count - 1].LineNo;
                            }
                            else
                            {
                                nIndex = lstSalesDetail[0].LineNo;
                            }
                        }
                        else
                        {
                            nIndex = nRowCount - nPageSize + 1;
                        }
                    }
                    //实收
                    decimal cash = 0.00M;
                    //使用积分抵扣
                    decimal useIntegralMoney = 0.00M;
                    if (lstSalesDetail != null)
                    {
                        // While a table is being browsed (bill mode, not ordering), the collected
                        // amount comes from the table's stored salesAmt, and only when the passed
                        // header has a detail list. In every other case it is the sum of
                        // SalesPrice × SalesQty over the passed lines.
                        if (JsMode == "BtnBill" && IsBillOrder == false)
                        {
                            if (tableSalesH != null && tableSalesH.posPreSalesdetailList != null)
                            {
                                cash = TableParam.apiStoreTable.preSaleshDto.salesAmt.GetDecimal();
                            }
                        }
                        else
                        {
                            cash = lstSalesDetail == null ? Decimal.Zero : lstSalesDetail.Sum(p => p.SalesPrice * p.SalesQty);
                        }

                        //使用积分抵扣
                        if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                        {
                            // Only the first AdvanceOrder entry is read, as the points deduction
                            // amount.
                            useIntegralMoney = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
                        }

                        if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                        {
                            // The points deduction is taken only from a non-negative amount with
                            // at least one line. For example, 50.00 with a 5.00 deduction sends
                            // 45.00, while -20.00 is left unchanged.
                            if (cash >= 0)
                            {
                                cash = cash - useIntegralMoney;
                            }
                        }

                        // Amounts are filled in only when the caller left SalesAmt at zero, so a
                        // value the caller already set, including its discount, is kept.
                        if (transferData.SalesAmt == 0.00M)
                        {
                            // SalesMode false is return mode, and the amount is sent negated
                            // there, so 45.00 is shown as -45.00.
                            transferData.SalesAmt = BaseForm.SalesMode ? cash : (-cash);
                            transferData.RoundAmt = lstSalesDetail.Sum(p => p.RoundAmt);
                            var freeGod = lstSalesDetail.FindAll(p => p.FreeGoods);
                            if (freeGod != null && freeGod.Count > 0)
                            {
                                var freeAmt = freeGod.Sum(p => p.RetailPrice * p.SalesQty);
                            }

                            decimal TotalDiscountAmt = 0.00M;
                            // For "pos" the discount comes from CommonSales.GetAllDiscountAmt with
                            // the summed RoundAmt. For a table it comes from the header's
                            // fullOrderTTLDiscAmt, and it stays 0 when no header is passed.
                            if (type == "pos")
                            {
                                TotalDiscountAmt = CommonSales.GetAllDiscountAmt(lstSalesDetail, lstSalesDetail.Sum(p => p.RoundAmt));
                            }
                            else
                            {
                                if (tableSalesH != null)
                                {
                                    List<TableSalesDetailMaster> lstDetail = tableSalesH.posPreSalesdetailList;
                                    if (lstDetail != null && lstDetail.Count > 0)
                                    {
                                        // If any table line has define2 set and define3 empty, the
                                        // whole-order discount is shown as 0 and not as the header
                                        // amount.
                                        var Cits = false;
                                        foreach (var s in lstDetail)
                                        {
                                            if (!string.IsNullOrEmpty(s.define2) && string.IsNullOrEmpty(s.define3))
                                            {
                                                Cits = true;
                                                break;
                                            }
                                        }
                                        if (Cits)
                                        {
                                            TotalDiscountAmt = new decimal();
                                        }
                                        else
                                        {
                                            TotalDiscountAmt = tableSalesH.fullOrderTTLDiscAmt.GetDecimal();
                                        }
                                    }
                                    else
                                    {
                                        TotalDiscountAmt = tableSalesH.fullOrderTTLDiscAmt.GetDecimal();
                                    }
                                }
                            }

                            transferData.DiscountAmt = TotalDiscountAmt;
                        }
                    }

                    //通知扩展屏
                    if (SysConfig.SecondType == ScreenType.GiveWood)
                    {
                        // For GiveWood the second-screen form takes priority, and it alone also
                        // gets the weight text. The horizontal form is used only when the
                        // second-screen form is missing.
                        if (SysConfig.GetInstance().G_frmSecondScreen != null)
                        {
                            SysConfig.GetInstance().G_frmSecondScreen.SetWeight(transferData.strSalesQty);
                            SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(lstSales, nIndex, cash, CashType.PayWin, transferData);
                        }
                        else if (SysConfig.G_frmHorizontalScreen != null)
                        {
                            SysConfig.G_frmHorizontalScreen.BindDataSource(lstSales, nIndex, cash, CashType.PayWin, transferData);
                        }
                    }

                    if (SysConfig.SecondType == ScreenType.HorizontalScreen)
                    {
                        if (SysConfig.G_frmSecondaryScreenNew != null)
                        {
                            // The new secondary window is bound with CashType.PayWinHorizontal,
                            // not PayWin, but with the same lines, index and amount.
                            SysConfig.G_frmSecondaryScreenNew.BindDataSource(lstSales, nIndex, cash, CashType.PayWinHorizontal, transferData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the second screen keeps whatever it showed
                // before.
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 根据高度计算PageSize
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            // The page size is the number of 68-pixel rows that fit in the grid, using integer
            // division. A 400-pixel grid gives 5, and a grid shorter than 68 pixels gives 0.
            // Without a grid the result is 1.
            int nPageSize = 1;
            if (dgvTableDetailInfo != null)
            {
                nPageSize = dgvTableDetailInfo.Height / 68;
            }
            return nPageSize;
        }

        /// <summary>
        /// 桌台数据行转成正常行
        /// </summary>
        /// <param name="tableSalesDetail"></param>
        /// <returns></returns>
        private ItemManage.Entity.SalesDetailMaster SetSalesDetail(DrasaRia.API.TableSalesDetailMaster tableSalesDetail)
        {
            // Returns null when the table line is null or when any conversion throws. The error is
            // logged in the second case.
            try
            {
                if (tableSalesDetail != null)
                {
                    // Table fields are mapped one to one, except that ShopSalesPrice also takes
                    // salesPrice and HandoverId takes the current handover instead of a value from
                    // the line. CommonSales.SetSalesDetailList repeats this mapping, so the two must be
                    // changed together.
                    DrasaRia.ItemManage.Entity.SalesDetailMaster objSalesDetail = new ItemManage.Entity.SalesDetailMaster();
                    objSalesDetail.id = tableSalesDetail.id;
                    objSalesDetail.SalesNo = tableSalesDetail.salesNo;
                    objSalesDetail.ItemName = tableSalesDetail.itemName;
                    objSalesDetail.CreatedTime = tableSalesDetail.createdTime;
                    objSalesDetail.RetailPrice = tableSalesDetail.retailPrice.GetDecimal();
                    objSalesDetail.VIPPrice = tableSalesDetail.vipprice.GetDecimal();
                    objSalesDetail.SalesPrice = tableSalesDetail.salesPrice.GetDecimal();
                    objSalesDetail.ShopSalesPrice = tableSalesDetail.salesPrice.GetDecimal();
                    objSalesDetail.SalesQty = tableSalesDetail.salesQty.GetDecimal();
                    objSalesDetail.SalesAmt = tableSalesDetail.salesAmt.GetDecimal();
                    objSalesDetail.LineNo = tableSalesDetail.lineNo.GetInt();
                    objSalesDetail.ItemCode = tableSalesDetail.itemCode;
                    objSalesDetail.ItemId = tableSalesDetail.itemId;
                    objSalesDetail.ReturnQty = tableSalesDetail.returnQty;
                    objSalesDetail.ItemType = tableSalesDetail.itemType;
                    objSalesDetail.allReturnQty = tableSalesDetail.allReturnQty;
                    objSalesDetail.CostPrice = tableSalesDetail.costPrice.GetDecimal();
                    objSalesDetail.CategoryId = tableSalesDetail.categoryId;
                    objSalesDetail.CategoryName = tableSalesDetail.categoryName;
                    objSalesDetail.BrandId = tableSalesDetail.brandId;
                    //brandName
                    objSalesDetail.BrandName = tableSalesDetail.brandName;
                    objSalesDetail.VendorId = tableSalesDetail.vendorId;
                    //vendorName
                    objSalesDetail.VendorName = tableSalesDetail.vendorName;
                    //UnitName
                    objSalesDetail.UnitName = tableSalesDetail.unitName;
                    //自编码
                    objSalesDetail.SelfNum = tableSalesDetail.selfNum;
                    //自定义1
                    objSalesDetail.Define1 = tableSalesDetail.define1;
                    //自定义2
                    objSalesDetail.Define2 = tableSalesDetail.define2;
                    //自定义3
                    objSalesDetail.Define3 = tableSalesDetail.define3;
                    objSalesDetail.SalespersonId = tableSalesDetail.salespersonId;
                    objSalesDetail.SalespersonCode = tableSalesDetail.salespersonCode;
                    objSalesDetail.SalespersonName = tableSalesDetail.salespersonName;
                    // The current handover id from SysConfig is used here, not any value from the
                    // table line.
                    objSalesDetail.HandoverId = SysConfig.GetInstance().HandoverHId;
                    objSalesDetail.IsEnjoyVIPPrice = tableSalesDetail.isEnjoyVIPPrice;
                    return objSalesDetail;
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
            // Reached when the input is null or after a logged exception, so callers must handle a
            // null result.
            return null;
        }

        /// <summary>
        /// 赠送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZengsong_BtnClick(object sender, EventArgs e)
        {
            // Focus is put back on the keyword box at the start and on every exit path, so
            // scanning can continue after any outcome.
            this.txtKeyWord.Focus();
            // Gifting is refused in return mode, and nothing changes when no cart or no selected
            // line exists.
            if (!SalesMode)
            {//退货
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                return;
            }

            if (ShopSalesDetailList == null
                || this.selectSalesDetail == null)
            {
                return;
            }

            ItemManage.Entity.SalesDetailMaster objSelDetail = this.selectSalesDetail;
            if (objSelDetail == null)
            {
                return;
            }

            //检测操作权限
            if (!string.IsNullOrEmpty(StaffCode) && StaffCode != "1001"
                && SysConfig.GetInstance().G_LoginStaff.MainGive == false
                && !GetStaffRule(Authorize.Main_Gif, StaffCode))
            {
                this.txtKeyWord.Focus();
                return;
            }

            //已赠送或者赠赏明细无法赠送
            if (objSelDetail.FreeGoods)
            {
                return;
            }

            List<ItemManage.Entity.ItemMaster> LstItem = ItemManage.BLL.ItemBLL.getInstance().GetItems(objSelDetail.ItemId);
            if (LstItem == null || LstItem.Count == 0)
            {
                return;
            }
            // Only the first item master returned for the ItemId is checked, and its IsFree must
            // be exactly "1".
            if (LstItem[0].IsFree != "1")
            {
                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                this.txtKeyWord.Focus();
                return;
            }

            // The dialog is seeded with the line's full quantity. Only a Yes result changes the
            // cart.
            using (var frm_Zs = new FrmZengSongBoard("请输入赠送数量", objSelDetail.SalesQty))
            {
                frm_Zs.StartPosition = FormStartPosition.CenterParent;
                frm_Zs.ShowInTaskbar = false;
                frm_Zs.ShowDialog();

                if (frm_Zs.DialogResult == DialogResult.Yes)
                {
                    decimal zengsongQty = objSelDetail.SalesQty;//待赠送数量
                    decimal currPostAmt;
                    currPostAmt = 0.00M;
                    freeRemark = "";

                    // SalesMode was already checked on entry, so this block always runs here.
                    if (SalesMode)
                    {
                        currPostAmt = frm_Zs.ReturnValue;
                        freeRemark = frm_Zs.ReturnRemark;
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            // With no remark entered, a default remark is built from the cashier's
                            // StaffCode.
                            freeRemark = "收银员:" + StaffCode + " 手动赠送";
                        }

                        // When the gifted quantity equals the line quantity, the whole line is
                        // turned into a manual free line in place and gets the "(赠)" suffix.
                        if (zengsongQty == currPostAmt)
                        {//全部赠送
                            objSelDetail.Define4 = freeRemark;
                            objSelDetail.ItemName = objSelDetail.ItemName + "(赠)";
                            CommonSales.GetFreeItem(objSelDetail, null, FreeGoodsType.ManuFreeGoods);
                        }
                        else
                        {
                            // For a partial gift, the original line keeps the rest and is
                            // recalculated, and a deep copy with a new id carries the gifted
                            // quantity. For example, a quantity of 3 with 1 gifted leaves 2 on the
                            // original line and adds a free line with 1.
                            decimal leftQty = zengsongQty - currPostAmt;
                            objSelDetail.SalesQty = leftQty;
                            CommonSales.RecalculationSales(objSelDetail);

                            // The copy is taken after RecalculationSales, so it starts from the
                            // recalculated line before its quantity is replaced and it is marked
                            // free.
                            ItemManage.Entity.SalesDetailMaster objPostDetail = DrasaRia.Common.CommonClone.ObjClone<ItemManage.Entity.SalesDetailMaster>.DeepClone(objSelDetail);
                            objPostDetail.SalesQty = currPostAmt;
                            objPostDetail.id = Utils.GuidToStringID();
                            objPostDetail.Define4 = freeRemark;
                            CommonSales.GetFreeItem(objPostDetail, null, FreeGoodsType.ManuFreeGoods);

                            // The new line is numbered one past the current count and added to the
                            // end of ShopSalesDetailList.
                            objPostDetail.LineNo = ShopSalesDetailList.Count + 1;
                            objPostDetail.ItemName = objPostDetail.ItemName + "(赠)";
                            ShopSalesDetailList.Add(objPostDetail);
                        }

                        // The log reads objSelDetail.ItemName, which already has the "(赠)" suffix
                        // in the full-gift case but not in the partial case. strauthorizer is
                        // cleared after logging so the next operation does not reuse it.
                        DailyOperateLog.SaveOpeLog("6", string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},赠送数量:{4},行号:{5}", objSelDetail.ItemName, objSelDetail.ItemCode, objSelDetail.RetailPrice, zengsongQty, currPostAmt, objSelDetail.LineNo), null, strauthorizer);
                        strauthorizer = string.Empty;

                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(objSelDetail, "8");

                        // Promotions are recalculated for the whole cart after the gift, with the
                        // selected customer and the AddZengSong operation type.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.AddZengSong);
                    }

                }
            }
            this.txtKeyWord.Focus();
        }

        /// <summary>
        /// Dgv cell格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTableDetailInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting errors are swallowed so that painting the grid cannot throw.
            try
            {
                // Column index 5 is always drawn white with blue text, whatever its name.
                if (e.ColumnIndex == 5)
                {
                    DataGridViewCell cell = dgvTableDetailInfo.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Style.BackColor = System.Drawing.Color.White;
                    cell.Style.ForeColor = System.Drawing.ColorTranslator.FromHtml("#4567B9");
                }
                // A negative itemQty turns the whole row red. A missing value is read as an empty
                // string and converted with GetDecimal.
                if ((dgvTableDetailInfo.Columns[e.ColumnIndex].Name == "itemQty") && (e.RowIndex >= 0 && e.Value != null))
                {
                    decimal itemQty = (dgvTableDetailInfo.Rows[e.RowIndex].Cells["itemQty"].Value == null ? "" : dgvTableDetailInfo.Rows[e.RowIndex].Cells["itemQty"].Value.ToString()).GetDecimal();
                    if (itemQty < 0)
                    {
                        dgvTableDetailInfo.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 桌台备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklSalesNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The print dialog opens only when the table has a pre-sale header with at least one
            // detail line. Otherwise the click does nothing.
            if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
            {
                if (TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null
                    && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                {

                    string windowTitle = string.Empty;
                    // The title is "name(code)-桌台商品打印". When the table name is empty it is only
                    // the suffix, and the code is left out as well.
                    if (!string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.tableName))
                    {
                        windowTitle = TableParam.apiStoreTable.preSaleshDto.tableName + "(" + TableParam.apiStoreTable.preSaleshDto.tableCode + ")";
                    }
                    windowTitle += "-桌台商品打印";

                    Form frm_print = new FrmTablePrint(windowTitle, TableParam);
                    frm_print.StartPosition = FormStartPosition.CenterParent;
                    frm_print.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 扫码出点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSmcodeOrderClick(object sender, EventArgs e)
        {

            // The scan-order button is highlighted while the pending-orders dialog is open.
            CommonSales.SetMsBtnStyle(tableLeft, this.BtnSmcodeOrder);

            this.SetPanelBeginToEnd(false, true);
            Form frmH = new FrmHandleOrder("扫码订单-待处理");
            frmH.StartPosition = FormStartPosition.CenterScreen;
            frmH.ShowDialog();
            // Only Cancel puts the highlight back on the bill or POS button, chosen by JsMode. Any
            // other result leaves the highlight on the scan-order button.
            if (frmH.DialogResult == DialogResult.Cancel)
            {
                if (JsMode == "BtnBill")
                {
                    CommonSales.SetMsBtnStyle(tableLeft, this.BtnBill);
                }
                else
                {
                    CommonSales.SetMsBtnStyle(tableLeft, this.BtnPos);
                }
                this.SetPanelBeginToEnd(false, true);
                return;
            }
        }


        /// <summary>
        /// DGV双击明细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTableDetailInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking works only while a table is being browsed. It assumes the grid's
                // DataSource is a List of TableSalesDetailMaster, and the header row (-1) is
                // ignored.
                if (JsMode == "BtnBill" && IsBillOrder == false)
                {
                    List<API.TableSalesDetailMaster> LstSelTable = dgvTableDetailInfo.DataSource as List<API.TableSalesDetailMaster>;
                    if (e.RowIndex != -1)
                    {
                        int index = e.RowIndex;
                        API.TableSalesDetailMaster SelTables = LstSelTable[index];
                        selectSalesDetail = GetSalesDetailMaster(SelTables);
                        // Only set items (ItemType "G") open the component dialog. Other lines
                        // only update selectSalesDetail.
                        if (selectSalesDetail.ItemType == "G")
                        {
                            // The set line's id is taken before BtnOrder.PerformClick, so the
                            // components are tagged with the double-clicked line even if that
                            // click changes selectSalesDetail.
                            string strSalesDetailId = selectSalesDetail.id;
                            List<ItemManage.Entity.ItemCommealMaster> LstCommeal = DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().ItemCommeal(selectSalesDetail.ItemId);
                            if (LstCommeal != null && LstCommeal.Count > 0)
                            {
                                LstCommeal.ForEach(p =>
                                {
                                    // Each component quantity is multiplied by the set quantity.
                                    // For example, a component of 2 in a set sold 3 times becomes
                                    // 6.
                                    p.ItemQty = p.ItemQty * selectSalesDetail.SalesQty;
                                });
                                if (LstSelTable != null && LstSelTable.Count > 0)
                                {
                                    for (int i = 0; i < LstSelTable.Count; i++)
                                    {
                                        if (LstSelTable[i].salesQty < 0)
                                        {
                                            for (int j = 0; j < LstCommeal.Count; j++)
                                            {
                                                // Negative table lines whose gdetailId is this set
                                                // line and whose itemId matches a component are
                                                // counted as returns. For example, a line of -1 adds
                                                // 1 to that component's AllReturnQty.
                                                if (LstSelTable[i].itemId == LstCommeal[j].ItemId && LstSelTable[i].gdetailId == selectSalesDetail.id)
                                                {
                                                    LstCommeal[j].AllReturnQty = (LstCommeal[j].AllReturnQty.GetDecimal() + Math.Abs(LstSelTable[i].salesQty.GetDecimal())).ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                                FrmItemGDetail frm_Item = new FrmItemGDetail("组合套餐明细", LstCommeal);
                                frm_Item.StartPosition = FormStartPosition.CenterParent;
                                frm_Item.ShowDialog();
                                if (frm_Item.DialogResult == DialogResult.OK)
                                {
                                    //获取组合明细，自动加入购物车
                                    List<ItemManage.Entity.ItemMaster> LstItem = frm_Item.lstItem;
                                    if (LstItem != null && LstItem.Count > 0)
                                    {
                                        // The form switches to ordering first, so each chosen
                                        // component is scanned into the new order and not into the
                                        // table view.
                                        BtnOrder.PerformClick();

                                        LstItem.ForEach(p =>
                                        {
                                            p.gDetailId = strSalesDetailId;
                                        });
                                        foreach (ItemManage.Entity.ItemMaster detail in LstItem)
                                        {
                                            // Each component is scanned with gDetailId pointing at
                                            // the set line, so the new lines can be linked back to
                                            // it.
                                            ScanSKUByBase(detail, false, 0, 0);
                                        }
                                        this.txtKeyWord.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.txtKeyWord.Focus();
            }
        }

        /// <summary>
        /// 下载支付配置
        /// </summary>
        public void DownLoadPay()
        {
            // Passes the form's StoreId and POSId and the flag false to
            // PayParmerConfigurationExtend.
            DrasaRia.PayConfiguration.PayParmerConfigurationExtend(base.StoreId, base.POSId, false);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose. The base form
            // is always disposed after them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
