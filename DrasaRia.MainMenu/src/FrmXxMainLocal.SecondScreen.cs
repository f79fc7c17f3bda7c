/*
 * Handles several main-screen actions for table sales: clearing a table, leaving or placing a bill
 * order, showing the clock, pushing sale lines and totals to the customer-facing secondary screen,
 * copying a table sale line into a sales detail entity, and marking a line as a gift. The handlers
 * share form state such as TableParam, ShopSalesDetailList, selectSalesDetail, SalesMode and
 * IsBillOrder, along with the SysConfig singleton that holds the secondary screen forms. Clearing
 * a table writes its two updates in one transaction, and only after that succeeds does it update
 * the pre-sale, upload, refresh and reset the pay button. AddSecondary and ShowSecondary use the
 * same paging rule, built on GetPageSize, to choose the first row the secondary screen shows.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        #region 自定义方法
        /// <summary>
        /// Clears the selected table after checks for permission, selection, status and
        /// confirmation; the table state and the table extension sales ids are reset together, and
        /// the follow-up steps run only when the transaction reports success.
        /// </summary>
        private void BtnClearTableClick(object sender, EventArgs e)
        {
            try
            {
                const DrasaRia.BaseForm.Authorize TCLF = DrasaRia.BaseForm.Authorize.TCLF;
                // Either check is enough: the login staff's BulkCancel flag allows the action
                // without asking GetStaffRule; when both fail the handler returns without a
                // message of its own.
                if (!SysConfig.GetInstance().G_LoginStaff.BulkCancel && !GetStaffRule(TCLF, this.StaffCode))
                {
                    return;
                }
                if (string.IsNullOrEmpty(TableParam.TableId))
                {
                    DrasaRiaMessageBox.ShowMsg("请选中桌台!");
                    return;
                }
                // Only the status values 1 and 5 are accepted; every other value shows a message
                // and stops.
                if (TableParam.TableStatus != 1 && TableParam.TableStatus != 5)
                {
                    DrasaRiaMessageBox.ShowMsg("该桌台状态不在清台范围内,不允许清台!");
                    return;
                }

                if (DrasaRiaMessageBox.ShowConfirmMsg("确认要清台吗?", "提示") == DialogResult.Yes)
                {
                    // Both commands go into one list so ExecuteSqlTran can run them as a single
                    // transaction, and a table is never left with only one of the two updates
                    // applied.
                    List<DBSQLCommand> lstSqlCmd = new List<DBSQLCommand>();
                    // Resets the table's state with the No flag, a zero amount and empty strings
                    // for the text fields.
                    var updateDbSqlCmd = StoreTabelBLL.GetInstance().UpdateTabelStates(TableParam.TableId
                        , (int)Model.YesOrNo.否
                        , 0.00M
                        , ""
                        , (int)Model.YesOrNo.否
                        , ""
                        , "");
                    lstSqlCmd.Add(updateDbSqlCmd);
                    var tableExt = TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(TableParam.TableId
                    , 0
                    , ""
                    , 0
                    );
                    lstSqlCmd.Add(tableExt);

                    if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSqlCmd))//清台成功
                    {
                        // Runs outside the transaction, using the pre-sale id already held in
                        // TableParam, and only after the table updates have committed.
                        PreSalesHBLL.GetInstance().UpdateSalesStatus(TableParam.apiStoreTable.preSaleshDto.id, "2");
                        if (SysConfig.IsNetworkOnline)
                        {
                            // The upload result is logged only when it equals the success text
                            // exactly; any other result is not reported here.
                            string rslt = UploadStoreTable();
                            if (!string.IsNullOrEmpty(rslt) && rslt.Equals("上传成功"))
                            {
                                TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},上传桌台成功", StaffName));
                            }
                        }
                        RefreshTable();
                        // Resets the pay button to a zero total, built from the configured
                        // currency symbol and 0.00M formatted with "N2"; with a symbol of "$" the
                        // text is "收款    $0.00".
                        this.BtnPay.BtnText = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00M.ToString("N2"));
                        ClearCustInfo();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Reuses the bill handler with null arguments and only then clears IsBillOrder, so
        /// BtnBillClick still sees the previous flag value.
        /// </summary>
        private void btnReturn_BtnClick(object sender, EventArgs e)
        {
            BtnBillClick(null, null);
            IsBillOrder = false;
        }

        /// <summary>
        /// Saves the bill before handing over to BtnBillClick, then restores the table-mode
        /// buttons: order and clear-table are shown, while billing, table merge and merger are
        /// hidden; both bill-order flags are cleared last.
        /// </summary>
        private void btnXiadan_BtnClick(object sender, EventArgs e)
        {
            BtnBillSave();
            BtnBillClick(null, null);
            BtnOrder.Visible = true;
            BtnBillingP.Visible = false;
            BtnHzTable.Visible = false;
            BtnMerger.Visible = false;
            this.BtnClearTable.Visible = true;
            IsBillOrder = false;
            TableParam.isPBilling = false;
        }
        /// <summary>
        /// Timer elapsed events do not run on the UI thread, so the labels are updated through
        /// BeginInvoke, and the handle check skips ticks that arrive before the window exists.
        /// </summary>
        private void SysTimerShow(object sender, System.Timers.ElapsedEventArgs e)//系统时间显示
        {
            if (!this.IsHandleCreated) return;
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    lblDay.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                    lblTime.Text = System.DateTime.Now.ToString("HH:mm");
                }));
            }
            catch { }
        }

        /// <summary>
        /// Builds a ControlParam for a newly added line and passes it to SecondAddControl when a
        /// secondary screen in advertisement or fresh mode is open.
        /// </summary>
        private void AddSecondary(ItemManage.Entity.SalesDetailMaster objDetail, List<ItemManage.Entity.SalesDetailMaster> salesDetailList, string type)
        {
            try
            {
                // Two conditions must both hold: the screen config must exist and IsOenScreen must
                // be true; the closed-screen type then exits early.
                if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
                {
                    int index = 0;
                    if (SysConfig.SecondType == ScreenType.关闭副屏)
                        return;
                    List<ItemManage.Entity.SalesDetailMaster> newSalesDetailList = new List<ItemManage.Entity.SalesDetailMaster>();

                    // Assigning the list passes the caller's list itself into ControlParam rather
                    // than a copy, so later changes to that list are visible through the
                    // parameter.
                    newSalesDetailList = salesDetailList;
                    // ShopTTLSalesAmt is the sum of ShopSalesAmt over all lines, and the cash type
                    // is always the table-clear value here.
                    ControlParam parameter = new ControlParam { LstSales = newSalesDetailList, SalesDetail = objDetail, PageSize = GetPageSize(), nIndex = index, ShopTTLSalesAmt = newSalesDetailList.Sum(p => p.ShopSalesAmt), cashType = CashType.清台 };
                    if (newSalesDetailList != null && newSalesDetailList.Count > 0)
                    {
                        int count = newSalesDetailList.Count;
                        int pageSize = GetPageSize();
                        // For "pos" the start is the last line's LineNo when every line fits on
                        // one page, otherwise count - pageSize + 1; for example, 12 lines with a
                        // page size of 5 start at 8. Other types use the first line's LineNo when
                        // the lines fit.
                        if (type == "pos")
                        {
                            if (count <= pageSize)
                            {
                                parameter.nIndex = newSalesDetailList[newSalesDetailList.Count - 1].LineNo;
                            }
                            else
                            {
                                parameter.nIndex = count - pageSize + 1;
                            }
                        }
                        else
                        {
                            if (count <= pageSize)
                            {
                                parameter.nIndex = newSalesDetailList[0].LineNo;
                            }
                            else
                            {
                                parameter.nIndex = count - pageSize + 1;
                            }
                        }
                    }

                    // In advertisement mode either the vertical or the horizontal form is enough
                    // to send the update; in fresh mode the new secondary form must exist.
                    if (SysConfig.SecondType == ScreenType.广告屏幕)
                    {
                        if (SysConfig.GetInstance().G_frmSecondScreen != null || SysConfig.G_frmHorizontalScreen != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(parameter);
                        }
                    }
                    if (SysConfig.SecondType == ScreenType.副屏生鲜模式)
                    {
                        if (SysConfig.G_frmSecondaryScreenNew != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(parameter);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 更新副屏数据显示
        /// </summary>
        /// <param name="transferData">副屏传输数据</param>
        /// <param name="lstSalesDetail">商品数据列表</param>
        /// <param name="type">类型，pos表示pos模式（从后往前加入）sp表示sp模式（从前往后）</param>
        /// <param name="tableSalesH">桌台销售单</param>
        public void ShowSecondary(ScreenTransferData transferData, List<ItemManage.Entity.SalesDetailMaster> lstSalesDetail, string type, API.TableSalesHMaster tableSalesH)
        {
            // Works out the first row to show, the sale total net of any advance payment and the
            // discount, fills transferData when the caller left SalesAmt at zero, and binds
            // everything to the form for the current screen mode.
            try
            {
                if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
                {
                    if (SysConfig.SecondType == ScreenType.关闭副屏)
                        return;

                    int index = 0;
                    List<ItemManage.Entity.SalesDetailMaster> salesList = new List<ItemManage.Entity.SalesDetailMaster>();
                    // When the list is null or empty, salesList stays an empty list and the index
                    // stays 0.
                    if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                    {
                        salesList = lstSalesDetail;
                        int count = lstSalesDetail.Count;
                        int pageSize = GetPageSize();
                        // Same paging rule as AddSecondary: for example, 3 lines with a page size
                        // of 5 start at the last line's LineNo, and 9 lines start at 9 - 5 + 1 =
                        // 5.
                        if (type == "pos")
                        {
                            if (count <= pageSize)
                            {
                                index = lstSalesDetail[lstSalesDetail.Count - 1].LineNo;
                            }
                            else
                            {
                                index = count - pageSize + 1;
                            }
                        }
                        else
                        {
                            if (count <= pageSize)
                            {
                                index = lstSalesDetail[0].LineNo;
                            }
                            else
                            {
                                index = count - pageSize + 1;
                            }
                        }
                    }

                    decimal dSalesAmt = 0.00M;
                    decimal dAdvanceAmt = 0.00M;
                    if (lstSalesDetail != null)
                    {
                        // In BtnBill mode without a bill order, the total comes from the table's
                        // pre-sale salesAmt, and only when tableSalesH and its detail list are
                        // both non-null; otherwise it stays 0. In every other case it is price
                        // times quantity summed, so lines of 3×2 and 5×1 give 11.
                        if (JsMode == "BtnBill" && !IsBillOrder)
                        {
                            if (tableSalesH != null)
                            {
                                if (tableSalesH.posPreSalesdetailList != null)
                                {
                                    dSalesAmt = TableParam.apiStoreTable.preSaleshDto.salesAmt.GetDecimal();
                                }
                            }
                        }
                        else
                        {
                            dSalesAmt = lstSalesDetail.Sum(p => p.SalesPrice * p.SalesQty);
                        }

                        // Only the value of the first advance order entry is deducted.
                        if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                        {
                            dAdvanceAmt = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
                        }

                        // The deduction applies only when there are lines and the total is not
                        // negative; a total of 11 with an advance of 4 becomes 7, and a larger
                        // advance makes the result negative.
                        if (lstSalesDetail.Count > 0 && dSalesAmt >= 0)
                        {
                            dSalesAmt = dSalesAmt - dAdvanceAmt;
                        }

                        // The amounts are filled only when the caller left SalesAmt at zero; a
                        // non-zero SalesAmt keeps the caller's SalesAmt, RoundAmt and DiscountAmt
                        // as they are.
                        if (transferData.SalesAmt == 0)
                        {
                            // In return mode the sign is flipped, so 7 becomes -7 in transferData,
                            // while dSalesAmt passed to BindDataSource below keeps its unflipped
                            // value.
                            transferData.SalesAmt = SalesMode ? dSalesAmt : -dSalesAmt;
                            transferData.RoundAmt = lstSalesDetail.Sum(p => p.RoundAmt);
                            var listFree = lstSalesDetail.FindAll(p => p.FreeGoods);
                            if (listFree != null && listFree.Count > 0)
                            {
                                decimal freeSalesAmt = listFree.Sum(p => p.RetailPrice * p.SalesQty);
                            }
                            decimal discountAmt = 0.00M;
                            // In "pos" mode the discount is computed from the lines together with
                            // their summed rounding; in other modes it is read from the table sale
                            // header, and it stays 0 when there is no header.
                            if (type == "pos")
                            {
                                discountAmt = CommonSales.GetAllDiscountAmt(lstSalesDetail, lstSalesDetail.Sum(p => p.RoundAmt));
                            }
                            else
                            {
                                if (tableSalesH != null)
                                {
                                    var lst = tableSalesH.posPreSalesdetailList;
                                    if (lst != null && lst.Count > 0)
                                    {
                                        // If any table line has define2 set while define3 is
                                        // empty, the whole-order discount is shown as zero;
                                        // otherwise, and also when the line list is empty, the
                                        // header's fullOrderTTLDiscAmt is used.
                                        bool hasItemDiscAmt = false;
                                        foreach (API.TableSalesDetailMaster item in lst)
                                        {
                                            if (!string.IsNullOrEmpty(item.define2) && string.IsNullOrEmpty(item.define3))
                                            {
                                                hasItemDiscAmt = true;
                                                break;
                                            }
                                        }

                                        if (hasItemDiscAmt)
                                        {
                                            discountAmt = 0;
                                        }
                                        else
                                        {
                                            discountAmt = tableSalesH.fullOrderTTLDiscAmt.GetDecimal();
                                        }
                                    }
                                    else
                                    {
                                        discountAmt = tableSalesH.fullOrderTTLDiscAmt.GetDecimal();
                                    }
                                }
                            }
                            transferData.DiscountAmt = discountAmt;
                        }
                    }

                    // The vertical form is preferred, and the horizontal form is used only when
                    // the vertical one is null; only the vertical form receives the weight text
                    // through SetWeight.
                    if (SysConfig.SecondType == ScreenType.广告屏幕)
                    {
                        if (SysConfig.GetInstance().G_frmSecondScreen != null)
                        {
                            SysConfig.GetInstance().G_frmSecondScreen.SetWeight(transferData.strSalesQty);
                            SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(salesList, index, dSalesAmt, CashType.正常消费, transferData);
                        }
                        else if (SysConfig.G_frmHorizontalScreen != null)
                        {
                            SysConfig.G_frmHorizontalScreen.BindDataSource(salesList, index, dSalesAmt, CashType.正常消费, transferData);
                        }

                    }

                    // Fresh mode binds the same data but with the live-fresh deduction cash type
                    // instead of normal consumption.
                    if (SysConfig.SecondType == ScreenType.副屏生鲜模式)
                    {
                        if (SysConfig.G_frmSecondaryScreenNew != null)
                        {
                            SysConfig.G_frmSecondaryScreenNew.BindDataSource(salesList, index, dSalesAmt, CashType.活鲜扣取金额, transferData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
        }
        /// <summary>
        /// 获取每行显示数量
        /// </summary>
        /// <returns>每行显示数量</returns>
        private int GetPageSize()
        {
            // Integer division of the grid height by 68 gives the rows per page; a height of 340
            // gives 5 and 500 gives 7, and the result stays 1 when the grid is null.
            int PageSize = 1;
            if (dgvTableDetailInfo != null)
            {
                PageSize = dgvTableDetailInfo.Height / 68;
            }
            return PageSize;
        }
        #region 桌台侧边栏逻辑梳理
        #region 获取销售单对象
        /// <summary>
        /// 获取销售单对象
        /// </summary>
        /// <param name="tableSalesDetail">桌台销售单对象</param>
        /// <returns>销售单对象</returns>
        private ItemManage.Entity.SalesDetailMaster SetSalesDetail(API.TableSalesDetailMaster tableSalesDetail)
        {
            // Copies an API table sale line into a sales detail entity field by field, converting
            // prices and quantities with GetDecimal and the line number with GetInt; it returns
            // null for null input or when any step throws, and the exception message is logged.
            try
            {
                if (tableSalesDetail != null)
                {
                    ItemManage.Entity.SalesDetailMaster objDetail = new ItemManage.Entity.SalesDetailMaster();
                    objDetail.id = tableSalesDetail.id;
                    objDetail.SalesNo = tableSalesDetail.salesNo;
                    objDetail.ItemName = tableSalesDetail.itemName;
                    objDetail.CreatedTime = tableSalesDetail.createdTime;
                    objDetail.RetailPrice = tableSalesDetail.retailPrice.GetDecimal();
                    objDetail.VIPPrice = tableSalesDetail.vipprice.GetDecimal();
                    objDetail.SalesPrice = tableSalesDetail.salesPrice.GetDecimal();
                    // ShopSalesPrice is filled from the same salesPrice as SalesPrice.
                    objDetail.ShopSalesPrice = tableSalesDetail.salesPrice.GetDecimal();
                    objDetail.SalesQty = tableSalesDetail.salesQty.GetDecimal();
                    objDetail.SalesAmt = tableSalesDetail.salesAmt.GetDecimal();
                    objDetail.LineNo = tableSalesDetail.lineNo.GetInt();
                    objDetail.ItemCode = tableSalesDetail.itemCode;
                    objDetail.ItemId = tableSalesDetail.itemId;
                    objDetail.ReturnQty = tableSalesDetail.returnQty;
                    objDetail.ItemType = tableSalesDetail.itemType;
                    objDetail.allReturnQty = tableSalesDetail.allReturnQty;
                    objDetail.CostPrice = tableSalesDetail.costPrice.GetDecimal();
                    objDetail.CategoryId = tableSalesDetail.categoryId;
                    objDetail.CategoryName = tableSalesDetail.categoryName;
                    objDetail.BrandId = tableSalesDetail.brandId;
                    objDetail.BrandName = tableSalesDetail.brandName;
                    objDetail.VendorId = tableSalesDetail.vendorId;
                    objDetail.VendorName = tableSalesDetail.vendorName;
                    objDetail.UnitName = tableSalesDetail.unitName;
                    objDetail.SelfNum = tableSalesDetail.selfNum;
                    objDetail.Define1 = tableSalesDetail.define1;
                    objDetail.Define2 = tableSalesDetail.define2;
                    objDetail.Define3 = tableSalesDetail.define3;
                    objDetail.SalespersonId = tableSalesDetail.salespersonId;
                    objDetail.SalespersonCode = tableSalesDetail.salespersonCode;
                    objDetail.SalespersonName = tableSalesDetail.salespersonName;
                    // HandoverId comes from the current handover in SysConfig, not from the table
                    // line.
                    objDetail.HandoverId = SysConfig.GetInstance().HandoverHId;
                    objDetail.IsEnjoyVIPPrice = tableSalesDetail.isEnjoyVIPPrice;
                    return objDetail;
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
            return null;
        }
        #endregion
        #endregion

        /// <summary>
        /// 赠送
        /// </summary>
        private void btnZengsong_BtnClick(object sender, EventArgs e)
        {
            // Turns all or part of the selected line into a gift after checks on sales mode,
            // selection, permission, gift status and the item's IsFree flag, then logs the change
            // and recalculates the sale with promotions.
            this.txtKeyWord.Focus();
            // Gifting is refused in return mode.
            if (!SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                return;
            }

            #region 检查选择的行是否有效
            if (ShopSalesDetailList == null || selectSalesDetail == null)
                return;

            ItemManage.Entity.SalesDetailMaster select = selectSalesDetail;
            if (select == null)
                return;
            #endregion
            #region 增加赠送的权限
            // The permission check is skipped when StaffCode is empty or equals "1001"; otherwise
            // the MainGive flag or GetStaffRule must allow it.
            if (!string.IsNullOrEmpty(StaffCode) && StaffCode != "1001" && !SysConfig.GetInstance().G_LoginStaff.MainGive && !GetStaffRule(BaseForm.Authorize.主界面赠送, this.StaffCode))
            {
                this.txtKeyWord.Focus();
                return;
            }
            #endregion

            // A line that is already a gift is ignored without a message.
            if (select.FreeGoods)
                return;
            decimal retailplan = select.SalesQty;
            #region 判断该商品是否为赠送品
            // The item master is looked up by ItemId, and IsFree must equal the string form of the
            // Yes enum's integer value.
            List<ItemMaster> itemList = ItemBLL.getInstance().GetItems(select.ItemId);
            if (itemList == null || itemList.Count == 0)
                return;
            if (itemList[0].IsFree != ((int)Model.YesOrNo.是).ToString())
            {
                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                this.txtKeyWord.Focus();
                return;
            }
            #endregion

            // The dialog starts from the line's current quantity, and the using block disposes the
            // form once the result has been read.
            using (FrmZengSongBoard x = new FrmZengSongBoard("请输入赠送数量", retailplan))
            {
                x.StartPosition = FormStartPosition.CenterParent;
                x.ShowInTaskbar = false;
                x.ShowDialog();
                if (x.DialogResult == DialogResult.Yes)
                {
                    decimal freeB = select.SalesQty;
                    decimal retailQty_ = 0.000M;
                    freeRemark = "";
                    if (SalesMode)
                    {
                        retailQty_ = x.ReturnValue;
                        freeRemark = x.ReturnRemark;
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            freeRemark = "收银员:" + StaffCode + " 手动赠送";
                        }

                        // Gifting the whole quantity marks the existing line itself as a gift. A
                        // partial gift splits the line: with a quantity of 5 and a gift of 2, the
                        // original line keeps 3 and is recalculated, and a new gift line with
                        // quantity 2 is appended.
                        if (freeB == retailQty_)
                        {
                            select.Define4 = freeRemark;
                            select.ItemName = select.ItemName + "(赠)";
                            CommonSales.GetFreeItem(select, null, FreeGoodsType.手动操作);
                        }
                        else
                        {
                            decimal retailQty1 = freeB - retailQty_;
                            select.SalesQty = retailQty1;
                            CommonSales.RecalculationSales(select);

                            // The clone is taken after the original line has been recalculated,
                            // then its quantity, id and remark are set before GetFreeItem marks it
                            // as a gift.
                            SalesDetailMaster objNetTmp = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(select);

                            objNetTmp.SalesQty = retailQty_;
                            objNetTmp.id = Utils.GuidToStringID();
                            objNetTmp.Define4 = freeRemark;
                            CommonSales.GetFreeItem(objNetTmp, null, FreeGoodsType.手动操作);
                            // The new line number is the list count plus one, so a list of 4 lines
                            // gives the gift line LineNo 5.
                            objNetTmp.LineNo = this.ShopSalesDetailList.Count + 1;
                            objNetTmp.ItemName = objNetTmp.ItemName + "(赠)";
                            ShopSalesDetailList.Add(objNetTmp);
                        }
                        // Records the item, its retail price, the original and gifted quantities
                        // and the line number together with the authorizer; the authorizer is
                        // cleared afterwards so it does not carry over to the next operation.
                        DailyOperateLog.SaveOpeLog("6", string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},赠送数量:{4},行号:{5}",
                            select.ItemName, select.ItemCode, select.RetailPrice, freeB, retailQty_, select.LineNo), null, strauthorizer);
                        strauthorizer = string.Empty;

                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(select, "8");
                        // Recalculates every line with promotions and refreshes the main screen so
                        // the totals reflect the gift.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.刷新主界面, true);
                    }
                }
            }
            this.txtKeyWord.Focus();

        }
        #endregion
    }
}
