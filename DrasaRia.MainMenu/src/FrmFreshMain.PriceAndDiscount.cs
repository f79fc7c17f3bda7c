/*
 * Handles the sales screen's buttons for repricing a line, applying a single-line or bulk rate
 * discount, deleting a line and clearing the cart, and restores a suspended sale into the row
 * list. Each handler takes the selected line from UcFreshSalesRowList, runs configuration and
 * staff-permission gates, and usually opens a modal dialog. It then writes the result into the
 * SalesDetailMaster fields and calls CommonSales.RefreshAllSalesByProm so promotions are
 * recomputed across the cart. Every operation log written here passes BaseForm.strauthorizer and
 * then clears it, so the recorded authorizer is not reused by a later action. SalesMode false
 * marks a return, which turns quantities and amounts negative.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.Report;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.StockManage;
using DrasaRia.CustManage;
using FrmHelper;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.Device.Printer;
using DrasaRia.SysManageUI;
using ZXing;
using ZXing.QrCode.Internal;
using System.Web;
using System.Net.Http;
using System.IO.Compression;
using DrasaRia.ItemManage;
using DrasaRia.ItemManageUI;
using DrasaRia.API;
using DrasaRia.SysManage;
using System.Drawing.Printing;
using ZXing.Common;
using DrasaRia.Pay;
using System.Web.Script.Serialization;
using System.Net.Http.Headers;
using ZXing.Datamatrix;
using System.Diagnostics.Tracing;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// 改价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChangePriceClick(object sender, EventArgs e)
        {
            // The head-office linkage flag StoreDisc blocks any price change, and it is checked
            // before every other gate. BtnDiscountClick uses the same gate.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc) {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                txtKeyWord.Focus(); return;
            }
            
            txtKeyWord.Focus();
            // The voice prompt plays only when the setting is exactly the string "1".
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Common.Voice.UpPriceVoice();
            }
            // CurrentSalesItem is the selected line. With no selection the handler returns without
            // a message.
            SalesDetailMaster obj = UcFreshSalesRowList.CurrentSalesItem;
            if (obj == null) {txtKeyWord.Focus(); return;}

            // Lines from scale barcodes are locked unless MeasureFlag is "Z" or "S", and the
            // handler returns silently for them.
            if (obj.ElecBar && !obj.MeasureFlag.Equals("Z") && !obj.MeasureFlag.Equals("S"))
            {
                txtKeyWord.Focus();return;
            }
            if (obj.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");txtKeyWord.Focus(); return;
            }
            // Lines not flagged for VIP pricing ("1") can be repriced only when the
            // IsNdisAlChangePrice setting is on.
            if (obj.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            {
                DrasaRiaMessageBox.ShowMsg("商品不可打折,请到其他->参数设置->\r\n基础参数设置->开启[非打折商品允许改价]"); return;
            }
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.CloseDiscountType)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!"); return;
            }

            string msg;
            // CheckCurrentItem applies further per-line checks. A failure with an empty message
            // returns without showing anything.
            if (!CommonSales.CheckCurrentItem(out msg, obj, "价格", BtnOperateType.Price))
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                txtKeyWord.Focus(); return;
            }
            // Free-gift lines that belong to a group cannot be repriced.
            if (obj.FreeGoods && !string.IsNullOrEmpty(obj.GroupId))
            {
                txtKeyWord.Focus(); return;
            }
            // GetAuthority returns the staff member's permission entries for "Price". A null or
            // empty list means no right, and the handler returns silently. The list is also handed
            // to the dialog.
            List<DictionaryEntry> al = CommonSales.GetAuthority(StaffCode, "Price");
            if (al == null || al.Count <= 0)
            {
                txtKeyWord.Focus(); return;
            }
            string operateMethod = "修改商品数量，单价-" + obj.ItemName;
            decimal oldAmt = 0.00M;
            // This is the line amount shown before the change. For a barcode line with a stored
            // amount it is OrgSalesAmt; otherwise it is unit price × quantity, e.g. 12.50 × 2 =
            // 25.00.
            if (obj.ElecBarItem && obj.OrgSalesAmt != 0)
            {
                oldAmt = obj.OrgSalesAmt;
            }
            else
            {
                oldAmt = obj.ShopSalesPrice * obj.SalesQty;
            }

            // oldPrice and oldSaleQty are passed to ChangeCurrentSales and compared with the new
            // price for label printing. oldDiscPrice, which holds the same value, only feeds the
            // log text.
            var oldPrice = obj.ShopSalesPrice;
            var oldSaleQty = obj.SalesQty;
            var oldDiscPrice = obj.ShopSalesPrice;

            // Nothing is applied unless the dialog closes with DialogResult.OK.
            using (FrmDiscountDetail FDis = new FrmDiscountDetail(operateMethod, obj.RetailPrice, obj.ShopSalesPrice, oldAmt, obj.SalesQty, false, obj, al))
            {
                FDis.StartPosition = FormStartPosition.CenterParent;
                FDis.ShowInTaskbar = false; 
                FDis.ShowDialog();
                if (FDis.DialogResult == DialogResult.OK)
                {
                    decimal curPrice = FDis.ReturnPrice;
                    decimal curQty = FDis.ReturnQty;
                    // ReturnUpdatePrice is passed through to ChangeCurrentSales unchanged.
                    bool IsUpdatePrice = FDis.ReturnUpdatePrice;//是否直接修改价格

                    // The stock check runs only in sales mode when negative-stock sales are
                    // disallowed. It also requires the line to be stock-tracked (IsStock 1), of
                    // type "G", or mapped with stkmapCode "1", a mapCode and a positive
                    // mapCodeQty.
                    if (SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales &&
                        (obj.IsStock == 1 || obj.ItemType.Equals("G") || ((!string.IsNullOrEmpty(obj.stkmapCode)&&obj.stkmapCode.Equals("1")) && !string.IsNullOrEmpty(obj.mapCode) && obj.mapCodeQty> 0)))
                    {
                        // The list is deep-cloned so the trial quantity does not touch the live
                        // lines. CompareAllQty then checks the whole cart with the new quantity.
                        List<SalesDetailMaster> ls = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcFreshSalesRowList.SalesItemList);
                        ls.Find(p => p.id.Equals(obj.id)).SalesQty = curQty;
                        string strMsg;
                        if (!CommonSales.CompareAllQty(ls, SalesMode, out strMsg))
                        {
                            if (!string .IsNullOrEmpty(strMsg))
                            {
                                DrasaRiaMessageBox.ShowMsg(strMsg);
                            }
                            txtKeyWord.Focus();
                            return;
                        }
                    }
                    // The sign flip comes after the stock check, so the check sees the positive
                    // quantity. In return mode an entered 3 becomes -3.
                    if (!SalesMode)
                    {
                        curQty = -curQty;
                    }

                    // The remark and dynamic attributes are written before ChangeCurrentSales, so
                    // they stay on the line even if that call returns false.
                    obj.Define3 = FDis.ReturnReMark;
                    obj.DynamicAttrList = FDis.ReturnDynamicAttrList;
                    if (FDis.ReturnDynamicAttrList != null && FDis.ReturnDynamicAttrList.Count > 0)
                    {
                        // A non-empty attribute list is flattened into Define5, and AginCalcKouWei
                        // is set.
                        obj.Define5 = CommonSales.GetDynamicAttr(null, FDis.ReturnDynamicAttrList);
                        obj.AginCalcKouWei = true;
                    }

                    // ChangeCurrentSales applies the new price and quantity. A false result stops
                    // before batches, logging, promotions and printing.
                    bool changed = CommonSales.ChangeCurrentSales(obj, oldPrice, oldSaleQty, curPrice, curQty, IsUpdatePrice);
                    if (!changed)
                    {
                        txtKeyWord.Focus();return;
                    }

                    // AginCalcBatch is true only when the line has more than one batch.
                    // RereshBatchs runs either way.
                    obj.AginCalcBatch = obj.LstBatchs != null && obj.LstBatchs.Count > 1;
                    CommonSales.RereshBatchs(obj);

                    // For mapped lines with stkmapCode "1", minPgQty = curQty × mapCodeQty, e.g. 2
                    // × 6 = 12. In return mode curQty is already negative, giving -12.
                    var stkmapcof = obj.stkmapCode ?? "";
                    if (obj.mapCodeQty != 0 && stkmapcof.Equals("1"))
                    {
                        obj.minPgQty = curQty * (obj.mapCodeQty ?? 0);
                    }

                    // The log pairs the price captured before the dialog with ShopSalesPrice as
                    // ChangeCurrentSales left it.
                    DailyOperateLog.SaveOpeLog(OptLogType.UpdateSale.GetHashCode().ToString()
                        , String.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", obj.ItemName, obj.ItemCode, oldDiscPrice, obj.ShopSalesPrice, oldSaleQty, obj.SalesQty, obj.LineNo)
                        , null, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = String.Empty;
                    //当前单品打印
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(obj, DrasaRia.Common.DjStrLocation.SaleList.GetHashCode().ToString());
                    // Promotions are recomputed across the whole cart for the selected customer
                    // after the line changed.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Price);

                    // A label is printed only when the setting is on and the price actually
                    // changed. A zero isNeedTagPrint only writes an error log, and printing still
                    // proceeds.
                    if (SysConfig.GetInstance().SysINIData.IsAiShopChangePricePrint && curPrice != oldPrice)
                    {
                        if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                        {
                            Log.SaveLogByError("请在参数设置中开放打印标签功能!");//打印标签
                        }
                        using (PrintDocument pd = new PrintDocument())
                        {
                            // Printer selection and the status check happen only when PrintZhiLing
                            // is "0". Other values go straight to DoPrintWeight with the
                            // PrintDocument's own settings.
                            if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")//指令打印不需要操作打印机,只需操作对应com口
                            {
                                // PreLabel is used unless it is empty or "无". Otherwise TagPrinter
                                // is used, and if that is empty too, the default printer name.
                                string PrinterStr = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无"
                                ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterStr) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : PrinterStr;
                                // PrintStatusIsOk caches a passing status check so later reprints
                                // skip the query. A failed check logs and returns, but the price
                                // change is already applied and logged.
                                if (!PrintStatusIsOk)
                                {
                                    if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                                    {
                                        DrasaRia.TLog.Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                        txtKeyWord.Focus();
                                        return;
                                    }
                                    PrintStatusIsOk = true;
                                }
                            }
                            // The item master is reloaded by ItemId and passed with the line to
                            // DoPrintWeight.
                            ItemMaster curItem = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetModelItemByItemId(obj.ItemId);
                            DoPrintWeight(curItem, obj);
                        }
                    }
                    txtKeyWord.Focus();
                }
            }
            // The keyword box is cleared after the dialog closes, whatever its result, unless an
            // earlier return skipped this.
            txtKeyWord.Focus();
            txtKeyWord.Text = string.Empty;
        }

        /// <summary>
        /// 清空购物车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancelSalesClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Common.Voice.CancelSalesVoice();
            }
            // An empty or null cart makes the button do nothing beyond the voice prompt.
            if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0)
            {
                // Staff with BulkCancel must confirm, and the whole list is then logged and a
                // "Last" overlay written before clearing. Other staff must pass the OpeBulkCancel
                // rule instead, and that path writes no log here.
                if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除全部商品.", "清空购物车") == DialogResult.No)//是否全部删除
                    {
                        txtKeyWord.Focus(); return;
                    }
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, DrasaRia.Common.DjStrLocation.Last.GetHashCode().ToString());
                    DailyOperateLog.SaveOpeLog(OptLogType.CancelSale.GetHashCode().ToString(), string.Empty, UcFreshSalesRowList.SalesItemList, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = String.Empty;
                }
                else
                {
                    if (!GetStaffRule(BaseForm.Authorize.OpeBulkCancel, StaffCode))
                    {
                        txtKeyWord.Focus(); return;
                    }
                }
                // SecondScreenType "0" clears the customer-facing second screen. Any other value
                // clears the horizontal screen, if one exists.
                if (SysConfig.GetInstance().SysINIData.SecondScreenType == "0") {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null) {
                        SysConfig.GetInstance().G_frmSecondScreen.ClearItem();
                    }
                } else {
                    if (SysConfig.G_frmHorizontalScreen != null) {
                        SysConfig.G_frmHorizontalScreen.ClearControlData();
                    }
                }
                SalesCompleteByClear(true);
            }
            txtKeyWord.Focus();
        }
        private void RestoreSuspend(SalesCommonMaster obj)
        {
            // The customer comes from the suspended record and is pushed into the global config
            // and the customer panel before any lines are added.
            this.SelectedCustomer = CommonSales.GetSuspendCust(obj);
            SysConfig.GetInstance().CurCustMaster = this.SelectedCustomer;
            this.UcCustomer.SetCustData(this.SelectedCustomer);
            // SaleStatus "S" restores normal status; any other value restores training. The result
            // is mirrored into CommonParam.
            SysConfig.GetInstance().G_SalesStatusEnum = (obj.objSalesH.SaleStatus == "S")? SalesStatusEnum.Normal : SalesStatusEnum.Training;
            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            // SalesType "S" or "W" restores sales mode; anything else restores return mode.
            SalesMode = (obj.objSalesH.SalesType == "S" || obj.objSalesH.SalesType == "W") ? true : false;
            SysConfig.GetInstance().SalesMode = SalesMode;
            if (obj.lstSalesDetail != null)
            {
                foreach (SalesDetailMaster sdm in obj.lstSalesDetail)
                {
                    if (sdm != null)
                    {
                        // Each restored line gets a fresh id, which later lookups such as the
                        // cloned-list Find in BtnChangePriceClick match on. Null entries are
                        // skipped.
                        sdm.id = DrasaRia.Common.Utils.GuidToStringID();
                        UcFreshSalesRowList.AddSalesItem(sdm, true);
                        txtKeyWord.Text = string.Empty;
                    }
                    
                }
            }
            // The header receives the detail list before the "Resume" overlay, which is given the
            // header.
            obj.objSalesH.salesDetailMasterslist = obj.lstSalesDetail;
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, DrasaRia.Common.DjStrLocation.Resume.GetHashCode().ToString(), obj.objSalesH);
            DailyOperateLog.SaveOpeLog(OptLogType.GetOrderDet.GetHashCode().ToString(), string.Empty, obj.lstSalesDetail, BaseForm.strauthorizer);
            BaseForm.strauthorizer = String.Empty;
        }
        private void BtnDiscountClick(object sender, EventArgs e)
        {

            // The same head-office gate as repricing applies. Here it returns before the keyword
            // box is focused.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc) {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }
            
            txtKeyWord.Focus();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Common.Voice.DiscountVoice();
            }
            SalesDetailMaster obj = UcFreshSalesRowList.CurrentSalesItem;
            if (obj == null)
            {
                return;
            }
            // The eligibility checks run in a different order than in BtnChangePriceClick, and
            // most failures return without refocusing.
            if (obj.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            { DrasaRiaMessageBox.ShowMsg("商品不可打折,请到其他->参数设置->\r\n基础参数设置->开启[非打折商品允许改价]"); return; }
            if (obj.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");txtKeyWord.Focus(); return;
            }
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.CloseDiscountType)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!"); return;
            }

            if (obj.ElecBar && !obj.MeasureFlag.Equals("Z") && !obj.MeasureFlag.Equals("S"))
            {
                return;
            }
            string msg;
            if (!CommonSales.CheckCurrentItem(out msg, obj, "", BtnOperateType.Discount))
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                return;
            }
            // isAllowMaunel becomes 1 once the staff member holds any SingleDiscount permission,
            // and it is passed to FrmDiscount.
            int isAllowMaunel = 0;
            List<DictionaryEntry> al = CommonSales.GetAuthority(StaffCode, "SingleDiscount");
            if (al == null || al.Count <= 0) { return; }
            isAllowMaunel = 1;
            // curPrice is the line amount here, not a unit price: retail × quantity rounded to 3
            // places, e.g. 3.99 × 1.5 = 5.985. A barcode line with a stored amount and no single
            // discount yet uses OrgSalesAmt instead.
            decimal curPrice = Math.Round(obj.RetailPrice * obj.SalesQty, 3);
            if (obj.ElecBarItem && obj.OrgSalesAmt != 0 && obj.SingleDiscAmt == 0)
            {
                curPrice = obj.OrgSalesAmt;
            }
            decimal operatePrice = 0.00M;

            List<SalesDetailMaster> salesDetailItemList = new List<SalesDetailMaster>();
            // Candidates for the bulk discount have no single discount yet and are VIP-price
            // eligible or allowed by IsNdisAlChangePrice. The loop keeps all VIP-eligible lines.
            // With CateDisCoverage on, it also requires that the other lines are not marked
            // IsDiscount.
            var temps = UcFreshSalesRowList.SalesItemList.FindAll(p => p.SingleDiscAmt == 0 && (p.IsEnjoyVIPPrice == "1" || SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice));
            foreach (var t in temps)
            {
                if (t.IsEnjoyVIPPrice == "1" || (SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice && (!SysConfig.GetInstance().SysINIData.CateDisCoverage || (t.SingleDiscAmt == 0 && !t.IsDiscount))))
                {
                    salesDetailItemList.Add(t);
                }
            }
            // IsDiscountAmt reports the mode: 0 amount, 1 rate, 2 discount amount, as the log text
            // states. Mode 3 applies ReturnValue as a rate to the lines in SalesDetailItemList.
            using (FrmDiscount FDis = new FrmDiscount("单品优惠", curPrice, false, isAllowMaunel))
            {
                FDis.StartPosition = FormStartPosition.CenterParent;
                FDis.TTLNoDiscountValue = 0.00M;
                FDis.CurrentSalesDetail = obj;
                FDis.SalesDetailItemList = salesDetailItemList;
                FDis.DicAuthority = al;
                FDis.ShowDialog();
                if (FDis.DialogResult == DialogResult.OK)
                {
                    obj.SpecialLimit = false;
                    if (FDis.IsDiscountAmt != 3)
                    {
                        operatePrice = FDis.ReturnValue;
                        // In modes 0 and 2 the value is negated in return mode. If it equals the
                        // stored OrgSalesAmt, the handler returns without refreshing promotions.
                        if (FDis.IsDiscountAmt == 0 || FDis.IsDiscountAmt == 2)//进行负转换
                        {
                            if (!SalesMode)
                            {
                                operatePrice = -operatePrice;
                            }
                            if (obj.OrgSalesAmt != 0 && obj.OrgSalesAmt == operatePrice)
                            {
                                return;
                            }
                        }
                        if (obj.IsLimitItem)
                        {
                            obj.Define3 = "";
                        }
                        obj.IsLimitItem = false;
                        // Existing promotions are cleared from the line before the new single
                        // discount is calculated.
                        CommonSales.ClearSalesByProm(obj);
                        if (FDis.IsDiscountAmt == 1)
                        {
                            obj.IsDiscPrice = true;
                            obj.DiscPriceRate = operatePrice;
                            // In rate mode ReturnValue is the percentage kept. For 20.00 at 85: 20
                            // − 20 × 0.15 = 17.00. DiscPriceRate keeps the 85.
                            operatePrice = Math.Round(curPrice - curPrice * ((100 - operatePrice) / 100), 2, MidpointRounding.AwayFromZero);
                        }
                        // Rounding follows sRoundType. HalfUp uses GetRoundValue, and Round45
                        // rounds to cents away from zero. Truncated floors to cents (17.239 →
                        // 17.23, but -17.231 → -17.24). Any other type leaves the value unrounded.
                        if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.HalfUp)
                        {
                            operatePrice = CommonSales.GetRoundValue(operatePrice);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round45)
                        {
                            operatePrice = Math.Round(operatePrice, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Truncated)
                        {
                            operatePrice = Math.Floor(operatePrice * 100) / 100;
                        }
                        decimal temp = 0.00M;
                        // SingleDiscAmt is the old minus the new amount, e.g. 20.00 − 17.00 =
                        // 3.00. With quantity 2 the per-unit discount is 1.500 and the unit price
                        // is 8.50. Both are absolute values, and the unit price is written to all
                        // four price fields.
                        obj.SingleDiscAmt = Math.Round(curPrice - operatePrice, 2);
                        obj.SingleDiscPrice = Math.Abs(Math.Round(obj.SingleDiscAmt / (obj.SalesQty * 1.0M), 3));
                        temp = Math.Abs(Math.Round(operatePrice / (obj.SalesQty * 1.0M), 2));
                        obj.SellingPrice = temp;
                        obj.SalesPrice = temp;
                        obj.OrgSalesPrice = temp;
                        obj.ShopSalesPrice = temp;
                        // The line stops being a scale-barcode line. If the amount changed,
                        // OrgSalesAmt stores the new amount and ElecBarItem is set, so later
                        // repricing and discounts read it as the line amount.
                        obj.ElecBarItem = false;
                        obj.ElecBar = false;
                        obj.OrgSalesAmt = 0.00M;
                        if (curPrice != operatePrice)
                        {
                            obj.OrgSalesAmt = operatePrice;
                            obj.ElecBarItem = true;
                        }
                        // A non-zero per-unit discount is recorded as a SalesPromMaster entry. Its
                        // id is a new GUID, its code is prefixed "SingleDisAmt", and its lineNo is
                        // one past the existing count. discountAmt holds the per-unit value.
                        if (obj.SingleDiscPrice != 0)//单品优惠
                        {
                            obj.MarkOfPrice = true;

                            string strguid = Guid.NewGuid().ToString();
                            SalesPromMaster salesPromMaster = new SalesPromMaster()
                            {
                                campaignId = strguid,
                                campaignCode = "SingleDisAmt" + strguid,
                                campaignName = "单品优惠",
                                limitDateRange = 0,
                                limitCustQty = 0,
                                campaignType = "",
                                salesDate = obj.SalesDate,
                                salesQty = obj.SalesQty,
                                itemId = obj.ItemId,
                                itemCode = obj.ItemCode,
                                itemName = obj.ItemName,
                                discountAmt = obj.SingleDiscPrice,
                                lineNo = obj.SalesPromList.Count + 1
                            };
                            obj.SalesPromList.Add(salesPromMaster);
                        }
                        DailyOperateLog.SaveOpeLog(OptLogType.PriceChange.GetHashCode().ToString()
                        , String.Format("商品:{0}[{1}],原价格:{2},优惠后价格:{3},优惠方式:{4}(0:金额,1:比率,2:优惠金额),行号:{5}", obj.ItemName, obj.ItemCode, curPrice, operatePrice, FDis.IsDiscountAmt, obj.LineNo)
                        , null, BaseForm.strauthorizer);
                        BaseForm.strauthorizer = String.Empty;
                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(obj, DrasaRia.Common.DjStrLocation.SaleList.GetHashCode().ToString());
                    }
                    else
                    {
                        // In mode 3, with NoCateDisCountCoverage "1", lines that already carry a
                        // positive single discount or IsDiscount are skipped.
                        foreach (var m in FDis.SalesDetailItemList)
                        {
                            if (SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage == "1" && (m.SingleDiscAmt > 0 || m.IsDiscount))//非打折商品开启分类折扣覆盖
                            {
                                continue;
                            }
                            // ReturnValue is read again on each pass because operatePrice is
                            // overwritten with the computed amount. Every line in this path is
                            // treated as a rate.
                            operatePrice = FDis.ReturnValue;
                            curPrice = Math.Round(m.RetailPrice * m.SalesQty, 3);
                            if (m.ElecBarItem && m.OrgSalesAmt != 0 && m.SingleDiscAmt == 0)
                            {
                                curPrice = m.OrgSalesAmt;
                            }
                            m.SpecialLimit = false;
                            CommonSales.ClearSalesByProm(m);
                            //参与优惠计算

                            m.IsDiscPrice = true;
                            m.DiscPriceRate = operatePrice;
                            // This is the same rate formula as in the single-line path, applied to
                            // this line's own amount.
                            operatePrice = Math.Round(curPrice - curPrice * ((100 - operatePrice) / 100), 2, MidpointRounding.AwayFromZero);

                            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.HalfUp)
                            {
                                operatePrice = CommonSales.GetRoundValue(operatePrice);
                            }
                            else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round45)
                            {
                                operatePrice = Math.Round(operatePrice, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Truncated)
                            {
                                operatePrice = Math.Floor(operatePrice * 100) / 100;
                            }
                            decimal temp = 0.00M;
                            m.SingleDiscAmt = Math.Round(curPrice - operatePrice, 2);
                            m.SingleDiscPrice = Math.Abs(Math.Round(m.SingleDiscAmt / (m.SalesQty * 1.0M), 3));
                            temp = Math.Abs(Math.Round(operatePrice / (m.SalesQty * 1.0M), 2));
                            m.SellingPrice = temp;
                            m.SalesPrice = temp;
                            m.OrgSalesPrice = temp;
                            m.ShopSalesPrice = temp;
                            m.ElecBarItem = false;
                            m.ElecBar = false;
                            m.OrgSalesAmt = 0.00M;
                            if (curPrice != operatePrice)
                            {
                                m.OrgSalesAmt = operatePrice;
                                m.ElecBarItem = true;
                            }
                            // Unlike the single-line path, the business log, operation log and
                            // overlay are written here only for lines that got a non-zero per-unit
                            // discount.
                            if (m.SingleDiscPrice != 0)//单品优惠
                            {
                                m.MarkOfPrice = true;
                                string strguid = Guid.NewGuid().ToString();
                                SalesPromMaster salesPromMaster = new SalesPromMaster()
                                {
                                    campaignId = strguid,
                                    campaignCode = "SingleDisAmt" + strguid,
                                    campaignName = "单品优惠",
                                    limitDateRange = 0,
                                    limitCustQty = 0,
                                    campaignType = "",
                                    salesDate = m.SalesDate,
                                    salesQty = m.SalesQty,
                                    itemId = m.ItemId,
                                    itemCode = m.ItemCode,
                                    itemName = m.ItemName,
                                    discountAmt = m.SingleDiscPrice,
                                    lineNo = m.SalesPromList.Count + 1
                                };
                                m.SalesPromList.Add(salesPromMaster);
                                TLog.Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, m.ItemName, m.ItemCode, curPrice, operatePrice));
                                DailyOperateLog.SaveOpeLog(OptLogType.PriceChange.GetHashCode().ToString()
                                , String.Format("商品:{0}[{1}],原价格:{2},优惠后价格:{3},优惠方式:{4}(0:金额,1:比率,2:优惠金额),行号:{5}", m.ItemName, m.ItemCode, curPrice, operatePrice, FDis.IsDiscountAmt, m.LineNo)
                                , null, BaseForm.strauthorizer);
                                BaseForm.strauthorizer = String.Empty;
                                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(m, DrasaRia.Common.DjStrLocation.SaleList.GetHashCode().ToString());
                            }
                        }

                    }
                    // Promotions are recomputed for the whole cart after either path.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Discount);
                }
            }
            txtKeyWord.Focus();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtnDelClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Common.Voice.DelectVoice();
            }
            // Staff without AbridgedQuantity must pass the delete-detail rule. Staff with
            // CutQuantity must also pass STOCK_ITEM_REDUCTION, and a failure there returns without
            // refocusing.
            if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity && !GetStaffRule(BaseForm.Authorize.OPe_DeleteSalesDetail, StaffCode))
            {
                txtKeyWord.Focus(); return;
            }
            if (SysConfig.GetInstance().G_LoginStaff.CutQuantity)
            {
                if (!(GetStaffRule(BaseForm.Authorize.STOCK_ITEM_REDUCTION, StaffCode))) {
                    return;
                }
            }
            // A confirmation is asked only when IsDelSalesItem is on.
            if (SysConfig.GetInstance().SysINIData.IsDelSalesItem && DrasaRiaMessageBox.ShowConfirmMsg("是否删除?", "删除提示") == DialogResult.No)
            {
                txtKeyWord.Focus(); return;
            }
            UCFreshSalesRow CurSalesRow = this.UcFreshSalesRowList.CurrentSalesRow;
            if (CurSalesRow != null) {
                // The button is disabled during deletion so a quick second press is not handled
                // while the row is removed.
                this.BtnDel.Enabled = false; //防连续触发两次
                DelSalesItem(CurSalesRow);
                this.BtnDel.Enabled = true;
            }
           
            txtKeyWord.Focus();
        }

        private void DelSalesItem(UCFreshSalesRow CurSalesRow)
        {
            if (CurSalesRow != null)
            {
                isDel = true;
                // The line is captured before its row is removed so it can still be logged and
                // passed to the overlay.
                SalesDetailMaster sd = CurSalesRow.SalesItem;
                this.UcFreshSalesRowList.RemoveSalesRow(CurSalesRow);
                // When no row controls remain, BtnUpClick is called. Otherwise the last visible
                // row decides: its LineNo equals the page size, or the remaining count divides
                // evenly by the page size. For example, with page size 8 and 16 lines left, 16 % 8
                // == 0 calls BtnUpClick.
                if (this.UcFreshSalesRowList.Controls.Count == 0)
                {
                    BtnUpClick(null, null);
                }
                else if (this.UcFreshSalesRowList.Controls.Count > 0)
                {
                    var s = (UCFreshSalesRow) this.UcFreshSalesRowList.Controls[this.UcFreshSalesRowList.Controls.Count-1];
                    if (s != null && s.SalesItem!=null) {
                        int no = s.SalesItem.LineNo;
                        int pagesize = GetPageSize();
                        if (no == pagesize)
                        {
                            BtnUpClick(null, null);
                        }
                        else if (this.UcFreshSalesRowList.SalesItemList.Count % pagesize == 0) {
                            BtnUpClick(null, null);
                        }
                    }
                }
                // The form's CurrentSalesRow is resynced from the list before promotions are
                // recomputed without the removed line.
                CurrentSalesRow = this.UcFreshSalesRowList.CurrentSalesRow;
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Delete);
                // The removed line is sent to the overlay at the SaleLists location and logged
                // with its retail price, quantity and line number.
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sd, DrasaRia.Common.DjStrLocation.SaleLists.GetHashCode().ToString());
                DailyOperateLog.SaveOpeLog(OptLogType.DeleteSale.GetHashCode().ToString()
                    , String.Format("商品:{0}[{1}],零售价格:{2},数量:{3},行号:{4}", sd.ItemName, sd.ItemCode, sd.RetailPrice, sd.SalesQty, sd.LineNo)
                    , null, BaseForm.strauthorizer);
                BaseForm.strauthorizer = String.Empty;
            }
        }
    }
}
