/*
 * Drives the fresh-sales cart for quantity reduction, member binding, viewing and recharge,
 * switching between retail and wholesale, inserting special rows, and repricing the cart through
 * promotions. RefreshSalesByProm stores the customer, RefreshShopSalesByProm reprices the rows of
 * UcFreshSalesRowList.SalesItemList through a fixed sequence of promotion stages, and
 * RefreshShopUI then redraws the rows, totals, pay button and customer displays. Button handlers
 * change a row or the customer and then call CommonSales.RefreshAllSalesByProm. Shared state is
 * the row list, CurrentSalesRow, SelectedCustomer, BaseForm.SalesMode and the SysConfig singleton,
 * so the customer must be set before a refresh reads it.
 */
using DrasaRia.AiManage.CommonFile;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using TextBoxWatermark;
using DrasaRia.CommonTool;
using DrasaRia.StockManageUI;
using DrasaRia.Sockets;
using Google.Protobuf;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 描述：生鲜系统主窗体
    /// </summary>
    public partial class FrmFreshMain : BaseForm

    {
        /// <summary>
        /// 减少数量
        /// </summary>
        private void BtnReduceQtyClick(object sender, EventArgs e)
        {
            // Voice feedback plays before any check, so it sounds even when the reduction is later
            // refused.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.LessVoice();
            }

            // With no selected row there is nothing to reduce, and input focus is left unchanged.
            if (CurrentSalesRow == null)
            {
                return;
            }
            //获取当前选中行商品
            SalesDetailMaster currentSales = CurrentSalesRow.SalesItem;
            if (currentSales == null)
            {
                txtKeyWord.Focus();
                return;
            }

            //判断是否拆分批次
            decimal batchTtlQty = 0.000M;
            // A row that carries batches cannot be reduced below the summed batch quantity.
            if (currentSales.LstBatchs != null && currentSales.LstBatchs.Count > 0)
            {
                //获取商品批次数量
                currentSales.LstBatchs.ForEach(p => { batchTtlQty += (p.Value as BatchDetailMaster).BatchQty; });

                // A row split into batches must keep at least the batch total after losing one
                // unit; Abs compares magnitudes, so negative return quantities work too. Example:
                // SalesQty 3 with batches summing 3 gives 2 < 3, which is refused; SalesQty 5
                // gives 4, which is allowed.
                if (Math.Abs(currentSales.SalesQty) - 1 < Math.Abs(batchTtlQty))
                {
                    DrasaRiaMessageBox.ShowMsg("商品数量不能少于批次数量", "数量");
                    txtKeyWord.Focus();
                    return;
                }
            }

            // Limited-time promotion rows cannot have their quantity reduced.
            if (currentSales.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }
            string result;
            // CheckCurrentItem can refuse with an empty message, so a message box appears only
            // when text came back.
            if (!CommonSales.CheckCurrentItem(out result, currentSales, "数量", BtnOperateType.LessQty))
            {
                if (!String.IsNullOrEmpty(result))
                {
                    DrasaRiaMessageBox.ShowMsg(result);
                }
                txtKeyWord.Focus();
                return;
            }
            //判断是否需要刷商品
            if (currentSales.ElecBar)
            {
                // Rows flagged ElecBar are left unchanged, with no message and no refocus.
                return;
            }

            // Reduction needs the staff AbridgedQuantity flag, or else GetStaffRule for 购物车数量减
            // must return true.
            if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity && !BaseForm.GetStaffRule(Authorize.购物车数量减, base.StaffCode))
            {
                txtKeyWord.Focus();
                return;
            }
            // On the delete path this stays 1, so the operation log records 1 even when the
            // removed row held 0.5.
            decimal beforeQty = 1;
            #region 数量为１时，删除当前行

            // A row whose magnitude is at most 1 (1, 0.5 or -1) is removed rather than
            // decremented; 1.5 goes to the else branch and becomes 0.5.
            if (Math.Abs(currentSales.SalesQty) <= 1.00M)
            {
                // When the staff CutQuantity flag is set, removing the row also requires the 商品删除
                // rule to pass.
                if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !BaseForm.GetStaffRule(Authorize.商品删除, base.StaffCode))
                {
                    txtKeyWord.Focus();
                    return;
                }
                //删除行
                UcFreshSalesRowList.RemoveSalesRow(UcFreshSalesRowList.CurrentSalesRow);
                //删除行判断列表数据
                if (UcFreshSalesRowList.Controls.Count == 0)
                {
                    // Removing the last visible row empties the page, so BtnUpClick moves back a
                    // page and the current row is read again.
                    BtnUpClick(null, null);
                    CurrentSalesRow = UcFreshSalesRowList.CurrentSalesRow;
                }
                else if (UcFreshSalesRowList.Controls.Count > 0)
                {
                    // The last control is treated as the bottom row of the page; if its LineNo
                    // equals the page size, the list also pages up.
                    UCFreshSalesRow lastSaleRow = (UCFreshSalesRow)UcFreshSalesRowList.Controls[UcFreshSalesRowList.Controls.Count - 1];
                    if (lastSaleRow != null && lastSaleRow.SalesItem != null && lastSaleRow.SalesItem.LineNo == GetPageSize())
                    {
                        BtnUpClick(null, null);
                    }
                }
            }
            #endregion

            #region 数量大于１

            else
            {
                beforeQty = currentSales.SalesQty;
                // Clearing SpecialLimit lets the promotion refresh below decide the special-price
                // limit again for the new quantity.
                currentSales.SpecialLimit = false;
                // In sales mode the quantity drops by 1; otherwise one unit is added, which for a
                // negative quantity such as -3 gives -2 and so also reduces its magnitude.
                if (BaseForm.SalesMode)
                {
                    currentSales.SalesQty -= 1;
                }
                else
                {
                    currentSales.SalesQty += 1;
                }
                // Row amounts are recomputed from the new quantity before the cart-wide promotion
                // refresh uses them.
                CommonSales.RecalculationSales(currentSales);
            }

            //购物车为空时清除预订单
            if (UcFreshSalesRowList.SalesItemList == null || UcFreshSalesRowList.SalesItemList.Count == 0)
            {
                // An empty cart drops the advance order, so ShowTTLSales no longer deducts its
                // amount.
                CommonSales.AdvanceOrder.Clear();
            }
            // Read again because removing a row may have changed which row is current.
            CurrentSalesRow = UcFreshSalesRowList.CurrentSalesRow;
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.LessQty, true);
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(currentSales, "11", null, null);

            //保存日志
            Log.SaveLogByBusiness(string.Format("减少商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", base.StaffCode, currentSales.ItemCode, currentSales.ItemName, currentSales.RetailPrice, currentSales.LineNo));

            txtKeyWord.Focus();
            // The authorizer name is attached to this log entry and then cleared, so one
            // authorization is not credited to later operations.
            DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},行号:{4}", currentSales.ItemName, currentSales.ItemCode, currentSales.RetailPrice, beforeQty, currentSales.LineNo), null, BaseForm.strauthorizer);
            BaseForm.strauthorizer = string.Empty;

            #endregion
        }

        /// <summary>
        /// 绑定会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomerClick(object sender, UcCustEventArgs e)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.CustVoice();
                }

                // With a member bound, the click is a recharge, a view or a cancel; recharge and
                // view return, but a confirmed cancel falls through to the selection dialog so
                // another member can be bound at once.
                if (SelectedCustomer != null)
                {
                    //会员充值
                    if (e.UChandle == UChandler.Recharge)
                    {
                        if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                        {
                            Voice.CustRechargeVoice();
                        }
                        // Recharge goes ahead only when IsCloudVer(true) returns true; otherwise
                        // the click just returns.
                        if (IsCloudVer(true))
                        {
                            //是否允许充值(1 不允许  、0 允许)
                            if (!string.IsNullOrEmpty(SelectedCustomer.allowRecharge) && SelectedCustomer.allowRecharge.Equals("0"))
                            {
                                DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                                return;
                            }
                            ShowRecharge(SelectedCustomer);
                        }
                        return;
                    }
                    //查看会员，编辑会员
                    if (e.UChandle == UChandler.View)
                    {
                        ViewCustomer();
                        return;
                    }
                    //取消会员
                    DialogResult forCancel = DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员");
                    if (forCancel == DialogResult.No)
                    {
                        return;
                    }
                    // The member is cleared in both the form and SysConfig, and every row's
                    // SpecialLimit is reset so the repricing below drops member-only limits.
                    SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;
                    UcFreshSalesRowList.SalesItemList.ForEach(p =>
                    {
                        p.SpecialLimit = false;
                    });

                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Normal, true);
                }

                // Recognition is set idle while the modal selector is open; the finally block
                // restores Normal even if an exception occurs.
                ChangeAiRegzStatu(AiOperationMode.Idle);
                using (var frmCust = new FrmCustSelect(null, AccessType.Cloud))
                {
                    frmCust.StartPosition = FormStartPosition.CenterScreen;
                    frmCust.ShowDialog();
                    if (frmCust.DialogResult == DialogResult.OK)
                    {
                        IsKbdInput = frmCust.isKbdInput;
                        // The selector can return OK with no customer; the refresh then runs with
                        // null and the log entry is skipped.
                        SelectedCustomer = frmCust.SelectCustomer;
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Normal, true);

                        //保存日志
                        if (frmCust.SelectCustomer != null)
                        {
                            Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", base.StaffCode, frmCust.SelectCustomer.custCode));
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged by message only and not rethrown, so focus still returns to
                // the keyword box.
                Log.SaveLogByError(ex.Message);
            }
            finally
            {
                ChangeAiRegzStatu(AiOperationMode.Normal);
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 调用查看会员界面
        /// </summary>
        private void ViewCustomer()
        {
            // Opens the selector preloaded with the bound member. On OK the returned member
            // replaces it, but GetCustStatus returning false unbinds it, and the cart is then
            // repriced either way.
            using (var cs = new FrmCustSelect(null, AccessType.Cloud, new CustMaster[] { SelectedCustomer }))
            {
                cs.StartPosition = FormStartPosition.CenterScreen;
                cs.ShowDialog();
                if (cs.DialogResult == DialogResult.OK && cs.SelectCustomer != null)
                {
                    SelectedCustomer = cs.SelectCustomer;
                    //检查顾客状态。 冻结、过期都无法取消SelectedCustomer=null
                    if (!CommonCust.GetCustStatus(SelectedCustomer))
                    {
                        SelectedCustomer = null;
                    }
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Normal, true);
                }
            }
        }

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="custMaster"></param>
        private void ShowRecharge(CustMaster custMaster)
        {
            // A fixed staff code skips this check; other staff need the Recharge flag on their
            // staff record. Without it the user may have another staff member approve through
            // FrmVerifyLogin, whose Id is stored in aprrovedBy. Cancelling either prompt ends the
            // recharge.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && !DrasaRia.SysManage.BLL.StaffBLL.GetInstance().GetModel(base.StaffId).Recharge)
            {
                DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示");
                if (result == DialogResult.No)
                {
                    return;
                }

                using (FrmVerifyLogin form = new FrmVerifyLogin("充值用户授权", BaseForm.Authorize.会员充值))
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK)
                    {
                        if (form.ApproveStaff != null)
                        {
                            custMaster.aprrovedBy = form.ApproveStaff.Id;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // The registration expiry is captured before recharge and written back onto the
            // returned member, so the recharge form cannot change it; null becomes an empty
            // string.
            string custOpenExpire = custMaster.custOpenExpire ?? "";//充值前会员注册到期日

            using (FrmRecharge form = new FrmRecharge(custMaster, null))
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = form.SelectCustomer;
                    SelectedCustomer.custOpenExpire = custOpenExpire;
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Normal, true);
                }
            }
        }

        #region 清除整单(F2)
        private void ClearPosSalesByClear(object sender, EventArgs e)
        {
            SalesCompleteByClear(true);
        }
        #endregion

        #region 更改批发

        private void ChangeRetailWholesale(SalesStatusEnum obj)
        {
            // Switching mode is refused while the cart holds any row, so existing rows are never
            // repriced under the other mode.
            if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("存在未完成的单据，不允许切换销售状态");
                return;
            }

            //切换为批发
            if (obj == SalesStatusEnum.Sales)
            {
                DialogResult forWholesales = DrasaRiaMessageBox.ShowConfirmMsg("是否切换为批发模式？", "销售模式切换");
                if (forWholesales == DialogResult.No)
                {
                    return;
                }

                if (SysConfig.GetInstance().G_LoginStaff.WholesType &&
                    !BaseForm.GetStaffRule(Authorize.批发销售, base.StaffCode))
                {
                    return;
                }
            }
            else
            {
                DialogResult forRetail = DrasaRiaMessageBox.ShowConfirmMsg("是否切换为销售模式？", "销售模式切换");
                if (forRetail == DialogResult.No)
                {
                    return;
                }
            }

            // The new status is copied to SysConfig and CommonParam, and SalesMode is forced true,
            // which also leaves return mode.
            SysConfig.GetInstance().G_SalesStatusEnum = obj;
            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            BaseForm.SalesMode = true;

            ShowTTLSales();
            // The status is saved to the INI as its integer value, so the chosen mode survives a
            // restart.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SalesStatus, ((int)SysConfig.GetInstance().G_SalesStatusEnum).ToString());
            string tipMsg = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail ? "销售模式" : "批发模式";
            Log.SaveLogByBusiness(string.Format("当前用户{0}切换到" + tipMsg, StaffCode));
        }
        #endregion

        /// <summary>
        /// 特速字商品销售处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshSalesBySpecial(object sender, SalesDetailEventArgs e)
        {
            // Each special row gets LineNo from the current row count as it is added, then the
            // whole cart is repriced for the event's customer.
            var salesdis = e.SalesDetails;

            if (salesdis != null && salesdis.Count > 0)
            {
                salesdis.ForEach(p =>
                {
                    //重新行号
                    p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                    AddUCSalesRow(p, true, true);
                });

                CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.Normal, true);
            }
        }

        #region 刷新商品的促销价格

        /// <summary>
        /// 刷新商品的促销价格
        /// </summary>
        /// <param name="calcAgain">是否全新计算促销</param>
        private void RefreshSalesByProm(CustMaster custMaster, bool calcAgaina, BtnOperateType operateType,
            bool isRefreshGuestShow)
        {
            // The customer is stored first because both the repricing and the UI refresh read
            // SelectedCustomer instead of taking it as a parameter.
            SelectedCustomer = custMaster;

            RefreshShopSalesByProm(calcAgaina);

            RefreshShopUI(operateType, isRefreshGuestShow);
        }

        /// <summary>
        /// Runs the promotion stages in a fixed order, and each stage reads the prices and rows
        /// left by the previous one. Stages 1 to 7 run only in sales mode with Retail status, so
        /// wholesale and return carts skip straight to DeassignSalesQty. Stages that return extra
        /// rows have them appended with line numbers taken from the running count.
        /// </summary>
        private void RefreshShopSalesByProm(bool calcAgain)
        {
            //获取所有有效的促销数据
            List<PromHMaster> lstProm = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.NoSale);

            #region 刷新商品价格

            // 商品按照会员的价格进行计算,出重新识别促销情况或者撤销、退货等情况外，其他情况按照情况，
            if (calcAgain)
            {
                // Only a full recalculation resets row prices to the customer's price level;
                // otherwise the prices already on the rows are kept as the starting point.
                CommonSales.RefreshCustPrice(UcFreshSalesRowList.SalesItemList, SelectedCustomer);
            }
            #endregion



            // 1，单独SKU促销-整单促销
            if (BaseForm.SalesMode && base.SalesStatus == SalesStatusEnum.Retail)
            {
                // Stage 1 applies single-SKU promotions, which can return extra rows in
                // ResultSales that are not yet in the cart.
                List<SalesDetailMaster> ResultSales = null;

                CommonSales.RefreshSingleSkuProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList
                   , CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.Single), ref ResultSales, null, calcAgain);

                // In TakeOut merge mode, result rows are grouped by ItemCode and SalesPrice;
                // anonymous types compare by value, so Distinct yields one entry per pair.
                // Example: A@5 qty 2, A@5 qty 1 and A@4 qty 1 give A@5 with 3 and A@4 with 1.
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    //请单模式
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.TakeOut)
                    {
                        //去重
                        var distinctSales = ResultSales.Select(p => new { sku = p.ItemCode, salesPrice = p.SalesPrice }).Distinct().ToList();

                        //相同商品&价格的累加
                        distinctSales.ForEach(item =>
                        {
                            var salesTmp = ResultSales.FindAll(p => p.ItemCode == item.sku && p.SalesPrice == item.salesPrice);

                            //当前分组合计数量
                            decimal skuQty = salesTmp.Sum(sale => sale.SalesQty);

                            // A cart row with the same item and price takes the group quantity,
                            // and its first promotion entry's salesQty and itemQty are set to
                            // match the new row quantity.
                            var alikeSales = UcFreshSalesRowList.SalesItemList.Find(p => p.ItemCode == item.sku && p.SalesPrice == item.salesPrice);//刷新行数据

                            //同商品的已经加载到购物车的数量累加
                            if (alikeSales != null)
                            {
                                alikeSales.SalesQty += skuQty;
                                if (alikeSales.SalesPromList != null && alikeSales.SalesPromList.Count > 0)
                                {
                                    alikeSales.SalesPromList[0].salesQty = alikeSales.SalesPromList[0].itemQty
                                        = alikeSales.SalesQty;
                                }
                            }
                            else
                            {
                                //相同商品尚不存在那么记录
                                SalesDetailMaster newSales = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(salesTmp[0]);
                                newSales.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                                newSales.SalesQty = skuQty;
                                if (newSales.SalesPromList != null && newSales.SalesPromList.Count > 0)
                                {
                                    newSales.SalesPromList[0].salesQty = newSales.SalesPromList[0].itemQty = newSales.SalesQty;
                                }
                                AddNewUCSalesRow(newSales, true);
                            }
                        });

                    }
                    else
                    {
                        // Outside TakeOut mode every result row is appended on its own, even when
                        // item and price repeat.
                        ResultSales.ForEach(p =>
                        {
                            //重新行号
                            p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(p, true, IgnoreMerge: false);
                        });
                    }
                }

            }
            // 2，第1种促销刷新完商品的内容后，执行第二种促销：商品-金额优惠促销
            if (BaseForm.SalesMode && base.SalesStatus == SalesStatusEnum.Retail)
            {
                // Stage 2 applies amount-discount promotions to the cart rows in place and returns
                // no extra rows.
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.AmtDisc), null);


                // 3，第2种促销刷新完商品的内容后，执行第三种促销：单品打折促销
                List<SalesDetailMaster> ResultSales = null;

                // Stage 3 applies offline single-item discounts; any split-off rows it returns are
                // appended.
                CommonSales.RefreshShopByDzProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList, ref ResultSales,
                                                CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.OfflineDiscount), CashType.NORMAL);

                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        //重新行号
                        p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p, IgnoreMerge: false);
                    });
                }


                // 4，第3种促销刷新完商品的内容后，执行第四种促销：商品集体打折类型
                ResultSales = null;

                // Stage 4 applies group-discount promotions on top of stage 3 prices.
                CommonSales.RefreshShopByGroupProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList, ref ResultSales,
                    CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.GroupDiscount));

                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        //重新行号
                        p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p, IgnoreMerge: false);
                    });
                }

                // 5，第4种促销刷新完商品的内容后，执行第五种促销类型：指定商品特价类型
                ResultSales = null;

                // Stage 5 applies designated-item specials; unlike the other stages, its rows are
                // added with both extra flags set to true.
                CommonSales.RefreshShopByTdProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList,
                    CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.Special), ref ResultSales);

                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        //重新行号
                        p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p, true, true);
                    });
                }

                // 6，第5种促销刷新完商品的内容后，执行第六种促销类型：指定商品换购类型
                ResultSales = null;
                // Stage 6 applies exchange promotions, whose returned rows are appended like stage
                // 3 rows.
                CommonSales.RefreshShopByHgProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList, ref ResultSales,
                    CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.Exchange));

                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        //重新行号
                        p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p, IgnoreMerge: false);
                    });
                }


                // 7，第6种促销刷新完商品的内容后，执行第八种促销类型：不参与任何打折优惠的打折类型
                CommonSales.RefreshByFullMarkdownProm(SelectedCustomer, UcFreshSalesRowList.SalesItemList,
                                          CommonSales.GetLstPromByCondition(lstProm, PromTypeEnum.FullMarkdown));

            }


            // 8，第7种促销刷新完商品的内容后，当商品的打折指定了行项目分摊金额时，尝试计算分摊
            CommonSales.DeassignSalesQty(UcFreshSalesRowList.SalesItemList);
        }

        /// <summary>
        /// Redraws the rows before the customer displays, so a failure while loading the display
        /// cannot leave the list stale. It then updates totals, the member panel and the second
        /// screen, and ends with either the change display or the pole display.
        /// </summary>
        private void RefreshShopUI(BtnOperateType operateType, bool isRefreshGuestShow, bool isShowChange = false)
        {
            ShowType salesShowType;
            // IsPriceOrTotal decides whether the pole display shows the running total or the unit
            // price by default.
            if (SysConfig.GetInstance().IsPriceOrTotal)
            {
                salesShowType = ShowType.SHOW_BY_SALES_TTLAMT;
            }
            else
            {
                salesShowType = ShowType.SHOW_BY_SALES_PRICE;
            }
            //需要根据业务操作、促销等情况重新刷新页面绘制:刷新行内容等

            if (UcFreshSalesRowList != null && UcFreshSalesRowList.Controls.Count > 0)
            {
                UcFreshSalesRowList.RefreashAllData(); //重新绘制  放在客显绘制前面  客显加载有可能会报错导致列表信息刷新有异常
                if (CurrentSalesRow != null)
                {
                    UcFreshSalesRowList.GetCurrentSalesRow(CurrentSalesRow.SalesItem);//获取当前选中行
                }
            }
            ShowTTLSales();

            if (UcCustomer != null)
            {
                UcCustomer.SetCustData(SelectedCustomer);
            }

            SalesDetailMaster salesModel = (CurrentSalesRow != null && CurrentSalesRow.SalesItem != null) ? CurrentSalesRow.SalesItem : null;
            // For an electronic-scale row the weight goes to the second screen with three
            // decimals, so 1.25 is sent as "1.250"; other rows send "0.000".
            string flagQTY = (salesModel != null && salesModel.FlagType == MeasureFlagType.ElectronicScale) ? salesModel.SalesQty.ToString("N3") : "0.000";
            ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.SHOP, 0, SelectedCustomer, flagQTY));
            // The change display shows the last payment once, then ChangeAmt, SalesNo and
            // ReturnSalesAmt are reset so a later refresh does not show them again.
            if (isShowChange)
            {
                CommonFormSet.ShowPayChangeInfo(UcFreshSalesRowList, ChangeAmt, SalesNo);
                ChangeAmt = 0;
                SalesNo = "";
                ReturnSalesAmt = 0;
            }
            else if (isRefreshGuestShow)
            {
                var tAmt = UcFreshSalesRowList.ShopTTLSalesAmt;
                var tDecimal = salesModel != null ? salesModel.ShopSalesPrice : 0.00M;

                // In price mode, a scale or ElecBar row shows its line amount instead of its unit
                // price, because a unit price alone says little for a weighed item; quantity
                // button operations are excluded.
                if (operateType != BtnOperateType.ReduceQty && operateType != BtnOperateType.AddQty &&
                    salesShowType == ShowType.SHOW_BY_SALES_PRICE && salesModel != null)
                {
                    if (salesModel.FlagType == MeasureFlagType.ElectronicScale || salesModel.ElecBar)
                    {
                        operateType = BtnOperateType.ElecScale;
                        tDecimal = salesModel.ShopSalesAmt;
                    }
                }

                // After a quantity button the display always shows the cart total, whichever mode
                // was configured.
                if (operateType == BtnOperateType.ReduceQty || operateType == BtnOperateType.AddQty)
                {
                    salesShowType = ShowType.SHOW_BY_SALES_TTLAMT;
                }

                CommonSales.CustomerDisplayShow(tDecimal, tAmt, salesShowType);
            }
        }

        private void ShowTTLSales()
        {
            // Payable is the absolute cart total minus FullMarkdownAmt on rows flagged
            // FixedFullOrgPrice. The advance-order amount is deducted only when the cart has rows
            // and the result is not negative. Example: total 100, markdown 10, advance 20 gives
            // 70.
            decimal shouldPayAmt = Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) -
                UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            decimal amt = 0.00M;

            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                amt = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
            }
            if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0 && shouldPayAmt >= 0)
            {
                shouldPayAmt -= amt;
            }

            // The item count sums non-scale quantities, rounded to QtyNumber decimals and made
            // positive, and adds one for each scale row. Example: 2, 1.5 and two weighed rows give
            // 3.5 + 2 = 5.5.
            decimal tmpSalesQty = Math.Abs(decimal.Round(UcFreshSalesRowList.SalesItemList.FindAll(p => p.FlagType != MeasureFlagType.ElectronicScale).Sum(p => p.SalesQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));

            tmpSalesQty += UcFreshSalesRowList.SalesItemList.FindAll(p => p.FlagType == MeasureFlagType.ElectronicScale).Count;

            decimal dclDisc = CommonSales.GetAllDiscountAmt(UcFreshSalesRowList.SalesItemList, UcFreshSalesRowList.RoundAmt);

            //设置标签数据
            lblDisc.Text = String.Format("共计 {0} 件商品 整单优惠 {1}", tmpSalesQty, dclDisc);
            bool isShowCustPay = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            bool isShowYdPay = SysConfig.GetInstance().SysINIData.IsShowYdPay;
            if (BaseForm.SalesMode)
            {
                BtnPay.BtnText = String.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", shouldPayAmt.ToString("N2"));
                // When either the member-pay or the 云店-pay option is hidden, the button shows a
                // padded label for its wider layout.
                if (!isShowCustPay || !isShowYdPay)
                {
                    BtnPay.BtnText = String.Format("         收款          " + SysConfig.GetInstance().paySymbol + "{0}", shouldPayAmt.ToString("N2"));
                }
                // Wholesale status replaces the label text but shows the same payable amount.
                if (base.SalesStatus == SalesStatusEnum.Sales)
                {
                    BtnPay.BtnText = String.Format("批发    " + SysConfig.GetInstance().paySymbol + "{0}", shouldPayAmt.ToString("N2"));
                    if (!isShowCustPay || !isShowYdPay)
                    {
                        BtnPay.BtnText = String.Format("         批发          " + SysConfig.GetInstance().paySymbol + "{0}", shouldPayAmt.ToString("N2"));
                    }
                }
                // ZFBPYPItem receives the payable amount only in sales mode; return mode skips it.
                ZFBPYPItem(shouldPayAmt, false);
            }
            else//退单
            {
                BtnPay.BtnText = String.Format("退款    " + SysConfig.GetInstance().paySymbol + "{0}", (-shouldPayAmt).ToString("N2"));
                if (!isShowCustPay || !isShowYdPay)
                {
                    BtnPay.BtnText = String.Format("         退款          " + SysConfig.GetInstance().paySymbol + "{0}", shouldPayAmt.ToString("N2"));
                }
            }
            // The form's sales mode is mirrored into SysConfig so code reading SysConfig sees the
            // same mode as the pay button.
            SysConfig.GetInstance().SalesMode = BaseForm.SalesMode;
        }

        #endregion

        #region 向客显发送信息

        /// <summary>
        /// 向客显发送信息
        /// </summary>
        /// <param name="objDetail"></param>
        private void AddSecondary(SalesDetailMaster objDetail)
        { 
            //支持第二屏并且已经开启了第二显示屏，那么添加客显信息
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                // The index defaults to 0 and is replaced by the LineNo of the first visible row,
                // so the second screen knows which row the current page starts at.
                int idx = 0;
                // An open second screen with type NONE receives nothing.
                if (SysConfig.SecondType == ScreenType.NONE)
                {
                    return;
                }

                var param = new ControlParam
                {
                    LstSales = UcFreshSalesRowList.SalesItemList,
                    SalesDetail = objDetail,
                    PageSize = GetPageSize(),
                    nIndex = idx,
                    ShopTTLSalesAmt = UcFreshSalesRowList.ShopTTLSalesAmt,
                    cashType = CashType.NORMAL
                };

                if (UcFreshSalesRowList.Controls.Count > 0)
                {
                    UCFreshSalesRow row = UcFreshSalesRowList.Controls[0] as UCFreshSalesRow;
                    if (row != null)
                    {
                        param.nIndex = row.SalesItem.LineNo;
                    }
                }

                // A horizontal screen is updated when either its second-screen form or its
                // horizontal form exists; a vertical screen needs the newer secondary form.
                if (SysConfig.SecondType == ScreenType.HORIZONTAL)
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null || SysConfig.G_frmHorizontalScreen != null)
                    {
                        SysConfig.GetInstance().SecondAddControl(param);
                    }
                }
                if (SysConfig.SecondType == ScreenType.VERTICAL && SysConfig.G_frmSecondaryScreenNew != null)
                {
                    SysConfig.GetInstance().SecondAddControl(param);
                }
            }
        }

        #endregion
    }
}
