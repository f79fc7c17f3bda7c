/*
 * Handles keyboard shortcuts on the main sales form and applies a manual discount to one sale line
 * or to many lines at once. FrmMain_KeyDown picks between two keymaps: when the configured custom
 * key list is non-empty it keeps a few fixed keys and sends the rest through that list to
 * SetCustomKeys; otherwise it maps a fixed set of keys straight onto the form's buttons and
 * handlers. btnDiscount_Click checks the selected row, opens FrmDiscount, and turns its result
 * into a rounded line amount, a unit price, a discount amount and a promotion record on each
 * changed SalesDetailMaster. Settings and flags are read from the SysConfig singleton. The flags
 * homeReprint and YdpShortcut are raised only for the length of one handler call. After an
 * accepted dialog the sale is recomputed through CommonSales.RefreshAllSalesByProm.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.CustManage;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.Entity;
using OpenCvSharp;
using DrasaRia.CommonTool;
using System.Linq;
using DrasaRia.Common.DrasaRiaBarCode;
using DrasaRia.TData;
using DrasaRia.SysManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.Common;
using System.Management;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using Google.Protobuf;
using TextBoxWatermark;
using System.Runtime.ExceptionServices;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region 自定义快捷键操作
        /// <summary>
        /// 自定义快捷操作-键盘实际键值触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Only key events raised by the form itself are handled. A non-empty custom key list
            // selects the custom keymap below; otherwise the fixed keymap in the else branch is
            // used.
            if (sender is FrmMain &&
                SysConfig.GetInstance().lstCustomKeys != null && SysConfig.GetInstance().lstCustomKeys.Count > 0)
            {
                #region 自定义快捷键事件处理
                string strKeyword = txtKeyword.Text.Trim();
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F1)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Enter settles the sale only when the keyword box is empty, so pressing
                        // Enter after typing a code does not start payment here.
                        if (string.IsNullOrEmpty(strKeyword))
                        {
                            btnPay.PerformClick();
                        }
                    }
                    else if (e.KeyCode == Keys.F1)
                    {
                        txtKeyword.Focus();
                    }
                }
                else if (e.KeyCode == Keys.F6)
                {
                    // F6 clears the on-screen string overlay at the configured IP and port, and
                    // only when OpenStrOverlay is "1".
                    if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                    {
                        string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                        string port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        DrasaRia.Common.DrasaRiaBarCode.OSDStrOverlay.OSDClear(ip, port);
                    }
                }
                else if (e.KeyCode == Keys.Escape && !SysConfig.GetInstance().NeedHandover)
                {
                    //ESC退出系统
                    picExit_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)
                {
                    using (FrmDataSwap df = new FrmDataSwap())
                    {
                        df.StartPosition = FormStartPosition.CenterScreen;
                        df.TopMost = true;
                        df.ShowDialog();
                        // FrmDataSwap only hides itself; Mono leaves this form disabled and without focus (as after FrmSys).
                        this.Enabled = true;
                        txtKeyword.Focus();
                    }
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
                {
                    CommonFormSet.DownloadAllDataByLink();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    ucSalesRowList_UpDown(true);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    ucSalesRowList_UpDown(false);
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // Space opens the customer payment handler in both keymaps.
                    BtnCustPayClick(null, null);
                }

                #endregion

                // Custom bindings are stored as the modifier key code followed by the key code,
                // e.g. Ctrl+K gives "17" + "75" = "1775". A plain key is its code alone.
                // KeyCode is used, as Mono also puts the modifier bits into KeyValue.
                string key_value = string.Empty;
                // Alt is tested before Ctrl and Shift, so only one modifier code is ever prefixed:
                // Ctrl+Shift+K also gives "1775", and Alt+Ctrl+K gives "1875". The lookup runs for
                // every key, including keys the fixed branches above have already handled, so
                // Enter is also looked up as "13".
                if(e.Alt)//Alt和其他键结合
                {
                    key_value = "18";
                    // Pressing the modifier on its own reports its own key code (18 for Alt), so
                    // no lookup is made in that case.
                    if((int)e.KeyCode != 18)
                    {
                        key_value += (int)e.KeyCode;

                        // List.Find returns the first binding with this value, so if two bindings
                        // share a value, the earlier one wins.
                        CustomKeys singleKey = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == key_value);

                        if (singleKey != null && singleKey.KeyFunction != null)
                        {
                            // Enum.Parse ignores case here, but it throws if KeyFunction names no
                            // CommonFunctEnum member.
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), singleKey.KeyFunction, true));
                        }
                    }
                }
                else if (e.Control)//Ctrl和其他键结合
                {
                    key_value = "17";
                    if ((int)e.KeyCode != 17)
                    {
                        key_value += (int)e.KeyCode;

                        CustomKeys singleKey = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == key_value);

                        if (singleKey != null && singleKey.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), singleKey.KeyFunction, true));
                        }
                    }
                }
                else if (e.Shift)//shift和其他键结合
                {
                    key_value = "16";
                    if ((int)e.KeyCode != 16)
                    {
                        key_value += (int)e.KeyCode;

                        CustomKeys singleKey = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == key_value);

                        if (singleKey != null && singleKey.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), singleKey.KeyFunction, true));
                        }
                    }
                }
                else
                {
                    // With no modifier held, the value is the key code alone; F2, for example,
                    // gives "113".
                    key_value += (int)e.KeyCode;

                    CustomKeys singleKey = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == key_value);

                    if (singleKey != null && singleKey.KeyFunction != null)
                    {
                        SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), singleKey.KeyFunction, true));
                    }
                }
                //库存实时查询
                if (e.Control && e.Shift && e.KeyCode == Keys.S)
                {
                    // Ctrl+Shift+S opens the stock query only after the custom lookup for "1783"
                    // has run, so a binding on that value fires as well.
                    CommonFormSet.OpenStockQuery(StaffCode);
                    return;
                }
            }
            else if (sender is FrmMain)
            {
                // Fixed keymap, used when no custom keys are configured.
                string strKeyword = txtKeyword.Text.Trim();
                //已结业状态，按enter键直接结算
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F1)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (string.IsNullOrEmpty(strKeyword))
                        {
                            btnPay.PerformClick();
                        }
                    }
                    else if (e.KeyCode == Keys.F1)
                    {
                        txtKeyword.Focus();
                    }
                }

                else if (e.KeyCode == Keys.Escape && !SysConfig.GetInstance().NeedHandover)
                {
                    //ESC退出系统
                    picExit_Click(null, null);
                }
                else if (e.KeyValue == 111)
                {
                    // KeyValue 111 and 106 are the values of Keys.Divide and Keys.Multiply, the
                    // keypad / and * keys, which open the discount and the quantity change.
                    btnDiscount.PerformClick();
                }
                else if (e.KeyValue == 106)
                {
                    btnChangeQty.PerformClick();
                }
                else if (e.KeyCode == Keys.Home)
                {
                    btnChangePrice.PerformClick();
                }
                else if (e.KeyCode == Keys.End)
                {
                    btnItemOpenBox_Click(null, null);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    ucSalesRowList_UpDown(true);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    ucSalesRowList_UpDown(false);
                }
                else if (e.KeyCode == Keys.Right && string.IsNullOrEmpty(strKeyword))
                {
                    // Right and Left change the quantity only while the keyword box is empty, so
                    // while a code is being typed they are left to the text box.
                    btnAddQty.PerformClick();
                }
                else if (e.KeyCode == Keys.Left && string.IsNullOrEmpty(strKeyword))
                {
                    btnReduceQty.PerformClick();
                }
                else if (e.KeyCode == Keys.Insert)//重打
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.ReprintSalesdocVoice();
                    }
                    // homeReprint is true only while btnSalesInvoice_Click runs from the Insert
                    // key, and it is reset as soon as that call returns.
                    SysConfig.GetInstance().homeReprint = true;
                    btnSalesInvoice_Click(null, null);
                    SysConfig.GetInstance().homeReprint = false;
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P)//打印
                {
                    picPrint_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F4)
                {
                    picLockScreen_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F)
                {
                    btnZengsong_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.T)//调价
                {
                    btnModifyPricel_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F12)
                {
                    btnShortcut_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O)//其它
                {
                    btnOther.PerformClick();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)//总单
                {
                    AllBillsManage();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)//切换卡户
                {
                    using (FrmDataSwap df = new FrmDataSwap())
                    {
                        df.StartPosition = FormStartPosition.CenterScreen;
                        df.TopMost = true;
                        df.ShowDialog();
                        // FrmDataSwap only hides itself; Mono leaves this form disabled and without focus (as after FrmSys).
                        this.Enabled = true;
                        txtKeyword.Focus();
                    }
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
                {
                    CommonFormSet.DownloadAllDataByLink();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // YdpShortcut is likewise true only while BtnYdPayClick runs from F5.
                    YdpShortcut = true;
                    BtnYdPayClick(null, null);
                    YdpShortcut = false;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    BtnCustPayClick(null, null);
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                    {
                        string ip = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                        string port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        DrasaRia.Common.DrasaRiaBarCode.OSDStrOverlay.OSDClear(ip, port);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.F7)
                {
                    // This branch tests e.Control, not an exact Modifiers match, so Ctrl+F7 also
                    // fires with Shift or Alt held, unlike the Ctrl+Q and Ctrl+D branches.
                    SaleTypeClick();
                }
                else if (e.Control && e.KeyCode == Keys.B)//三表查询
                {
                    btnInOut_Click(null, null);
                }
                else if (e.KeyCode == Keys.F9)//交班
                {
                    // The same NeedHandover flag that enables hand-over here also stops Escape
                    // from exiting the system in the branch above.
                    if (!SysConfig.GetInstance().NeedHandover)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                        return;
                    }
                    btnHandover.PerformClick();
                }
                else if (e.Control && !e.Shift && e.KeyCode == Keys.S)
                {
                    // Ctrl+S without Shift opens the business order, but only while the customer
                    // payment button is visible.
                    if (!BtnCustPay.Visible)
                    {
                        return;
                    }
                    BtnBusinessOrder.PerformClick();
                }
                #region 库存实时查询
                // This check sits outside the else-if chain, so the stock query opens whichever
                // branch above has run.
                if (e.Control && e.Shift && e.KeyCode == Keys.S)//库存实时查询
                {
                    CommonFormSet.OpenStockQuery(StaffCode);
                }
                #endregion
            }
        }
        #endregion

        #region 优惠
        /** 优惠单品卡优惠货品优惠*/

        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // When the linkage config is loaded and StoreDisc is set, the discount is refused
            // before anything else runs.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行优惠！", "总店控制");
                return;
            }

            //修改数量后，方向键弹框页面不会自动隐藏，此处调用是为了避免弹框页面遮挡输入框
            HiddenFrmKeyword();
            txtKeyword.Focus();

            // The selection is stored in CurrentUCSalesRow before the null checks, so an empty
            // selection also leaves this field null.
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.DiscountVoice();
            }

            if (CurrentUCSalesRow == null)
            {
                return;
            }
            SalesDetailMaster salesItem = CurrentUCSalesRow.salesItem;

            if (salesItem == null)
            {
                return;
            }

            // Lines with ElecBar set are refused without a message unless MeasureFlag is "Z" or
            // "S".
            if (salesItem.ElecBar && !salesItem.MeasureFlag.Equals("Z") && !salesItem.MeasureFlag.Equals("S"))
            {
                return;
            }

            //如果是限时折扣商品
            if (salesItem.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyword.Focus();
                return;
            }

            //检查当前商品是否允许执行单品优惠
            string sErrmsg;
            // CheckCurrentItem can fail with an empty message; in that case the method returns
            // without showing a prompt.
            if (!CommonSales.CheckCurrentItem(out sErrmsg, salesItem, "", BtnOperateType.DI))
            {
                if (!string.IsNullOrEmpty(sErrmsg))
                {
                    DrasaRiaMessageBox.ShowMsg(sErrmsg);
                }
                return;
            }
            //是否允许打折
            if (salesItem.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            {
                // A line can be discounted when IsEnjoyVIPPrice is "1" or when the
                // IsNdisAlChangePrice setting is on. The same test selects DetailMasters below.
                DrasaRiaMessageBox.ShowMsg("商品不可打折.");
                return;
            }


            // A NoVNDisType setting of KLBVCD turns off this discount completely.
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.KLBVCD)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }

            int authoritroId = 0;//单品优惠权限id

            //获取权限
            
          
                List<DictionaryEntry> singleDiscount = CommonSales.GetAuthority(StaffCode, "SingleDiscount", false, "");
                // If StaffCode has no SingleDiscount authority, the method ends without a message.
                // Otherwise the returned entries are passed to the dialog as DicAuthority.
                if (singleDiscount == null || singleDiscount.Count <= 0)
                {
                    return;
                }

                // authoritroId is therefore always 1 by the time FrmDiscount opens.
                authoritroId = 1;
          


            // This is the line amount the discount is taken from, rounded to 3 places; a retail
            // price of 12.50 and a quantity of 3 give 37.5.
            decimal ttlSalesAmount = decimal.Round(salesItem.RetailPrice * salesItem.SalesQty, 3);  //商品金额

            // A line whose amount is stored in OrgSalesAmt is measured from that amount, but only
            // while SingleDiscAmt is zero. A line already discounted here has a nonzero
            // SingleDiscAmt, so a new discount starts again from retail price × quantity and
            // replaces the old one instead of stacking on it.
            if (salesItem.ElecBarItem && salesItem.OrgSalesAmt != 0 && salesItem.SingleDiscAmt == 0)
            {
                ttlSalesAmount = salesItem.OrgSalesAmt;           //商品金额
            }

            decimal retValue = 0.00M;//找回数

            List<SalesDetailMaster> DetailMasters = new List<SalesDetailMaster>();
            // These are the candidate lines for whole-bill mode, chosen with the same discount
            // permission test as the selected line.
            DetailMasters = ucSalesRowList1.SalesItemList.FindAll(p =>
                                    (p.IsEnjoyVIPPrice == "1"
                                    || SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice));

            // With CateDisCoverage on, lines that already carry a single discount or IsDiscount
            // are dropped from that list.
            if (SysConfig.GetInstance().SysINIData.CateDisCoverage)
            {
                DetailMasters = DetailMasters.FindAll(p =>p.SingleDiscAmt == 0 && !p.IsDiscount);
            }

            // The dialog's result is read after ShowDialog returns but still inside the using
            // block, before the dialog is disposed.
            using (FrmDiscount frmAmtPrice = new FrmDiscount("单品优惠", ttlSalesAmount, false,authoritroId))
            {
                frmAmtPrice.StartPosition = FormStartPosition.CenterParent;
                frmAmtPrice.TTLNoDiscountValue = 0.00M;
                frmAmtPrice.CurrentSalesDetail = salesItem;
                frmAmtPrice.SalesDetailItemList = DetailMasters;
                frmAmtPrice.DicAuthority = singleDiscount;

                frmAmtPrice.ShowDialog();
                // Cancel leaves every line unchanged and skips the recalculation.
                if (frmAmtPrice.DialogResult == DialogResult.OK)
                {
                    int discountMode = frmAmtPrice.IsDiscountAmt; //0：金额，1：比例,2:优惠金额，3：全单

                    // Modes 0 to 2 change only the selected line; mode 3 applies one rate to every
                    // eligible line in the dialog's list.
                    if (discountMode != 3)
                    {
                        retValue = frmAmtPrice.ReturnValue;
                        salesItem.SpecialLimit = false;
                        // Modes 0 and 2 both treat ReturnValue as the line's new amount, which the
                        // steps below round and subtract from the original amount. The value is
                        // negated when SalesMode is false.
                        if (discountMode == 0 || discountMode == 2)
                        {
                            if (!SalesMode) { retValue = -retValue; };

                            //单品优惠--输入金额和商品金额相等时,取消优惠
                            if (salesItem.OrgSalesAmt != 0 && salesItem.OrgSalesAmt == retValue)
                            {
                                // This return also skips RefreshAllSalesByProm, so the line stays
                                // exactly as it was.
                                return;
                            }
                        }

                        if (salesItem.IsLimitItem)
                        {
                            salesItem.Define3 = "";
                        }
                        // The line is marked as not time-limited, and ClearSalesByProm runs on it
                        // before the new prices are written.
                        salesItem.IsLimitItem = false;        //设置为非限时折扣商品
                        CommonSales.ClearSalesByProm(salesItem, 0, null);

                        #region = 按比率计算=

                        if (discountMode == 1)
                        {
                            // 4.按比率计算应收金额
                            salesItem.IsDiscPrice = true;
                            salesItem.DiscPriceRate = retValue;                                                   //设置默认折扣
                            // In rate mode ReturnValue is a percentage, stored in DiscPriceRate,
                            // and the new amount is the original amount × rate / 100. For example,
                            // 37.5 at 85 gives 37.5 − 5.625 = 31.875, which rounds away from zero
                            // to 31.88.
                            retValue = decimal.Round(ttlSalesAmount - (ttlSalesAmount * ((100 - retValue) / 100)), 2, MidpointRounding.AwayFromZero);   //应收金额（比率）

                        }
                        #endregion = 按比率计算=

                        #region = 舍入处理 =
                        // Only one rounding rule is applied; with any other sRoundType the amount
                        // is kept as computed.
                        if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round05)   // 1. 5进制
                        {
                            retValue = CommonSales.GetRoundValue(retValue);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round)    // 2. 四舍五入
                        {
                            retValue = decimal.Round(retValue, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round_jiao)  // 3. 抹角
                        {
                            // Math.Floor cuts toward negative infinity at the cent: 31.879 becomes
                            // 31.87, while -12.345 becomes -12.35.
                            retValue = Math.Floor((retValue * 100)) / 100M;
                        }
                        #endregion = 舍入处理 =

                        #region = 最终处理 =
                        decimal singleDiscPrice = 0.00M;
                        // With 37.5 and 31.88, SingleDiscAmt is 5.62, SingleDiscPrice is |5.62 /
                        // 3| = 1.873, and the unit price is |31.88 / 3| = 10.626…, rounded to
                        // 10.63 (decimal.Round without a mode rounds halves to even). Math.Abs
                        // keeps both prices positive when the amounts are negative.
                        salesItem.SingleDiscAmt = decimal.Round(ttlSalesAmount - retValue, 2);
                        salesItem.SingleDiscPrice = Math.Abs(decimal.Round(salesItem.SingleDiscAmt / (salesItem.SalesQty * 1.0M), 3));
                        singleDiscPrice = Math.Abs(decimal.Round(retValue / (salesItem.SalesQty * 1.0M), 2));   //应收单价

                        // All four price fields get the discounted unit price, so later pricing
                        // steps start from it.
                        salesItem.SellingPrice = singleDiscPrice;
                        salesItem.SalesPrice = singleDiscPrice;//变价按优惠价进行后续处理

                        salesItem.OrgSalesPrice = singleDiscPrice;
                        salesItem.ShopSalesPrice = singleDiscPrice;
                        salesItem.ElecBarItem = false;
                        salesItem.ElecBar = false;
                        salesItem.OrgSalesAmt = 0.00M;
                        // The exact amount is kept in OrgSalesAmt, with ElecBarItem set, whenever
                        // it differs from the original, because the rounded unit price cannot
                        // rebuild it: 10.63 × 3 = 31.89, not 31.88. The check near the top of this
                        // method reads that value back while SingleDiscAmt is zero.
                        if (ttlSalesAmount != retValue)
                        {
                            salesItem.OrgSalesAmt = retValue;
                            salesItem.ElecBarItem = true;
                        }
                        // A per-unit discount of zero writes no promotion record, no log entry and
                        // no overlay.
                        if (salesItem.SingleDiscPrice != 0)
                        {
                            salesItem.MarkOfPrice = true;

                            //销售商品明细表.促销中间档 根据is_promo 判断，单品优惠记录1条
                            string campaignId = Guid.NewGuid().ToString();
                            // Each discount gets its own GUID-based campaign record. discountAmt
                            // is the per-unit discount, and lineNo continues the line's promotion
                            // list.
                            SalesPromMaster salespm = new SalesPromMaster
                            {
                                campaignId = campaignId,
                                campaignCode = "SingleDisAmt" + campaignId,
                                campaignName = "单品优惠",
                                limitDateRange = 0,
                                limitCustQty = 0,
                                campaignType = "",
                                salesDate = salesItem.SalesDate,
                                salesQty = salesItem.SalesQty,
                                itemId = salesItem.ItemId,
                                itemCode = salesItem.ItemCode,
                                itemName = salesItem.ItemName,
                                discountAmt = salesItem.SingleDiscPrice,
                                lineNo = salesItem.SalesPromList.Count + 1,
                            };
                            salesItem.SalesPromList.Add(salespm);

                            Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, salesItem.ItemName, salesItem.ItemCode, ttlSalesAmount, retValue));
                            // strauthorizer goes into the operation log of the changed line and is
                            // then emptied, so it is recorded only once.
                            DailyOperateLog.SaveOpeLog("9", $"商品:{salesItem.ItemName}[{salesItem.ItemCode}],原价格:{ttlSalesAmount},优惠后价格:{retValue},优惠方式:{discountMode}(0:金额,1:比率,2:优惠金额),行号:{salesItem.LineNo}", null, strauthorizer);
                            strauthorizer = string.Empty;
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItem, "6");
                        }
                        #endregion
                    }
                    else
                    {
                        // Whole-bill mode walks the list held by the dialog. When
                        // NoCateDisCountCoverage is "1", lines with a positive SingleDiscAmt or
                        // with IsDiscount set are skipped.
                        foreach (SalesDetailMaster item in frmAmtPrice.SalesDetailItemList)
                        {
                             if (!(SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage == "1" && (item.SingleDiscAmt > 0 || item.IsDiscount)))
                             {
                                // retValue must be reloaded from ReturnValue on each pass, because
                                // the steps below overwrite it with this line's amount; otherwise
                                // the next line would take that amount as its rate.
                                retValue = frmAmtPrice.ReturnValue;
                                // The line amount is rebuilt for each item with the same
                                // OrgSalesAmt rule as the single-line path. Here ReturnValue is
                                // always read as a percentage: there is no negation for SalesMode
                                // and no cancel when the amount is unchanged.
                                ttlSalesAmount = decimal.Round(item.RetailPrice * item.SalesQty, 3);  //商品金额

                                if (item.ElecBarItem && item.OrgSalesAmt != 0 && item.SingleDiscAmt == 0)
                                {
                                    ttlSalesAmount = item.OrgSalesAmt;           //商品金额
                                }

                                item.SpecialLimit = false;
                                CommonSales.ClearSalesByProm(item, 0, null);

                                #region = 按比率计算=
                                // 4.按比率计算应收金额
                                item.IsDiscPrice = true;
                                item.DiscPriceRate = retValue;                                                   //设置默认折扣
                                retValue = decimal.Round(ttlSalesAmount - (ttlSalesAmount * ((100 - retValue) / 100)), 2, MidpointRounding.AwayFromZero);   //应收金额（比率）

                                #endregion = 按比率计算=

                                #region = 舍入处理 =
                                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round05)   // 1. 5进制
                                {
                                    retValue = CommonSales.GetRoundValue(retValue);
                                }
                                else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round)    // 2. 四舍五入
                                {
                                    retValue = decimal.Round(retValue, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.Round_jiao)  // 3. 抹角
                                {
                                    retValue = Math.Floor((retValue * 100)) / 100M;
                                }
                                #endregion = 舍入处理 =

                                #region = 最终处理 =
                                decimal singleDiscPrice = 0.00M;
                                // Same arithmetic as the single-line path. At 90, a 20.00 line
                                // becomes 18.00 with a SingleDiscAmt of 2.00, and with a quantity
                                // of 4 the unit price is 4.50 and the per-unit discount 0.5.
                                item.SingleDiscAmt = decimal.Round(ttlSalesAmount - retValue, 2);
                                item.SingleDiscPrice = Math.Abs(decimal.Round(item.SingleDiscAmt / (item.SalesQty * 1.0M), 3));
                                singleDiscPrice = Math.Abs(decimal.Round(retValue / (item.SalesQty * 1.0M), 2));   //应收单价

                                item.SellingPrice = singleDiscPrice;
                                item.SalesPrice = singleDiscPrice;//变价按优惠价进行后续处理
                                item.OrgSalesPrice = singleDiscPrice;
                                item.ShopSalesPrice = singleDiscPrice;
                                item.ElecBarItem = false;
                                item.ElecBar = false;
                                item.OrgSalesAmt = 0.00M;
                                if (ttlSalesAmount != retValue)
                                {
                                    item.OrgSalesAmt = retValue;
                                    item.ElecBarItem = true;
                                }
                                if (item.SingleDiscPrice != 0)
                                {
                                    item.MarkOfPrice = true;

                                    //销售商品明细表.促销中间档 根据is_promo 判断，单品优惠记录1条
                                    string campaignId = Guid.NewGuid().ToString();
                                    SalesPromMaster salespm = new SalesPromMaster
                                    {
                                        campaignId = campaignId,
                                        campaignCode = "SingleDisAmt" + campaignId,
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
                                        lineNo = item.SalesPromList.Count + 1,
                                    };
                                    item.SalesPromList.Add(salespm);

                                    Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原金额{3}->新金额{4}.", StaffCode, item.ItemName, item.ItemCode, ttlSalesAmount, retValue));
                                    // Only the first line logged in this loop records the
                                    // authorizer, since it is cleared straight after; later lines
                                    // in the same bill are logged without it.
                                    DailyOperateLog.SaveOpeLog("9", $"商品:{item.ItemName}[{item.ItemCode}],原价格:{ttlSalesAmount},优惠后价格:{retValue},优惠方式:{discountMode}(0:金额,1:比率,2:优惠金额),行号:{item.LineNo}", null, strauthorizer);
                                    strauthorizer = string.Empty;
                                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(item, "6");
                                }
                                #endregion
                            }
                        }
                    }

                    //修改完成应收
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.DI, true);
                }
            }
            // Reached both on cancel and after a change; the early returns inside the dialog block
            // skip this line, though focus was already set before the dialog opened.
            txtKeyword.Focus();
        }



        #endregion 优惠
    }
}
