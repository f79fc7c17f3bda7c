/*
 * Keeps the main sales form's totals, customer-facing screens and main buttons in step with the
 * current sale held in UcMsSalesRowList. ShowTTLSales and ShowSecondary compute the payable total
 * the same way: the absolute shop total, minus full-markdown amounts on FixedFullOrgPrice lines,
 * minus the first CommonSales.AdvanceOrder value. They push that total to the pay button, the
 * discount label and the second screen. SalesCompleteByClear and ClearTableInfo reset the sale and
 * customer state, and ShowPayChangeInfo adds a change summary to the emptied row list and the
 * customer display. The button handlers add items, ring up the no-code item, persist the product
 * sort order and print weight labels, and AdvanceToShop loads a pre-order into the list the totals
 * read.
 */
using DrasaRia.API;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using FrmHelper;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        #region 控件事件
        /// <summary>
        /// 商品数量价格
        /// </summary>
        public void ShowTTLSales()
        {

            // The shop total is taken as an absolute value, so refunds stored as negatives give
            // the same figure as sales. Example: ShopTTLSalesAmt -120 with 20 of FullMarkdownAmt
            // on FixedFullOrgPrice lines gives 100.
            decimal ttlPricePlus = Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) - UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);

            // Stays zero unless a pre-order has been loaded. AdvanceToShop stores the prepaid
            // amount as the Value of the single AdvanceOrder entry.
            decimal AdvanceTTLPrice = new decimal(0.00);
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                AdvanceTTLPrice = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
            }

            if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {
                // The prepaid amount is subtracted only when the sale has lines and the total is
                // not negative. Example: 100 with 30 prepaid leaves 70 on the pay button, while an
                // empty sale shows the undeducted figure.
                if (ttlPricePlus >= decimal.Zero)
                {
                    ttlPricePlus -= AdvanceTTLPrice;
                }
            }

            // Quantities of ordinary lines are summed and rounded to the configured QtyNumber
            // places. Each combination line then counts as one item however many units it holds.
            // Example: lines of 2.5 and 1.5 plus two combination lines give 4 + 2 = 6.
            var qty = Math.Abs(Math.Round(UcMsSalesRowList.SalesItemList.FindAll(p => p.FlagType != MeasureFlagType.Combination).Sum(p => p.SalesQty), DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            qty = qty + UcMsSalesRowList.SalesItemList.FindAll(p => p.FlagType == MeasureFlagType.Combination).Count;
            //计算总优折扣
            var discAmt = CommonSales.GetAllDiscountAmt(UcMsSalesRowList.SalesItemList, UcMsSalesRowList.RoundAmt);
            //设置已销售数
            lblDisc.Text = string.Format("共计 {0} 件商品 整单优惠 {1}", qty, discAmt);

            // Recentres the label in PanelDisc after its text changes, because the label's size
            // depends on the new text.
            lblDisc.Location = new Point((PanelDisc.Width - lblDisc.Width) / 2, (PanelDisc.Height - lblDisc.Height) / 2);

            // These two flags also drive LoadBtnPay, which hides the customer-pay and second-pay
            // buttons when they are off.
            bool blnIsShowCustPay = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowCustPay;
            bool blnIsShowYdPay = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowYdPay;

            // SalesMode chooses between a collect caption and a refund caption. Only the collect
            // path also passes the total to ZFBPYPItem.
            if (SalesMode)
            {
                //收款业务
                BtnPay.BtnText = string.Format("收款    " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}", ttlPricePlus.ToString("N2"));
                // When either side button is hidden, the same caption is rebuilt with leading
                // spaces to fill the wider pay button.
                if (!blnIsShowCustPay || !blnIsShowYdPay)
                {
                    BtnPay.BtnText = string.Format("     收款    " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}", ttlPricePlus.ToString("N2"));
                }
                ZFBPYPItem(ttlPricePlus, false);
            }
            else
            {
                //退款
                BtnPay.BtnText = string.Format("退款    " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}", (-ttlPricePlus).ToString("N2"));
                if (!blnIsShowCustPay || !blnIsShowYdPay)
                {
                    BtnPay.BtnText = string.Format("     退款    " + DrasaRia.SysConfig.GetInstance().paySymbol + "{0}", ttlPricePlus.ToString("N2"));
                }
            }
        }

        /// <summary>
        /// 显示副屏
        /// </summary>
        /// <param name="objDetail"></param>
        private void AddSecondary(SalesDetailMaster objDetail)
        {
            // Does nothing when no second-screen config is loaded, when the screen is switched
            // off, or when the type is SingleScreen.
            if (DrasaRia.SysConfig.G_SecondScreenConfig != null)
            {
                if (DrasaRia.SysConfig.G_SecondScreenConfig.IsOenScreen)
                {
                    int lineindex = 0;
                    if (DrasaRia.SysConfig.SecondType == ScreenType.SingleScreen)
                        return;
                    // nIndex starts at 0 and is replaced by the LineNo of the first row control
                    // when the list is not empty.
                    ControlParam controlParam = new ControlParam
                    {
                        LstSales = UcMsSalesRowList.SalesItemList,
                        SalesDetail = objDetail ,
                        PageSize = GetPageSize(),
                        nIndex =  lineindex,
                        ShopTTLSalesAmt = UcMsSalesRowList.ShopTTLSalesAmt,
                        cashType = CashType.Sales
                    };

                    if (UcMsSalesRowList.Controls.Count > 0)
                    {
                        UCMsSalesRow detailitem = (UCMsSalesRow)UcMsSalesRowList.Controls[0];
                        if (detailitem != null)
                        {
                            controlParam.nIndex = detailitem.SalesItem.LineNo;
                        }
                    }

                    // LogoPicture sends the data when either the vertical or the horizontal
                    // second-screen form exists, and NewType needs its own form. Both paths go
                    // through SecondAddControl with the same parameters.
                    if (DrasaRia.SysConfig.SecondType == ScreenType.LogoPicture)
                    {
                        if (DrasaRia.SysConfig.GetInstance().G_frmSecondScreen != null || DrasaRia.SysConfig.G_frmHorizontalScreen != null)
                        {
                            DrasaRia.SysConfig.GetInstance().SecondAddControl(controlParam);
                        }
                    }

                    if (DrasaRia.SysConfig.SecondType == ScreenType.NewType && DrasaRia.SysConfig.G_frmSecondaryScreenNew != null)
                    {
                        DrasaRia.SysConfig.GetInstance().SecondAddControl(controlParam);
                    }
                }
            }
        }

        /// <summary>
        /// 显示副屏
        /// </summary>
        /// <param name="transferData"></param>
        public void ShowSecondary(ScreenTransferData transferData)
        {
            if (DrasaRia.SysConfig.G_SecondScreenConfig != null)
            {
                if (DrasaRia.SysConfig.G_SecondScreenConfig.IsOenScreen)
                {
                    if (DrasaRia.SysConfig.SecondType == ScreenType.SingleScreen)
                        return;
                    // lineindex and lstSalesDetail keep their defaults (0 and an empty list) when
                    // the row list has no controls, so the screen is bound to an empty sale.
                    int lineindex = 0;
                    List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>();
                    if (UcMsSalesRowList.Controls.Count > 0)
                    {
                        lstSalesDetail = UcMsSalesRowList.SalesItemList;
                        UCMsSalesRow detailitem = UcMsSalesRowList.Controls[0] as UCMsSalesRow;
                        if (detailitem != null)
                        {
                            lineindex = detailitem.SalesItem.LineNo;
                        }
                    }

                    //扣除满减优惠金额
                    decimal ttlPricePlus = Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) - UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);

                    decimal AdvanceTTLPrice = new decimal(0.00);
                    if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                    {
                        AdvanceTTLPrice = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
                    }
                    if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
                    {
                        if (ttlPricePlus >= decimal.Zero)
                        {
                            ttlPricePlus -= AdvanceTTLPrice;
                        }
                    }

                    decimal sumAmount = 0;
                    //显示折扣金额
                    if (transferData.SalesAmt == decimal.Zero)
                    {
                        // The amount is signed for the second screen: positive in sales mode and
                        // negated in refund mode.
                        transferData.SalesAmt = BaseForm.SalesMode ? ttlPricePlus : -ttlPricePlus;
                        transferData.RoundAmt = UcMsSalesRowList.RoundAmt;
                        decimal tzAmount = 0;
                        //加赠金额减去
                        List<SalesDetailMaster> lstgift = UcMsSalesRowList.SalesItemList.FindAll(p => p.FreeGoods == true);
                        if (lstgift != null && lstgift.Count > 0)
                        {
                            // Free gift lines count as discount at their full retail value
                            // (RetailPrice × SalesQty).
                            tzAmount = lstgift.Sum(p => p.RetailPrice * p.SalesQty);
                        }
                        // Each discount kind is rounded to three places before the sum is rounded
                        // to two. Example: 1.2345 + 0.5004 becomes 1.235 + 0.500 = 1.735, which
                        // rounds to 1.74 with .NET's default banker's rounding.
                        sumAmount = Math.Round(Math.Round(UcMsSalesRowList.SalesItemList.Sum(p => p.SingleDiscAmt), 3) +
                                               Math.Round(UcMsSalesRowList.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                                               Math.Round(UcMsSalesRowList.SalesItemList.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                                               Math.Round(UcMsSalesRowList.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                        decimal prompGroupAmount = UcMsSalesRowList.SalesItemList.Where(p => p.IsPromGroup == true).Sum(p => p.GroupDiscountAmt);
                        decimal fullMarkdownAmount = UcMsSalesRowList.SalesItemList.Where(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
                        // The displayed discount adds the per-line discounts, gift value,
                        // promotion-group discounts and full-markdown amounts.
                        transferData.DiscountAmt = Math.Round(sumAmount + tzAmount + prompGroupAmount + fullMarkdownAmount
                            , 2);
                    }

                    //添加销售明细
                    if (DrasaRia.SysConfig.SecondType == ScreenType.LogoPicture)
                    {
                        // The vertical second-screen form takes priority. It also receives the
                        // scale weight string before binding, and the horizontal form is used only
                        // when the vertical one is absent.
                        if (DrasaRia.SysConfig.GetInstance().G_frmSecondScreen != null)
                        {
                            DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.SetWeight(transferData.strSalesQty);
                            DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(
                                lstSalesDetail, lineindex,
                            ttlPricePlus, CashType.Default, transferData);
                        }
                        else if (DrasaRia.SysConfig.G_frmHorizontalScreen != null)
                            DrasaRia.SysConfig.G_frmHorizontalScreen.BindDataSource(
                            lstSalesDetail, lineindex,
                            ttlPricePlus, CashType.Default, transferData);
                    }
                    // Runs independently of the LogoPicture branch, so only the form that matches
                    // the configured type is bound.
                    if (DrasaRia.SysConfig.SecondType == ScreenType.NewType &&
                        DrasaRia.SysConfig.G_frmSecondaryScreenNew != null)
                    {
                        DrasaRia.SysConfig.G_frmSecondaryScreenNew.BindDataSource(
                           lstSalesDetail, lineindex,
                            ttlPricePlus, CashType.Default, transferData);
                    }
                }
            }
        }

        /// <summary>
        /// 清屏
        /// </summary>
        /// <param name="isClearAll"></param>
        private void SalesCompleteByClear(bool isClearAll = true)
        {
            // Both the list's current row and the form's own current row are disposed only if they
            // are not already disposed, and are then nulled so later code does not touch a dead
            // control.
            if (UcMsSalesRowList.CurrentUcSalesRow != null)
            {
                if (!UcMsSalesRowList.CurrentUcSalesRow.IsDisposed)
                {
                    UcMsSalesRowList.CurrentUcSalesRow.Dispose();
                }
                UcMsSalesRowList.CurrentUcSalesRow = null;
            }
            if (CurrentUcSalesRow != null)
            {
                if (!CurrentUcSalesRow.IsDisposed)
                {
                    CurrentUcSalesRow.Dispose();
                }
                CurrentUcSalesRow = null;
            }
            // A partial clear keeps the selected customer and the pre-order deduction for the next
            // sale. A full clear drops the customer and empties AdvanceOrder, so ShowTTLSales no
            // longer subtracts a prepaid amount.
            if (isClearAll)
            {
                SelectedCustomer = null;
                DrasaRia.SysConfig.GetInstance().CurCustMaster = null;
                CommonSales.AdvanceOrder.Clear();
            }
            //清除集合销售明细
            UcMsSalesRowList.SalesItemList = new List<SalesDetailMaster>();
            //清除销售单明细控件
            for (int i = UcMsSalesRowList.Controls.Count - 1; i >= 0; i--)
            {
                // Disposing a WinForms child control removes it from its parent's Controls
                // collection. Walking backwards keeps the remaining indexes valid while items
                // disappear.
                UcMsSalesRowList.Controls[i].Dispose();
            }
            UcMsSalesRowList.Controls.Clear();
            // Tells RefreshShopUI whether a sales number is still assigned.
            bool b = (string.IsNullOrEmpty(SalesNo) == false);
            RefreshShopUI(BtnOperateType.Nothing, true, b);
        }

        /// <summary>
        /// 清除桌台信息
        /// </summary>
        /// <param name="isClearAll"></param>
        private void ClearTableInfo(bool isClearAll = true)
        {
            // Table data is reset only when table suspending is enabled and a full clear is
            // requested; otherwise this method changes nothing.
            if (DrasaRia.SysConfig.GetInstance().IsTableSuspend)
            {
                if (isClearAll)
                {
                    SelectedCustomer = null;
                    UcCustomer.SetCustData(null);
                    UcCustomer.SetTableData(null);
                    TableParam = null;
                }
            }
        }

        /// <summary>
        /// 显示找零
        /// </summary>
        private void ShowPayChangeInfo()
        {
            var lblChange = new Label();
            lblChange.Name = "lblChangeAmt";
            string strChange = "0.00";
            // A nonzero change is shown with a leading minus. Zero is shown as 0.00 without a
            // sign.
            if (ChangeAmt != 0)
            {
                strChange = "-" + ChangeAmt.ToString("N2");
            }
            lblChange.Text = string.Format("流水号: {0}" + Environment.NewLine + "金额: {1}\r\n找零: {2}",
                                           this.SalesNo,
                                           this.ReturnSalesAmt.ToString("N2"), strChange);
            lblChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The label is added after the sale rows have been cleared, and it docks at the top of
            // the row list as the post-payment summary.
            lblChange.Dock = DockStyle.Top;
            lblChange.Height = 105;
            lblChange.ForeColor = Color.Red;
            lblChange.Width = UcMsSalesRowList.Width - 10;
            lblChange.Font = new Font(G_FontName, 20F, FontStyle.Bold, GraphicsUnit.Point, 134);
            UcMsSalesRowList.Controls.Add(lblChange);
            //客显
            if (DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                // The pole display gets the change amount without the minus sign, through the
                // configured port and baud rate.
                CustomerDisplayUtil.Show(DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort,
                                         DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate,
                                         ShowType.Type17, ChangeAmt.ToString("N2"));
            }
        }
        #endregion

        #region 主Button事件

        /// <summary>
        /// 新商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddItemClick(object sender, EventArgs e)
        {
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.AddItemVoice();
            }
            using (FrmAddItem frm = new FrmAddItem())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // Caches are rebuilt only when the add-item dialog set ItemChange. The flag is
                // reset afterwards, so the next dialog reloads only if something changed again.
                if (DrasaRia.SysConfig.GetInstance().ItemChange)
                {
                    DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache = ItemBLL.getInstance().GetAllSpuList();
                    //剔出无码 只用于关键字搜索
                    if (DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
                    {
                        // Both caches drop the entries with this code, so the no-code item is not
                        // offered in keyword search or the category list.
                        DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache.RemoveAll(p => p.SpuCode.Equals("999999999"));
                    }
                    //默认所有商品
                    DrasaRia.SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                    //剔出无码 只用于关键字搜索
                    if (DrasaRia.SysConfig.GetInstance().G_SpulstItems != null && DrasaRia.SysConfig.GetInstance().G_SpulstItems.Count > 0)
                    {
                        DrasaRia.SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => p.ItemCode.Equals("999999999"));
                    }
                    // Redraws the category and item area from the rebuilt caches.
                    RefreshCateItem();
                    DrasaRia.SysConfig.GetInstance().ItemChange = false;
                }
            }
        }

        /// <summary>
        /// 无码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNoCodeClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // For any staff code other than this one, a true RightOfCollectingSilver blocks the
            // no-code sale. The early return also skips refocusing the keyword box.
            if (StaffCode != "1001")
            {
                if (DrasaRia.SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                    return;
                }
            }
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.NoCodeItmeVoice();
            }
            using (FrmNoCodeItems frm = new FrmNoCodeItems(true))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    decimal OrderPrice = frm.ItemPrices;
                    string strItemName = frm.ReturnConten;
                    decimal OrderQty = frm.ItemQtys;
                    // The no-code item is one shared database record. The entered name, price and
                    // quantity are written onto the loaded model before it is added to the sale.
                    ItemMaster model = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (model != null)
                    {
                        model.ItemName = strItemName;
                        //零售价为零的组是会员价，弹窗自定义价格作为零售价销售
                        if (OrderPrice <= 0)
                        {
                            bool isTurnOver;
                            if (!CommonFormSet.PriceIsZero(model, SelectedCustomer, out isTurnOver))
                            {
                                return;
                            }
                            //零售价为零的组是会员价，弹窗自定义价格作为零售价销售
                            if (isTurnOver)
                            {
                                DrasaRia.TLog.Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + model.RetailPrice);
                            }
                        }
                        else
                        {
                            // A positive entered price overrides the retail, VIP and wholesale
                            // prices alike, so the same price applies whatever customer is
                            // selected.
                            model.RetailPrice = OrderPrice;
                            model.VipPrice1 = OrderPrice;
                            model.WholePrice1 = OrderPrice;
                        }
                        // With the INI option on, the item is marked with measure flag Z and takes
                        // the scale's unit name.
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenNoCodeItemIsWeight == "1")
                        {
                            model.MeasureFlag = "Z";
                            model.UnitName = DrasaRia.SysConfig.GetInstance().G_hardwareConfig.TakeUnitName;
                        }
                        model.CodeSalesQty = OrderQty;
                        AddShopSales(model);
                    }
                    else
                    {
                        if (DrasaRia.SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            Voice.ProductNotExist();
                        }
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                    }
                }
            }
            txtKeyWord.Focus();
        }
        /// <summary>
        ///  排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOrderByClick(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            FrmSort frm = new FrmSort();
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.Manual;
            // The dialog is placed near the bottom-right of the working area: 122 pixels in from
            // the right and 375 up from the bottom.
            System.Drawing.Rectangle rect = Screen.GetWorkingArea(this);
            int Screen_x = rect.Width;  //屏幕的宽
            int Screen_y = rect.Height;  //屏幕的高

            frm.Location = new Point(Screen_x - 122, Screen_y - 295 - 80);
            frm.TopMost = true;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                string strHlParam = "";
                strHlParam = frm.returnValue;

                // Each choice writes a SortDB code to the POS section of the INI file and to the
                // in-memory settings, then redraws the items: code 0, zm 1, sortno 2, salesprice
                // 3, jz 4. Any other return value changes nothing.
                if (strHlParam == "code")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS",
                        INIType.SortDB, "0");
                    DrasaRia.SysConfig.GetInstance().SysINIData.SortDB = "0";
                    ShowItem();
                }
                else if (strHlParam == "zm")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS",
                        INIType.SortDB, "1");
                    DrasaRia.SysConfig.GetInstance().SysINIData.SortDB = "1";
                    ShowItem();
                }
                else if (strHlParam == "salesprice")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS",
                        INIType.SortDB, "3");
                    DrasaRia.SysConfig.GetInstance().SysINIData.SortDB = "3";
                    ShowItem();
                }
                else if (strHlParam == "sortno")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS",
                        INIType.SortDB, "2");
                    DrasaRia.SysConfig.GetInstance().SysINIData.SortDB = "2";
                    ShowItem();
                }
                else if (strHlParam == "jz")
                {
                    DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", 
                        INIType.SortDB, "4");
                    DrasaRia.SysConfig.GetInstance().SysINIData.SortDB = "4";
                    ShowItem();
                }
            }
        }
        /// <summary>
        /// 收款
        /// </summary>
        private void LoadBtnPay()
        {
            // Removing the handler before adding it keeps a single subscription when this method
            // runs more than once.
            BtnYdPay.Click -= new EventHandler(BtnYdPayClick);
            BtnYdPay.Click += new EventHandler(BtnYdPayClick);
            bool blnShowCustPay = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowCustPay;
            bool blnShowYdPay = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowYdPay;
            // A hidden button's table column is set to zero width, so the pay button takes the
            // freed space.
            TablePay.ColumnStyles[1] = !blnShowCustPay ? new ColumnStyle(SizeType.Absolute, 0) : new ColumnStyle(SizeType.Absolute, 132);
            TablePay.ColumnStyles[2] = !blnShowYdPay ? new ColumnStyle(SizeType.Absolute, 0) : new ColumnStyle(SizeType.Absolute, 107);
            BtnYdPay.Visible = blnShowYdPay;
            BtnCustPay.Visible = blnShowCustPay;
            BtnBusinessOrder.Visible = false;

            // When both side buttons are hidden, the pay button gets a larger font to fill the
            // whole row.
            if (!blnShowYdPay && !blnShowCustPay)
            {
                BtnPay.BtnFont = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point);
            }
        }
        /// <summary>
        /// Reuses the normal pay flow, but only when the second-pay button is enabled and a default
        /// pay code is configured. Otherwise it shows a prompt or does nothing.
        /// </summary>
        private void BtnYdPayClick(object sender, EventArgs e)
        {
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsShowYdPay)
            {
                if (!String.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode))
                {
                    BtnPayClick(sender, e);
                }
                else
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("还未开启默认支付！\r\n请到其他->参数设置中开启！");
                }
            }
        }

        /// <summary>
        /// 打印称重商品重量标签
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="objDetail"></param>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            try
            {
                if (itemMaster != null && objDetail != null)
                {
                    ItemMaster itemmaster = itemMaster;
                    // Turns the configured power of ten into its exponent: 10 gives 1, 100 gives
                    // 2, up to 100000 giving 5. Any other value keeps 10. The result is passed
                    // both to GetDecimal and to every print routine.
                    int LinkElecZLPlace = DrasaRia.SysConfig.LinkElecZLPlace;
                    int iform = 10;
                    if (LinkElecZLPlace == 10)
                    {
                        iform = 1;
                    }
                    else if (LinkElecZLPlace == 100)
                    {
                        iform = 2;
                    }
                    else if (LinkElecZLPlace == 1000)
                    {
                        iform = 3;
                    }
                    else if (LinkElecZLPlace == 10000)
                    {
                        iform = 4;
                    }
                    else if (LinkElecZLPlace == 100000)
                    {
                        iform = 5;
                    }

                    // The line's sales amount is only a starting value; it is always replaced by
                    // the recomputed label price below.
                    decimal itemRetailPrice = objDetail.ShopSalesAmt;

                    //称重商品售价标签数据
                    decimal scaleSelfPrice = TData.DataParse.GetDecimal(TData.DataParse.ToDBC(objDetail.SalesQty.ToString()), iform);
                    // The sales quantity is the weight. It is converted to half-width characters
                    // and parsed, and a weight of zero or less stops printing with a message.
                    if (scaleSelfPrice <= 0)
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    //扣皮
                    if (DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        decimal nWeight = scaleSelfPrice;
                        decimal? buttWeight = itemmaster.grossWeight ?? 0m;
                        // Net weight is gross weight minus the item's tare. A null tare is taken
                        // as zero.
                        decimal? netWeight = nWeight - buttWeight;
                        // Example: a gross weight of 1.250 with a tare of 0.050 gives a net weight
                        // of 1.200. A tare equal to or larger than the weight stops printing.
                        if (netWeight <= 0)
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        scaleSelfPrice = TData.DataParse.GetDecimal(TData.DataParse.ToDBC(netWeight.ToString()), iform);
                    }
                    // The label price is the unit price times the weight, rounded by the label
                    // round type and then to two places. Example: 12.00 × 1.200 = 14.40 before the
                    // rounding rules apply.
                    decimal amount = objDetail.SalesPrice * scaleSelfPrice;
                    string roundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    SRoundType sRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    itemRetailPrice = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(amount, roundType, sRoundType), 2);
                    //重量标签数据
                    itemmaster.RetailPrice = objDetail.SalesPrice.GetDecimal();
                    itemmaster.OrgPrice1 = scaleSelfPrice;
                    itemmaster.Price = itemRetailPrice;
                    // A .grf template goes through FrmCommonPrint. Otherwise PrintZhiLing chooses
                    // the command printer (1), the YK label path (2) or the default weight print.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        List<ItemMaster> lstItemMaster = new List<ItemMaster>();
                        lstItemMaster.Add(itemmaster);
                        using (FrmCommonPrint frmPrintStyle = new FrmCommonPrint(lstItemMaster, new int[] { iform }))
                        {
                        }
                    }
                    else
                    {
                        if (DrasaRia.SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                        {
                            CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { itemmaster }, CommonPrintItem.OperationType.Nomal, new int[] { iform });
                        }
                        else if (DrasaRia.SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                        {
                            CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { itemmaster }, CommonPrintItem.OperationType.Nomal, new int[] { iform });
                        }
                        else
                        {
                            CommonPrintItem.doWeightPrint(new List<ItemMaster>() { itemmaster }, CommonPrintItem.OperationType.Nomal, new int[] { iform });

                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only when the object's text parses as a 64-bit integer. Null, "12.5" and values
        /// beyond the long range give false.
        /// </summary>
        protected bool isNumberic(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            long num = 0;
            if (long.TryParse(obj.ToString(), out num))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 预点单到店（淘汰，使用新预点单接口）
        //使用预点单到店

        /// <summary>
        /// 预点单到店（淘汰，使用新预点单接口）
        /// </summary>
        private void AdvanceToShop()
        {
            //已经转化成直接预点单商品加载到店
            if (CommonSales.GetInstance().AdvanceToShop != null && CommonSales.GetInstance().AdvanceToShop.IsToShop)
            {
                //预点单
                recordAdvanceOrderH advanceOrderH = CommonSales.GetInstance().AdvanceToShop.Order as recordAdvanceOrderH;
                // Nothing is loaded unless the pre-order has at least one detail line; the keyword
                // box is still cleared and focused.
                if (advanceOrderH != null)
                {
                    if (advanceOrderH.details != null && advanceOrderH.details.Count > 0)
                    {
                        #region 加载预点单信息
                        this.SelectedCustomer = CommonSales.GetInstance().AdvanceToShop.Customer;
                        this.UcCustomer.SetCustData(this.SelectedCustomer);
                        // The pre-order replaces any earlier one. Its payAmt becomes the single
                        // AdvanceOrder entry that ShowTTLSales and ShowSecondary subtract from the
                        // total.
                        CommonSales.AdvanceOrder.Clear();
                        CommonSales.AdvanceOrder.Add(new ComParam() { Key = advanceOrderH.id, Value = advanceOrderH.payAmt, OrderNo = advanceOrderH.advanceNo, Customer = SelectedCustomer });
                        foreach (recordAdvanceOrderDetail advanceDetail in advanceOrderH.details)
                        {
                            string strWhere = " and id = @id ";
                            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", advanceDetail.itemId) };
                            // Each detail is looked up by item id with a bound parameter. Details
                            // whose item is not in the local database are skipped.
                            List<ItemMaster> lstItems = ItemBLL.getInstance().GetModelList(strWhere, parameters);
                            if (lstItems != null && lstItems.Count > 0)
                            {
                                ItemMaster itemMaster = lstItems[0];
                                TransferParam param = CommonSales.GetItemParam(null, null, itemMaster);
                                param.SelectedCustomer = CommonSales.GetInstance().AdvanceToShop.Customer;
                                SalesDetailMaster salesDetail = CommonSales.GetDataBaseByDetail(itemMaster, param);
                                // The pre-ordered quantity overrides the default quantity. Line
                                // numbers continue from the current list size, so the first added
                                // line is 1 on an empty sale.
                                salesDetail.SalesQty = advanceDetail.itemQty;
                                salesDetail.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                                UcMsSalesRowList.AddSalesItem(salesDetail,true);
                            }
                        }
                        // Promotions are recalculated once, after all lines are in, for the
                        // pre-order's customer.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Nothing,true);
                        #endregion
                    }
                }
            }
            this.txtKeyWord.Text = string.Empty;
            this.txtKeyWord.Focus();
        }
        #endregion
    }
}
