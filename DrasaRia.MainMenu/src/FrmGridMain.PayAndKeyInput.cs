/*
 * Handles the checkout-side input of a point-of-sale grid form: cancelling a whole sale, starting
 * payment, entering no-barcode amounts, scanning keywords, looking up a member customer and
 * opening points exchange. Pressing Enter on an empty keyword box or an empty no-code box calls
 * BtnPayClick. BtnPayClick checks stock, the total's size and its sign against SalesMode, and may
 * rewrite special-promotion lines. It then shows FrmPay; on OK it copies the dialog's results into
 * form fields, clears the sale and may start a background upload thread. Customer lookup runs from
 * the vip box key events through TxtVipKeyUp, CustKeyUp and QueryCust to ShowCustInfo, which
 * reprices every line for the chosen customer. PayIsBegin, SelectedCustomer, accessType, the ts
 * timestamp pair and the shared CommonSales stock list are state shared across these paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.SysManageUI;
using System.Threading;
using DrasaRia.TData;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        #region xx

        #region 取消销售
        private void BtnCancelSales_Click(object sender, EventArgs e)
        {
            // The shared stock list is cleared before anything else, even when the grid is empty
            // and nothing else happens.
            CommonSales.GetInstance().LstItemStock.Clear();
            // The grid's binding source holds the current sale lines. With a null or empty list,
            // the handler only returns focus to the keyword box.
            List<SalesDetailMaster> lstSalesDetail = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")//取消设置播放的声音
                {
                    DrasaRia.Common.Voice.CancelSalesVoice();//播放声音
                }
                // A staff member with BulkCancel needs only a confirmation; anyone else must pass
                // GetStaffRule with Authorize.Delete. Both branches log operation "7" with
                // strauthorizer and then reset strauthorizer to empty, so the next logged
                // operation does not carry the same authorizer.
                if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除全部商品.", "整单取消") == DialogResult.No)
                    {
                        this.txtKeyword.Focus(); return;
                    }
                    DailyOperateLog.SaveOpeLog("7", string.Empty, lstSalesDetail, strauthorizer);
                    strauthorizer = string.Empty;
                    Log.SaveLogByBusiness(string.Format("整单取消 操作人员:{0}", StaffCode)); //记录日志
                }
                else if (!SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                {
                    // If the permission check fails, nothing is logged, printed or cleared, and
                    // the sale stays as it was.
                    if (!GetStaffRule(Authorize.Delete, StaffCode))
                    {
                        this.txtKeyword.Focus(); return;
                    }
                    DailyOperateLog.SaveOpeLog("7", string.Empty, lstSalesDetail, strauthorizer);
                    strauthorizer = string.Empty;
                    Log.SaveLogByBusiness(string.Format("整单取消 操作人员:{0}", StaffCode)); //记录日志
                }
                // The cancel slip is printed from lstSalesDetail before SalesCompleteByClear runs.
                if (SysConfig.GetInstance().SysINIData.PrintCancelOrder == "1")
                {
                    CommonBasePrint.PrintCancelOrder(lstSalesDetail, this.StaffCode);//打印取消单
                }
                SalesCompleteByClear();
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "2");//叠加单据取消标识(取消销售清空此字段)
            }
            this.txtKeyword.Focus();
        }
        #endregion

        #region 结算按钮
        /// <summary>
        /// 开始支付的标识，为了防止支付时连续按付款按钮导致多次打开支付对话框
        /// </summary>
        public bool PayIsBegin { get; set; }
        /// <summary>
        /// PayIsBegin guards against a second click while the dialog is open. It is set just before
        /// FrmPay is created and reset after the dialog closes or in either catch. Early returns
        /// before that point never set it, so they need no reset.
        /// </summary>
        private void BtnPayClick(object sender, EventArgs e)
        {
            if (PayIsBegin)
            {
                return;
            }
            // In practice mode an anchored tip is shown, then a confirmation. Answering No aborts
            // before any store, permission or amount check.
            if (POSPractice)
            {
                FrmHelper.FrmAnchorTips.ShowTips(this.pnlborder, "当前是收银练习模式\n请注意!!!", FrmHelper.AnchorTipsLocation.LEFT_TOP, System.Drawing.Color.FromArgb(237, 122, 37), null, null, 10, 5000);

                if (DrasaRiaMessageBox.ShowConfirmMsg("当前收银练习模式!", "收银练习提示") == DialogResult.No)
                {
                    return;
                }
            }

            // Any store type other than "1" is refused, as is staff without CreateSales. Both
            // refusals happen before the try block, so only focus handling follows.
            if (SysConfig.GetInstance().G_StoreInfo.StoreType != "1") { this.txtKeyword.Focus(); DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单."); return; }
            if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限."); this.txtKeyword.Focus(); return;
            }
            try
            {
                // Passed to FrmPay below; it becomes true only when the special-promotion rewrite
                // produced at least one replacement line.
                bool specialSalesIsOk = false;
                // With no grid info or no lines, only the finally block runs, clearing the
                // scan-customer payment state and refocusing the keyword box.
                if (G_SaleHGridInfo != null && G_SaleHGridInfo.SalesItemList.Count > 0)
                {

                    //判断商品当前销售库存是否大于该商品销售数量
                    if (SuspendStockQtyNotEnough || !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                    {
                        // The stock comparison runs when negative-stock sales are disallowed, or
                        // when SuspendStockQtyNotEnough is still true from an earlier failure. The
                        // flag is cleared first and set again only on failure, so one passing
                        // check clears it.
                        SuspendStockQtyNotEnough = false;
                        string msg;
                        if (!CommonSales.CompareAllQty(G_SaleHGridInfo.SalesItemList, SalesMode, out msg))
                        {
                            SuspendStockQtyNotEnough = true;
                            DrasaRiaMessageBox.ShowMsg(msg); return;
                        }
                    }
                    // The absolute value is used so large refund totals are caught too. For
                    // example, a total of -100000000 has an absolute value of 100000000, which is
                    // at least 99999999, so payment is refused.
                    if (Math.Abs(G_SaleHGridInfo.ShopTTLSalesAmt) >= 99999999)
                    {
                        DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示"); return;
                    }
                    //判断数据是否有效
                    foreach (var v in G_SaleHGridInfo.SalesItemList)
                    {
                        // The first line that fails VerifyAmt stops payment; this method shows no
                        // message of its own for it.
                        if (!CommonSales.VerifyAmt(false, null, v))
                        {
                            return;
                        }
                    }
                    // In sale mode the total must be at least zero; in return mode it must be at
                    // most zero. A zero total passes either check.
                    if (SalesMode)
                    {
                        if (G_SaleHGridInfo.ShopTTLSalesAmt < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("销售金额必须大于等于0.", "收款");//销售单,金额肯定>0 
                            this.txtKeyword.Focus();
                            return;
                        }
                        // The special-promotion pass runs only when IsCloudVer(false) is true and
                        // at least one NoSale promotion applies to the selected customer.
                        List<PromHMaster> lstProm = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.NoSale);
                        if (IsCloudVer(false))
                        {
                            if (lstProm != null && lstProm.Count > 0)
                            {
                                List<CheckPromInfo> lstInfo = new List<CheckPromInfo>();
                                // A replacement needs both a non-empty string returned from the
                                // check and a non-empty lstInfo filled through the ref parameter.
                                if (!string.IsNullOrEmpty(CommonSales.CheckSalesBySpecialProm(G_SaleHGridInfo.SalesItemList, SelectedCustomer, ref lstInfo)))
                                {
                                    if (lstInfo != null && lstInfo.Count > 0)
                                    {
                                        //替换
                                        List<SalesDetailMaster> lstSalesDetail = CommonSales.RefreshSpecialSales(G_SaleHGridInfo.SalesItemList, lstInfo, SelectedCustomer);
                                        if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                                        {
                                            // Each replacement line goes through AddSalesItem with
                                            // false. The later RefreshAllSalesByProm recalculates
                                            // all lines even when no replacement lines were
                                            // produced.
                                            lstSalesDetail.ForEach(p =>
                                            {
                                                AddSalesItem(p, false);
                                            });
                                            specialSalesIsOk = true;
                                        }
                                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.Calculate);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A return order with a positive total would pay money out the wrong way
                        // round, so it is refused here.
                        if (G_SaleHGridInfo.ShopTTLSalesAmt > 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("退货金额必须小于等于0.", "退款");//退货单,金额肯定<=0
                            this.txtKeyword.Focus();
                            return;
                        }
                    }
                    // Marks a successful payment. The change popup is shown only after the dialog
                    // is disposed and PayIsBegin is cleared.
                    bool isPrintAmt = false;
                    try
                    {
                        PayIsBegin = true;
                        // The using block disposes FrmPay when the block exits, including when an
                        // exception is thrown inside it.
                        using (var frm = new FrmPay(SelectedCustomer, G_SaleHGridInfo, this.frmKeyborad, this))
                        {
                            // When the call comes from TXTKeyword_KeyDown or TXTWCode_KeyDown,
                            // sender is a TextBox, so btn is null and only YdpShortcut can select
                            // the Ydp path.
                            var btn = sender as Button;
                            var payCode = txtKeyword.Text.Trim();
                            // The payment-code path needs keyword text of at least 16 numeric
                            // characters and a configured DefaultYdPayCode. If the text passes
                            // here but checkIsMobilePayCode rejects it, nothing is set, and the
                            // Ydp branch below is not tried because it is this test's else.
                            if (!string.IsNullOrEmpty(payCode) && payCode.Length >= 16 && Utils.IsNum(payCode) && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
                            {
                                if (Utils.checkIsMobilePayCode(payCode))
                                {
                                    // The keyword box is emptied so the payment code is not later
                                    // treated as an item keyword.
                                    txtKeyword.Text = string.Empty;
                                    frm.G_FkmCode = payCode;
                                    frm.PayType = YdPayType.PayCode;
                                }
                            }
                            else if ((btn is Button && btn.Name.Equals("BtnYdPay")) || YdpShortcut)
                            {
                                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode) && SysConfig.GetInstance().SysINIData.IsShowYdPay)
                                {
                                    frm.PayType = YdPayType.Ydp;
                                }
                            }
                            // These properties are set before ShowDialog so the payment dialog can
                            // read them while it runs.
                            frm.PaybyCust = true;
                            frm.SpecialSalesIsOk = specialSalesIsOk;
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                // Upload runs only when it is enabled, no data swap is in progress
                                // and the store has a system code. IsBackground lets the process
                                // exit without waiting for the thread.
                                if (SysConfig.GetInstance().IsUploadSalesData && !API.DataSwap.GetInstance().Isswapdata)
                                {
                                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))//门店标识唯一标识
                                    {
                                        ExecuteInfo executeInfo = new ExecuteInfo { Flag = true, ExecuteTime = Utils.CDTToStringByMillisecond, Remark = "非触摸收银后台线程自动上传销售数据" };
                                        Thread threadMessage = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData));
                                        threadMessage.IsBackground = true;
                                        threadMessage.Start(executeInfo);
                                    }
                                }
                                // After a successful payment the stock-shortage flag and the
                                // shared stock list are reset, so the next sale starts clean.
                                SuspendStockQtyNotEnough = false;
                                CommonSales.GetInstance().LstItemStock.Clear();
                                isPrintAmt = true;
                                // The dialog results are copied before SalesCompleteByClear runs.
                                // ReturnSingleAamount uses N2, so a total of 1234.5 becomes
                                // "1,234.50" under a culture with comma grouping.
                                ReturnChangeAmt = frm.ReturnChangeAmt;
                                ReturnSalesNo = frm.ReturnSalesNo;
                                ReturnSalesAmt = frm.ReturnSalesAmt;
                                ReturnSingleAamount = G_SaleHGridInfo.ShopTTLSalesAmt.ToString("N2");

                                if (SysConfig.GetInstance().G_frmSecondScreen != null)
                                {
                                    SysConfig.GetInstance().G_frmSecondScreen.ClearItem(ReturnChangeAmt);
                                }
                                CommonSales.PlayVoice(frm.lstSalesPayReturn);
                                SysConfig.GetInstance().IsRAYKTTime = false;
                                SendHertbeat();
                                CommonSales.OpenDemagnetizing();

                                //本次小票ID
                                string allPartId = frm.ReturnSalesId;

                                // doPrintAmt passes strAmtId to the print form.
                                strAmtId = allPartId;

                                //赋值给属性
                                IsPay = true;
                                ChangeAmt = frm.ReturnChangeAmt;
                                SalesNo = frm.ReturnSalesNo;
                                ReturnSalesAmt = frm.ReturnSalesAmt;
                                // Return orders are logged as operation "10" before the sale is
                                // cleared, while SalesItemList still holds the returned lines.
                                if (!SalesMode)
                                {
                                    DailyOperateLog.SaveOpeLog("10", string.Empty, G_SaleHGridInfo.SalesItemList, strauthorizer);
                                    strauthorizer = string.Empty;
                                }
                                SalesCompleteByClear();
                                // After a completed return the form switches back to sale mode and
                                // rebinds totals, so the next transaction starts as a sale.
                                if (!SalesMode)
                                {
                                    SalesMode = true;
                                    BindTTLSales();
                                }
                                SysConfig.GetInstance().IsOpenJfdx = false;
                            }
                            else
                            {
                                // On cancel or close, SpecialLimit is cleared on every line and
                                // all lines are repriced for the current customer, so the next
                                // payment attempt starts from recalculated prices.
                                SysConfig.GetInstance().IsRAYKTTime = false;
                                SendHertbeat();
                                SysConfig.GetInstance().IsOpenJfdx = false;
                                G_SaleHGridInfo.SalesItemList.ForEach(p =>
                                {
                                    p.SpecialLimit = false;
                                });
                                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Calculate);
                            }
                            // The shared stock list is cleared on both dialog outcomes.
                            CommonSales.GetInstance().LstItemStock.Clear();
                        }
                        lblabnormal.Text = SysConfig.GetInstance().abnormalNumber.ToString();
                        // Cleared here rather than in a finally, so each catch below must also
                        // reset it.
                        PayIsBegin = false;

                        if (isPrintAmt)
                        {
                            // The change popup is modeless and TopMost. With more than one screen
                            // its Location is set 300 pixels right of and below the first screen's
                            // origin; for a first screen at (0,0) that is (300,300).
                            if (SysConfig.GetInstance().SysINIData.IsWGShowZL)
                            {
                                G_frmPayMsg = new FrmPayMsg(ReturnSalesNo, ReturnChangeAmt, ReturnSalesAmt);
                                // 获取屏幕的信息
                                Screen[] screens = Screen.AllScreens;
                                if (screens.Length > 1)
                                {
                                    Point p = new Point(screens[0].Bounds.Location.X + 300, screens[0].Bounds.Location.Y + 300);
                                    //通过指定坐标来设置窗口位置
                                    G_frmPayMsg.Location = p;
                                }
                                else
                                {
                                    G_frmPayMsg.StartPosition = FormStartPosition.CenterScreen;
                                }
                                G_frmPayMsg.TopMost = true;
                                G_frmPayMsg.Show();
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // The inner catch handles failures from the dialog onward; the outer catch
                        // handles earlier ones. Both clear PayIsBegin and show the full exception
                        // text.
                        PayIsBegin = false;
                        DrasaRiaMessageBox.ShowMsg(err.ToString());
                    }
                }
            }
            catch (Exception err)
            {
                PayIsBegin = false;

                DrasaRiaMessageBox.ShowMsg(err.ToString());
            }
            finally
            {
                // The finally block runs on every exit, including the early returns inside the
                // try.
                SysConfig.GetInstance().ClearScanCustChkPay();
                this.txtKeyword.Focus();
            }
        }
      
     

        /// <summary>
        /// 打印小票
        /// </summary>
        private void doPrintAmt()
        {
            // The print form is constructed with strAmtId and disposed at the end of the empty
            // using block; it is never shown here.
            using (FrmCommonPrint printF = new FrmCommonPrint(strAmtId))
            {

            }
        }
        #endregion

        #region 无码录入回车事件
        /// <summary>
        /// 无码录入回车事件 -- 无码录入触发 与扫描录入共用同一焦点去录入
        /// </summary>
        private void TXTWCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is the only key that enters an amount or starts payment; Ctrl+F10 and
            // ControlFocus are handled further down.
            if (e.KeyCode == Keys.Enter)
            {
                // Staff code "1001" is never blocked here. Other staff with
                // RightOfCollectingSilver are refused, and the return skips ControlFocus.
                if (base.StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
                {
                    DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                    return;
                }

                //当输入金额为空，并且按下回车触发付款操作
                string wcode = this.txtWCode.Text.Trim();
                // An empty box means the cashier wants to pay, so Enter falls through to
                // BtnPayClick.
                if (!string.IsNullOrEmpty(wcode))
                {
                    // Focus moves to txtKeyword before the amount is parsed.
                    HiddenFrmKeyword();
                    this.txtKeyword.Focus();

                    //金额转换形态
                    decimal dWcode = 0;
                    // decimal.TryParse accepts a trailing sign, so "5-" parses as -5 and is then
                    // rejected by the range check, not here.
                    if (!decimal.TryParse(wcode, out dWcode))
                    {
                        DrasaRiaMessageBox.ShowMsg("无码商品金额无效.");
                        txtWCode.SelectAll();
                        return;
                    }
                    // decimal.Round defaults to round-half-to-even, so 1.005 becomes 1.00 and
                    // 1.015 becomes 1.02.
                    dWcode = decimal.Round(dWcode, 2);
                    // Both bounds are inclusive, so 0 and 100000 are accepted.
                    if (dWcode < 0 || dWcode > 100000)
                    {
                        DrasaRiaMessageBox.ShowMsg("无码商品金额只允许在[0-100000]之间.");
                        return;
                    }
                    // A fixed-keyword item is fetched. Its retail, VIP and wholesale prices are
                    // overwritten with the typed amount before ScanSKU adds it to the sale.
                    ItemMaster itemMaster = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (itemMaster != null)
                    {
                        itemMaster.RetailPrice = dWcode;
                        itemMaster.VipPrice1 = dWcode;
                        itemMaster.WholePrice1 = dWcode;
                        ScanSKU(itemMaster);
                        //成功后将输入框金额置为空
                        txtWCode.Text = string.Empty;
                        // IsCursorStay keeps focus in the no-code box for entering another amount;
                        // otherwise focus goes back to the keyword box.
                        if (SysConfig.GetInstance().SysINIData.IsCursorStay)
                        {
                            ReturnFocusControl = this.txtWCode;   //设置保留焦点
                        }
                        else
                        {
                            ReturnFocusControl = this.txtKeyword;   //设置保留焦点
                        }
                    }
                    else
                    {
                        // The not-found voice plays only when OpenItemNoExist is "1"; the message
                        // is shown either way.
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            DrasaRia.Common.Voice.ProductNotExist();//商品不存在
                        }
                        DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                    }
                }
                else
                {
                    BtnPayClick(sender, null);
                }
            }
            // Ctrl+F10 is tested on every key, not only after Enter, and ControlFocus runs unless
            // an earlier return skipped it.
            if (e.Control && e.KeyCode == Keys.F10)
            {
                btnVipCust_Click(null, null);
            }
            ControlFocus();
        }
        /// <summary>
        /// 禁止输入特殊字符*+/
        /// </summary>
        private void TxtWCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The asterisk, plus and slash are always swallowed. A minus is swallowed only when
            // the trimmed box is empty, so "12-" can still be typed.
            if ((e.KeyChar.ToString() == "*") || (e.KeyChar.ToString() == "+") || (e.KeyChar.ToString() == "/"))  //其他可能的符号
                e.Handled = true;
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Trim() == "") e.Handled = true;
            int KeyAscii = e.KeyChar;
            // In KeyPress, KeyChar is a character, so codes 37 to 40 swallow '%', '&', an
            // apostrophe and '('.
            if (KeyAscii >= 37 && KeyAscii <= 40)
                e.Handled = true;
        }
        #endregion

        #region 回车录入事件
        /// <summary>
        /// 检索区回车事件
        /// </summary>
        private void TXTKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with text scans an item; Enter on an empty box starts payment, as in the
            // no-code box.
            if (e.KeyCode == Keys.Enter)
            {
                if (!string.IsNullOrEmpty(txtKeyword.Text.Trim()))
                {
                    HiddenFrmKeyword();
                    this.txtKeyword.Focus();
                    SearchByItem();  //回车键触发扫描商品
                    // The box is cleared only after SearchByItem and before BindSalesData.
                    this.txtKeyword.Text = string.Empty;   //清空文本框为下次输入做准备

                    BindSalesData();   //扫描进行商品录入信息

                }
                else
                {
                    BtnPayClick(sender, null);
                }
            }
            if (e.Control && e.KeyCode == Keys.F10)
            {
                btnVipCust_Click(null, null);
            }

            ControlFocus();
        }
        /// <summary>
        /// 禁止输入特殊字符*+/
        /// </summary>
        private void TxtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar.ToString() == "*") || (e.KeyChar.ToString() == "+") || (e.KeyChar.ToString() == "/"))  //其他可能的符号
                e.Handled = true;
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Trim() == "") e.Handled = true;
            int KeyAscii = e.KeyChar;
            if (KeyAscii >= 37 && KeyAscii <= 40)
                e.Handled = true;
            // Any character matching a configured letter custom key is swallowed, and the no-code
            // and vip boxes are emptied.
            if (SysConfig.GetInstance().lstLetterCustomKeys != null && SysConfig.GetInstance().lstLetterCustomKeys.FirstOrDefault(p => p.CustomKey == e.KeyChar.ToString()) != null)
            {
                e.Handled = true;
                this.txtWCode.Text = string.Empty;
                this.txtVip.Text = string.Empty;
            }
        }
        /// <summary>
        /// 会员录入
        /// </summary>
        private void TXTVIP_KeyDown(object sender, KeyEventArgs e)
        {
            // The TextChanged handler is detached on every key down and reattached only for
            // Backspace on non-empty text. Removing a handler that is not attached has no effect.
            this.txtVip.TextChanged -= TxtVipTextChanged;  //回车的时候取消输入文本框输入变动的事件
            string strCustCode = this.txtVip.Text.Trim();
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the key-up logic immediately from key down; the handler is detached
                // only for the duration of that direct call.
                this.txtVip.KeyUp -= TxtVipKeyUp;
                TxtVipKeyUp(sender, e);
                this.txtVip.KeyUp += TxtVipKeyUp;
            }
            if (e.KeyCode == Keys.Back)
            {
                // Backspace on an already empty box calls the TextChanged handler directly with
                // null event args, since the text will not change.
                if (string.IsNullOrEmpty(strCustCode))
                {
                    TxtVipTextChanged(this.txtVip, null);
                }
                else
                {
                    this.txtVip.TextChanged += TxtVipTextChanged;
                }

            }
            if (e.Control && e.KeyCode == Keys.F10)
            {
                btnVipCust_Click(null, null);
            }
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.I)
            {
                btnReadIC.PerformClick();
            }
            ControlFocus();
        }
        private void CustSelect_Click()
        {
            // The current customer is wrapped in a one-element array. The select form is built and
            // TimeQueryClick(1) is called without the form being shown here.
            CustManage.Entity.CustMaster[] lstCustMasters = { SelectedCustomer };
            FrmCustSelect frm = new FrmCustSelect(this.frmKeyborad, accessType, lstCustMasters);
            frm.TimeQueryClick(1);
        }
        private void GetCustSelectTimes()
        {
            // Quick times-card consumption runs only when CustTimeQuickShop is "1".
            // CustTimeQuickShopConfirm "1" adds a confirmation, and No skips it.
            if (SysConfig.GetInstance().SysINIData.CustTimeQuickShop == "1")
            {
                if (SysConfig.GetInstance().SysINIData.CustTimeQuickShopConfirm == "1")
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认快捷消费次卡吗？", "次卡消费") == DialogResult.No)
                    {
                        return;
                    }
                    CustSelect_Click();
                }
                else
                {
                    CustSelect_Click();
                }

            }
        }
        /// <summary>
        /// 顾客信息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowCustInfo(string msg)
        {
            // Calls from a non-UI thread are re-posted through Invoke, so control updates happen
            // on the form's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeCust(ShowCustInfo), msg);
            }
            else
            {
                if (SelectedCustomer != null)
                {
                    // An inactive customer is dropped silently; the message is shown only when no
                    // customer was set on entry. SetCustInfo runs in every case.
                    if (CommonCust.GetCustStatus(SelectedCustomer))
                    {
                        #region 会员折扣，免积分，特价不算
                        // Every line is repriced for the newly selected customer before the vip
                        // box shows the code.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Calculate);
                        #endregion
                        Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", StaffCode, SelectedCustomer.custCode));
                        this.txtVip.Text = SelectedCustomer.custCode;
                        ReturnFocusControl = this.txtKeyword;   //设置保留焦点
                    }
                    else
                    {
                        SelectedCustomer = null;
                    }
                }
                else if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                SetCustInfo();
            }
        }
        private void ComCust_GetServerCustomer(List<CustManage.Entity.CustMaster> ListCusts, int pageCount, string Msg)
        {
            // The handler unsubscribes itself first, so it processes a single server reply.
            comCust.GetServerCustomer -= ComCust_GetServerCustomer;
            if (ListCusts != null && ListCusts.Count > 0)
            {
                // Exactly one match is selected. Several matches replace the message and leave
                // SelectedCustomer as it was; if a customer was already set, ShowCustInfo
                // reprocesses that one and the message is not shown.
                if (ListCusts.Count == 1)
                {
                    SelectedCustomer = ListCusts[0];
                }
                else
                {
                    Msg = "未选择会员信息";
                }
            }
            ShowCustInfo(Msg);
        }

        private void TxtVipKeyUp(object sender, KeyEventArgs e)
        {
            string strCustCode = this.txtVip.Text.Trim();
            // Staff code "1001" skips the typing-gap check and goes straight to the lookup.
            if (base.StaffCode.Equals("1001"))
            {
                CustKeyUp(strCustCode, e, true);
                return;
            }
            if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)   //没有特权
            {
                // With NoCardQueryCust, odd text lengths stamp ts[0] and even lengths stamp ts[1],
                // so consecutive keystrokes land in alternate slots.
                if (strCustCode.Length % 2 != 0)
                {
                    ts[0] = DateTime.Now.Millisecond;   //记录每次录入的时间
                    lblNoCardQuery.Visible = true;
                }
                else
                {
                    ts[1] = DateTime.Now.Millisecond;   //记录每次录入的时间
                    lblNoCardQuery.Visible = true;
                }
                // DateTime.Millisecond wraps every second, so the gap is measured the short way
                // round: a stamp of 995 followed by 5 counts as a 10 ms gap.
                if (strCustCode.Length > 1 && Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                {
                    lblNoCardQuery.Visible = true;
                    txtVip.Text = "";
                    ts[0] = ts[1] = 0;
                    txtVip.Refresh();
                }
                // strCustCode was read before any clearing, so CustKeyUp receives the text as it
                // was when the key was released.
                CustKeyUp(strCustCode, e, false);
                return;

            }
            CustKeyUp(strCustCode, e, true);
        }
        private void CustKeyUp(string strCustCode, KeyEventArgs e, bool isOk)
        {
            // Only Enter triggers a lookup; other keys reaching here do nothing.
            if (e.KeyCode == Keys.Enter)
            {
                if (!isOk)
                {
                    // On the timed path, a trimmed code of exactly one character is cleared
                    // instead of searched.
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        txtVip.Text = "";
                        ts[0] = ts[1] = 0;
                        txtVip.Refresh();
                        return;
                    }
                }
                // strChipCode is emptied so a typed lookup is not treated as a chip read, which
                // would force accurate mode in the cloud branch.
                strChipCode = string.Empty;
                QueryCust(strCustCode); //会员录入进行检索
            }
        }
        private void QueryCust(string strCustCode)
        {
            // An empty code only returns focus to the vip box.
            if (string.IsNullOrEmpty(strCustCode))
            {
                this.txtVip.Focus(); return;
            }
            if (!string.IsNullOrEmpty(strCustCode))
            {
                if (frmKeyborad != null)
                    frmKeyborad.Hide();



                #region 会员重新录入
                if (SelectedCustomer != null)
                {
                    // The comparison ignores case, so entering "ab12" while "AB12" is selected is
                    // refused as a duplicate.
                    if (string.Compare(strCustCode, SelectedCustomer.custCode, true) == 0)
                    {
                        //相同会员不允许重复录入
                        DrasaRiaMessageBox.ShowMsg("请勿重复搜索同一会员！");
                        return;
                    }
                    else
                    {
                        // If the cashier confirms, the current customer is cleared globally and
                        // every line is repriced without a customer before the new lookup runs.
                        if (DrasaRiaMessageBox.ShowConfirmMsg($"您是否取消当前会员[{SelectedCustomer.custCode}]", "取消会员") == DialogResult.No) { return; }
                        SelectedCustomer = null;
                        SysConfig.GetInstance().CurCustMaster = null;
                        //点击其他会员卡 重置所有商品的特价禁止折扣到状态 组合促销参照操作
                        G_SaleHGridInfo.SalesItemList.ForEach(p =>
                        {
                            p.SpecialLimit = false;
                        });
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Calculate);
                    }
                }
                #endregion


                // Query mode starts from comCust's setting. It is forced to "1" for staff other
                // than "1001" who have OnlyAccurateSelectCust or NoCardQueryCust.
                string accurateQuery = comCust.AccurateQuery;
                if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
                {
                    accurateQuery = "1";
                }
                if (!string.IsNullOrEmpty(StaffCode) && !string.IsNullOrEmpty(StaffCode) && StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    accurateQuery = "1";
                }
                // The mode text is used only for the log. Mode "1" logs card-exact, "2" logs card
                // or phone exact, and anything else logs fuzzy.
                string strAccurate = "模糊查询";
                if (accurateQuery == "1")
                {
                    strAccurate = "卡号精准查询";
                }
                if (accurateQuery == "2")
                {
                    strAccurate = "卡号|电话精准查询";
                }
                Log.SaveLogByBusiness(string.Format("工号：{0}，查询条件：{2}， 按：{1}，会员信息！", StaffCode, strAccurate, strCustCode));
                string msg = "";
                // Without a store system code, only the local database is searched.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    accessType = AccessType.LocalDB;
                    comCust.GetCustDataForLocal(strCustCode, accurateQuery, ref msg);
                    SelectedCustomer = comCust.SelectCustMaster;
                    SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                    ShowCustInfo(msg);
                }
                else if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    accessType = AccessType.Cloud;
                    if (!string.IsNullOrEmpty(strChipCode))
                    {
                        // A chip read always uses accurate mode "1".
                        accurateQuery = "1";
                    }
                    // accessType is passed by ref and may come back as LocalDB. That value is what
                    // offers the offline search below when no customer was found.
                    SelectedCustomer = comCust.GetCustomerForCloud(strCustCode, accurateQuery, strChipCode, ref msg, ref accessType);
                    SysConfig.GetInstance().CurCustMaster = comCust.SelectCustMaster;
                    if (SelectedCustomer == null)
                    {
                        #region 云库未查询到会员，查询本地会员

                        if (accessType == AccessType.LocalDB)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(msg + "\r\n是否查询离线会员？", "错误提示") == DialogResult.No)
                            {
                                SelectedCustomer = null;
                                SysConfig.GetInstance().CurCustMaster = null;
                            }
                            else
                            {
                                comCust.GetCustDataForLocal(strCustCode, accurateQuery, ref msg);
                                SelectedCustomer = comCust.SelectCustMaster;
                                SysConfig.GetInstance().CurCustMaster = comCust.SelectCustMaster;
                                if (SelectedCustomer != null)
                                {
                                    // A successful offline match clears the cloud error text, so
                                    // ShowCustInfo shows no message.
                                    msg = "";
                                }
                            }

                        }

                        #endregion
                        ShowCustInfo(msg);
                    }
                    else
                    {
                        ShowCustInfo(msg);
                        // Quick times-card consumption is offered only after a cloud lookup that
                        // found a customer.
                        GetCustSelectTimes();
                    }
                }

            }
        }

        private void TxtVip_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the no-code and keyword boxes, without the custom-key check.
            if ((e.KeyChar.ToString() == "*") || (e.KeyChar.ToString() == "+") || (e.KeyChar.ToString() == "/"))  //其他可能的符号
                e.Handled = true;
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Trim() == "") e.Handled = true;
            int KeyAscii = e.KeyChar;
            if (KeyAscii >= 37 && KeyAscii <= 40)
                e.Handled = true;
        }
        #endregion
        #endregion

        /// <summary>
        /// 积分兑换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExchange_Click(object sender, EventArgs e)
        {
            // Any open change popup is closed first. With no customer selected, GetCustMaster is
            // called with the ExChange handler instead of opening the exchange form.
            ClosePayMsg();
            if (SelectedCustomer == null)
            {
                GetCustMaster(UChandler.ExChange);
            }
            else
            {
                // A secondary POS without a store system code cannot exchange points.
                if (!SysConfig.GetInstance().MainPOSClient && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    DrasaRiaMessageBox.ShowMsg("副机不具备积分兑换功能"); return;
                }
                // With a store system code, the customer must have come from the cloud and the
                // network must be up. The zero-points check applies only on the branch without a
                // store system code.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    if (accessType == AccessType.Cloud)
                    {
                        if (!GetNetStateIsOk(false))
                        {
                            DrasaRiaMessageBox.ShowMsg("网络不在线，不允许兑换"); return;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("网络不在线，不允许兑换"); return;
                    }
                }
                else if (SelectedCustomer.ttlPoints <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("积分为零无法使用积分兑换功能"); return;
                }
                Form frm = new CustManageUI.FrmCustExItem(SelectedCustomer);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // After a confirmed exchange, every line is repriced for the customer. The early
                // returns above skip the ControlFocus call below.
                if (frm.DialogResult == DialogResult.OK)
                {
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Calculate);
                }
            }
            ControlFocus();
        }
    }
}
