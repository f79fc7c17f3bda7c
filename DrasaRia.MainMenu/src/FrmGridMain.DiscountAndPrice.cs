/*
 * Handles the main sales screen's keypad actions that change the cart: adding a scanned item as an
 * ordinary product, opening the system management form after a permission check, applying a
 * single-item or all-lines discount, and changing a line's price or quantity. The two price
 * handlers share one path: read the cart list behind bsSalesDetail, take the first selected grid
 * row as an index into it, run a chain of guard checks, show a modal dialog, then rewrite the
 * price fields of SalesDetailMaster. After a change they call CommonSales.RefreshAllSalesByProm so
 * cart-wide promotions are recomputed from the new prices. Each logged price change passes
 * BaseForm.strauthorizer to the operation log and then clears it, so the next logged change does
 * not carry that authorizer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using Newtonsoft.Json;


namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        /// <summary>
        /// Logs that the keyword text did not match the configured scale-barcode rule, then adds
        /// objItem through ScanSKU as a regular product; objItem.ItemCode is read first, so objItem
        /// must not be null.
        /// </summary>
        private void AddShoppingCart(string strItem, ItemMaster objItem)
        {
            Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, objItem.ItemCode));
            //前台商品
            this.ScanSKU(objItem);

            // Clearing and refocusing the keyword box readies it for the next scan.
            this.txtKeyword.Text = string.Empty;
            this.txtKeyword.Focus();
        }

        #region 系统管理按钮事件(功能键小键盘的9)
        /// <summary>
        /// 系统管理按钮事件(功能键小键盘的9)
        /// </summary>
        private void ManageForm()
        {
            // Stays empty when the logged-in staff member has management permission; it is filled
            // only when another user authorizes through the verify dialog.
            String strStaffCode = "";
            // An IsMangePerm value of 0 means no permission; the user may then decline or
            // authorize as someone else.
            if (SysConfig.GetInstance().G_LoginStaff.IsMangePerm == 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，是否选择其他用户?", "用户选择提示") == DialogResult.No)
                {
                    return;
                }

                // ReturnStaffCode is read inside the using block, before the dialog is disposed.
                using (FrmVerifyLogin fVerLogin = new FrmVerifyLogin("用户授权", Authorize.Manage))
                {
                    fVerLogin.StartPosition = FormStartPosition.CenterScreen;
                    fVerLogin.TopMost = true;
                    fVerLogin.ShowDialog();

                    // Any result other than OK cancels the whole action and returns focus to the
                    // keyword box.
                    if (fVerLogin.DialogResult != DialogResult.OK)
                    {
                        this.txtKeyword.Focus();
                        return;
                    }

                    strStaffCode = fVerLogin.ReturnStaffCode;
                }
            }

            // The main form stays hidden while the management form runs modally; it is shown again
            // after ShowDialog returns.
            this.Hide();
            bool isneedInit = false;

            // frmSys is kept in a field and reused across calls, so it is built only on the first
            // call or when it has to be rebuilt.
            if (this.frmSys == null)
            {
                this.frmSys = new ManageUI.FrmSys(strStaffCode);
                isneedInit = true;
            }

            if (isneedInit)
            {
                if (!string.IsNullOrEmpty(strStaffCode))
                {
                    this.frmSys.Dispose();
                    this.frmSys = new ManageUI.FrmSys(strStaffCode);
                }

                // The management form is placed at the origin and sized to the primary screen's
                // working area, so it fills the screen minus the taskbar.
                this.frmSys.StartPosition = FormStartPosition.Manual;
                this.frmSys.Location = new System.Drawing.Point(0, 0);

                int swidth = Screen.PrimaryScreen.WorkingArea.Width;
                int sheight = Screen.PrimaryScreen.WorkingArea.Height;

                this.frmSys.Size = new System.Drawing.Size(swidth, sheight);
            }
            else
            {
                // A cached form is reused as is when the current user has permission; when another
                // user authorized, it is disposed and rebuilt with that staff code so the form
                // does not keep the earlier user.
                if (!string.IsNullOrEmpty(strStaffCode))
                {
                    this.frmSys.Dispose();
                    this.frmSys = new ManageUI.FrmSys(strStaffCode);
                    this.frmSys.StartPosition = FormStartPosition.Manual;
                    this.frmSys.Location = new System.Drawing.Point(0, 0);
                    int swidth = Screen.PrimaryScreen.WorkingArea.Width;
                    int sheight = Screen.PrimaryScreen.WorkingArea.Height;

                    this.frmSys.Size = new System.Drawing.Size(swidth, sheight);
                }
            }

            // Blocks until the management form closes or hides itself.
            this.frmSys.ShowDialog();
            this.Enabled = true;   // as in FrmMain: Mono's ShowDialog leaves the forms disabled while FrmSys only hides
            this.frmSys.Activate();
            this.Visible = true;
            this.Activate();
            this.txtKeyword.Focus();
        }
        #endregion

        #region 单品优惠按钮事件(功能键小键盘的3)
        /// <summary>
        /// 单品优惠按钮事件(功能键小键盘的3)
        /// </summary>
        private void DiscountBySingle()
        {
            HiddenFrmKeyword();
            // The direct cast throws if the data source holds another type; the selected row index
            // is later used as a list index, so grid rows must follow list order.
            List<SalesDetailMaster> listSaleDetail = (List<SalesDetailMaster>)this.bsSalesDetail.DataSource;

            if (listSaleDetail == null)
            {
                return;
            }
            // With no selected row the action ends without a message.
            if (this.dgvSales.SelectedRows.Count <= 0)
            {
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.DiscountVoice();
            }

            // Only the first selected row is used, even when several are selected.
            int curRowIndex = this.dgvSales.SelectedRows[0].Index;

            if (curRowIndex < 0)
            {
                return;
            }

            SalesDetailMaster curSales = listSaleDetail[curRowIndex];
            if (curSales == null)
            {
                return;
            }
            //电子条码
            if (curSales.ElecBar && !curSales.MeasureFlag.Equals("Z") && !curSales.MeasureFlag.Equals("S"))
            {
                return;
            }
            if (curSales.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                this.txtKeyword.Focus();
                return;
            }

            string strMsg;
            // CheckCurrentItem blocks the discount by returning false; its message is shown only
            // when one was given.
            if (!CommonSales.CheckCurrentItem(out strMsg, curSales, "", BtnOperateType.Discount))
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                }

                return;
            }

            // Only lines with IsEnjoyVIPPrice "1" can get a single-item discount here.
            if (curSales.IsEnjoyVIPPrice != "1")
            {
                DrasaRiaMessageBox.ShowMsg("商品不可打折.");
                return;
            }
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.不和储值支付方式合并打折)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }

            int iDiscountType = 0;
            // Fetches the current staff member's "SingleDiscount" rights; a null or empty list
            // ends the action silently, otherwise the list goes to the dialog.
            List<DictionaryEntry> dic = CommonSales.GetAuthority(this.StaffCode, "SingleDiscount");
            if (dic == null || dic.Count <= 0)
            {
                return;
            }

            iDiscountType = 1;

            // The base amount is retail price times quantity to 3 decimals, e.g. 12.50 × 3 =
            // 37.500. A line priced earlier (ElecBarItem with a stored OrgSalesAmt and no single
            // discount yet) uses its stored amount instead.
            decimal oldTtoTaoValue = decimal.Round(curSales.RetailPrice * curSales.SalesQty, 3);
            if (curSales.ElecBarItem && curSales.OrgSalesAmt != 0 && curSales.SingleDiscAmt == 0)
            {
                oldTtoTaoValue = curSales.OrgSalesAmt;
            }

            decimal decSetValue = 0.00M;

            List<SalesDetailMaster> listSalesDetailMaster = new List<SalesDetailMaster>();

            // Builds the candidate lines for the all-lines option: lines with no promotion entries
            // whose retail price is not locked in by SpecialLimit.
            listSalesDetailMaster = listSaleDetail.FindAll(p => (p.SalesPromList == null || p.SalesPromList.Count == 0) && (!p.SpecialLimit || p.RetailPrice != p.ShopSalesPrice));
            // Keeps VIP-eligible lines; when IsNdisAlChangePrice is on, it also keeps other lines,
            // though with CateDisCoverage on only those without a prior single discount or
            // IsDiscount flag.
            listSalesDetailMaster = listSalesDetailMaster.FindAll(p => p.IsEnjoyVIPPrice == "1" || (SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice && (!SysConfig.GetInstance().SysINIData.CateDisCoverage || (p.SingleDiscAmt == 0 && p.IsDiscount == false))));
            // The dialog gets the base amount; after OK, IsDiscountAmt picks the mode and
            // ReturnValue holds either a new line amount or a percentage rate.
            using (FrmDiscount frm = new FrmDiscount("单品优惠", oldTtoTaoValue, false, iDiscountType))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.TTLNoDiscountValue = 0.00M;
                frm.CurrentSalesDetail = curSales;
                frm.SalesDetailItemList = listSalesDetailMaster;
                frm.DicAuthority = dic;

                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    // Modes 0 and 2 give a new total amount, 1 a rate in percent, 3 a rate for
                    // every candidate line; any unknown value is handled like 0 to 2.
                    int iDiscResult = frm.IsDiscountAmt;
                    switch (iDiscResult)
                    {
                        case 0:         //直接赠送一个金额数值
                        case 1:         //设定一个折扣率
                        case 2:         //优惠金额
                        default:

                            curSales.SpecialLimit = false;
                            // For modes 0 and 2 this is the new line total; for mode 1 it is the
                            // rate until it is converted below.
                            decSetValue = frm.ReturnValue;

                            //如果没有优惠金额 直接退出
                            if (iDiscResult == 0 || iDiscResult == 2)
                            {
                                //开单情况下应收金额不用转负数   退货情况下应收金额要转负数
                                if (!SalesMode)
                                {
                                    decSetValue = -decSetValue;
                                }
                                // When the new amount equals the line's stored amount, nothing
                                // changes and the method returns before the promotion refresh and
                                // the refocus.
                                if (curSales.OrgSalesAmt != 0 && curSales.OrgSalesAmt == decSetValue)
                                {
                                    return;
                                }
                            }

                            if (curSales.IsLimitItem)
                            {
                                curSales.Define3 = "";
                            }
                            //清除会员权益
                            curSales.IsLimitItem = false;
                            CommonSales.ClearSalesByProm(curSales, 0.00M, null);

                            if (iDiscResult == 1)
                            {
                                curSales.IsDiscPrice = true;
                                // DiscPriceRate keeps the raw rate before decSetValue is replaced
                                // by the discounted amount.
                                curSales.DiscPriceRate = decSetValue;
                                //应收金额 = 原应收金额 - （原应收金额 * (100 - 折扣)） 
                                decSetValue = decimal.Round(oldTtoTaoValue - (oldTtoTaoValue * ((100M - decSetValue) / 100M)), 2, MidpointRounding.AwayFromZero);

                            }

                            // The configured rounding mode applies to every mode: one branch
                            // defers to GetRoundValue, one rounds half away from zero (30.125 →
                            // 30.13), one floors to cents (30.129 → 30.12, but −30.125 → −30.13);
                            // any other mode leaves the value unchanged.
                            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.不四舍五入也不分)
                            {
                                decSetValue = CommonSales.GetRoundValue(decSetValue);
                            }
                            else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.四舍五入到分)
                            {
                                decSetValue = Math.Round(decSetValue, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.直接截取到分)
                            {
                                decSetValue = Math.Floor(decSetValue * 100M) / 100M;
                            }

                            decimal newMoney = 0.00M;
                            // The discount is the base minus the new total, e.g. 37.50 − 30.00 =
                            // 7.50; the per-unit discount 7.50 / 3 = 2.500 is stored as an
                            // absolute value so it can follow later quantity changes. A zero
                            // SalesQty would throw DivideByZeroException.
                            curSales.SingleDiscAmt = decimal.Round((oldTtoTaoValue - decSetValue), 2);
                            //保证数量变化时候折扣
                            curSales.SingleDiscPrice = Math.Abs(decimal.Round((curSales.SingleDiscAmt / (curSales.SalesQty * 1.0M)), 3));

                            // The unit price is the absolute new total per unit, rounded to cents,
                            // e.g. 30.00 / 3 = 10.00; all four price fields below get this one
                            // value.
                            newMoney = Math.Abs(decimal.Round((decSetValue / (curSales.SalesQty * 1.0M)), 2));

                            curSales.SellingPrice = newMoney;
                            curSales.SalesPrice = newMoney;
                            curSales.OrgSalesPrice = newMoney;
                            curSales.ShopSalesPrice = newMoney;
                            curSales.ElecBarItem = false;
                            curSales.ElecBar = false;
                            // OrgSalesAmt is reset and then stores the exact new total whenever it
                            // differs from the base, because unit price × quantity can drift after
                            // rounding (10.00 / 3 = 3.33, and 3.33 × 3 = 9.99); ChangePrice later
                            // reads it as the line total when ElecBarItem is set.
                            curSales.OrgSalesAmt = 0.00M;
                            if (oldTtoTaoValue != decSetValue)
                            {
                                curSales.OrgSalesAmt = decSetValue;
                                curSales.ElecBarItem = true;
                            }
                            // A promotion record is added only for a nonzero per-unit discount; it
                            // gets a fresh GUID as id, a "SingleDisAmt"-prefixed code, and a line
                            // number one past the list's current count.
                            if (curSales.SingleDiscPrice != 0)
                            {
                                curSales.MarkOfPrice = true;
                                string guid = System.Guid.NewGuid().ToString();
                                SalesPromMaster spm = new SalesPromMaster
                                {
                                    campaignId = guid,
                                    campaignCode = "SingleDisAmt" + guid,
                                    campaignName = "单品优惠",
                                    limitDateRange = 0,
                                    limitCustQty = 0,
                                    campaignType = "",
                                    salesDate = curSales.SalesDate,
                                    salesQty = curSales.SalesQty,
                                    itemId = curSales.ItemId,
                                    itemCode = curSales.ItemCode,
                                    itemName = curSales.ItemName,
                                    discountAmt = curSales.SingleDiscPrice,
                                    lineNo = curSales.SalesPromList.Count + 1
                                };
                                curSales.SalesPromList.Add(spm);

                                //保存日志
                                DailyOperateLog.SaveOpeLog("9", string.Format("商品:{0}[{1}],原价格:{2},优惠后价格:{3},优惠方式:{4}(0:金额,1:比率,2:优惠金额),行号:{5}"
                                    , curSales.ItemName, curSales.ItemCode, oldTtoTaoValue, decSetValue, iDiscResult, curSales.LineNo), null, BaseForm.strauthorizer);

                                // Clearing the authorizer right after the log stops the next
                                // logged change from inheriting it.
                                BaseForm.strauthorizer = string.Empty;
                                Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", this.StaffCode, curSales.ItemName, curSales.ItemCode, oldTtoTaoValue, decSetValue));
                            }

                            // In this branch the overlay runs for the line even when no discount
                            // record was added; in the all-lines branch it runs only for lines
                            // that got one.
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(curSales, "6", null, null);

                            break;
                        // Applies the returned rate to each line in the dialog's candidate list,
                        // using the same percentage, rounding and price-field logic as mode 1.
                        case 3:         //全部打折

                            foreach (var item in frm.SalesDetailItemList)
                            {
                                // With NoCateDisCountCoverage "1", lines that already carry a
                                // positive single discount or the IsDiscount flag are left
                                // untouched.
                                if (SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage == "1" && (item.SingleDiscAmt > 0 || item.IsDiscount))
                                {
                                    continue;
                                }
                                // Reloaded each pass because the previous iteration overwrote
                                // decSetValue with that line's discounted amount.
                                decSetValue = frm.ReturnValue;

                                // Each line's base is recomputed from its own retail price and
                                // quantity, or its stored amount, as in the single-line case.
                                oldTtoTaoValue = decimal.Round(item.RetailPrice * item.SalesQty, 3);
                                if (item.ElecBarItem && item.OrgSalesAmt != 0 && item.SingleDiscAmt == 0)
                                {
                                    oldTtoTaoValue = item.OrgSalesAmt;
                                }
                                item.SpecialLimit = false;
                                CommonSales.ClearSalesByProm(item, 0.00M, null);
                                item.IsDiscPrice = true;
                                item.DiscPriceRate = decSetValue;

                                //应收金额 = 原应收金额 - （原应收金额 * (100 - 折扣)） 
                                decSetValue = decimal.Round(oldTtoTaoValue - (oldTtoTaoValue * ((100M - decSetValue) / 100M)), 2, MidpointRounding.AwayFromZero);

                                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.不四舍五入也不分)
                                {
                                    decSetValue = CommonSales.GetRoundValue(decSetValue);
                                }
                                else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.四舍五入到分)
                                {
                                    decSetValue = Math.Round(decSetValue, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.直接截取到分)
                                {
                                    decSetValue = Math.Floor(decSetValue * 100M) / 100M;
                                }

                                decimal newMoney2 = 0.00M;
                                // Same arithmetic as the single-line branch: discount = base − new
                                // total, per-unit discount to 3 decimals, unit price to cents.
                                item.SingleDiscAmt = decimal.Round((oldTtoTaoValue - decSetValue), 2);
                                //保证数量变化时候折扣
                                item.SingleDiscPrice = Math.Abs(decimal.Round((item.SingleDiscAmt / (item.SalesQty * 1.0M)), 3));

                                newMoney2 = Math.Abs(decimal.Round((decSetValue / (item.SalesQty * 1.0M)), 2));

                                item.SellingPrice = newMoney2;
                                item.SalesPrice = newMoney2;
                                item.OrgSalesPrice = newMoney2;
                                item.ShopSalesPrice = newMoney2;
                                item.ElecBarItem = false;
                                item.ElecBar = false;
                                item.OrgSalesAmt = 0.00M;
                                if (oldTtoTaoValue != decSetValue)
                                {
                                    item.OrgSalesAmt = decSetValue;
                                    item.ElecBarItem = true;
                                }
                                // Lines whose per-unit discount rounds to zero get no promotion
                                // record, log entries or overlay.
                                if (item.SingleDiscPrice != 0)
                                {
                                    item.MarkOfPrice = true;
                                    string guid = System.Guid.NewGuid().ToString();
                                    SalesPromMaster spm = new SalesPromMaster
                                    {
                                        campaignId = guid,
                                        campaignCode = "SingleDisAmt" + guid,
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
                                    item.SalesPromList.Add(spm);

                                    Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", this.StaffCode, item.ItemName, item.ItemCode, oldTtoTaoValue, decSetValue));
                                    //保存日志
                                    DailyOperateLog.SaveOpeLog("9", string.Format("商品:{0}[{1}],原价格:{2},优惠后价格:{3},优惠方式:{4}(0:金额,1:比率,2:优惠金额),行号:{5}"
                                        , item.ItemName, item.ItemCode, oldTtoTaoValue, decSetValue, iDiscResult, item.LineNo), null, BaseForm.strauthorizer);
                                    BaseForm.strauthorizer = string.Empty;

                                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(item, "6", null, null);
                                }
                            }
                            break;
                    }

                    #region 重新刷新优惠信息
                    // Every OK result reaches this refresh, which recomputes promotions for the
                    // whole cart with the selected customer before the row is selected again by
                    // its old index.
                    CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.Discount, true);
                    this.dgvSales.Rows[curRowIndex].Selected = true;
                    #endregion

                }
            }

            this.txtKeyword.Focus();
        }
        #endregion

        #region 改价按钮事件(功能键小键盘的4)
        /// <summary>
        /// 改价按钮事件(功能键小键盘的4)
        /// </summary>
        private void ChangeByPrice()
        {
            HiddenFrmKeyword();
            List<SalesDetailMaster> listSaleDetail = (List<SalesDetailMaster>)this.bsSalesDetail.DataSource;

            if (listSaleDetail == null)
            {
                return;
            }
            if (this.dgvSales.SelectedRows.Count <= 0)
            {
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.UpPriceVoice();
            }

            int curRowIndex = this.dgvSales.SelectedRows[0].Index;
            if (curRowIndex < 0)
            {
                return;
            }

            // This handler, unlike the discount path, does not check the line for null before
            // reading its fields.
            SalesDetailMaster curSales = listSaleDetail[curRowIndex];

            // The line must be VIP-eligible unless IsNdisAlChangePrice allows price changes on
            // other lines.
            if (curSales.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            {
                DrasaRiaMessageBox.ShowMsg("商品不可打折,请到其他->参数设置->\r\n基础参数设置->开启[非打折商品允许改价]");
                return;
            }
            if (curSales.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                this.txtKeyword.Focus();
                return;
            }

            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.不和储值支付方式合并打折)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }
            //电子条码
            if (curSales.ElecBar && !curSales.MeasureFlag.Equals("Z") && !curSales.MeasureFlag.Equals("S"))
            {
                return;
            }

            string strMsg;
            // CheckCurrentItem runs with the ChangePrice operation type; a false result ends the
            // action.
            if (!CommonSales.CheckCurrentItem(out strMsg, curSales, "价格", BtnOperateType.ChangePrice))
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                }

                return;
            }

            //销售活动赠送的商品不可修改单价及数量
            if (curSales.FreeGoods && !string.IsNullOrEmpty(curSales.GroupId))
            {
                return;
            }

            // A null or empty list of "Price" rights ends the action with no message.
            List<DictionaryEntry> dic = CommonSales.GetAuthority(this.StaffCode, "Price");
            if (dic == null || dic.Count <= 0)
            {
                return;
            }
            string strUpdateNum = "修改商品数量，单价-" + curSales.ItemName;

            // The current line total is the stored amount when one exists, otherwise shop price ×
            // quantity, e.g. 10.00 × 3 = 30.00.
            decimal Ttoo = 0;
            if (curSales.ElecBarItem && curSales.OrgSalesAmt != 0)
            {
                Ttoo = curSales.OrgSalesAmt;
            }
            else
            {
                Ttoo = curSales.ShopSalesPrice * curSales.SalesQty;
            }

            // The old price, quantity and option list are kept for ChangeCurrentSales, the change
            // check on the option list and the logs.
            decimal oldPrice = curSales.ShopSalesPrice;
            decimal oldQty = curSales.SalesQty;
            List<StoreDictItemMaster> oldLstDicItem = curSales.LstDicItem;
            using (DrasaRia.FrmDiscountDetail frm = new DrasaRia.FrmDiscountDetail(strUpdateNum, curSales.RetailPrice, curSales.ShopSalesPrice, Ttoo, curSales.SalesQty, false, curSales, dic))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                // The dialog receives the whole cart along with the selected line.
                frm.LstSales = this.G_SaleHGridInfo.SalesItemList;
                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    decimal returnPrice = frm.ReturnPrice;
                    decimal returnQty = frm.ReturnQty;
                    bool blnUpdatePrice = frm.ReturnUpdatePrice;

                    #region 校验修改数量后是否超过库存数量
                    // The stock check runs only in sales mode, for stock-tracked lines (IsStock 1,
                    // item type "G", or a mapped code with stkmapCode "1" and positive
                    // mapCodeQty), and only when selling below stock is not allowed.
                    if (SalesMode)
                    {
                        if ((curSales.IsStock == 1 || curSales.ItemType.Equals("G") || (!string.IsNullOrEmpty(curSales.stkmapCode) && curSales.stkmapCode == "1" && !string.IsNullOrEmpty(curSales.mapCode) && curSales.mapCodeQty > 0))
                        && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            string strTmpMsg;
                            // The cart is deep-cloned so the proposed quantity can be tested with
                            // CompareAllQty without touching the real cart; the Find by id must
                            // match or it throws.
                            List<SalesDetailMaster> tmpSaleSalesItemList = ObjClone<List<SalesDetailMaster>>.DeepClone(this.G_SaleHGridInfo.SalesItemList);
                            tmpSaleSalesItemList.Find(p => p.id == curSales.id).SalesQty = returnQty;
                            if (!CommonSales.CompareAllQty(tmpSaleSalesItemList, SalesMode, out strTmpMsg))
                            {
                                if (!string.IsNullOrEmpty(strTmpMsg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(strTmpMsg);
                                }

                                this.txtKeyword.Focus();
                                return;
                            }
                        }
                    }
                    #endregion
                    // The quantity is negated only after the stock check, which always sees the
                    // positive value entered.
                    if (!SalesMode)
                    {
                        returnQty = -returnQty;
                    }
                    curSales.Define3 = frm.ReturnReMark;
                    curSales.DynamicAttrList = frm.ReturnDynamicAttrList;
                    if (frm.ReturnDynamicAttrList != null && frm.ReturnDynamicAttrList.Count > 0)
                    {
                        curSales.Define5 = CommonSales.GetDynamicAttr(null, frm.ReturnDynamicAttrList);
                    }
                    curSales.LstDicItem = frm.TransDicItem;
                    // List does not override Equals, so this flags a recalculation whenever the
                    // dialog returns a different list instance.
                    curSales.AginCalcDicItem = (!object.Equals(oldLstDicItem, curSales.LstDicItem));
                    // For this trade type, any selected salespeople clear the line's bonus and
                    // then each adds a bonus through CalcTravelagencyBonus.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.TaGuan)
                    {
                        if (frm.LstSalesman != null && frm.LstSalesman.Count > 0)
                        {
                            curSales.TsBonus = null;
                            frm.LstSalesman.ForEach(delegate (StaffMaster t)
                            {
                                CommonSales.CalcTravelagencyBonus(curSales, t.Id);
                            });
                        }
                    }

                    // A false result rebinds the grid and ends without the overlay or logs;
                    // batch-tracked lines are still marked and promotions refreshed first.
                    if (!CommonSales.ChangeCurrentSales(curSales, oldPrice, oldQty, returnPrice, returnQty, blnUpdatePrice))
                    {
                        if ((curSales.LstBatchs != null) && (curSales.LstBatchs.Count) > 0)
                        {
                            curSales.AginCalcBatch = true;
                            CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.ChangePrice, true);
                        }
                        this.bsSalesDetail.ResetBindings(false);
                        this.txtKeyword.Focus();
                        return;
                    }

                    //批次处理
                    if ((curSales.LstBatchs != null) && (curSales.LstBatchs.Count > 0))
                    {
                        curSales.AginCalcBatch = true;
                        CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.ChangePrice, true);
                        this.txtKeyword.Focus();
                        return;
                    }
                    // For mapped lines the minimum package quantity follows the new quantity, e.g.
                    // 2 × 6 = 12; a null mapCodeQty counts as 0.
                    if (curSales.mapCodeQty != 0 && ( curSales.stkmapCode ?? "" ).Equals("1"))
                    {
                        curSales.minPgQty = returnQty * ( curSales.mapCodeQty ?? 0 );
                    }

                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(curSales, "6", null, null);
                    // The log reads quantity and price from the line after ChangeCurrentSales has
                    // updated it, so it records the new values next to the saved old ones.
                    Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.", this.StaffCode, curSales.ItemName, curSales.ItemCode, oldQty, oldPrice, curSales.SalesQty, curSales.ShopSalesPrice));
                    //保存日志
                    DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},新价格:{3},原数量:{4},修改后数量:{5},行号:{6}"
                        , curSales.ItemName, curSales.ItemCode, oldPrice, curSales.ShopSalesPrice, oldQty, curSales.SalesQty, curSales.LineNo), null, BaseForm.strauthorizer);
                    BaseForm.strauthorizer = string.Empty;
                    #region 重新刷新优惠信息
                    // The final refresh lets cart-wide promotions react to the new price and
                    // quantity.
                    CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.ChangePrice, true);
                    #endregion
                }
            }
        }
        #endregion
    }
}
