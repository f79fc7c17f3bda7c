/*
 * Drives the checkout screen's cart-level actions. It toggles a price-adjustment mode that empties
 * the cart and locks the sale buttons. It runs a member stored-value quick-settle that reprices,
 * computes the payable amount, pays online and saves the sale. It recomputes the totals and the
 * pay-button caption, resets the cart, and handles item-tile clicks that either scan the item or
 * open a price editor. The shared state is IsModifyPrice, SelectedCustomer,
 * UcSalesRowList.SalesItemList and CommonSales.AdvanceOrder, and SalesCompleteByClear resets most
 * of it after any finished or abandoned sale.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI.CommonFile;
using DrasaRia.StockManage;
using DrasaRia.SysManage;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Media;
using System.Timers;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// Toggles price-adjustment mode. Only entering the mode checks the permission; both
        /// directions need a confirmation and empty the cart, including the customer and advance
        /// order, before flipping IsModifyPrice and the button states.
        /// </summary>
        private void btnModifyPricel_Click(object sender, EventArgs e)
        {
            if (!IsModifyPrice)
            {
                ItemPermissionsManage itemPermissionsManage = new ItemPermissionsManage();
                // A failed permission check leaves the mode off and changes nothing else.
                if (!itemPermissionsManage.IsModifyPrice())
                {
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确定开启调价模式吗？", "清空购物车") == System.Windows.Forms.DialogResult.Yes)
                {
                    // SalesCompleteByClear empties UcSalesRowList.Controls, so the notice label
                    // added below becomes the only child of the sales list while the mode is on.
                    // The clear on exit removes it again.
                    SalesCompleteByClear();
                    IsModifyPrice = true;
                    btnReduceQty.Enabled = false;
                    btnAddQty.Enabled = false;
                    btnDelete.Enabled = false;
                    btnChangeQty.Enabled = false;
                    btnChangePrice.Enabled = false;
                    btnDiscount.Enabled = false;
                    btnReturn.Enabled = false;
                    btnHandover.Enabled = false;
                    btnCustomer.Enabled = false;
                    BtnAllOrders.Enabled = false;
                    btnZengsong.Enabled = false;
                    btnOther.Enabled = false;
                    btnNoCode.Enabled = false;
                    btnOpenReprintSalesdoc.Enabled = false;
                    btnAddItem.Enabled = false;
                    picItemOrder.Enabled = false;
                    btnPay.Enabled = false;
                    BtnYdPay.Enabled = false;
                    flowLayoutPanel1.Enabled = false;
                    // The notice docks Fill, so it covers the whole sales list area rather than
                    // stacking like sale rows.
                    Label lblMsg = new Label();
                    lblMsg.Name = "lblUpdatePrice";
                    lblMsg.Text = string.Format("已开启调价模式");
                    lblMsg.TextAlign = ContentAlignment.MiddleCenter;
                    lblMsg.Dock = DockStyle.Fill;
                    lblMsg.Height = 200;
                    lblMsg.ForeColor = System.Drawing.Color.Red;
                    lblMsg.Width = UcSalesRowList.Width - 10;
                    lblMsg.Font = new Font(BaseForm.G_FontName, 20, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                    UcSalesRowList.Controls.Add(lblMsg);
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确定退出调价模式吗？", "清空购物车") == System.Windows.Forms.DialogResult.Yes)
                {
                    SalesCompleteByClear();
                    IsModifyPrice = false;
                    btnReduceQty.Enabled = true;
                    btnAddQty.Enabled = true;
                    btnDelete.Enabled = true;
                    btnChangeQty.Enabled = true;
                    btnChangePrice.Enabled = true;
                    btnDiscount.Enabled = true;
                    btnReturn.Enabled = true;
                    btnHandover.Enabled = true;
                    btnCustomer.Enabled = true;
                    BtnAllOrders.Enabled = true;
                    btnZengsong.Enabled = true;
                    btnOther.Enabled = true;
                    btnSearchKey.Enabled = true;
                    btnNoCode.Enabled = true;
                    btnOpenReprintSalesdoc.Enabled = true;
                    btnAddItem.Enabled = true;
                    picItemOrder.Enabled = true;
                    btnPay.Enabled = true;
                    BtnYdPay.Enabled = true;
                    flowLayoutPanel1.Enabled = true;
                }
            }
            // Focus returns to the keyword box in every branch, including cancelled confirmations,
            // so scanning can continue.
            txtKeyword.Focus();
        }

        #region 充值
        private void BtnCustPayClick(object sender, EventArgs e)
        {
            // The caret is moved to the end of the existing text before any checks, so a scanner
            // keeps appending to the keyword box even when the click does nothing else.
            txtKeyword.Focus();
            txtKeyword.Select(txtKeyword.Text.Length, 0);
            // The click is ignored when the button is hidden or the form is in refund mode
            // (SalesMode false).
            if (!BtnCustPay.Visible)
            {
                return;
            }

            if (!SalesMode)
            {
                return;
            }

            //查询当前用户是否维护了储值卡支付方式
            var adPay = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
            // Without a payment method coded "AD", the flow stops before PayIsBegin or any prices
            // are touched.
            if (adPay == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先设置储值卡支付方式");
                return;
            }

            //刷新所有折扣
            PayIsBegin = true;

            // Promotions are recalculated for the current customer before RefreshSalesPay reads
            // the totals, so the charged amount includes any customer-dependent discounts.
            CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.None, true);

            // Routing by customer and amount: customer with items and n > 0 pays directly;
            // customer otherwise opens the top-up dialog with 0; no customer and n == 0 opens the
            // dialog; no customer and n ≠ 0 (negative included) opens customer selection first.
            var n = RefreshSalesPay();
            if (this.SelectedCustomer != null)
            {
                if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0 && n > 0)
                {
                    CustPay(adPay, n);
                }
                else
                {
                    ShowCustPay(0);
                }
            }
            else
            {
                if (n == 0)
                {
                    ShowCustPay(0);
                }
                else
                {
                    // After customer selection the amount is recomputed rather than reusing n, so
                    // the payment uses the totals as they stand once a customer is set. Cancelling
                    // the selection simply ends the flow.
                    btnCustomer_Click(null, null);
                    if (this.SelectedCustomer != null)
                    {
                        CustPay(adPay, RefreshSalesPay());
                    }
                }
            }
            // The result of CustPay is not checked; PayIsBegin is cleared on every path that
            // reaches here.
            PayIsBegin = false;
        }
        /// <summary>
        /// Computes the amount still to collect: the absolute cart total, minus FullMarkdownAmt of
        /// lines with FixedFullOrgPrice that are not TimesDKGoods, minus the first advance-order
        /// value when that difference is not negative. Example: total 100, markdown 10 gives 90,
        /// and an advance of 30 gives 60. An empty or null list gives 0, and the result can go
        /// negative when the advance exceeds the balance.
        /// </summary>
        private decimal RefreshSalesPay()
        {
            var payAmt = 0.00M;

            if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
            {
                payAmt = Math.Abs(UcSalesRowList.ShopTTLSalesAmt) - UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);

                var allAmt = 0.00M;
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    // Only the first AdvanceOrder entry counts; its Value is converted with
                    // GetDecimalValue.
                    allAmt = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
                }

                if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0 && payAmt >= 0)
                {
                    payAmt = payAmt - allAmt;
                }
            }
            return payAmt;
        }
        /// <summary>
        /// Pays the whole amount from the member's stored-value card. The steps run in order:
        /// network check, cloud login check, build the sale with GetSalesData, charge online, then
        /// save and reset. Each failure returns false before anything is saved.
        /// </summary>
        private bool CustPay(PaymentMaster adPay, decimal nShopTTLSalesAmt)
        {
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg(" 网络不在线，请尽快检查网络环境！");
                return false;
            }

            #region 确定是否可以在线储值卡支付
            string msg = "";
            // VerifyLogin may fill msg; an empty message falls back to a generic
            // cloud-password/network text.
            if (!VerifyLogin(ref msg)) //云端验证密码
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常!");
                }
                return false;
            }
            #endregion

            ReturnType returnT = ReturnType.Fail;
            SalesCommonMaster objSC;
            // The "会员速结" label and the single adPay method are passed to GetSalesData, so the sale
            // built here carries one payment line, which the next lines read as lstSalesPay[0].
            if (!CommonSales.GetInstance().GetSalesData(UcSalesRowList.SalesItemList, adPay, this.SelectedCustomer, nShopTTLSalesAmt, 0.00M, "会员速结", out objSC, isKbdInput, false))
            {
                return false;
            }

            objSC.lstSalesPay[0].POSId = POSId;
            // SelectedCustomer is passed by ref, so the online call can replace the form's
            // customer object. Only ReturnType.Fail is treated as an unknown payment state: the
            // cart is cleared and the user is sent to exception handling. Any other failure result
            // leaves the cart as it was.
            if (CommonSales.GetInstance().OnLineAdPay(objSC.lstSalesPay[0], ref this.SelectedCustomer, ref returnT, nShopTTLSalesAmt, 0.00M, null, 0.00M, objSC.pointValue) == false)
            {
                if (returnT == ReturnType.Fail)
                {
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                    SalesCompleteByClear();
                }
                return false;
            }

            // The sale is saved before SalesCompleteByClear, because the clear nulls
            // SelectedCustomer and replaces SalesItemList.
            CommonSales.GetInstance().SaveSalesData(objSC, AllowPrint, this.SelectedCustomer);
            SalesCompleteByClear();
            // Each entry of LstSalesItem is re-added to the emptied cart, then promotions are
            // reapplied with whatever SelectedCustomer holds after the clear.
            LstSalesItem.ForEach(p =>
            {
                AddShopSales(true, p);
            });
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.None, true);
            ChoiceCurrentRow();
            // The tip reads the saved header from objSC, which the clear does not touch, plus the
            // form's SalesItemCount as it stands after the re-add.
            string show = string.Format("流水号: {0}\r\n金额: {1}\r\n商品数量:{2}", objSC.objSalesH.SalesNo, objSC.objSalesH.SalesAmt, SalesItemCount);
            FrmHelper.FrmAnchorTips.ShowTips(new Rectangle(UcSalesRowList.Location.X, (UcSalesRowList.Height + 200), UcSalesRowList.Width, 1), show, FrmHelper.AnchorTipsLocation.BELOW, System.Drawing.Color.FromArgb(237, 122, 37), null, 25, 5000, null, true, StringAlignment.Near, StringAlignment.Near);

            SysConfig.GetInstance().IsOpenJfdx = false;
            // The IsOpenJfdx flag and the LstItemStock cache are reset only on a successful
            // payment; the failure paths above leave them as they were.
            CommonSales.GetInstance().LstItemStock.Clear();
            txtKeyword.Focus();
            txtKeyword.Select(txtKeyword.Text.Length, 0);
            return true;
        }

        /// <summary>
        /// Opens the top-up dialog. A selected customer forces the preset amount to 0 whatever the
        /// caller passes.
        /// </summary>
        private void ShowCustPay(decimal payAmt)
        {
            if (this.SelectedCustomer != null)
            {
                payAmt = 0.00M;
            }
            using (FrmCustPay f = new FrmCustPay(payAmt))
            {
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();
                // Only an OK result empties the cart; ShowYdPay runs whether or not the dialog was
                // confirmed.
                if (f.DialogResult == DialogResult.OK)
                {
                    SalesCompleteByClear();
                }
                ShowYdPay();
            }
        }
        #endregion

        //历史单据查询
        private void BtnBusinessOrderClick(object sender, EventArgs e)
        {
            using (var frm = new FrmBusinessOrder())
            {
                // "S" is the business type passed to FrmBusinessOrder when this button opens the
                // history-document search.
                frm.BusinessType = "S";
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
                frm.ShowDialog();
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// System.Timers callbacks run on a thread-pool thread, so the clock labels are updated
        /// through BeginInvoke on the UI thread. IsHandleCreated is checked because BeginInvoke
        /// needs a window handle. The empty catch absorbs the case where the handle is destroyed
        /// between that check and the call.
        /// </summary>
        private void SysTimerShow(object sender, ElapsedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        lblDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                        lblTime.Text = DateTime.Now.ToString("HH:mm");
                    }));
                }
                catch { }
            }
        }

        /// <summary>
        /// Adds a red summary label at the top of the sales list after a payment, showing amount,
        /// change and item count. The sale number is included only when isHideOrder is false.
        /// </summary>
        private void ShowPayChangeInfo()
        {
            Label lblMsg = new Label();
            lblMsg.Name = "lblChangeAmt";
            string changeAmtStr = "0.00";
            // A zero change shows "0.00"; any other value gets a "-" prefix, e.g. ChangeAmt 5.5
            // shows "-5.50".
            if (this.ChangeAmt != 0.00M)
            {
                changeAmtStr = "-" + ChangeAmt.ToString("N2");
            }
            lblMsg.Text = isHideOrder ? string.Format("金额: {0}\r\n找零: {1}\r\n商品数量:{2}", this.ReturnSalesAmt.ToString("N2"), changeAmtStr, this.SalesItemCount) : string.Format("流水号: {0}{4}金额: {1}\r\n找零: {2}\r\n商品数量:{3}", this.SalesNo, this.ReturnSalesAmt.ToString("N2"), changeAmtStr, this.SalesItemCount, Environment.NewLine);
            lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            lblMsg.Dock = DockStyle.Top;
            lblMsg.Height = 135;
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Width = UcSalesRowList.Width - 10;
            lblMsg.Font = new Font(G_FontName, 20, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            UcSalesRowList.Controls.Add(lblMsg);

            // When a customer display is linked, it receives the same change figure without the
            // sign, through the configured port and baud rate.
            if (SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort, SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate, ShowType.Backup, ChangeAmt.ToString("N2"));
            }
        }

        /// <summary>
        /// Resets the cart. The current row and the item list are always dropped, and a new empty
        /// list replaces the old one. With isClearAll false, the customer, CurCustMaster and the
        /// advance order are kept.
        /// </summary>
        public void SalesCompleteByClear(bool isClearAll = true)
        {
            UcSalesRowList.CurrentUCSales = null;
            CurrentSalesRow = null;
            UcSalesRowList.SalesItemList = new List<SalesDetailMaster>();
            if (isClearAll)
            {                
                this.SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                CommonSales.AdvanceOrder.Clear();
            }
            // Clearing the panel controls also removes any mode notice or change label added by
            // the other methods.
            UcSalesRowList.Controls.Clear();
            // The bezel is requested only while SalesNo is non-empty, i.e. while a finished sale
            // number is still held.
            var isShowbezel = !string.IsNullOrEmpty(SalesNo);
            RefreshShopUI(BtnOperateType.None, true, isShowbezel);
            tableNo = "";
        }

        /// <summary>
        /// 刷新金额
        /// </summary>
        public void BindTTLSales()
        {
            var payAmt = 0.00M;

            payAmt = Math.Abs(UcSalesRowList.ShopTTLSalesAmt) - UcSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);
            var allAmt = 0.00M;
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                allAmt = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
            }
            if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0 && payAmt >= 0)
            {
                payAmt = payAmt - allAmt;
            }
            // Item count: the absolute sum of SalesQty over non-OneDisOne lines, rounded to
            // QtyNumber decimals, plus 1 for each OneDisOne line. Example: quantities 1.5 and 2
            // plus three OneDisOne lines give 3.5 + 3 = 6.5.
            SalesItemCount = Math.Abs(Math.Round(UcSalesRowList.SalesItemList.FindAll(p => p.FlagType != MeasureFlagType.OneDisOne).Sum(p => p.SalesQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            SalesItemCount += Math.Round((decimal)UcSalesRowList.SalesItemList.FindAll(p => p.FlagType == MeasureFlagType.OneDisOne).Count);


            // The whole-order discount comes from CommonSales and includes the list's RoundAmt.
            decimal AllDiscountAmt = CommonSales.GetAllDiscountAmt(UcSalesRowList.SalesItemList, UcSalesRowList.RoundAmt);

            this.lblDisc.Text = string.Format("共计 {0} 件商品 整单优惠 {1}", this.SalesItemCount, AllDiscountAmt);


            // The stock hint resets to 0 only when the cart is empty; otherwise it keeps its
            // previous text.
            if (UcSalesRowList.SalesItemList == null || UcSalesRowList.SalesItemList.Count <= 0)
            {
                this.LblShowStock.Text = string.Format("参考库存:0");
            }
            var isShowCustPay = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            var isShowYdPay = SysConfig.GetInstance().SysINIData.IsShowYdPay;

            // payAmt was built from the absolute total, so in sales mode a negative cart total
            // flips its sign back. Example: ShopTTLSalesAmt -50 shows -50.00. Refund mode always
            // shows the unsigned figure.
            if (SalesMode)
            {
                if (UcSalesRowList.ShopTTLSalesAmt < 0)
                {
                    payAmt = -payAmt;
                }
                // When either extra pay button is visible, the pay button is narrower, so the
                // caption wraps onto two lines instead of using spaces. In sales mode, Wholesale
                // status replaces the "收款" caption with "批发".
                if (isShowYdPay || isShowCustPay)
                {
                    btnPay.Text = string.Format("收款" + Environment.NewLine + SysConfig.GetInstance().paySymbol + "{0}", payAmt.ToString("N2"));
                    if (this.SalesStatus == SalesStatusEnum.Wholesale)
                    {
                        btnPay.Text = string.Format("批发" + Environment.NewLine + SysConfig.GetInstance().paySymbol + "{0}", payAmt.ToString("N2"));
                    }
                }
                else
                {
                    btnPay.Text = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", payAmt.ToString("N2"));
                    if (this.SalesStatus == SalesStatusEnum.Wholesale)
                    {
                        btnPay.Text = string.Format("批发    " + SysConfig.GetInstance().paySymbol + "{0}", payAmt.ToString("N2"));
                    }
                }
            }
            else
            {
                //退款按钮字小，换行
                if (isShowYdPay || isShowCustPay)
                {
                    btnPay.Text = string.Format("退款" + Environment.NewLine + SysConfig.GetInstance().paySymbol + "{0}", payAmt.ToString("N2"));
                }
                else
                {
                    btnPay.Text = string.Format("退款    " + SysConfig.GetInstance().paySymbol + "{0}", payAmt.ToString("N2"));
                }
                
            }
        }

        /// <summary>
        /// 导购菜单是否显示商品子分类,以及区分类型按钮
        /// </summary>
        private void RemoveCustByMain()
        {
            // Turning off child categories removes the second menu control and collapses row 2 to
            // zero height, so the rows below shift up.
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tRightMenu.Controls.Remove(tRightSecondMeun);
                this.tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0F);
            }
        }

        /// <summary>
        /// 根据热销菜单是否显示右侧区分类型按钮
        /// </summary>
        private void RemoveSearchMain()
        {
            // With the search keyboard shown, row 3 is hidden, rows 4 and 5 split 57/43, the page
            // size comes from GetPageSize("1"), and paging restarts at page 1. Otherwise row 3
            // takes the full height and the page size is rows × columns − 1 after GetScreenSize
            // adjusts the 5×5 default, e.g. 24 if it stays 5×5. The page index is left as it was
            // in that case.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Absolute, 0F);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 57F);
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 43F);
                nRightPageSize = CommonFormSet.GetPageSize("1");
                nRightPageIndex = 1;
            }
            else
            {
                this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100F);
                this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0F);
                this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 0F);

                int rows = 5; //行
                int columns = 5;//列
                var ucItemStyle = CommonFormSet.GetUcItemStyle();
                CommonFormSet.GetScreenSize(ref rows, ref columns, ucItemStyle);

                nRightPageSize = rows * columns - 1;
            }
        }

        /// <summary>
        /// Handles a click on an item tile in the active right panel (keyboard or normal layout).
        /// It first un-highlights every tile, then either adds the item to the cart or opens the
        /// price editor depending on IsModifyPrice. It then highlights the clicked tile and reloads
        /// it when its retail price changed.
        /// </summary>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            txtKeyword.Focus();
            TableLayoutPanel tabPanelAll = null;
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                tabPanelAll = tabPanelRightContentKeyboard;
            }
            else
            {
                tabPanelAll = tabPanelRightContent;
            }
            if (tabPanelAll != null)
            {
                foreach (Control c in tabPanelAll.Controls)
                {
                    if (c is UCItem)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            // In image mode, any tile whose colour is neither the unselected
                            // colour nor transparent is treated as highlighted and reset.
                            if ((c as UCItem).BackColor != unSelectedColor && (c as UCItem).BackColor != Color.Transparent)
                            {
                                (c as UCItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // In non-image mode, the highlight is a background image. ImgBgNum 2
                            // marks the selected image and 1 the normal one, so a tile with no
                            // image or the selected image gets the normal image back.
                            if ((c as UCItem).BackColor != unSelectedColor && (c as UCItem).BackColor != unSelectedColor1 && (c as UCItem).ForeColor != Color.Transparent)
                            {
                                if ((c as UCItem).BackgroundImage == null || (c as UCItem).ImgBgNum == 2)
                                {
                                    Image image = ResourceMain.main_product1;
                                    (c as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                    (c as UCItem).BackgroundImage = image;
                                    (c as UCItem).ImgBgNum = 1;
                                }
                                if ((c as UCItem).BackColor != Color.Transparent)
                                {
                                    (c as UCItem).BackColor = Color.Transparent;
                                }
                                if ((c as UCItem).ForeColor != Color.Black)
                                {
                                    (c as UCItem).ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    // Mid and max tiles are reset to white unconditionally.
                    if (c is UCItemMid || c is UCItemMax)
                    {
                        c.BackColor = Color.White;
                    }
                }
            }
            Control item = sender as Control;

            if (item != null)
            {
                ItemMaster itemMaster = e.Item;
                // The deep copy is taken before ScanSKU or ModifyPriceItem, so it keeps the price
                // as it was when the tile was clicked; it is compared against RightItemList
                // afterwards.
                ItemMaster itemMasterCopy = CommonClone.ObjClone<ItemMaster>.DeepClone(itemMaster);

                if (!IsModifyPrice)
                {
                    ScanSKU(itemMaster);
                }
                else
                {
                    ModifyPriceItem(itemMaster);
                }

                if (item is UCItem)
                {
                    UCItem uc = item as UCItem;
                    if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                    {
                        uc.BackColor = selectedColor_bj;
                    }
                    else
                    {
                        uc.BackgroundImageLayout = ImageLayout.Stretch;
                        uc.BackgroundImage = ResourceMain.main_product_check1;
                        uc.BackColor = Color.Transparent;
                        uc.ForeColor = Color.Black;
                        uc.ImgBgNum = 2;
                    }
                }
                if (item is UCItemMid || item is UCItemMax)
                {
                    // Mid and max tiles get the highlight colour only when the item has no image
                    // name.
                    if (string.IsNullOrEmpty(itemMaster.ImageName))
                    {
                        item.BackColor = selectedColor_bj;
                    }
                }
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    ItemMaster obj = RightItemList.Find(p => p.Id.Equals(itemMaster.Id));
                    // A reload happens only when the RightItemList entry with the same Id now
                    // differs in RetailPrice from the pre-click copy.
                    if (obj != null && obj.RetailPrice != itemMasterCopy.RetailPrice)
                    {

                        UCItem uCItem = item as UCItem;
                        if (uCItem != null)
                        {
                            // IsShopTrolleyPrice decides which price the reloaded tile shows: the
                            // updated list entry when off, the pre-click copy when on.
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice) 
                            { 
                                 uCItem.SetDataSource(obj, false);
                            } 
                            else 
                            { 
                                 uCItem.SetDataSource(itemMasterCopy, false);
                            }

                            // Removing the handler before adding it keeps exactly one
                            // subscription, even if the tile already had one, so a single click
                            // never fires this method twice.
                            uCItem.Selected -= ucItem_Selected;
                            uCItem.Selected += ucItem_Selected;
                        }


                        UCItemMid ucItemMid = item as UCItemMid;
                        if (ucItemMid != null)
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                            {
                                ucItemMid.LoadData(obj);
                            }
                            else
                            {
                                ucItemMid.LoadData(itemMasterCopy);
                            }

                            ucItemMid.Selected -= ucItem_Selected;
                            ucItemMid.Selected += ucItem_Selected;
                        }


                        UCItemMax ucItemMax = item as UCItemMax;
                        if (ucItemMax != null)
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                            {
                                ucItemMax.LoadData(obj);
                            }
                            else
                            {
                                ucItemMax.LoadData(itemMasterCopy);
                            }

                            ucItemMax.Selected -= ucItem_Selected;
                            ucItemMax.Selected += ucItem_Selected;
                        }
                    }
                }
                // The keyword box is cleared only when the sender is a control, ready for the next
                // scan.
                txtKeyword.Text = string.Empty;
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// Opens the price editor for one item. On OK, the returned name, purchase, retail, VIP and
        /// wholesale prices are copied into every RightItemList entry with the same Id. Exceptions
        /// are logged with their message only and otherwise swallowed.
        /// </summary>
        private void ModifyPriceItem(ItemMaster obj)
        {
            try
            {
                using (DrasaRia.ItemManageUI.FrmModifyPriceItems f = new ItemManageUI.FrmModifyPriceItems(obj))
                {
                    f.StartPosition = FormStartPosition.CenterScreen;
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        ItemMaster result = f.itemMaster;
                        if (RightItemList != null && RightItemList.Count > 0)
                        {
                            foreach (ItemMaster i in RightItemList)
                            {
                                if (i != null)
                                {
                                    if (i.Id == result.Id)
                                    {
                                        i.ItemName = result.ItemName;
                                        i.RetailPrice = result.RetailPrice;
                                        i.PurchasePrice = result.PurchasePrice;
                                        i.VipPrice1 = result.VipPrice1;
                                        i.VipPrice2 = result.VipPrice2;
                                        i.VipPrice3 = result.VipPrice3;
                                        i.VipPrice4 = result.VipPrice4;
                                        i.VipPrice5 = result.VipPrice5;
                                        i.WholePrice1 = result.WholePrice1;
                                        i.WholePrice2 = result.WholePrice2;
                                        i.WholePrice3 = result.WholePrice3;
                                        i.WholePrice4 = result.WholePrice4;

                                    }
                                }
                            }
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
        /// Rows per page is the list height divided by the row height, using integer division, e.g.
        /// 600 / 60 = 10. It falls back to 1 when the list is null.
        /// </summary>
        private int GetPageSize()
        {
            int size = 1;//一页只显示1条数据
            if (this.UcSalesRowList != null)
            {
                //一页显示多少条数据
                size = this.UcSalesRowList.Height / nSalesItemHight;
            }
            return size;
        }

        private void CheckSalesLastRow()
        {
            int nPageSize = GetPageSize();
            var lstSalesItem = UcSalesRowList.SalesItemList;

            if (UcSalesRowList.CurrentSalesItem != null && lstSalesItem != null)
            {
                int nTTLRow = lstSalesItem.Count;
                int nCurrentLineNo = UcSalesRowList.CurrentSalesItem.LineNo;
                if (UcSalesRowList.CurrentSalesItem.LineNo != nTTLRow && nCurrentLineNo < (nTTLRow - nPageSize))
                {
                    this.UcSalesRowList.Controls.Clear();
                    List<SalesDetailMaster> lstLine = lstSalesItem.FindAll(p => p.LineNo > (nTTLRow - nPageSize));
                    if (lstLine != null)
                    {
                        foreach (var itemSales in lstLine.OrderBy(p => p.LineNo))
                        {
                            AddUCSalesRow(itemSales, false, true);
                        }
                    }
                }
            }
        }
    }
}
