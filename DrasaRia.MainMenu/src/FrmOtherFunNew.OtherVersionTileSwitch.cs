/*
 * Dispatches a click on one of the menu's label tiles to the matching back-office function,
 * reading the tile's Tag as an Authorize value. Most cases follow the same outline: refuse the
 * function for store editions or trade types that lack it, check the logged-in staff's permission
 * flag and fall back to GetStaffRule, record the choice through CommonFormSet.OtherFunBySet, then
 * open the function's form either modally with ShowDialog or through ShowForm. Modal forms are
 * usually followed by CommonSales.RefreshFrontBySet so the sales screen picks up settings changed
 * inside them. Several cases first look for a locally saved unfinished document and let the user
 * resume or discard it. Every path that ends normally closes this menu form, either just before an
 * early return or at the end of the method.
 */
using DrasaRia.API;
using DrasaRia.BaseForm;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManageUI.CommonFile;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmOtherFunNew : BaseForm.BaseForm
    {
        /// <summary>
        /// Click handler shared by the tiles; the sender must be a Label whose Tag text is an
        /// integer value of the Authorize enum. A value that matches no case falls through the
        /// switch and only closes the form.
        /// </summary>
        private void LabelBoxClick(object sender, EventArgs e)
        {
            // A null Tag throws on ToString and non-numeric text throws FormatException from
            // int.Parse before anything else runs; an integer that is not a named Authorize value
            // still casts and simply matches no case.
            Authorize authorize = (Authorize)int.Parse(((Label)sender).Tag.ToString());
            // Runs for every tile before the switch, including tiles that are refused further
            // down.
            SetWinLocation(1, 1);
            switch (authorize)
            {

                #region 库存管理
                case Authorize.库存查询:
                    #region 权限
                    // Permission pattern used by most cases: when the staff flag is off,
                    // GetStaffRule is consulted with the function and StaffCode, and a false
                    // answer closes the menu and leaves without opening anything.
                    if (!SysConfig.GetInstance().G_LoginStaff.StockQuery)
                    {
                        if (!GetStaffRule(authorize, StaffCode))
                        {
                            Close();
                            return;
                        }
                    }
                    #endregion
                    // The tile is recorded through OtherFunBySet only after the permission check
                    // has passed.
                    CommonFormSet.OtherFunBySet(Authorize.库存查询);
                    // The query form receives the on-screen Keyboard and is shown maximised and
                    // borderless; ShowDialog blocks until it closes, so the refresh below runs
                    // afterwards.
                    Form frmQueryStock = new FrmQueryStock(this.Keyboard);
                    frmQueryStock.StartPosition = FormStartPosition.CenterScreen;
                    frmQueryStock.FormBorderStyle = FormBorderStyle.None;
                    frmQueryStock.WindowState = FormWindowState.Maximized;
                    frmQueryStock.ShowInTaskbar = false;
                    frmQueryStock.ShowDialog();
                    // Refreshes the sales front after the modal form has closed so that anything
                    // changed inside it takes effect.
                    CommonSales.RefreshFrontBySet((BaseForm.BaseForm)this, (TransferParam)null);
                    break;
                #endregion
                #region 运营管理
                case Authorize.快捷键设置:
                    CommonFormSet.OtherFunBySet(Authorize.快捷键设置);
                    Form frmShortKey = new FrmShortKeyNew();
                    frmShortKey.StartPosition = FormStartPosition.CenterScreen;
                    frmShortKey.MaximizeBox = false;
                    frmShortKey.MinimizeBox = false;
                    // TopMost keeps the shortcut dialog above the sales screen while it is open.
                    frmShortKey.TopMost = true;
                    frmShortKey.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;

                case Authorize.参数设置:
                    CommonFormSet.OtherFunBySet(Authorize.参数设置);
                    FrmParamUI frmParam = new FrmParamUI();
                    // With UIShowWinTask set, the parameter form is pinned to the top-left corner
                    // before being maximised; otherwise it is only maximised.
                    if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                    {
                        frmParam.StartPosition = FormStartPosition.Manual;
                        frmParam.Location = new Point(0, 0);
                        frmParam.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        frmParam.WindowState = FormWindowState.Maximized;
                    }
                    frmParam.ShowDialog();

                    // For trade types zx, sv and vs only this menu form's parameters are refreshed
                    // and the case ends, skipping the print picture and the sales-form updates
                    // below.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.zx || SysConfig.GetInstance().TradeType == TradeTypeEnum.sv
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.vs)
                    {
                        CommonFormSet.RefreshParamBySet((BaseForm.BaseForm)this, CommonFormSet.GetParamBySet(Authorize.参数设置, new TransferParam()));
                        break;
                    }

                    Image frmPic = null;
                    // GetPrintPicByParam fills frmPic from AllowPrint; a null picture ends the
                    // case here, so neither sales form receives the other new settings either.
                    CommonFormSet.GetPrintPicByParam(AllowPrint, out frmPic);
                    if (frmPic == null)
                        break;

                    // G_IsGrid chooses which sales form receives the new settings: the list form
                    // frmMain, and only when it exists, or the grid form frmGridMain.
                    if (!base.G_IsGrid)
                    {
                        if (frmMain != null)
                        {              
                            frmMain.SetPicPrint = frmPic;
                            // The label shows store name and POS id joined by a hyphen; for
                            // example StoreName Shop and POSId 01 give Shop-01.
                            frmMain._lblStoreName.Text = $"{SysConfig.GetInstance().G_StoreInfo.StoreName}-{base.POSId}";
                            // The amount rounding type is copied from the base parameter config so
                            // new sales lines round the way the saved parameters say.
                            frmMain.ucSalesRowList.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
                            CommonFormSet.RefreshParamBySet(frmMain, CommonFormSet.GetParamBySet(Authorize.参数设置, new TransferParam()));
                        }
                    }


                    if (base.G_IsGrid)
                    {
                        // Besides the amount rounding, the grid form also takes the single-line
                        // rounding type sRoundType from the base parameter config.
                        frmGridMain.SetPicPrint = frmPic;
                        frmGridMain.G_SaleHGridInfo.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
                        frmGridMain.G_SaleHGridInfo.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                        CommonFormSet.RefreshParamBySet(frmGridMain, CommonFormSet.GetParamBySet(Authorize.参数设置, new TransferParam()));
                    }
                    break;

                case Authorize.数据交接:
                    // Handled entirely by the base class's DataSwapForm, with no permission check
                    // in this case.
                    base.DataSwapForm();
                    break;
                case Authorize.订货:
                    {
                        // openEbizPurOrder equal to 1, compared ignoring case, sends ordering to
                        // FrmTradeTraffic and skips the chain-store and permission checks that
                        // follow.
                        if (string.Compare(APICommonData.openEbizPurOrder, "1", true) == 0)
                        {
                            CommonFormSet.OtherFunBySet(Authorize.订货);
                            FrmTradeTraffic frm = new FrmTradeTraffic();
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(frm);
                            break;
                        }

                        // Otherwise ordering needs a store with includeMainStore set; any other
                        // store gets a message and the menu closes.
                        if (!SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                        {
                            DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                            Close();
                            return;
                        }

                        #region 权限
                        // The OrderGoods flag, or the fallback rule, must allow ordering before
                        // FrmGoodsTraffic opens.
                        if (!SysConfig.GetInstance().G_LoginStaff.OrderGoods)
                        {
                            if (!GetStaffRule(authorize, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion
                        CommonFormSet.OtherFunBySet(Authorize.订货);
                        FrmGoodsTraffic frmGoods = new FrmGoodsTraffic();
                        frmGoods.StartPosition = FormStartPosition.CenterScreen;
                        frmGoods.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmGoods);
                    }
                    break;
                case Authorize.进货:
                    {
                        // Free edition stores are refused before any permission check is made.
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Free)
                        {
                            DrasaRiaMessageBox.ShowMsg("暂时不支持该功能.");
                            Close();
                            return;
                        }

                        #region 权限
                        if (!SysConfig.GetInstance().G_LoginStaff.PurchaseGoods)
                        {
                            if (!GetStaffRule(authorize, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion


                        // The shared stock list in CommonSales is emptied before either purchase
                        // screen opens, so the purchase screens start from an empty list.
                        CommonSales.GetInstance().LstItemStock.Clear();
                        // With OpenGoodWeigh on, purchasing goes through FrmGoodsMain keyed by
                        // StockFlow instead of the draft-order screen, and the menu is closed
                        // right after ShowForm.
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            CommonFormSet.OtherFunBySet(Authorize.进货);
                            FrmGoodsMain GoodsMainSelect = new FrmGoodsMain("StockFlow");
                            GoodsMainSelect.StartPosition = FormStartPosition.CenterScreen;
                            GoodsMainSelect.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(GoodsMainSelect);
                            Close();
                        }
                        else
                        {

                            #region  获取未完成订单
                            CommonFormSet.OtherFunBySet(Authorize.进货);
                            JsonFile<DoStockFlowMgrMaster> sFiles = new JsonFile<DoStockFlowMgrMaster>();
                            DoStockFlowMgrMaster StockFlowDetailsMasters = new DoStockFlowMgrMaster();
                            // Getorder loads the draft saved under the StockFlow key; it is
                            // offered for resuming only when it holds at least one detail line.
                            StockFlowDetailsMasters = sFiles.Getorder(StockFlowDetailsMasters, "StockFlow");
                            if (StockFlowDetailsMasters != null && StockFlowDetailsMasters.stockFlowDetails != null && StockFlowDetailsMasters.stockFlowDetails.Count > 0)
                            {
                                //用户选择是否继续上次未完成的订单
                                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的进货订单(否:将自动删除未完成的订单)", "确认", (DrasaRia.TControl.MessageParam)null) != System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Declining sets the draft to null so FrmDoStockFlowMgr opens
                                    // empty; answering Yes passes the loaded draft on to it.
                                    StockFlowDetailsMasters = null;
                                }

                                //清除未完成订单
                                string path1 = DrasaRia.Common.Utils.GetGoodFilePath("StockFlow");
                                string file1 = "StockFlow.bat";
                                // The saved StockFlow.bat file is deleted whichever answer was
                                // given, so the same draft is not offered again from that file.
                                DrasaRia.Common.Utils.DeleteSuspendByFileName(path1, file1);
                            }
                            #endregion  获取未完成订单

                            FrmDoStockFlowMgr frmStockFlowMgr = new FrmDoStockFlowMgr(StockFlowDetailsMasters);
                            frmStockFlowMgr.StartPosition = FormStartPosition.CenterScreen;
                            frmStockFlowMgr.FormBorderStyle = FormBorderStyle.None;
                            BaseForm.BaseForm.ShowForm(frmStockFlowMgr);
                        }
                    }
                    break;
                case Authorize.调拨:
                    {

                        // Transfers need a store with includeMainStore set, then the TransferCargo
                        // flag or the fallback rule.
                        if (!SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                        {
                            DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                            Close();
                            return;
                        }
                        #region 权限
                        if (!SysConfig.GetInstance().G_LoginStaff.TransferCargo)
                        {
                            if (!GetStaffRule(authorize, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion

                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            CommonFormSet.OtherFunBySet(Authorize.调拨);
                            // The weighing goods screen is opened with the Allocting key and the
                            // menu is closed after ShowForm.
                            FrmGoodsMain GoodsMainSelect = new FrmGoodsMain("Allocting");
                            GoodsMainSelect.StartPosition = FormStartPosition.CenterScreen;
                            GoodsMainSelect.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(GoodsMainSelect);
                            Close();
                        }
                        else
                        {
                            // Without weighing, FrmAllocating opens with a null argument and,
                            // unlike the weighing branch, without a call to OtherFunBySet.
                            FrmAllocating frmAllocating = new FrmAllocating(null);
                            frmAllocating.StartPosition = FormStartPosition.CenterScreen;
                            frmAllocating.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(frmAllocating);
                        }

                    }
                    break;
                case Authorize.商品管理:
                    {
                        #region 权限
                        if (!SysConfig.GetInstance().G_LoginStaff.ItemManage)
                        {
                            // The ItemManage flag guards this tile, but the fallback rule is asked
                            // for Authorize.商品资料 rather than the tile's own value.
                            if (!GetStaffRule(Authorize.商品资料, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion

                        // Opens the item list through ShowItemList, passing the current TradeType.
                        ShowItemList(SysConfig.GetInstance().TradeType);
                    }
                    break;
                case Authorize.条码打印:
                    // Barcode printing has no permission check and is opened through ShowForm
                    // rather than as a modal dialog.
                    CommonFormSet.OtherFunBySet(Authorize.条码打印);
                    FrmBarCodeList frmCodeList = new FrmBarCodeList();
                    frmCodeList.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmCodeList);
                    break;
                case Authorize.付款劵归集:
                    // Records Authorize.付款劵 rather than the tile's own 付款劵归集 value.
                    CommonFormSet.OtherFunBySet(Authorize.付款劵);
                    FrmCouponPay frmPay = new FrmCouponPay();
                    frmPay.StartPosition = FormStartPosition.CenterScreen;
                    frmPay.ShowInTaskbar = false;
                    frmPay.Activate();
                    frmPay.ShowDialog();
                    // Forms shown with ShowDialog are not disposed when they close, so this one is
                    // disposed explicitly once the dialog returns.
                    frmPay.Dispose();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                case Authorize.数据清理:
                    #region 权限
                    // The DataClear flag, or the fallback rule, must allow it before the
                    // data-clear dialog opens.
                    if (!SysConfig.GetInstance().G_LoginStaff.DataClear)
                    {
                        if (!GetStaffRule(authorize, StaffCode))
                        {
                            Close();
                            return;
                        }
                    }
                    #endregion

                    CommonFormSet.OtherFunBySet(Authorize.数据清理);
                    Form frmDataClear = new FrmDataClear();
                    frmDataClear.StartPosition = FormStartPosition.CenterScreen;
                    frmDataClear.ShowInTaskbar = false;
                    frmDataClear.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);

                    break;
                case Authorize.盘点:
                    {
                        #region 权限
                        if (!SysConfig.GetInstance().G_LoginStaff.StockTake)
                        {
                            if (!GetStaffRule(authorize, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion


                        // Stock-take takes one of three routes: cloud stores with weighing call
                        // GetTakePlan, cloud stores without weighing open FrmCloudPickTake, and
                        // other stores open the local stock-take list modally.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                            {
                                // GetTakePlan handles the weighing route itself; this branch does
                                // not call OtherFunBySet.
                                GetTakePlan();
                            }
                            else
                            {
                                CommonFormSet.OtherFunBySet(Authorize.盘点);
                                FrmCloudPickTake FrmCloudPickTake = new FrmCloudPickTake();
                                FrmCloudPickTake.StartPosition = FormStartPosition.CenterParent;
                                ShowForm(FrmCloudPickTake);

                            }

                        }
                        else
                        {
                            // The local stock-take list is shown modally and, like the GetTakePlan
                            // route, is not recorded through OtherFunBySet.
                            Form frmSTKTake = new FrmSTKTakeList();
                            frmSTKTake.StartPosition = FormStartPosition.CenterScreen;
                            frmSTKTake.ShowInTaskbar = false;
                            frmSTKTake.ShowDialog();
                        }


                    }
                    break;
                case Authorize.打印设置:
                    CommonFormSet.OtherFunBySet(Authorize.打印设置);
                    // The using block disposes the print-setting form as soon as its modal dialog
                    // returns, before the sales front is refreshed.
                    using (FrmPrintItem frmPrintset = new FrmPrintItem())
                    {
                        frmPrintset.MaximizeBox = false;
                        frmPrintset.MinimizeBox = false;
                        frmPrintset.StartPosition = FormStartPosition.CenterScreen;
                        frmPrintset.FormBorderStyle = FormBorderStyle.None;
                        frmPrintset.ShowInTaskbar = false;
                        frmPrintset.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                case Authorize.促销管理:
                    #region 促销
                    if (SysConfig.GetInstance().G_LoginStaff.IsPromotion)
                    {
                        // A false answer from GetStaffRule closes the menu before the promotion
                        // list is opened.
                        if (!GetStaffRule(authorize, StaffCode))
                        {
                            Close();
                            return;
                        }
                    }
                    #endregion

                    CommonFormSet.OtherFunBySet(Authorize.促销管理);
                    // The promotion list is disposed by the using block after its modal dialog
                    // returns.
                    using (FrmPromList frmprom = new FrmPromList())
                    {
                        frmprom.MinimizeBox = false;
                        frmprom.StartPosition = FormStartPosition.CenterScreen;
                        frmprom.ShowInTaskbar = false;
                        frmprom.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);

                    break;
                case Authorize.损益:
                    // Loss and gain adjustments need yunVersionData; other stores get a message
                    // and the menu closes at the end of the case.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        #region 权限
                        if (!SysConfig.GetInstance().G_LoginStaff.BadDebt)
                        {
                            if (!GetStaffRule(authorize, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion
                        // With weighing on, the goods screen is opened with the Breakage key and
                        // the menu closes after ShowForm.
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {

                            CommonFormSet.OtherFunBySet(Authorize.损益);
                            FrmGoodsMain GoodsMainSelect = new FrmGoodsMain("Breakage");
                            GoodsMainSelect.StartPosition = FormStartPosition.CenterScreen;
                            GoodsMainSelect.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(GoodsMainSelect);
                            Close();
                        }
                        else
                        {
                            #region 获取未完成订单
                            CommonFormSet.OtherFunBySet(Authorize.损益);
                            JsonFile<Stockadjh> sFiles = new JsonFile<Stockadjh>();
                            Stockadjh stockadjhs = new Stockadjh();
                            stockadjhs = sFiles.Getorder(stockadjhs, "Breakage");
                            // A draft counts as resumable when it has a docNo and a
                            // reimburseDetails list, even an empty one, unlike the count test used
                            // for purchase and price drafts.
                            if (stockadjhs.docNo != null && stockadjhs.reimburseDetails != null)
                            {
                                //用户选择是否继续上次未完成的订单
                                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的报损订单(否:将自动删除未完成的订单)", "确认", (DrasaRia.TControl.MessageParam)null) != System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Declining discards the draft so FrmGoodsStockadjh opens with
                                    // null and starts a new document.
                                    stockadjhs = null;
                                }

                                //清除本地文件
                                string path1 = DrasaRia.Common.Utils.GetGoodFilePath("Breakage");
                                string file1 = "Breakage.bat";
                                // Breakage.bat is deleted whichever answer was given, so the draft
                                // is offered only this once from that file.
                                DrasaRia.Common.Utils.DeleteSuspendByFileName(path1, file1);
                            }
                            #endregion
                            FrmGoodsStockadjh frmstockadjh = new FrmGoodsStockadjh(stockadjhs);
                            frmstockadjh.StartPosition = FormStartPosition.CenterScreen;
                            ShowForm(frmstockadjh);
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                        Close();
                    }
                    break;
                case Authorize.报废:

                    // Free edition stores are refused; every other edition opens the disposal form
                    // without a permission check.
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Free)
                    {
                        DrasaRiaMessageBox.ShowMsg("暂时不支持该功能.");
                        Close();
                        return;
                    }

                    CommonFormSet.OtherFunBySet(Authorize.报废);
                    FrmGoodsDispose frmDispose = new FrmGoodsDispose();
                    frmDispose.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmDispose);
                    break;
                case Authorize.记账:
                    #region 记账
                    if (SysConfig.GetInstance().G_LoginStaff.IsPaymentTermAdd)
                    {
                        // The fallback rule is asked for Authorize.记账录入 rather than the tile's own
                        // value.
                        if (!GetStaffRule(Authorize.记账录入, StaffCode))
                        {
                            Close();
                            return;
                        }
                    }
                    #endregion

                    CommonFormSet.OtherFunBySet(Authorize.记账);
                    // The income and expense form receives the on-screen Keyboard and runs modally
                    // before the sales front is refreshed.
                    Form frmPayment = new FrmIncomeOut(this.Keyboard);
                    frmPayment.StartPosition = FormStartPosition.CenterScreen;
                    frmPayment.ShowInTaskbar = false;
                    frmPayment.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                   

                    break;

                #endregion
                case Authorize.订单管理:
                    {
            
                        #region 权限              
                        if (SysConfig.GetInstance().G_LoginStaff.AllOrders)
                        {
                            // The fallback rule is asked for Authorize.订单管理查看 rather than the
                            // tile's own value.
                            if (!GetStaffRule(Authorize.订单管理查看, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion

                        CommonFormSet.OtherFunBySet(Authorize.订单管理);
                        FrmOrder frmOrder = null;
                        // POSType M or A pairs the order form with the list sales form frmMain,
                        // and T pairs it with the grid form frmGridMain.
                        if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                        {
                            frmOrder = new FrmOrder(frmMain);
                        }
                        else if (SysConfig.POSType == "T")
                        {
                            frmOrder = new FrmOrder(frmGridMain);
                        }
                        // Manual start position with maximised state makes the order form fill the
                        // screen from its own location.
                        frmOrder.StartPosition = FormStartPosition.Manual;
                        frmOrder.ShowInTaskbar = false;
                        frmOrder.WindowState = FormWindowState.Maximized;
                        ShowForm(frmOrder);
                    }
                    break;
                #region 消费券管理
                case Authorize.消费券管理:
                    // A case-insensitive match of the store's TradeType text against sv refuses
                    // the tile before the edition check.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("此功能正在研发中,请耐心等待.", "提示");
                        Close();
                        return;
                    }

                    // Coupon management runs only when StoreSysCodeIsNull is false; otherwise a
                    // message is shown and the menu closes.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.消费券管理);
                        // The coupon form is disposed by the using block once its modal dialog
                        // returns, then the sales front is refreshed.
                        using (FrmCouponpurh frmCouponpurh = new FrmCouponpurh())
                        {
                            frmCouponpurh.StartPosition = FormStartPosition.CenterScreen;
                            frmCouponpurh.ShowInTaskbar = false;
                            frmCouponpurh.Activate();
                            frmCouponpurh.ShowDialog();
                        }
                        CommonSales.RefreshFrontBySet(this, null);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("只有云版本才有该功能.");
                        Close();
                        return;
                    }
                    break;
                case Authorize.预约管理:
                    {
                        // Appointments are refused first when StoreSysCodeIsNull is true, then
                        // when the store's TradeType text is sv.
                        if (SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                            Close();
                            return;
                        }

                        if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("此功能正在研发中,请耐心等待.", "提示");
                            Close();
                            return;
                        }

                        FrmAppointment frmAppointment = null;
                        // zx and vs get the parameterless form with a matching CashTypes; cy needs
                        // a live sales form, frmMain for POSType M or A and frmGridMain for T.
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.zx || SysConfig.GetInstance().TradeType == TradeTypeEnum.vs)
                        {
                            frmAppointment = new FrmAppointment();
                            frmAppointment.CashTypes = SysConfig.GetInstance().TradeType == TradeTypeEnum.zx ? CashType.zx : CashType.vs;
                        }

                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.cy)
                        {
                            if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                            {
                                if (frmMain != null)
                                {
                                    frmAppointment = new FrmAppointment(frmMain, this.Keyboard);
                                    frmAppointment.CashTypes = CashType.Normal;
                                }
                            }
                        }

                        // This grid check runs separately from the list check above, so for cy
                        // exactly one of the two can set the form, depending on POSType.
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.cy && SysConfig.POSType == "T" && frmGridMain != null)
                        {
                            frmAppointment = new FrmAppointment(frmGridMain, this.Keyboard);
                            frmAppointment.CashTypes = CashType.Grid;
                        }

                        // If no branch built a form the tile is refused; for example TradeType cy
                        // with POSType T but frmGridMain null leaves frmAppointment null and ends
                        // in the unsupported-trade message.
                        if (frmAppointment != null)
                        {
                            CommonFormSet.OtherFunBySet(Authorize.预约管理);
                            frmAppointment.StartPosition = FormStartPosition.Manual;
                            frmAppointment.ShowInTaskbar = false;
                            ShowForm(frmAppointment);
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("当前行业不支持预约功能.", "提示");
                            Close();
                            return;
                        }
                    }
                    break;

                #endregion


                #region 生鲜管理
                case Authorize.商品调价:
                    {
                        // Price adjustment on cloud stores first needs IsModifyPrice from
                        // ItemPermissionsManage; non-cloud stores go straight to the local
                        // adjustment list further down.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            if (!new ItemPermissionsManage().IsModifyPrice())
                            {
                                Close();
                                return;
                            }
                            string ModifyPriceType = "";

                            // With weighing on, a selector dialog first decides between the
                            // KSPrice goods screen and the draft-based adjustment editor.
                            if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                            {

                                using (FrmModifyPriceSelect GoodsMainSelect = new FrmModifyPriceSelect())
                                {
                                    GoodsMainSelect.StartPosition = FormStartPosition.CenterParent;
                                    GoodsMainSelect.ShowInTaskbar = false;
                                    // This second StartPosition assignment replaces the
                                    // CenterParent set two lines up, so the selector is centred on
                                    // the screen.
                                    GoodsMainSelect.StartPosition = FormStartPosition.CenterScreen;
                                    GoodsMainSelect.ShowDialog();
                                    // Any result other than OK leaves the switch from inside the
                                    // using block, disposing the selector; the method then reaches
                                    // the final Close.
                                    if (GoodsMainSelect.DialogResult == DialogResult.OK)
                                    {
                                        ModifyPriceType = GoodsMainSelect.RetuanModifyPriceType;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                // The KSPrice choice opens the weighing goods screen with that key
                                // and closes the menu after ShowForm.
                                if (ModifyPriceType == "KSPrice")
                                {
                                    CommonFormSet.OtherFunBySet(Authorize.商品调价);
                                    FrmGoodsMain GoodsMainSelect = new FrmGoodsMain("KSPrice");
                                    GoodsMainSelect.StartPosition = FormStartPosition.CenterScreen;
                                    GoodsMainSelect.FormBorderStyle = FormBorderStyle.None;
                                    ShowForm(GoodsMainSelect);
                                    Close();
                                }
                                else
                                {
                                    JsonFile<AdjustPriceCommealMaster> sFiles = new JsonFile<AdjustPriceCommealMaster>();
                                    AdjustPriceCommealMaster stockadjhs = new AdjustPriceCommealMaster();
                                    stockadjhs = sFiles.Getorder(stockadjhs, "Adjust");
                                    // A saved Adjust draft is offered for resuming only when it
                                    // has at least one detail line.
                                    if (stockadjhs != null && stockadjhs.listAdjustPriceDetail != null && stockadjhs.listAdjustPriceDetail.Count > 0)
                                    {
                                        //用户选择是否继续上次未完成的订单
                                        if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的调价单(否:将自动删除未完成的订单)", "确认", (DrasaRia.TControl.MessageParam)null) != System.Windows.Forms.DialogResult.Yes)
                                        {
                                            // Discarding the draft needs substore permission code
                                            // 2704 and resuming it needs 2703, but only for stores
                                            // with includeMainStore; without the permission the
                                            // menu closes and the saved draft file is left in
                                            // place.
                                            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                                            {
                                                //判断是否有分店权限
                                                if (!JsonFile<bool>.IsSubstorePermmgr("2704", SysConfig.GetInstance().SubstorePermmgrList))
                                                {
                                                    DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                                    Close();
                                                    return;
                                                }
                                            }

                                            // The draft is set to null only after the discard
                                            // permission has passed, so FrmCloudAdjustEdit then
                                            // starts a new adjustment.
                                            stockadjhs = null;

                                        }
                                        else
                                        {
                                            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                                            {
                                                //判断是否有分店权限
                                                if (!JsonFile<bool>.IsSubstorePermmgr("2703", SysConfig.GetInstance().SubstorePermmgrList))
                                                {
                                                    DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                                    Close();
                                                    return;
                                                }
                                            }
                                        }

                                        //清除本地文件
                                        string path1 = DrasaRia.Common.Utils.GetGoodFilePath("Adjust");
                                        string file1 = "Adjust.bat";
                                        // Adjust.bat is deleted after either permission check
                                        // passes, whichever answer was given.
                                        DrasaRia.Common.Utils.DeleteSuspendByFileName(path1, file1);
                                    }

                                    CommonFormSet.OtherFunBySet(Authorize.商品调价);
                                    // FrmCloudAdjustEdit receives the resumed draft or null for a
                                    // fresh price adjustment.
                                    FrmCloudAdjustEdit frmstockadjh = new FrmCloudAdjustEdit(stockadjhs);
                                    frmstockadjh.StartPosition = FormStartPosition.CenterScreen;
                                    frmstockadjh.FormBorderStyle = FormBorderStyle.None;
                                    ShowForm(frmstockadjh);
                                }

                            }
                            else
                            {
                                #region 获取未完成订单
                                // Same draft handling as the weighing branch's non-KSPrice path,
                                // repeated for stores without OpenGoodWeigh; a change to one copy
                                // needs the matching change in the other.
                                JsonFile<AdjustPriceCommealMaster> sFiles = new JsonFile<AdjustPriceCommealMaster>();
                                AdjustPriceCommealMaster stockadjhs = new AdjustPriceCommealMaster();
                                stockadjhs = sFiles.Getorder(stockadjhs, "Adjust");
                                if (stockadjhs != null && stockadjhs.listAdjustPriceDetail != null && stockadjhs.listAdjustPriceDetail.Count > 0)
                                {
                                    //用户选择是否继续上次未完成的订单
                                    if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的调价单(否:将自动删除未完成的订单)", "确认", (DrasaRia.TControl.MessageParam)null) != System.Windows.Forms.DialogResult.Yes)
                                    {
                                        if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                                        {
                                            //判断是否有分店权限
                                            if (!JsonFile<bool>.IsSubstorePermmgr("2704", SysConfig.GetInstance().SubstorePermmgrList))
                                            {
                                                DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                                Close();
                                                return;
                                            }
                                        }

                                        stockadjhs = null;

                                    }
                                    else
                                    {
                                        if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                                        {
                                            //判断是否有分店权限
                                            if (!JsonFile<bool>.IsSubstorePermmgr("2703", SysConfig.GetInstance().SubstorePermmgrList))
                                            {
                                                DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                                Close();
                                                return;
                                            }
                                        }
                                    }

                                    //清除本地文件
                                    string path1 = DrasaRia.Common.Utils.GetGoodFilePath("Adjust");
                                    string file1 = "Adjust.bat";
                                    DrasaRia.Common.Utils.DeleteSuspendByFileName(path1, file1);
                                }
                                #endregion

                                CommonFormSet.OtherFunBySet(Authorize.商品调价);
                                FrmCloudAdjustEdit frmstockadjh = new FrmCloudAdjustEdit(stockadjhs);
                                frmstockadjh.StartPosition = FormStartPosition.CenterScreen;
                                frmstockadjh.FormBorderStyle = FormBorderStyle.None;
                                ShowForm(frmstockadjh);
                            }
                        }
                        else
                        {
                            // Non-cloud stores use the local adjustment list as a modal dialog,
                            // with no IsModifyPrice check and no OtherFunBySet call.
                            Form frmAdj = new FrmAdjustList();
                            frmAdj.StartPosition = FormStartPosition.CenterScreen;
                            frmAdj.ShowInTaskbar = false;
                            frmAdj.ShowDialog();
                        }


                    }
                    break;
                #endregion


                #region 生产
                case Authorize.生产:
                    // Production needs yunVersionData; other stores get a message and the menu
                    // closes.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.生产);
                        FrmProduction frmProduction = new FrmProduction();
                        frmProduction.StartPosition = FormStartPosition.CenterScreen;
                        frmProduction.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmProduction);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("只有旗舰版才有该功能.");
                        Close();
                    }
                    break;

                #endregion






                case Authorize.充值卡充值:
                    // Card recharge runs only when StoreSysCodeIsNull is false; otherwise a
                    // message is shown and the menu closes before returning.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.充值卡充值);
                        Form frmRecharge = new FrmPreCardBuy();
                        frmRecharge.StartPosition = FormStartPosition.CenterScreen;
                        frmRecharge.ShowInTaskbar = false;
                        frmRecharge.Activate();
                        frmRecharge.ShowDialog();
                        CommonSales.RefreshFrontBySet(this, null);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                        return;
                    }

                    break;
                case Authorize.菜单打包:
                    CommonFormSet.OtherFunBySet(Authorize.菜单打包);
                    Form frmPrep = new FrmPrepackaging();
                    frmPrep.Location = new Point(0, 0);
                    // The packaging form is placed at the origin and sized to the whole primary
                    // screen; for example a 1920 by 1080 display gives a 1920 by 1080 form.
                    int windStateWidth = Screen.PrimaryScreen.Bounds.Width;
                    int windStateHeigth = Screen.PrimaryScreen.Bounds.Height;
                    frmPrep.Size = new Size(windStateWidth, windStateHeigth);
                    frmPrep.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #region 智能识别

                case Authorize.智能识别:
                    // IsOpenIntel must be the text 1; otherwise a message is shown and the case
                    // ends without opening anything.
                    if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                    {
                        CommonFormSet.OtherFunBySet(Authorize.智能识别);
                        // Utils.SHowOpen is asked about the form by name first, and a new settings
                        // form is built only when it returns false.
                        if (!Utils.SHowOpen("FrmIntellectSettingThree"))
                        {
                            Form frmIntellSetting = new FrmIntellectSettingThree(FrmFsMain);
                            frmIntellSetting.StartPosition = FormStartPosition.Manual;
                            frmIntellSetting.ShowInTaskbar = false;
                            frmIntellSetting.WindowState = FormWindowState.Maximized;
                            // Show is modeless, so the method goes on to Close the menu without
                            // waiting; FrmFsMain is handed to the settings form when it is
                            // created.
                            frmIntellSetting.Show();
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请先启动AI服务或者开启AI智能识别!");
                    }

                    break;

                #endregion
                #region 其他操作
                case Authorize.练习模式:
                    // The tile toggles practice mode: POSPractice decides whether this click
                    // leaves or enters it.
                    if (POSPractice)
                    {
                        // Leaving practice mode needs only the confirmation, with no permission
                        // check, and is logged under StaffName.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前为练习模式，确定退出吗？", "练习模式") == DialogResult.Yes)
                        {
                            POSPractice = false;
                            Log.SaveLogByBusiness(StaffName + "退出练习模式！");
                            DrasaRiaMessageBox.ShowMsg("退出成功！", "练习模式");
                        }
                    }
                    else
                    {
                        #region 权限
                        // Entering practice mode needs the IsUpdateSalesTest flag or the fallback
                        // rule, then a confirmation.
                        if (!SysConfig.GetInstance().G_LoginStaff.IsUpdateSalesTest)
                        {
                            if (!GetStaffRule(authorize, StaffCode))
                            {
                                Close();
                                return;
                            }
                        }
                        #endregion
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前为收银模式，确定开启练习模式吗？", "练习模式") == DialogResult.Yes)
                        {
                            POSPractice = true;
                            Log.SaveLogByBusiness(StaffName + "开启练习模式！");
                            DrasaRiaMessageBox.ShowMsg("开启成功！", "练习模式");
                            // Only switching practice on refreshes this form's parameters from the
                            // 参数设置 settings; switching it off does not.
                            CommonFormSet.RefreshParamBySet((BaseForm.BaseForm)this, CommonFormSet.GetParamBySet(Authorize.参数设置, new TransferParam()));
                        }
                    }
                    break;
                case Authorize.POS菜谱打印:
                    CommonFormSet.OtherFunBySet(Authorize.POS菜谱打印);
                    Form frmset = new FrmCookPrint();
                    frmset.StartPosition = FormStartPosition.CenterScreen;
                    frmset.ShowInTaskbar = false;
                    frmset.Activate();
                    frmset.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                case Authorize.视频监控:
                    try
                    {
                        // If a KLClient process is already running, its first instance's main
                        // window is brought to the front instead of starting another.
                        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("KLClient");
                        if (processes.Length != 0)
                        {
                            SwitchToThisWindow(processes[0].MainWindowHandle, true);
                        }
                        else
                        {
                            string fileName = "D:\\abjk\\KLClient.exe";
                            // When the client is neither running nor present at the fixed path,
                            // nothing happens and no message is shown.
                            if (System.IO.File.Exists(fileName))
                            {
                                System.Diagnostics.Process process = new System.Diagnostics.Process();
                                // The client is started with fixed command-line arguments.
                                process.StartInfo.FileName = fileName;
                                process.StartInfo.Arguments = " -u admin -p <password>";
                                process.Start();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any failure while finding or starting the client is only written to the
                        // error log; the user sees no message.
                        Log.SaveLogByError("打开视频监控错误:" + exception.Message);
                    }
                    break;
                #endregion
                #region 授权管理
                case Authorize.授权管理:
                    #region 授权管理

                    // Authorization management runs only when StoreSysCodeIsNull is false;
                    // otherwise a message is shown and the menu closes at the end of the case.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.授权管理);
                        Form frmQuery = new FrmQueryCard();
                        frmQuery.StartPosition = FormStartPosition.CenterScreen;
                        frmQuery.ShowInTaskbar = false;
                        frmQuery.Activate();
                        frmQuery.ShowDialog();
                        CommonSales.RefreshFrontBySet(this, null);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                    }

                    #endregion
                    break;
                #endregion

                #region AI
                case Authorize.健康码诊断:
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        // AiBrandType selects the check form: 1 or 2, 3, 4, 5, 7 and 9 each map to
                        // their own form, all built with OtherType.YunCloud.
                        if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2")
                        {
                            Form frm = new FrmCAiCheck(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                        {
                            Form frm = new FrmActiva(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
                        {
                            Form frm = new FrmYAiCheck(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                        {
                            Form frm = new FrmZLAiCheck(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
                        {
                            Form frm = new FrmSFAiCheck(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
                        {
                            Form frm = new FrmASAiCheck(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }
                        else
                        {
                            // Any other AiBrandType, such as 6 or 8, falls to FrmAiCheck.
                            Form frm = new FrmAiCheck(OtherType.YunCloud);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                        }

                    }
                    else
                    {
                        // Stores with StoreSysCodeIsNull set are refused with a message and the
                        // menu closes.
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                    }
                    break;
                    #endregion
            }
            // Reached by every case that ends with break, including refused cases that already
            // called Close, so this menu form closes after the chosen function returns or has been
            // started.
            Close();
        }
    }
}
