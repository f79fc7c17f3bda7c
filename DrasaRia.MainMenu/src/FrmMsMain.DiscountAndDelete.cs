/*
 * Handles cart-level actions on the main sales form: clearing the whole sale, rebuilding a
 * suspended sale into the row list, applying single-item or list-wide discounts through
 * FrmDiscount, deleting the current row, and counting suspended sale files. The methods share
 * UcMsSalesRowList as the cart, SalesMode for sale or return, StaffCode and the strauthorizer
 * field; each logging step passes strauthorizer to DailyOperateLog and then empties it. Discount
 * and delete change the row data first, then call CommonSales.RefreshAllSalesByProm so promotions
 * are recomputed from the changed rows. Each action also writes an overlay record through
 * ComPrintDjStr.DjStrOverlay with its own operation code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.ItemManageUI;
using System.Web;
using System.Web.Script.Serialization;
using System.IO.Compression;
using System.Web.Security;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using FrmHelper;
using Newtonsoft.Json;
using DrasaRia.ManageUI;
using Aliyun.OSS;
namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// Clears the whole cart. When rows exist, staff with BulkCancel only confirm, and others
        /// must pass the ClearSales authorisation. Either way the clear is logged, the customer
        /// display is emptied and the sale is finished through SalesCompleteByClear(true). With an
        /// empty cart the same completion runs without any check or log. Table info is cleared and
        /// focus returns to the keyword box in both cases.
        /// </summary>
        private void BtnCancelSalesClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")//播放声音
            {
                Voice.CancelSalesVoice();
            }
            //有商品的情况下
            if (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0)
            {

                //清空整张单据时的授权
                if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                {
                    // Staff with bulk-cancel rights still confirm before clearing. Staff without
                    // it need an authorisation instead.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除全部商品.", "清空购物车") == DialogResult.No)
                    {
                        // Answering No leaves the cart untouched and only returns focus to the
                        // input box.
                        txtKeyWord.Focus();
                        return;
                    }
                    //保存日志(取消整张单据)
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "2", null, null);
                    TLog.Log.SaveLogByBusiness(string.Format("清空购物车 操作人员:{0}", StaffCode));
                    // The whole SalesItemList is passed, so the log records every removed row.
                    // strauthorizer is cleared right after, so the authoriser name is attached to
                    // this entry only.
                    DailyOperateLog.SaveOpeLog("7", string.Empty, UcMsSalesRowList.SalesItemList, strauthorizer);
                    strauthorizer = string.Empty;
                }
                //删除未付款的商品时的授权
                else if (!SysConfig.GetInstance().G_LoginStaff.BulkCancel) //无授员权 登录授予  //1.删除未付款商品 多个未付款 只要有一个的商品授权就可以
                {
                    // A false result from GetStaffRule (authorisation refused or cancelled) leaves
                    // the cart as it was.
                    if (!GetStaffRule(Authorize.ClearSales, StaffCode))
                    {
                        txtKeyWord.Focus();
                        return;
                    }
                    //保存日志(取消整张单据)
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "2", null, null);
                    TLog.Log.SaveLogByBusiness(string.Format("清空购物车 操作人员:{0}", StaffCode));
                    DailyOperateLog.SaveOpeLog("7", string.Empty, UcMsSalesRowList.SalesItemList, strauthorizer);
                    strauthorizer = string.Empty;
                }

                //清空而不是结算以及点餐的清空条件下
                if (SysConfig.GetInstance().SysINIData.SecondScreenType == "0")
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.ClearItem();
                    }
                }
                else
                {
                    if (SysConfig.G_frmHorizontalScreen != null)
                    {
                        //清空副屏展示信息
                        SysConfig.G_frmHorizontalScreen.ClearControlData();
                    }
                }

                SalesCompleteByClear(true);
            }
            else
            {
                SalesCompleteByClear(true);
            }
            // Table info is cleared even when the cart was already empty.
            ClearTableInfo(true);
            txtKeyWord.Focus();
        }
        /// <summary>
        /// Rebuilds a suspended sale: customer, sale status, sales mode and rows all come from obj,
        /// and then the restore is written to the overlay and the daily log. SaleStatus "S" gives
        /// ADD and anything else gives Return. The result is copied into CommonParam, so both
        /// holders agree.
        /// </summary>
        private void RestoreSuspend(SalesCommonMaster obj)
        {
            SelectedCustomer = CommonSales.GetSuspendCust(obj);
            UcCustomer.SetCustData(SelectedCustomer);
            SysConfig.GetInstance().G_SalesStatusEnum = obj.objSalesH.SaleStatus == "S" ? SalesStatusEnum.ADD : SalesStatusEnum.Return;
            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            // SalesType "S" or "W" switches to sales mode and "R" to return mode. Any other type
            // leaves SalesMode as it was before the restore.
            if (obj.objSalesH.SalesType == "S" || obj.objSalesH.SalesType == "W")
            {
                SalesMode = true;
            }
            if (obj.objSalesH.SalesType == "R")
            {
                SalesMode = false;
            }
            SysConfig.GetInstance().SalesMode = SalesMode;
            if (obj.lstSalesDetail != null)
            {
                // Null entries in lstSalesDetail are skipped. Each other row is appended through
                // AddSalesItem with true as its second argument, and txtKeyWord is cleared after
                // each row.
                foreach (var item in obj.lstSalesDetail)
                {
                    if (item != null)
                    {
                        var uc = new UCMsSalesRow();
                        uc.SetDataSource(item);
                        UcMsSalesRowList.AddSalesItem(item, true);
                        txtKeyWord.Text = string.Empty;
                    }
                }
            }
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "5", obj.objSalesH, null);
            DailyOperateLog.SaveOpeLog("14", string.Empty, obj.lstSalesDetail, strauthorizer);
            strauthorizer = string.Empty;
        }
        /// <summary>
        /// Applies a single-item discount to the current row, or a rate discount to a list of rows,
        /// through FrmDiscount. Guards stop on head-store price control, no current row, rows
        /// without VIP price, time-limited promotion rows, the IC-card discount setting,
        /// electronic-barcode rows whose MeasureFlag is not "Z" or "S", a failed CheckCurrentItem,
        /// and an empty authority list. On OK, the prices and promotion records of the affected
        /// rows are rewritten.
        /// </summary>
        private void BtnDiscountClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }

            HiddenFrmKeyword();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")//播放声音
            {
                Voice.DiscountVoice();
            }
            txtKeyWord.Focus();

            var CurSalesRow = UcMsSalesRowList.CurrentSalesItem;
            // With no row selected the click ends without a message.
            if (CurSalesRow == null) return;
            //1、判断当前行商品是否为VIP价
            if (!CurSalesRow.EnjoyVIPPrice)
            {
                DrasaRiaMessageBox.ShowMsg("商品不可打折.");
                return;
            }
            if (CurSalesRow.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.ICCard)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }

            // An electronic-barcode row can only be discounted when its MeasureFlag is "Z" or "S";
            // otherwise the click returns silently. A discount sets ElecBar to false, so this
            // check no longer blocks that row afterwards.
            if (CurSalesRow.ElecBar && !CurSalesRow.MeasureFlag.Equals("Z") && !CurSalesRow.MeasureFlag.Equals("S"))
            {
                return;
            }
            //2、允许修改
            var errMsg = "";
            if (!CommonSales.CheckCurrentItem(out errMsg, CurSalesRow, "", BtnOperateType.Discount)) //金额存在错误则显示错误提示信息
            {
                if (!String.IsNullOrEmpty(errMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(errMsg);
                }
                return;
            }
            int isAllItem = 0;
            // A null or empty list from GetAuthority ends the click without a message.
            List<DictionaryEntry> list = CommonSales.GetAuthority(StaffCode, "SingleDiscount", false, "");
            if (list == null || list.Count <= 0)
            {
                return;
            }
            isAllItem = 1;
            // This is the base amount for the discount: RetailPrice × SalesQty kept to 3 places,
            // for example 3.99 × 1.235 = 4.92765 → 4.928. An electronic-barcode row that holds a
            // stored OrgSalesAmt and no single discount yet uses that stored amount instead.
            decimal itemTtlSalesAmt = decimal.Round(CurSalesRow.RetailPrice * CurSalesRow.SalesQty, 3);
            if ((CurSalesRow.ElecBarItem == true) && (CurSalesRow.OrgSalesAmt != 0) && CurSalesRow.SingleDiscAmt == 0m)
            {
                itemTtlSalesAmt = CurSalesRow.OrgSalesAmt;
            }
            Decimal DiscValue = new decimal(0, 0, 0, false, 2);
            List<SalesDetailMaster> discountableRows = new List<SalesDetailMaster>();
            // Every ElecBarItem row is left out of the candidate rows for the dialog. A row
            // qualifies when IsEnjoyVIPPrice is "1", or when IsNdisAlChangePrice is on and either
            // CateDisCoverage is off or the row has no earlier single or other discount. Rows
            // discounted earlier have ElecBarItem set to true below, so they drop out of this
            // list.
            foreach (SalesDetailMaster item in UcMsSalesRowList.SalesItemList.FindAll(s => s.ElecBarItem != true))
            {
                if (item.IsEnjoyVIPPrice == "1" || (SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice && (!SysConfig.GetInstance().SysINIData.CateDisCoverage || (item.SingleDiscAmt == 0 && !item.IsDiscount))))
                {
                    discountableRows.Add(item);
                }
            }
            using (FrmDiscount frm = new FrmDiscount("单品优惠", itemTtlSalesAmt, false, isAllItem))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.TTLNoDiscountValue = new decimal(0, 0, 0, false, 2);
                //传入修改的当前商品
                frm.CurrentSalesDetail = CurSalesRow;
                frm.SalesDetailItemList = discountableRows;
                frm.DicAuthority = list;
                frm.ShowDialog();
                //3、确认修改调用单品优惠方法 
                if (frm.DialogResult == DialogResult.OK)
                {
                    //返回折扣
                    int isDiscAmt = frm.IsDiscountAmt;
                    // IsDiscountAmt 3 applies the rate to the list the dialog returns. Values 0, 1
                    // and 2 change only the current row: 1 treats ReturnValue as a percentage
                    // rate, and 0 and 2 take it as the row's new total.
                    if (isDiscAmt != 3)
                    {
                        CurSalesRow.SpecialLimit = false;//设置成非特价
                        DiscValue = frm.ReturnValue;
                        //金额
                        if (isDiscAmt == 0 || isDiscAmt == 2)
                        {
                            // In return mode amounts are negative, so the entered amount is
                            // negated. If OrgSalesAmt already holds exactly that amount, the click
                            // ends here with the row unchanged and no promotion refresh.
                            if (!SalesMode)
                            {
                                DiscValue = -DiscValue;
                            }
                            if (CurSalesRow.OrgSalesAmt != 0 && CurSalesRow.OrgSalesAmt == DiscValue)
                            {
                                return;
                            }
                        }
                        // Define3 is blanked only for rows that were time-limited. IsLimitItem is
                        // then cleared, and ClearSalesByProm removes the row's existing promotion
                        // data before the new price is set.
                        if (CurSalesRow.IsLimitItem)
                        {
                            CurSalesRow.Define3 = "";
                        }
                        CurSalesRow.IsLimitItem = false;
                        CommonSales.ClearSalesByProm(CurSalesRow);
                        //比率
                        if (isDiscAmt == 1)
                        {
                            CurSalesRow.IsDiscPrice = true;
                            CurSalesRow.DiscPriceRate = DiscValue;
                            // A rate is turned into the new total as base − base × (100 − rate) /
                            // 100, rounded half away from zero. For example, base 50 with rate 80
                            // gives 50 − 50 × 0.2 = 40.00. The rate itself is kept in
                            // DiscPriceRate.
                            DiscValue = decimal.Round(itemTtlSalesAmt - itemTtlSalesAmt * ((100 - DiscValue) / 100), 2, MidpointRounding.AwayFromZero);
                        }
                        //直接将金额格式化
                        if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Integer)
                        {
                            // With integer rounding, the new total goes through GetRoundValue.
                            DiscValue = CommonSales.GetRoundValue(DiscValue);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Decimal2)
                        {
                            DiscValue = decimal.Round(DiscValue, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Decimal1)
                        {
                            // This branch cuts the value to two places toward negative infinity,
                            // for example 12.349 → 12.34 and −12.341 → −12.35.
                            DiscValue = Math.Floor(DiscValue * 100) / 100;
                        }
                        decimal diffQty = new decimal(0, 0, 0, false, 2);
                        //总金额 - 折扣金额
                        CurSalesRow.SingleDiscAmt = decimal.Round(itemTtlSalesAmt - DiscValue, 2);
                        CurSalesRow.SingleDiscPrice = Math.Abs(decimal.Round((CurSalesRow.SingleDiscAmt / (CurSalesRow.SalesQty *
                                                                              1.0m)), 3));//单品优惠单价
                        diffQty = Math.Abs(decimal.Round((DiscValue / (CurSalesRow.SalesQty * 1.0m)), 2));
                        CurSalesRow.SellingPrice = diffQty;//更新销售单价 
                        CurSalesRow.SalesPrice = diffQty; //更新实售单价 
                        CurSalesRow.OrgSalesPrice = diffQty;//更新商品原单价,
                        CurSalesRow.ShopSalesPrice = diffQty;
                        CurSalesRow.ElecBarItem = false;
                        CurSalesRow.ElecBar = false;
                        // OrgSalesAmt is reset to 0.00 and then, when the new total differs from
                        // the base, set to the new total with ElecBarItem true. SingleDiscAmt is
                        // then non-zero, so a later discount of this row starts again from
                        // RetailPrice × SalesQty and does not stack on the new total.
                        CurSalesRow.OrgSalesAmt = new decimal(0, 0, 0, false, 2);
                        if (itemTtlSalesAmt != DiscValue)
                        {
                            CurSalesRow.OrgSalesAmt = DiscValue;
                            CurSalesRow.ElecBarItem = true;
                        }
                        // A non-zero per-unit discount also sets MarkOfPrice and adds a "单品优惠"
                        // SalesPromMaster entry. The entry takes a fresh GUID as its id and code
                        // suffix, and its lineNo follows on from the row's existing promotion
                        // entries.
                        if (CurSalesRow.SingleDiscPrice != 0)
                        {
                            CurSalesRow.MarkOfPrice = true;
                            var promGuid = Guid.NewGuid().ToString();
                            SalesPromMaster promMaster = new SalesPromMaster
                            {
                                campaignId = promGuid,
                                campaignCode = "SingleDisAmt" + promGuid,
                                campaignName = "单品优惠",
                                limitDateRange = 0,
                                limitCustQty = 0,
                                campaignType = "",
                                salesDate = CurSalesRow.SalesDate,
                                salesQty = CurSalesRow.SalesQty,
                                itemId = CurSalesRow.ItemId,
                                itemCode = CurSalesRow.ItemCode,
                                itemName = CurSalesRow.ItemName,
                                discountAmt = CurSalesRow.SingleDiscPrice,
                                lineNo = CurSalesRow.SalesPromList.Count + 1
                            };
                            CurSalesRow.SalesPromList.Add(promMaster);
                        }
                        // The business log and the daily log both record the base and new totals.
                        // strauthorizer is cleared after the daily log, and the row is then
                        // written to the overlay with code "6".
                        TLog.Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, CurSalesRow.ItemName, CurSalesRow.ItemCode, itemTtlSalesAmt.ToString(), DiscValue.ToString()));
                        DailyOperateLog.SaveOpeLog("9", string.Format("商品:{0}[{1}],原价格:{2},优惠后价格:{3},优惠方式:{4}(0:金额,1:比率,2:优惠金额),行号:{5}", CurSalesRow.ItemName, CurSalesRow.ItemCode, itemTtlSalesAmt, DiscValue, isDiscAmt, CurSalesRow.LineNo), null, strauthorizer);
                        strauthorizer = string.Empty;
                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(CurSalesRow, "6", null, null);
                    }
                    else if (isDiscAmt == 3)
                    {
                        // Iterates the list as the dialog leaves it in SalesDetailItemList. With
                        // NoCateDisCountCoverage set to "1", rows that already carry a single
                        // discount above 0 or IsDiscount are skipped. Otherwise every row in the
                        // list is discounted again.
                        foreach (SalesDetailMaster item in frm.SalesDetailItemList)
                        {
                            if (SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage != "1" || (item.SingleDiscAmt <= 0 && !item.IsDiscount))
                            {
                                // DiscValue is reloaded from ReturnValue for each row, because the
                                // previous pass overwrote it with that row's computed total.
                                // Without this reload, the second row would use an amount as its
                                // rate.
                                DiscValue = frm.ReturnValue;
                                itemTtlSalesAmt = decimal.Round(item.RetailPrice * item.SalesQty, 3);
                                if ((item.ElecBarItem == true) && (item.OrgSalesAmt != 0) && item.SingleDiscAmt == 0m)
                                {
                                    itemTtlSalesAmt = item.OrgSalesAmt;
                                }
                                //2、操作处理
                                item.SpecialLimit = false;//设置成非特价
                                CommonSales.ClearSalesByProm(item);
                                //比率
                                item.IsDiscPrice = true;
                                item.DiscPriceRate = DiscValue;
                                // Uses the same rate formula and rounding choices as the
                                // single-row path, applied with each row's own base amount.
                                DiscValue = decimal.Round(itemTtlSalesAmt - itemTtlSalesAmt * ((100 - DiscValue) / 100), 2, MidpointRounding.AwayFromZero);
                                //直接将金额格式化
                                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Integer)
                                {
                                    DiscValue = CommonSales.GetRoundValue(DiscValue);
                                }
                                else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Decimal2)
                                {
                                    DiscValue = decimal.Round(DiscValue, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Decimal1)
                                {
                                    DiscValue = Math.Floor(DiscValue * 100) / 100;
                                }
                                decimal diffQty = new decimal(0, 0, 0, false, 2);
                                //总金额 - 折扣金额
                                item.SingleDiscAmt = decimal.Round(itemTtlSalesAmt - DiscValue, 2);
                                item.SingleDiscPrice = Math.Abs(decimal.Round((item.SingleDiscAmt / (item.SalesQty *
                                                                               1.0m)), 3));//单品优惠单价
                                diffQty = Math.Abs(decimal.Round((DiscValue / (item.SalesQty * 1.0m)), 2));
                                item.SellingPrice = diffQty;//更新销售单价 
                                item.SalesPrice = diffQty; //更新实售单价 
                                item.OrgSalesPrice = diffQty;//更新商品原单价,
                                item.ShopSalesPrice = diffQty;
                                item.ElecBarItem = false;
                                item.ElecBar = false;
                                item.OrgSalesAmt = new decimal(0, 0, 0, false, 2);
                                if (itemTtlSalesAmt != DiscValue)
                                {
                                    item.OrgSalesAmt = DiscValue;
                                    item.ElecBarItem = true;
                                }
                                // Only rows whose per-unit discount is non-zero get the promotion
                                // entry, the two log entries and the overlay write. A row with a
                                // zero result is repriced without any record.
                                if (item.SingleDiscPrice != 0)
                                {
                                    item.MarkOfPrice = true;
                                    var promGuid = Guid.NewGuid().ToString();
                                    SalesPromMaster promMaster = new SalesPromMaster
                                    {
                                        campaignId = promGuid,
                                        campaignCode = "SingleDisAmt" + promGuid,
                                        campaignName = "单品优惠",
                                        limitDateRange = 0,
                                        limitCustQty = 0,
                                        campaignType = "",
                                        salesDate = item.SalesDate,
                                        salesQty = item.SalesQty,
                                        itemId = item.ItemId,
                                        itemCode = item.ItemCode,
                                        itemName = item.ItemName,
                                        discountAmt = item.SingleDiscPrice,
                                        lineNo = item.SalesPromList.Count + 1
                                    };
                                    item.SalesPromList.Add(promMaster);
                                    TLog.Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, item.ItemName, item.ItemCode, itemTtlSalesAmt.ToString(), DiscValue.ToString()));
                                    DailyOperateLog.SaveOpeLog("9", string.Format("商品:{0}[{1}],原价格:{2},优惠后价格:{3},优惠方式:{4}(0:金额,1:比率,2:优惠金额),行号:{5}", item.ItemName, item.ItemCode, itemTtlSalesAmt, DiscValue, isDiscAmt, item.LineNo), null, strauthorizer);
                                    strauthorizer = string.Empty;
                                    // The receipt line is written for the item in this loop,
                                    // once for each discounted item.
                                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(item, "6", null, null);
                                }
                            }
                        }
                    }
                    // Runs after either path on OK, unless the early return above was taken, so
                    // promotions for the selected customer are recalculated from the new prices.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Discount);
                }
            }
            txtKeyWord.Focus();
        }


        /// <summary>
        /// 删除当前商品行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtnDelClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")//播放声音
            {
                Voice.DelectVoice();
            }
            // Staff with AbridgedQuantity delete directly. Others must pass the DelSaleItem
            // authorisation, and a refusal stops the click.
            if (!SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity && !GetStaffRule(DrasaRia.BaseForm.Authorize.DelSaleItem, StaffCode))
            {
                return;
            }
            // The confirmation is asked only when IsDelSalesItem is set in the INI settings.
            if (SysConfig.GetInstance().SysINIData.IsDelSalesItem && DrasaRiaMessageBox.ShowConfirmMsg("是否删除?", "删除提示") == DialogResult.No) return;
            var uc = UcMsSalesRowList.CurrentUcSalesRow;
            if (uc != null)
            {
                // BtnDel stays disabled while DelSalesItem runs, including any modal dialog it
                // opens, and is enabled again afterwards.
                BtnDel.Enabled = false;
                DelSalesItem(uc);
                BtnDel.Enabled = true;
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="CurSalesRow"></param>
        private void DelSalesItem(UCMsSalesRow CurSalesRow)
        {

            // Removes one row, pages the list back when needed, recalculates promotions and logs
            // the deletion. When the cart becomes empty, it then settles the table session
            // according to its type. isDel is set before any of this work.
            if (CurSalesRow == null) return;
            isDel = true;
            SalesDetailMaster DelItem = CurSalesRow.SalesItem;

            //如果是赠品，需要扣掉  
            if (SalesMode && !string.IsNullOrEmpty(DelItem.presentItemJson))
            {
                // In sales mode, a row that carries presentItemJson is handled entirely by
                // PosFSDeleteSalesRow. This method then returns without paging, promotion refresh
                // or logging.
                PosFSDeleteSalesRow(DelItem);
                return;
            }
            //移除商品项
            UcMsSalesRowList.RemoveUCSalesRow(CurSalesRow);
            //商品项内容全部为空(移除),并且当前页不是第一页则再执行一次上翻操作
            if (UcMsSalesRowList.Controls.Count == 0)
            {
                BtnUpClick(null, null);                         //当移除一行后一页没有数据时，删除按钮无操作，增加一个上翻
            }
            //移除的商品行号为当前页的最后一行，则再上翻一页   -----现在存在1页25行，第一页行号为1-24，最后一行为24，，执行上翻会上翻2条的情况(上翻1次就可以)
            else if (UcMsSalesRowList.Controls.Count > 0)
            {
                //取当前页的最后一行商品的行号是否为当前页的最后一行号，,如果是，则上翻一行
                var lastUcSalesRow = (UCMsSalesRow)UcMsSalesRowList.Controls[UcMsSalesRowList.Controls.Count - 1];
                if (lastUcSalesRow != null && lastUcSalesRow.SalesItem != null)
                {
                    var lastLineNo = lastUcSalesRow.SalesItem.LineNo;
                    // GetPageSize returns rows per page, despite the variable name. For example,
                    // with a page size of 25, a last visible LineNo of 25 pages up once; failing
                    // that, 50 remaining rows (50 % 25 = 0) also page up once.
                    var curPageNo = GetPageSize();
                    if (lastLineNo == curPageNo)
                    {
                        BtnUpClick(null, null);
                    }
                    //取移除后总的商品数量 能整除页号，则再上翻一行
                    else if (UcMsSalesRowList.SalesItemList.Count % curPageNo == 0)
                    {
                        BtnUpClick(null, null);
                    }
                }
            }
            // Taken after removal and paging, so it points at the row the list now selects.
            CurrentUcSalesRow = UcMsSalesRowList.CurrentUcSalesRow;

            // Promotions are recalculated with the DelRow operation type before the overlay and
            // logs. The removed row's data still comes from DelItem, which was captured before
            // removal.
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true,BtnOperateType.DelRow); 
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(DelItem, "1", null, null);
            TLog.Log.SaveLogByBusiness(string.Format("删除商品 操作人员:{0}; 商品条码:{1}-商品名称{2}-行号:{3}.", StaffCode, DelItem.ItemCode, DelItem.ItemName, DelItem.LineNo));
            DailyOperateLog.SaveOpeLog("1", string.Format("商品:{0}[{1}],零售价格:{2},数量:{3},行号:{4}", DelItem.ItemName, DelItem.ItemCode, DelItem.RetailPrice, DelItem.SalesQty, DelItem.LineNo), null, strauthorizer);
            strauthorizer = string.Empty;
            // What happens to an empty cart depends on TableParam. Open and remark tables end the
            // sale with SalesCompleteByClear(false) and no table clearing. For shop tables a
            // dialog decides: OK with CloseTable clears the table and the sale, any other OK keeps
            // both, and a cancel falls through with nothing more done.
            if (UcMsSalesRowList.SalesItemList == null || UcMsSalesRowList.SalesItemList.Count == 0)
            {
                if (TableParam != null)
                {
                    //如果是餐台第一笔的话
                    if (TableParam.TableType == TableTypes.OpenTable || TableParam.TableType == TableTypes.Remark)
                    {
                        TableBtnShow(false);
                        //清空餐台
                        SalesCompleteByClear(false);
                    }
                    else if(TableParam.TableType == TableTypes.Shop)
                    {
                        var frm = new FrmTableDeleteAddMsgBox();
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowInTaskbar = false;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            if (frm.TableType == TableTypes.CloseTable)
                            {
                                ClearTableInfo(true);
                                TableBtnShow(false);
                                SalesCompleteByClear(true);
                            }
                            return;
                        }
                    }
                    else if (TableParam.TableType == TableTypes.OrderTake)
                    {
                        // Yes keeps the order-taking table and the empty cart. No clears the table
                        // and completes the sale.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("您清空了购物车，是否继续消费", "清空提示") == DialogResult.Yes)
                        {
                            return;
                        }
                        ClearTableInfo(true);
                        TableBtnShow(false);
                        SalesCompleteByClear(true);
                    }
                }
                else
                {
                    // Without a table only the table buttons are hidden; the empty sale is not
                    // completed here.
                    TableBtnShow(false);
                }
            }
        }

        /// <summary>
        /// Counts suspended sales as ".bat" files, matched without regard to case, in the top level
        /// of the suspend directory, and returns the count as text: three such files give "3". A
        /// missing directory, or any exception while listing, gives "0".
        /// </summary>
        public string UpdateSuspendQty()
        {
            string curStr = string.Empty;

            try
            {
                List<SalesCommonMaster> suspendSalesList = new List<SalesCommonMaster>();
                string dir = Utils.GetSuspendDir();

                if (!Directory.Exists(dir))
                {
                    return "0";
                }

                List<FileInfo> fileNameList = new List<FileInfo>();
                foreach (string file in Directory.GetFiles(dir))
                {
                    if (file.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                    {
                        fileNameList.Add(new FileInfo(file));
                    }
                }

                // The UCSuspendCancel instance is created but not used by the count.
                UCSuspendCancel frmN = new UCSuspendCancel(StaffCode);
                int qty = fileNameList.Count;
                curStr = qty.ToString();
            }
            catch { return "0"; }

            return curStr;
        }
    }
}
