/*
 * Handles the button actions of the fresh-goods sales screen: clearing the cart, pushing totals to
 * a customer-facing second screen, laying out the pay and common button columns, opening the
 * add-item, no-code, sort, exception-order and back-office windows, switching price-adjust mode,
 * and member stored-value quick checkout. The handlers share the row list control
 * UcFreshSalesRowList (its SalesItemList and child controls), SelectedCustomer,
 * CommonSales.AdvanceOrder and the IsModifyPrice flag. Quick checkout runs BtnCustPayClick, then
 * RefreshSalesPay for the amount, then CustPay. CustPay checks the network and login, builds the
 * sale, takes the online stored-value payment, saves it and ends in SalesCompleteByClear. Most
 * dialog handlers return focus to txtKeyWord when they finish.
 */
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManageUI.CommonFile;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : BaseForm
    {
        // 清屏
        private void SalesCompleteByClear(bool isClearAll = true)
        {
            // The row held by the list control and the form's own CurrentSalesRow are each
            // disposed only if not already disposed, then set to null so later code never touches
            // a disposed row.
            if (UcFreshSalesRowList.CurrentSalesRow != null)
            {
                if (!UcFreshSalesRowList.CurrentSalesRow.IsDisposed)
                {
                    UcFreshSalesRowList.CurrentSalesRow.Dispose();
                }
                UcFreshSalesRowList.CurrentSalesRow = null;
            }
            if (CurrentSalesRow != null)
            {
                if (!CurrentSalesRow.IsDisposed)
                {
                    CurrentSalesRow.Dispose();
                }
                CurrentSalesRow = null;
            }
            // With isClearAll false only the rows are cleared; the customer, the cached customer
            // and the advance order are kept.
            if (isClearAll)
            {
                SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                CommonSales.AdvanceOrder.Clear();
            }
            UcFreshSalesRowList.SalesItemList = new List<SalesDetailMaster>();
            // The loop counts down because disposing a control removes it from its parent's
            // Controls collection, which would shift the indexes of a forward loop; Clear
            // afterwards empties whatever is left.
            for (int i = UcFreshSalesRowList.Controls.Count - 1; i >= 0; i--)
            {
                UcFreshSalesRowList.Controls[i].Dispose();
            }
            UcFreshSalesRowList.Controls.Clear();
            RefreshShopUI(BtnOperateType.Nothing, true, !string.IsNullOrEmpty(SalesNo));
        }

        // 显示副屏
        internal void ShowSecondary(ScreenTransferData transferData)
        {
            // Returns without doing anything when there is no second-screen config, the screen is
            // not open, or the screen type is single-screen.
            if (SysConfig.G_SecondScreenConfig == null || !SysConfig.G_SecondScreenConfig.IsOenScreen || SysConfig.SecondType == ScreenType.SingleScreen)
            {
                return;
            }
            // lineindex is the LineNo of the first row control, and lstSalesDetail stays empty
            // when the list has no row controls, even though items below is read either way.
            int lineindex = 0;
            List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>();
            if (UcFreshSalesRowList.Controls.Count > 0)
            {
                lstSalesDetail = UcFreshSalesRowList.SalesItemList;
                UCFreshSalesRow detailitem = UcFreshSalesRowList.Controls[0] as UCFreshSalesRow;
                if (detailitem != null)
                {
                    lineindex = detailitem.SalesItem.LineNo;
                }
            }
            List<SalesDetailMaster> items = UcFreshSalesRowList.SalesItemList;
            //扣除满减优惠金额
            decimal ttlPricePlus = Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) - items.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            // The first advance-order value is subtracted only when there are items and the total
            // is not negative; e.g. total 50 with fixed-full markdown 5 and advance 20 gives 25.
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0 && items.Count > 0 && ttlPricePlus >= decimal.Zero)
            {
                ttlPricePlus -= CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
            }
            //显示折扣金额
            if (transferData.SalesAmt == decimal.Zero)
            {
                // Amounts are filled in here only when the caller passed a zero SalesAmt, and the
                // sign is flipped when SalesMode is false.
                transferData.SalesAmt = BaseForm.SalesMode ? ttlPricePlus : -ttlPricePlus;
                transferData.RoundAmt = UcFreshSalesRowList.RoundAmt;
                //加赠金额
                decimal tzAmount = items.FindAll(p => p.FreeGoods).Sum(p => p.RetailPrice * p.SalesQty);
                // Each of the four discount sums is rounded to 3 decimals before they are added
                // and the result is rounded to 2; e.g. 1.2345 + 0.5 + 0 + 0 gives 1.235 + 0.5 =
                // 1.735, which rounds to 1.74.
                decimal sumAmount = Math.Round(Math.Round(items.Sum(p => p.SingleDiscAmt), 3) +
                                               Math.Round(items.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                                               Math.Round(items.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                                               Math.Round(items.Sum(p => p.DiscountAmount), 3), 2);
                decimal prompGroupAmount = items.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
                decimal fullMarkdownAmount = items.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                // The shown discount adds the value of free goods (retail price times quantity),
                // group promotion discounts and fixed-full markdowns to the rounded item
                // discounts.
                transferData.DiscountAmt = Math.Round(sumAmount + tzAmount + prompGroupAmount + fullMarkdownAmount, 2);
            }
            // For LogoPicture the second-screen form is used and the horizontal screen form is
            // only a fallback; NewType binds its own form. In each case a form is bound only if it
            // is not null.
            if (SysConfig.SecondType == ScreenType.LogoPicture)
            {
                if (SysConfig.GetInstance().G_frmSecondScreen != null)
                {
                    SysConfig.GetInstance().G_frmSecondScreen.SetWeight(transferData.strSalesQty);
                    SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(lstSalesDetail, lineindex, ttlPricePlus, CashType.Default, transferData);
                }
                else if (SysConfig.G_frmHorizontalScreen != null)
                {
                    SysConfig.G_frmHorizontalScreen.BindDataSource(lstSalesDetail, lineindex, ttlPricePlus, CashType.Default, transferData);
                }
            }
            if (SysConfig.SecondType == ScreenType.NewType && SysConfig.G_frmSecondaryScreenNew != null)
            {
                SysConfig.G_frmSecondaryScreenNew.BindDataSource(lstSalesDetail, lineindex, ttlPricePlus, CashType.Default, transferData);
            }
        }

        // 收款按钮
        private void LoadBtnPay()
        {
            // Removing the handler before adding it keeps exactly one subscription however often
            // this runs; ShowCustPay calls it again after each dialog.
            BtnYdPay.Click -= new EventHandler(BtnYdPayClick);
            BtnYdPay.Click += new EventHandler(BtnYdPayClick);
            bool blnShowCustPay = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            bool blnShowYdPay = SysConfig.GetInstance().SysINIData.IsShowYdPay;
            // A column width of 0 removes the column's space as well as hiding the button, so the
            // remaining pay buttons take up the room.
            TablePay.ColumnStyles[1] = !blnShowCustPay ? new ColumnStyle(SizeType.Absolute, 0) : new ColumnStyle(SizeType.Absolute, 132);
            TablePay.ColumnStyles[2] = !blnShowYdPay ? new ColumnStyle(SizeType.Absolute, 0) : new ColumnStyle(SizeType.Absolute, 107);
            BtnYdPay.Visible = blnShowYdPay;
            BtnCustPay.Visible = blnShowCustPay;
        }

        // 常用按钮：未开启的折扣速结、称重加购不占列宽，其余按钮平分
        private void LoadNormalBtn()
        {
            bool blnOrderPay = SysConfig.GetInstance().SysINIData.IsDisOrderPay;
            bool blnAddWeight = SysConfig.GetInstance().SysINIData.IsAddWeight;
            // Columns 4 and 5 get a sixth of the width when their option is on and no width when
            // it is off.
            TableNormalBtn.ColumnStyles[4] = blnOrderPay ? new ColumnStyle(SizeType.Percent, 16.66667F) : new ColumnStyle(SizeType.Absolute, 0);
            TableNormalBtn.ColumnStyles[5] = blnAddWeight ? new ColumnStyle(SizeType.Percent, 16.66667F) : new ColumnStyle(SizeType.Absolute, 0);
        }

        /// <summary>
        /// Quick pay goes through the normal BtnPayClick only when a default pay code is set;
        /// otherwise it only shows a message.
        /// </summary>
        private void BtnYdPayClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsShowYdPay)
            {
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode))
                {
                    BtnPayClick(sender, e);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("还未开启默认支付！\r\n请到其他->参数设置中开启！");
                }
            }
        }

        // 新商品
        private void BtnAddItemClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.AddItemVoice();
            }
            using (FrmAddItem frm = new FrmAddItem())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // The category items are refreshed only when ItemChange is true after the dialog
                // closes, and the flag is reset so one change triggers one refresh.
                if (SysConfig.GetInstance().ItemChange)
                {
                    RefreshCateItem();
                    SysConfig.GetInstance().ItemChange = false;
                }
            }
            txtKeyWord.Focus();
        }

        // 无码
        private void BtnNoCodeClick(object sender, EventArgs e)
        {
            // Staff code "1001" passes this check; any other staff member whose
            // RightOfCollectingSilver is true is blocked from no-code sales.
            if (StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
            {
                DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.NoCodeItmeVoice();
            }
            using (FrmNoCodeItems frm = new FrmNoCodeItems(true))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The no-code sale is built on the item found by a fixed keyword, with its
                    // name, prices and quantity overwritten from the dialog before AddShopSales.
                    ItemMaster model = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (model != null)
                    {
                        model.ItemName = frm.ReturnConten;
                        // A price of zero or less goes through CommonFormSet.PriceIsZero; when
                        // that returns false the add is dropped and the method returns before the
                        // final txtKeyWord.Focus.
                        if (frm.ItemPrices <= 0)
                        {
                            bool isTurnOver;
                            if (!CommonFormSet.PriceIsZero(model, SelectedCustomer, out isTurnOver))
                            {
                                return;
                            }
                        }
                        else
                        {
                            model.RetailPrice = frm.ItemPrices;
                            model.VipPrice1 = frm.ItemPrices;
                            model.WholePrice1 = frm.ItemPrices;
                        }
                        // With the weighing option on, the item is marked with MeasureFlag "Z" and
                        // takes the unit name from the hardware config.
                        if (SysConfig.GetInstance().SysINIData.IsOpenNoCodeItemIsWeight == "1")
                        {
                            model.MeasureFlag = "Z";
                            model.UnitName = SysConfig.GetInstance().G_hardwareConfig.TakeUnitName;
                        }
                        model.CodeSalesQty = frm.ItemQtys;
                        AddShopSales(model);
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            Voice.ProductNotExist();
                        }
                        DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                    }
                }
            }
            txtKeyWord.Focus();
        }

        // 排序
        private void BtnOrderByClick(object sender, EventArgs e)
        {
            using (FrmSort frm = new FrmSort())
            {
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.Manual;
                Rectangle rect = Screen.GetWorkingArea(this);
                // The sort popup is placed near the bottom right of the working area, at x = width
                // - 122 and y = height - 375.
                frm.Location = new Point(rect.Width - 122, rect.Height - 295 - 80);
                frm.TopMost = true;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string sortDB = null;
                    // Each sort choice maps to a code from "0" to "4"; any other return value
                    // leaves sortDB null, so nothing is saved or refreshed.
                    switch (frm.returnValue)
                    {
                        case "code": sortDB = "0"; break;
                        case "zm": sortDB = "1"; break;
                        case "sortno": sortDB = "2"; break;
                        case "salesprice": sortDB = "3"; break;
                        case "jz": sortDB = "4"; break;
                    }
                    if (sortDB != null)
                    {
                        // The code is written both to the INI file and to the in-memory config
                        // before the category items are rebuilt with it.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.SortDB, sortDB);
                        SysConfig.GetInstance().SysINIData.SortDB = sortDB;
                        RefreshCateItem();
                    }
                }
            }
            txtKeyWord.Focus();
        }

        // 异常单
        private void BtnBusinessOrderClick(object sender, EventArgs e)
        {
            using (FrmBusinessOrder frm = new FrmBusinessOrder())
            {
                frm.BusinessType = "S";
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
                frm.ShowDialog();
            }
            txtKeyWord.Focus();
        }

        // 后台管理(本地版)
        private void BtnBackLocalClick(object sender, EventArgs e)
        {
            BackControl backControl = new BackControl(StaffCode, "1");
            // The back-office control opens in an anchored popup just below the button, offset by
            // the button's height, shown non-modally with this form as owner.
            FrmUCAnchor frmUcAnchor = new FrmUCAnchor(BtnBackLocal, backControl, new Point(0, BtnBackLocal.Height), true);
            frmUcAnchor.Show(FindForm());
        }

        // 调价模式
        private void BtnModifyPricel_Click(object sender, EventArgs e)
        {
            // Permission is checked only when entering price-adjust mode; leaving it is always
            // allowed.
            if (!IsModifyPrice && !new ItemPermissionsManage().IsModifyPrice())
            {
                return;
            }
            string msg = IsModifyPrice ? "您确定退出调价模式吗？" : "您确定开启调价模式吗？";
            if (DrasaRiaMessageBox.ShowConfirmMsg(msg, "清空购物车") != DialogResult.Yes)
            {
                txtKeyWord.Focus();
                return;
            }
            // The cart is cleared before the mode flips, as the confirm dialog warns, so no sale
            // carries across modes.
            SalesCompleteByClear();
            IsModifyPrice = !IsModifyPrice;
            // While price-adjust mode is on, the payment, common and item-entry buttons are all
            // disabled.
            bool enabled = !IsModifyPrice;
            TableNormalBtn.Enabled = enabled;
            TableNormalBtnEx.Enabled = enabled;
            TablePay.Enabled = enabled;
            BtnNoCode.Enabled = enabled;
            BtnAddItem.Enabled = enabled;
            BtnOrderBy.Enabled = enabled;
            BtnHand.Enabled = enabled;
            BtnOther.Enabled = enabled;
            btnOpenReprintSalesdoc.Enabled = enabled;
            if (IsModifyPrice)
            {
                // The red label goes into the row list itself; on leaving the mode,
                // SalesCompleteByClear disposes every control of that list, which removes the
                // label too.
                Label lblMsg = new Label();
                lblMsg.Name = "lblUpdatePrice";
                lblMsg.Text = "已开启调价模式";
                lblMsg.TextAlign = ContentAlignment.MiddleCenter;
                lblMsg.Dock = DockStyle.Fill;
                lblMsg.Height = 200;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Width = UcFreshSalesRowList.Width - 10;
                lblMsg.Font = new Font(BaseForm.G_FontName, 20, FontStyle.Bold, GraphicsUnit.Point, 134);
                UcFreshSalesRowList.Controls.Add(lblMsg);
            }
            txtKeyWord.Focus();
        }

        // 调价模式下修改所选商品价格
        private void ModifyPriceItem(ItemMaster obj, IUcItem<ItemMaster, SelectUcItemEventArgs> ucItem)
        {
            // Any exception from the dialog or the refresh is logged by message only and not
            // rethrown; the item tile is refreshed only on OK with a non-null itemMaster.
            try
            {
                using (FrmModifyPriceItems f = new FrmModifyPriceItems(obj))
                {
                    f.StartPosition = FormStartPosition.CenterScreen;
                    if (f.ShowDialog() == DialogResult.OK && f.itemMaster != null)
                    {
                        ucItem.LoadDataRefresh(f.itemMaster);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        #region 会员速结
        private void BtnCustPayClick(object sender, EventArgs e)
        {
            txtKeyWord.Focus();
            // Runs only when the button is visible and the screen is in sales mode.
            if (!BtnCustPay.Visible || !SalesMode)
            {
                return;
            }
            // Quick pay needs a payment method with code "AD"; without it only a message is shown.
            PaymentMaster adPay = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
            if (adPay == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先设置储值卡支付方式");
                return;
            }
            // With a customer and items, pay at once; a customer with no items, or no customer and
            // a zero total, opens the stored-value dialog; otherwise the customer picker opens and
            // payment follows only if a customer was chosen, using a freshly computed total.
            decimal nShopTTLSalesAmt = RefreshSalesPay();
            if (SelectedCustomer != null)
            {
                if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0)
                {
                    CustPay(adPay, nShopTTLSalesAmt);
                }
                else
                {
                    ShowCustPay(0);
                }
            }
            else if (nShopTTLSalesAmt == 0)
            {
                ShowCustPay(0);
            }
            else
            {
                CustomerClick(null, null);
                if (SelectedCustomer != null)
                {
                    CustPay(adPay, RefreshSalesPay());
                }
            }
        }

        private decimal RefreshSalesPay()
        {
            List<SalesDetailMaster> items = UcFreshSalesRowList.SalesItemList;
            if (items == null || items.Count == 0)
            {
                return 0.00m;
            }
            // Unlike the second-screen total, items with TimesDKGoods set are left out of the
            // markdown deduction; e.g. ShopTTLSalesAmt -30 with no markdown and an advance of 10
            // gives 20. An empty list returns 0.
            decimal nShopTTLSalesAmt = Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) - items.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0 && nShopTTLSalesAmt >= 0)
            {
                nShopTTLSalesAmt -= ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
            }
            return nShopTTLSalesAmt;
        }

        private bool CustPay(PaymentMaster adPay, decimal nShopTTLSalesAmt)
        {
            // Network and login are checked before any sales data is built, so a failure here
            // leaves the cart unchanged.
            if (!GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg(" 网络不在线，请尽快检查网络环境！");
                return false;
            }
            string error = "";
            if (!VerifyLogin(ref error))
            {
                DrasaRiaMessageBox.ShowMsg(!string.IsNullOrEmpty(error) ? error : "云端修改过商户密码或者网络异常!");
                return false;
            }
            // payState starts as TimeOut; if the online payment fails with a TimeOut state the
            // cart is cleared and the user is sent to the exception orders, while any other
            // failure keeps the cart.
            ReturnType payState = ReturnType.TimeOut;
            SalesCommonMaster salesCommon;
            if (!CommonSales.GetInstance().GetSalesData(UcFreshSalesRowList.SalesItemList, adPay, SelectedCustomer, nShopTTLSalesAmt, 0, "会员速结", out salesCommon, IsKbdInput, false, false))
            {
                return false;
            }
            // The first pay line of the built sale is the stored-value payment, and
            // SelectedCustomer is passed by reference so the call can update it.
            if (!CommonSales.GetInstance().OnLineAdPay(salesCommon.lstSalesPay[0], ref SelectedCustomer, ref payState, nShopTTLSalesAmt, 0, null, 0, salesCommon.pointValue))
            {
                if (payState == ReturnType.TimeOut)
                {
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                    SalesCompleteByClear(true);
                }
                return false;
            }
            // The sale is saved only after the online payment succeeds, and then the cart and
            // customer are cleared.
            CommonSales.GetInstance().SaveSalesData(salesCommon, base.AllowPrint, SelectedCustomer);
            SalesCompleteByClear(true);
            txtKeyWord.Focus();
            return true;
        }

        private void ShowCustPay(decimal payAmt)
        {
            // The dialog gets 0 as the amount when a customer is already selected and payAmt
            // otherwise.
            using (FrmCustPay custpay = new FrmCustPay(SelectedCustomer != null ? 0 : payAmt))
            {
                custpay.SelectCustomer = SelectedCustomer;
                custpay.StartPosition = FormStartPosition.CenterScreen;
                custpay.WindowState = FormWindowState.Normal;
                if (custpay.ShowDialog() == DialogResult.OK)
                {
                    // The cart is cleared only when the dialog returns OK, but the pay buttons are
                    // laid out again either way.
                    SalesCompleteByClear(true);
                }
                LoadBtnPay();
            }
        }
        #endregion
    }
}
