/*
 * Handles a tap on one of the other-functions menu tiles by opening the screen that the tile's Tag
 * names. The Tag holds the integer value of a BaseForm.Authorize member, and the switch picks the
 * branch from that value. Most branches first apply gates: the store edition (chain, cloud,
 * standalone, AI lens), then the logged-in staff flag on SysConfig's G_LoginStaff, with
 * GetStaffRule as a fallback when the flag is off. They then call CommonFormSet.OtherFunBySet with
 * the permission and open the target form, either with ShowDialog followed by
 * CommonSales.RefreshFrontBySet, or through ShowForm. The branch picks frmMain or frmGridMain from
 * G_IsGrid or SysConfig.POSType, and some flows resume or discard a suspended draft saved in a
 * JSON file. Every path closes this menu: either the branch closes it before returning early, or
 * the shared Close after the switch does.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using static DrasaRia.MainMenu.FrmMain;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Device;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.AiManage;
using DrasaRia.AiManage.AiCheck;
using DrasaRia.Pay;
using DrasaRia.GoodTraffic;
using NAudio.MediaFoundation;
using System.Security.AccessControl;
using DrasaRia.TLog;
using FrmHelper;
using DrasaRia.CommonTool;
using AxWMPLib;
using NAudio.Wave;
using System.Xml.Serialization;
using DrasaRia.StockManage;
using DrasaRia.ManageUI;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Management;
using System.Net.Http;
using CommonHelper;
using WebSocketSharp;
using System.Net.Http.Headers;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 其它功能界面
    /// </summary>
    public partial class FrmOtherFunNew : DrasaRia.BaseForm
    {
        /// <summary>
        /// pictureBox点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BoxClick(object sender, EventArgs e)
        {
            // The Tag of the clicked control must hold an integer string, such as "5", which is
            // cast straight to Authorize. A null Tag throws on ToString. A non-numeric Tag makes
            // int.Parse throw. A number that is not an Authorize member matches no case, so the
            // menu just closes.
            DrasaRia.BaseForm.Authorize permission = (DrasaRia.BaseForm.Authorize)int.Parse(((Control)sender).Tag.ToString());
            // Moves the menu off-screen by its own size before any child screen opens, so it is
            // out of sight while dialogs run. It is only closed later, either at the end of the
            // method or on an early-return path.
            this.Location = new Point(-this.Width, -this.Height);//移出屏幕
            // Each case ends either in break, which falls through to the Close below the switch,
            // or in an explicit Close followed by return when a gate refuses access.
            switch (permission)
            {
                case DrasaRia.BaseForm.Authorize.StockQuery:
                    // This is the gating pattern most cases repeat. When the staff flag for the
                    // function is false, GetStaffRule is asked with the permission and StaffCode.
                    // If it returns false, the menu closes and nothing opens. When the flag is
                    // true, GetStaffRule is not called at all.
                    if (!SysConfig.GetInstance().G_LoginStaff.StockQuery)//控制人员权限
                    {
                        if (!GetStaffRule(permission, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // OtherFunBySet is called with the tile's own permission before its form is
                    // built. The other branches do the same before their main form, but not every
                    // branch calls it.
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.StockQuery);
                    // The stock query form receives the shared Keyboard object. The form is shown
                    // full-screen, borderless and hidden from the taskbar.
                    Form frmQS = new FrmQueryStock(Keyboard);
                    frmQS.StartPosition = FormStartPosition.CenterScreen;
                    frmQS.FormBorderStyle = FormBorderStyle.None;
                    frmQS.WindowState = FormWindowState.Maximized;
                    frmQS.ShowInTaskbar = false;
                    frmQS.ShowDialog();
                    // Runs only after the modal stock query dialog has returned, so the front
                    // screen is refreshed with whatever changed while the dialog was open.
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                // The shortcut-key screen has no edition or staff gate. It opens as a fixed-size,
                // topmost dialog.
                case DrasaRia.BaseForm.Authorize.Shortcut:
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.Shortcut);
                    Form frmBM = new FrmShortKeyNew();
                    frmBM.StartPosition = FormStartPosition.CenterScreen;
                    frmBM.MaximizeBox = false;
                    frmBM.MinimizeBox = false;
                    frmBM.TopMost = true;
                    frmBM.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                // Parameter settings have no staff check here. After the dialog closes, the
                // refresh depends on the store's trade type.
                case DrasaRia.BaseForm.Authorize.ParamSet:
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.ParamSet);
                    FrmParamUI frmParamUI = new FrmParamUI();
                    // When UIShowWinTask is on, the form is pinned at the origin with manual
                    // placement before it is maximised. Otherwise it is only maximised.
                    if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                    {
                        frmParamUI.StartPosition = FormStartPosition.Manual;
                        frmParamUI.Location = new Point(0, 0);
                        frmParamUI.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        frmParamUI.WindowState = FormWindowState.Maximized;
                    }

                    frmParamUI.ShowDialog();

                    // Cosmetology, hairdressing and beauty stores refresh the parameters on this
                    // menu form alone. The print picture and the main sales screens are not
                    // touched in those trades.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Cosmetology
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.Hairdressing
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.Beauty)
                    {
                        CommonFormSet.RefreshParamBySet(this, CommonFormSet.GetParamBySet(DrasaRia.BaseForm.Authorize.ParamSet, new TransferParam()));
                    }
                    else
                    {
                        // GetPrintPicByParam fills picPrint through the ref argument, based on
                        // AllowPrint. The main screens are updated only if a picture comes back,
                        // so a null result skips every refresh below.
                        Image picPrint = null;
                        CommonFormSet.GetPrintPicByParam(AllowPrint, ref picPrint);
                        if (null != picPrint)
                        {
                            // On the standard layout (G_IsGrid false) and with a main form
                            // present, the print picture, store label, rounding mode and
                            // parameters are pushed to frmMain.
                            if (!G_IsGrid && null != frmMain)
                            {
                                frmMain.SetPicPrint = picPrint;

                                // The store label is built as store name, then a hyphen, then the
                                // POS id. For example, a store named "Central" on POSId "01" shows
                                // "Central-01".
                                frmMain._lblStoreName.Text = string.Format("{0}-{1}", SysConfig.GetInstance().G_StoreInfo.StoreName, this.POSId);
                                //刷新商品数据四舍五入方式
                                frmMain.ucSalesRowList.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;

                                //刷新参数
                                CommonFormSet.RefreshParamBySet(frmMain, CommonFormSet.GetParamBySet(DrasaRia.BaseForm.Authorize.ParamSet, new TransferParam()));
                            }
                            // On the grid layout, frmGridMain gets the same print picture. It
                            // takes two rounding modes: RoundType for the total and sRoundType for
                            // single lines. Its parameters are then refreshed.
                            if (G_IsGrid)
                            {
                                frmGridMain.SetPicPrint = picPrint;
                                //刷新商品数据四舍五入方式(总计)
                                frmGridMain.G_SaleHGridInfo.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
                                //刷新商品数据四舍五入方式(单项)
                                frmGridMain.G_SaleHGridInfo.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;

                                //刷新参数
                                CommonFormSet.RefreshParamBySet(frmGridMain, CommonFormSet.GetParamBySet(DrasaRia.BaseForm.Authorize.ParamSet, new TransferParam()));
                            }
                        }
                    }
                    break;
                // Data exchange is handed entirely to DataSwapForm. Afterwards the switch breaks,
                // and the menu closes.
                case DrasaRia.BaseForm.Authorize.DataSwap:
                    DataSwapForm();
                    break;
                // The cloud order screen is chosen when APICommonData.openEbizPurOrder equals "1",
                // ignoring case. Any other value, including null (string.Compare puts null before
                // "1"), goes to the chain-store goods-traffic screen, which applies the chain and
                // staff gates.
                case DrasaRia.BaseForm.Authorize.OrderGoods:
                    //云进销存打开订单新界面
                    if (string.Compare(DrasaRia.API.APICommonData.openEbizPurOrder, "1", true) == 0)
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.OrderGoods);
                        DrasaRia.GoodTraffic.FrmTradeTraffic frmTrade = new DrasaRia.GoodTraffic.FrmTradeTraffic();
                        frmTrade.StartPosition = FormStartPosition.CenterScreen;
                        frmTrade.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmTrade);
                    }
                    else
                    {
                        // Outside the chain edition (includeMainStore false), ordering is refused
                        // with a message before any staff check runs.
                        if (!SysConfig.GetInstance().G_StoreInfo.includeMainStore)//非连锁版本
                        {
                            DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                            this.Close();
                            return;
                        }
                        if (!SysConfig.GetInstance().G_LoginStaff.OrderGoods)//控制人员权限
                        {
                            if (!GetStaffRule(permission, StaffCode))
                            {
                                this.Close();
                                return;
                            }
                        }
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.OrderGoods);
                        DrasaRia.GoodTraffic.FrmGoodsTraffic frmGoodsTraffic = new DrasaRia.GoodTraffic.FrmGoodsTraffic();
                        frmGoodsTraffic.StartPosition = FormStartPosition.CenterScreen;
                        frmGoodsTraffic.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmGoodsTraffic);
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.PurchaseGoods:
                    // The AI weighing-lens edition cannot use purchasing. The check comes before
                    // the staff gate, so those stores never reach GetStaffRule.
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.WeighLensVersion)//ai连锁版不支持
                    {
                        DrasaRiaMessageBox.ShowMsg("暂时不支持该功能.");
                        this.Close();
                        return;
                    }

                    if (!SysConfig.GetInstance().G_LoginStaff.PurchaseGoods)//控制人员权限
                    {
                        if (!GetStaffRule(permission, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // The shared item-stock list on CommonSales is emptied before either
                    // purchasing screen opens, so entries from an earlier session do not carry
                    // into the new one.
                    CommonSales.GetInstance().LstItemStock.Clear();
                    // With OpenGoodWeigh on, purchasing goes through the generic goods form in
                    // "StockFlow" mode, and the menu is closed right after ShowForm.
                    if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.PurchaseGoods);
                        FrmGoodsMain frmGoodsMain = new FrmGoodsMain("StockFlow");
                        frmGoodsMain.StartPosition = FormStartPosition.CenterScreen;
                        frmGoodsMain.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmGoodsMain);
                        this.Close();
                    }
                    else
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.PurchaseGoods);
                        // Without goods weighing, any suspended purchase draft is read back from
                        // the "StockFlow" JSON store. Getorder is given a fresh object and returns
                        // the draft or null.
                        JsonFile<DoStockFlowMgrMaster> json = new JsonFile<DoStockFlowMgrMaster>();
                        DoStockFlowMgrMaster o = new DoStockFlowMgrMaster();
                        o = json.Getorder(o, "StockFlow");
                        // The resume prompt appears only when a draft exists and has at least one
                        // detail line. A null draft, or one whose detail list is null or empty, is
                        // passed on as loaded, and the suspend file is left in place.
                        if (o != null)
                        {
                            if (o.stockFlowDetails != null)
                            {
                                if (o.stockFlowDetails.Count > 0)
                                {
                                    // Answering No drops the draft, so the purchase screen starts
                                    // blank. Answering Yes keeps the loaded object, which is
                                    // handed to the form in memory.
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的进货订单(否:将自动删除未完成的订单)", "确认") != DialogResult.Yes)
                                    {
                                        o = null;
                                    }
                                    // After the prompt, whatever the answer, the "StockFlow.bat"
                                    // suspend file under the goods path is deleted. A draft is
                                    // therefore offered only once, and the resumed copy lives only
                                    // in the open form.
                                    string aDest = Utils.GetGoodFilePath("StockFlow");
                                    string ap = "StockFlow.bat";
                                    Utils.DeleteSuspendByFileName(aDest, ap);
                                }
                            }
                        }
                        // The purchase form receives the draft, null, or the empty loaded object,
                        // depending on the path taken above.
                        FrmDoStockFlowMgr frmDoStockFlowMgr = new FrmDoStockFlowMgr(o);
                        frmDoStockFlowMgr.StartPosition = FormStartPosition.CenterScreen;
                        frmDoStockFlowMgr.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmDoStockFlowMgr);
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.TransferCargo:
                    // Transfers are chain-only. The edition check runs first, then the
                    // TransferCargo staff gate.
                    if (!SysConfig.GetInstance().G_StoreInfo.includeMainStore)//非连锁版本
                    {
                        DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                        this.Close();
                        return;
                    }
                    if (!SysConfig.GetInstance().G_LoginStaff.TransferCargo)//控制人员权限
                    {
                        if (!GetStaffRule(permission, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // In the same way as purchasing, goods weighing routes transfers to the
                    // generic goods form in "Allocting" mode. Otherwise the allocation screen
                    // opens with a null argument and no draft handling.
                    if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.TransferCargo);
                        FrmGoodsMain frmGoodsMain = new FrmGoodsMain("Allocting");
                        frmGoodsMain.StartPosition = FormStartPosition.CenterScreen;
                        frmGoodsMain.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmGoodsMain);
                        this.Close();
                    }
                    else
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.TransferCargo);
                        DrasaRia.GoodTraffic.FrmAllocating frmAllocating = new DrasaRia.GoodTraffic.FrmAllocating(null);
                        frmAllocating.StartPosition = FormStartPosition.CenterScreen;
                        frmAllocating.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmAllocating);
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.EditItems:
                    if (!SysConfig.GetInstance().G_LoginStaff.ItemManage)//控制人员权限
                    {
                        // The fallback authorisation asks for ItemManage, the right behind the
                        // staff flag checked above, not the tile's own EditItems value.
                        if (!GetStaffRule(DrasaRia.BaseForm.Authorize.ItemManage, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // The item list is opened through ShowItemList with the current trade type,
                    // which decides the form it shows.
                    ShowItemList(SysConfig.GetInstance().TradeType);
                    break;
                // Barcode printing has no edition or staff gate.
                case DrasaRia.BaseForm.Authorize.BarCode:
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.BarCode);
                    DrasaRia.ItemManageUI.FrmBarCodeList frmBarCodeList = new DrasaRia.ItemManageUI.FrmBarCodeList();
                    frmBarCodeList.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmBarCodeList);
                    break;
                case DrasaRia.BaseForm.Authorize.consume:
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.consume);
                    // The coupon form is disposed as soon as its modal dialog returns, and only
                    // then is the front screen refreshed.
                    using (FrmCouponPay frmCouponPay = new FrmCouponPay())
                    {
                        frmCouponPay.StartPosition = FormStartPosition.CenterScreen;
                        frmCouponPay.ShowInTaskbar = false;
                        frmCouponPay.Activate();
                        frmCouponPay.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                // Data clearing uses the standard staff gate, then runs as a modal dialog followed
                // by a refresh.
                case DrasaRia.BaseForm.Authorize.DataClear:
                    if (!SysConfig.GetInstance().G_LoginStaff.DataClear)//控制人员权限
                    {
                        if (!GetStaffRule(permission, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.DataClear);
                    Form frm = new FrmDataClear();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.StockTake:
                    // The stock-take staff gate runs before the edition is checked, so it applies
                    // to both the cloud and local paths.
                    if (!SysConfig.GetInstance().G_LoginStaff.StockTake)//控制人员权限
                    {
                        if (!GetStaffRule(permission, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // Cloud-data stores either hand off to GetTakePlan when goods weighing is on,
                    // or open the cloud stock-take screen. Other stores get the local take list.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            GetTakePlan();
                        }
                        else
                        {
                            CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.StockTake);
                            DrasaRia.StockManageUI.FrmCloudTakeNew frmCloudPickTake = new DrasaRia.StockManageUI.FrmCloudTakeNew();
                            frmCloudPickTake.StartPosition = FormStartPosition.CenterParent;
                            ShowForm(frmCloudPickTake);
                        }
                    }
                    else
                    {
                        // The local stock-take list opens as a modal dialog without an
                        // OtherFunBySet call and without a refresh afterwards.
                        Form frmTake = new DrasaRia.StockManageUI.FrmSTKTakeList();
                        frmTake.StartPosition = FormStartPosition.CenterScreen;
                        frmTake.ShowInTaskbar = false;
                        frmTake.ShowDialog();
                    }
                    break;
                // Label printing has no gate. Its borderless, fixed-size form is disposed as soon
                // as the dialog returns.
                case DrasaRia.BaseForm.Authorize.LabelPrinting://打印小票
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.LabelPrinting);
                    using (FrmPrintItem frmPrintItem = new FrmPrintItem())
                    {
                        frmPrintItem.MaximizeBox = false;
                        frmPrintItem.MinimizeBox = false;
                        frmPrintItem.StartPosition = FormStartPosition.CenterScreen;
                        frmPrintItem.FormBorderStyle = FormBorderStyle.None;
                        frmPrintItem.ShowInTaskbar = false;
                        frmPrintItem.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.IsPromotion:
                    if (SysConfig.GetInstance().G_LoginStaff.IsPromotion)
                    {
                        if (!GetStaffRule(permission, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // After the staff condition above, the promotion list opens modally, is
                    // disposed, and the front screen is refreshed.
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.IsPromotion);
                    using (DrasaRia.ItemManageUI.FrmPromList frmPromList = new DrasaRia.ItemManageUI.FrmPromList())
                    {
                        frmPromList.MinimizeBox = false;
                        frmPromList.StartPosition = FormStartPosition.CenterScreen;
                        frmPromList.ShowInTaskbar = false;
                        frmPromList.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                // Breakage entry exists only for cloud-data stores. The else branch at the end
                // refuses every other store with the chain-version message.
                case DrasaRia.BaseForm.Authorize.BadDebt:
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        if (!SysConfig.GetInstance().G_LoginStaff.BadDebt)//控制人员权限
                        {
                            if (!GetStaffRule(permission, StaffCode))
                            {
                                this.Close();
                                return;
                            }
                        }
                        // Goods weighing routes breakage to the generic goods form in "Breakage"
                        // mode and closes the menu. Otherwise a suspended breakage draft is
                        // checked.
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.BadDebt);
                            FrmGoodsMain frmGoodsMain = new FrmGoodsMain("Breakage");
                            frmGoodsMain.StartPosition = FormStartPosition.CenterScreen;
                            frmGoodsMain.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(frmGoodsMain);
                            this.Close();
                        }
                        else
                        {
                            CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.BadDebt);
                            // The "Breakage" draft counts as resumable when both its document
                            // number and its detail list are non-null, even if the list is empty.
                            // This differs from purchasing, which needs at least one line.
                            JsonFile<Stockadjh> json = new JsonFile<Stockadjh>();
                            Stockadjh o = new Stockadjh();
                            o = json.Getorder(o, "Breakage");
                            if (o.docNo != null && o.reimburseDetails != null)
                            {
                                // As with purchasing, No discards the draft and Yes keeps it.
                                // Either way the "Breakage.bat" suspend file is removed
                                // afterwards.
                                if (DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的报损订单(否:将自动删除未完成的订单)", "确认") != DialogResult.Yes)
                                {
                                    o = null;
                                }
                                string aDest = Utils.GetGoodFilePath("Breakage");
                                string ap = "Breakage.bat";
                                Utils.DeleteSuspendByFileName(aDest, ap);
                            }
                            // The breakage form receives the kept draft, null, or the loaded
                            // object when the draft was not resumable.
                            DrasaRia.GoodTraffic.FrmGoodsStockadjh frmGoodsStockadjh = new FrmGoodsStockadjh(o);
                            frmGoodsStockadjh.StartPosition = FormStartPosition.CenterScreen;
                            ShowForm(frmGoodsStockadjh);
                        }

                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                        this.Close();
                        return;
                    }
                    break;
                // Goods disposal is blocked for the AI weighing-lens edition only, and has no
                // staff gate.
                case DrasaRia.BaseForm.Authorize.GoodsDispose:
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.WeighLensVersion)//ai连锁版不支持
                    {
                        DrasaRiaMessageBox.ShowMsg("暂时不支持该功能.");
                        this.Close();
                        return;
                    }
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.GoodsDispose);
                    DrasaRia.GoodTraffic.FrmGoodsDispose frmG1 = new DrasaRia.GoodTraffic.FrmGoodsDispose();
                    frmG1.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmG1);
                    break;
                case DrasaRia.BaseForm.Authorize.InComeExpenditure:
                    if (SysConfig.GetInstance().G_LoginStaff.IsPaymentTermAdd)//控制人员权限
                    {
                        if (!GetStaffRule(DrasaRia.BaseForm.Authorize.IsPaymentTermAdd, StaffCode))
                        {
                            Close();
                            return;
                        }
                    }
                    // Once the condition above passes, the income and expenditure form opens
                    // modally with the shared Keyboard and is followed by a refresh.
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.InComeExpenditure);
                    Form frmS = new FrmIncomeOut(Keyboard);
                    frmS.StartPosition = FormStartPosition.CenterScreen;
                    frmS.ShowInTaskbar = false;
                    frmS.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.AllBillsManage:
                    if (SysConfig.GetInstance().G_LoginStaff.AllOrders)//控制人员权限
                    {
                        if (!GetStaffRule(DrasaRia.BaseForm.Authorize.AllOrders, StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.AllBillsManage);
                    DrasaRia.MainMenu.MoreForm.FrmOrder frm2 = null;
                    // The order manager is bound to the sales screen that matches POSType. "M" or
                    // "A" uses frmMain, "T" uses frmGridMain, and any other value gets an unbound
                    // form. The comparison is exact and case-sensitive.
                    if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                    {
                        frm2 = new DrasaRia.MainMenu.MoreForm.FrmOrder(frmMain);
                    }
                    else if (SysConfig.POSType == "T")
                    {
                        frm2 = new DrasaRia.MainMenu.MoreForm.FrmOrder(frmGridMain);
                    }
                    else  //不是标准POS机
                    {
                        frm2 = new DrasaRia.MainMenu.MoreForm.FrmOrder();
                    }
                    // The form is placed manually and maximised, then opened through ShowForm
                    // rather than as a modal dialog.
                    frm2.StartPosition = FormStartPosition.Manual;
                    frm2.ShowInTaskbar = false;
                    frm2.WindowState = FormWindowState.Maximized;
                    ShowForm(frm2);
                    break;
                case DrasaRia.BaseForm.Authorize.CouponSalesManage:
                    // Service-trade stores, whose TradeType string equals "sv" ignoring case, are
                    // turned away before the standalone check. When both apply, the in-development
                    // message is the one shown.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("此功能正在研发中,请耐心等待.", "提示");
                        Close();
                        return;
                    }
                    // Standalone installs (StoreSysCodeIsNull) have no coupon sales. The function
                    // needs the cloud version.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)//单机版
                    {
                        DrasaRiaMessageBox.ShowMsg("只有云版本才有该功能.");
                        Close();
                        return;
                    }
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.CouponSalesManage);
                    using (Form frmCpBuy = new FrmCouponpurh())
                    {
                        frmCpBuy.StartPosition = FormStartPosition.CenterScreen;
                        frmCpBuy.ShowInTaskbar = false;
                        frmCpBuy.Activate();
                        frmCpBuy.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.AdvanceManage:
                    // Appointments check the standalone edition before the "sv" trade. This is the
                    // reverse of the coupon branch, so a standalone service store sees the
                    // standalone message here.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)//单机版
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                        return;
                    }
                    //预约
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("此功能正在研发中,请耐心等待.", "提示");
                        Close();
                        return;
                    }
                    // The appointment form stays null unless the trade type and layout match one
                    // of the branches below. A null form ends in the unsupported-trade message.
                    FrmAppointment frmDcCashAppointment = null;
                    // Cosmetology maps to cash type DcCashI and beauty to DcCashIV. Hairdressing
                    // matches neither, so for example a hairdressing store falls through to the
                    // unsupported-trade message.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Cosmetology || SysConfig.GetInstance().TradeType == TradeTypeEnum.Beauty)//美容、美业
                    {
                        frmDcCashAppointment = new FrmAppointment();
                        frmDcCashAppointment.CashTypes = SysConfig.GetInstance().TradeType == TradeTypeEnum.Cosmetology ? CashType.DcCashI : CashType.DcCashIV; //判断是美容还是美业,美业跳转至新的预约界面.
                    }
                    // Catering on POSType "M" or "A" binds the appointment form to frmMain with
                    // cash type DcCashIX. This happens only when frmMain exists.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Catering)//为了酒楼做的
                    {
                        if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                        {
                            if (frmMain != null)
                            {
                                frmDcCashAppointment = new FrmAppointment(frmMain, Keyboard);
                                frmDcCashAppointment.CashTypes = CashType.DcCashIX;
                            }
                        }
                    }
                    // Catering on POSType "T" binds to frmGridMain with DcCashVII, again only when
                    // that form exists. A catering store on any other POS type gets no form.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Catering && SysConfig.POSType == "T")
                    {
                        if (frmGridMain != null)
                        {
                            frmDcCashAppointment = new FrmAppointment(frmGridMain, Keyboard);
                            frmDcCashAppointment.CashTypes = CashType.DcCashVII;
                        }
                    }

                    // OtherFunBySet is called only once a form has been chosen, so a refused trade
                    // type never reaches it.
                    if (frmDcCashAppointment != null)
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.AdvanceManage);
                        frmDcCashAppointment.StartPosition = FormStartPosition.Manual;
                        frmDcCashAppointment.ShowInTaskbar = false;
                        ShowForm(frmDcCashAppointment);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("当前行业不支持预约功能.", "提示");
                        Close();
                        return;
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.ModifyPrice:
                    // okType selects the price screen. It stays empty unless the goods-weighing
                    // selector returns OK, so without goods weighing the cloud adjustment editor
                    // is always used.
                    string okType = "";
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        DrasaRia.ItemManageUI.CommonFile.ItemPermissionsManage oAdjustPriceManage = new DrasaRia.ItemManageUI.CommonFile.ItemPermissionsManage();
                        // Cloud-data stores must pass ItemPermissionsManage.IsModifyPrice. A false
                        // result closes the menu before anything opens.
                        if (!oAdjustPriceManage.IsModifyPrice())
                        {
                            this.Close();
                            return;
                        }
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            using (FrmModifyPriceSelect frmAdjustPrice = new FrmModifyPriceSelect())
                            {
                                frmAdjustPrice.StartPosition = FormStartPosition.CenterParent;
                                frmAdjustPrice.ShowInTaskbar = false;
                                frmAdjustPrice.StartPosition = FormStartPosition.CenterScreen;
                                frmAdjustPrice.ShowDialog();
                                // Cancelling the selector hits break. That break leaves the whole
                                // switch, not just the using block, so the form is disposed and
                                // the menu closes through the Close after the switch.
                                if (frmAdjustPrice.DialogResult == DialogResult.OK)
                                {
                                    okType = frmAdjustPrice.RetuanModifyPriceType;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // "KSPrice" from the selector opens the generic goods form in that mode
                        // and closes the menu. Any other returned type falls into the draft-based
                        // adjustment editor.
                        if (okType == "KSPrice")
                        {
                            CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.ModifyPrice);
                            FrmGoodsMain frmGoodsMain = new FrmGoodsMain("KSPrice");
                            frmGoodsMain.StartPosition = FormStartPosition.CenterScreen;
                            frmGoodsMain.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(frmGoodsMain);
                            this.Close();
                        }
                        else
                        {
                            // A suspended price adjustment is read from the "Adjust" JSON store.
                            // It is offered only when it has at least one adjustment line.
                            JsonFile<AdjustPriceCommealMaster> json = new JsonFile<AdjustPriceCommealMaster>();
                            AdjustPriceCommealMaster o = new AdjustPriceCommealMaster();
                            o = json.Getorder(o, "Adjust");
                            if (o != null)
                            {
                                if (o.listAdjustPriceDetail != null)
                                {
                                    if (o.listAdjustPriceDetail.Count > 0)
                                    {
                                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的调价单(否:将自动删除未完成的订单)", "确认") != DialogResult.Yes)
                                        {
                                            // Discarding the draft in a chain store requires the
                                            // sub-store permission code "2704" in
                                            // SubstorePermmgrList. Without it, the menu closes
                                            // before the suspend file is deleted, so the draft
                                            // stays on disk.
                                            o = null;
                                            if (SysConfig.GetInstance().G_StoreInfo != null)
                                            {
                                                if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                                                {
                                                    if (!JsonFile<bool>.IsSubstorePermmgr("2704", SysConfig.GetInstance().SubstorePermmgrList))
                                                    {
                                                        DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                                        this.Close();
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Keeping the draft in a chain store instead requires
                                            // code "2703". The same refusal leaves the draft file
                                            // untouched. Non-chain stores skip both checks.
                                            if (SysConfig.GetInstance().G_StoreInfo != null)
                                            {
                                                if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                                                {
                                                    if (!JsonFile<bool>.IsSubstorePermmgr("2703", SysConfig.GetInstance().SubstorePermmgrList))
                                                    {
                                                        DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                                        this.Close();
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        // Once the permission check passes, the "Adjust.bat"
                                        // suspend file is deleted, whether the draft was kept in
                                        // memory or dropped.
                                        string aDest = Utils.GetGoodFilePath("Adjust");
                                        string ap = "Adjust.bat";
                                        Utils.DeleteSuspendByFileName(aDest, ap);
                                    }
                                }
                            }
                            CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.ModifyPrice);
                            // The adjustment editor receives the kept draft, null after a discard,
                            // or the loaded object when no lines were found.
                            DrasaRia.GoodTraffic.FrmCloudAdjustEdit frmAdjustEdit = new FrmCloudAdjustEdit(o);
                            frmAdjustEdit.StartPosition = FormStartPosition.CenterScreen;
                            frmAdjustEdit.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(frmAdjustEdit);
                        }
                    }
                    else
                    {
                        // Stores without cloud data skip the permission object entirely and open
                        // the local adjustment list modally.
                        Form frmAdtList = new FrmAdjustList();
                        frmAdtList.StartPosition = FormStartPosition.CenterScreen;
                        frmAdtList.ShowInTaskbar = false;
                        frmAdtList.ShowDialog();
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.Production:
                    // Production is offered only to cloud-data stores, which the message calls the
                    // flagship version.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.Production);
                        DrasaRia.GoodTraffic.FrmProduction frmFrmProduction = new DrasaRia.GoodTraffic.FrmProduction();
                        frmFrmProduction.StartPosition = FormStartPosition.CenterScreen;
                        frmFrmProduction.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(frmFrmProduction);
                    }
                    else
                    {
                        //非旗舰版本
                        DrasaRiaMessageBox.ShowMsg("只有旗舰版才有该功能.");
                        this.Close();
                        return;
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.PreCard:
                    // Prepaid card sales are refused on standalone installs.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)//单机版
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                        return;
                    }
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.PreCard);
                    using (Form frmCCBuy = new FrmPreCardBuy())
                    {
                        frmCCBuy.StartPosition = FormStartPosition.CenterScreen;
                        frmCCBuy.ShowInTaskbar = false;
                        frmCCBuy.Activate();
                        frmCCBuy.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.Prepackaging:
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.Prepackaging);
                    using (FrmPrepackaging frmPrepackaging = new FrmPrepackaging())
                    {
                        frmPrepackaging.Location = new Point(0, 0);
                        // The prepackaging form is placed at the origin and sized to the primary
                        // screen's full bounds. On a 1920×1080 display that gives a 1920×1080
                        // window, taskbar area included.
                        int iFrmWidth = Screen.PrimaryScreen.Bounds.Width;
                        int iFrmHeight = Screen.PrimaryScreen.Bounds.Height;

                        frmPrepackaging.Size = new Size(iFrmWidth, iFrmHeight);//设置窗口的大小
                        frmPrepackaging.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.IntellectSetting://AI摄像头
                    // The AI camera settings need IsOpenIntel to be exactly "1". Any other value,
                    // empty included, shows the start-AI message and then breaks, so the menu
                    // still closes.
                    if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                    {
                        CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.IntellectSetting);
                        // A new settings form is opened when
                        // Utils.SHowOpen("FrmIntellectSettingThree") returns false. When it
                        // returns true, a new one opens only if SHowClose for the same name
                        // returns true; otherwise nothing is shown.
                        if (!Utils.SHowOpen("FrmIntellectSettingThree"))
                        {
                            // The settings form receives FrmFsMain. It is maximised, manually
                            // placed, and disposed when its dialog returns.
                            using (FrmIntellectSettingThree frmIntellectSettingThree = new FrmIntellectSettingThree(FrmFsMain))
                            {
                                frmIntellectSettingThree.StartPosition = FormStartPosition.Manual;
                                frmIntellectSettingThree.ShowInTaskbar = false;
                                frmIntellectSettingThree.WindowState = FormWindowState.Maximized;
                                frmIntellectSettingThree.ShowDialog();
                            }
                        }
                        else
                        {

                            if (Utils.SHowClose("FrmIntellectSettingThree"))
                            {
                                using (FrmIntellectSettingThree frmIntellectSettingThree = new FrmIntellectSettingThree(FrmFsMain))
                                {
                                    frmIntellectSettingThree.StartPosition = FormStartPosition.Manual;
                                    frmIntellectSettingThree.ShowInTaskbar = false;
                                    frmIntellectSettingThree.WindowState = FormWindowState.Maximized;
                                    frmIntellectSettingThree.ShowDialog();
                                }
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请先启动AI服务或者开启AI智能识别!");
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.POSPractice:
                    // The tile toggles practice mode. Leaving it needs only the user's
                    // confirmation, while entering it goes through the staff gate first. Declining
                    // either prompt leaves POSPractice unchanged.
                    if (POSPractice)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前为练习模式，确定退出吗？", "练习模式") == DialogResult.Yes)
                        {
                            // The flag is cleared before the log entry and message, so the
                            // business log records the exit under the current StaffName.
                            POSPractice = false;

                            Log.SaveLogByBusiness(StaffName + "退出练习模式！");
                            DrasaRiaMessageBox.ShowMsg("退出成功！", "练习模式");
                        }
                    }
                    else
                    {
                        // Entering practice mode uses the IsUpdateSalesTest staff flag, with
                        // GetStaffRule as the fallback, before the confirmation is asked.
                        if (!SysConfig.GetInstance().G_LoginStaff.IsUpdateSalesTest)//控制人员权限
                        {
                            if (!GetStaffRule(permission, StaffCode))
                            {
                                this.Close();
                                return;
                            }
                        }
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前为收银模式，确定开启练习模式吗？", "练习模式") == DialogResult.Yes)
                        {
                            POSPractice = true;
                            Log.SaveLogByBusiness(StaffName + "开启练习模式！");
                            DrasaRiaMessageBox.ShowMsg("开启成功！", "练习模式");
                            // After practice mode is switched on, parameters are re-read for
                            // ParamSet and applied to this form. Switching it off does not repeat
                            // this step.
                            CommonFormSet.RefreshParamBySet(this, CommonFormSet.GetParamBySet(DrasaRia.BaseForm.Authorize.ParamSet, new TransferParam()));
                        }
                    }
                    break;
                // Kitchen printing has no gate. It is a modal dialog followed by a front refresh.
                case DrasaRia.BaseForm.Authorize.CookPrint:
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.CookPrint);
                    Form frmComOrder = new FrmCookPrint();
                    frmComOrder.StartPosition = FormStartPosition.CenterScreen;
                    frmComOrder.ShowInTaskbar = false;
                    frmComOrder.Activate();
                    frmComOrder.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.VideoMonitor:
                    // With no purchased-product list, or an empty one, the branch breaks at once.
                    // The menu closes with no message.
                    if (SysConfig.GetInstance().G_BuyProductList == null || SysConfig.GetInstance().G_BuyProductList.Count <= 0)
                    {
                        break;
                    }
                    // Monitoring requires a purchased product whose productId is "AB_MONITOR".
                    // When none is found, the subscription message is shown and the menu closes.
                    BuyProductMaster master = SysConfig.GetInstance().G_BuyProductList.Find(p => p.productId.Equals("AB_MONITOR"));
                    if (master == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请找商务开通视频监控后再试");
                        this.Close();
                        return;
                    }
                    // A null expiry is turned into an empty string, so a missing and a blank
                    // expiry both get the same subscription message.
                    string strExpireTime = master.expireTime ?? "";
                    if (string.IsNullOrEmpty(strExpireTime))
                    {
                        DrasaRiaMessageBox.ShowMsg("请找商务开通视频监控后再试");
                        this.Close();
                        return;
                    }
                    else
                    {
                        DateTime expireTime;
                        if (DateTime.TryParse(strExpireTime, out expireTime))
                        {
                            // The expiry is compared with today's date at midnight, and only a
                            // strictly earlier value is refused. An expiry dated today, with or
                            // without a time of day, still passes.
                            DateTime dNow = DateTime.Today;
                            if (expireTime < dNow)
                            {
                                DrasaRiaMessageBox.ShowMsg("请找商务开通视频监控后再试");
                                this.Close();
                                return;
                            }
                        }
                    }
                    try
                    {
                        //开启视频
                        Process[] processes = Process.GetProcessesByName("KLClient");
                        // When a process named KLClient is already running, the first match's main
                        // window is brought forward with SwitchToThisWindow instead of a second
                        // client being started.
                        if (processes.Length > 0)
                        {
                            SwitchToThisWindow(processes[0].MainWindowHandle, true);
                        }
                        else
                        {
                            // With no running client, the executable is expected at this fixed
                            // path. A missing file gives the same subscription message as an
                            // unpaid product.
                            string strKLClient = "D:\\abjk\\KLClient.exe"; //默认是放在D盘
                            if (File.Exists(strKLClient))
                            {
                                Process p = new Process();
                                p.StartInfo.FileName = strKLClient;
                                p.StartInfo.Arguments = " -u YOUR_USER -p YOUR_PASSWORD";
                                p.Start();
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("请找商务开通视频监控后再试");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while finding, switching to or starting the client are logged
                        // with their message and not shown to the user. The menu still closes.
                        Log.SaveLogByError("打开视频监控错误:" + ex.Message);
                    }
                    break;
                case DrasaRia.BaseForm.Authorize.QueryCard:
                    // Card queries are refused on standalone installs. Otherwise the card form
                    // runs modally and is followed by a front refresh.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)//单机版
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                        return;
                    }
                    CommonFormSet.OtherFunBySet(DrasaRia.BaseForm.Authorize.QueryCard);
                    Form frmCard = new FrmQueryCard();
                    frmCard.StartPosition = FormStartPosition.CenterScreen;
                    frmCard.ShowInTaskbar = false;
                    frmCard.Activate();
                    frmCard.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);//刷新界面
                    break;
                case DrasaRia.BaseForm.Authorize.AIDetection:
                    // AI detection is refused on standalone installs. The check form is then
                    // picked from the AiBrandType string in SysINIData.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)//单机版
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        Close();
                        return;
                    }
                    // "1" and "2" share one check form. "3", "4", "5", "7" and "9" each have their
                    // own form, and every form is opened with OtherType.YunCloud.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2")
                    {
                        FrmCAiCheck frmAiCheck = new FrmCAiCheck(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                    {
                        FrmActiva frmAiCheck = new FrmActiva(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
                    {
                        FrmYAiCheck frmAiCheck = new FrmYAiCheck(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                    {
                        FrmZLAiCheck frmAiCheck = new FrmZLAiCheck(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
                    {
                        FrmSFAiCheck frmAiCheck = new FrmSFAiCheck(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
                    {
                        FrmASAiCheck frmAiCheck = new FrmASAiCheck(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    else
                    {
                        // Any other AiBrandType, such as "6", "8", empty or null, falls back to
                        // the default AI check form.
                        AiManage.AiCheck.FrmAiCheck frmAiCheck = new AiManage.AiCheck.FrmAiCheck(OtherType.YunCloud);
                        frmAiCheck.StartPosition = FormStartPosition.CenterScreen;
                        frmAiCheck.ShowDialog();
                    }
                    break;
            }
            // This is reached after every case that breaks, and also when the Tag matched no case.
            // It closes the off-screen menu once the chosen screen has returned or been handed to
            // ShowForm.
            this.Close();
        }
    }
}
