/*
 * Runs checkout from the sales screen. It refuses a second press while a payment is running, then
 * checks store type, staff permission, the cart, the total ceiling and each line's price. Sales
 * then get special promotions, while returns must have a total of zero or less. It opens the
 * payment dialog with a preset pay type. On success it starts an upload, clears the screens and
 * cart and shows a summary tip; on cancel it re-prices promotions. The finally block resets the
 * PayIsBegin guard and the focus, sends a heartbeat and clears the scan-payment marks.
 */
using DrasaRia.API;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManageUI;
using CommonHelper;
using FrmHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Report;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.ItemManage;
using WMPLib;
using TextBoxWatermark;
using DrasaRia.TLog;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt
    {
        /// <summary>
        /// 收银
        /// </summary>
        private void BtnPayClick(object sender, EventArgs e)
        {
            // PayIsBegin is a re-entry guard: a repeated key or click while the dialog is open
            // only returns focus to the input.
            if (PayIsBegin)
            {
                GetFocus();
                return;
            }
            HiddenFrmKeyword();
            // Only store type "1" may sell. These checks run before the try block, so their
            // returns skip the finally cleanup.
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreType != "1")//总店,区域店不允许开单
            {
                DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单.");
                GetFocus();
                return;
            }
            if (!DrasaRia.SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                GetFocus();
                return;
            }
            try
            {
                // An empty cart only refocuses the keyword box and selects its text; the finally
                // block still runs for this return.
                List<SalesDetailMaster> lstSales = UcSalesRowList.SalesItemList;
                if ((lstSales == null) || (lstSales.Count <= 0))
                {
                    GetFocus();
                    txtKeyword.SelectAll();
                    return;
                }
                // Set before the remaining checks. Each failing check below resets it itself, and
                // the finally block clears it again anyway.
                PayIsBegin = true;
                // The absolute value is compared, so a return total of -99999999 or less is
                // rejected like a large sale; the limit is lifted only when OpenSalesAmtNoCeiling
                // is "1".
                if (Math.Abs(UcSalesRowList.ShopTTLSalesAmt) >= new decimal(99999999) && DrasaRia.SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
                {
                    PayIsBegin = false;
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                    GetFocus();
                    return;
                }

                bool Ok = true;
                //验证特价、促销价
                foreach (SalesDetailMaster sItem in lstSales)
                {
                    // Checkout stops at the first line that fails verification, and later lines
                    // are not checked.
                    Ok = CommonSales.VerifyAmt(false, null, sItem);

                    if (!Ok)
                    {
                        PayIsBegin = false;
                        GetFocus();
                        return;
                    }
                }

                // SalesMode true is a sale, whose total must be zero or more; false is a return,
                // whose total must be zero or less. This flag goes to the payment form and becomes
                // true only when special-promotion lines were actually added.
                bool SpecialSalesIsOk = false;
                //退->取消
                if (SalesMode)
                {
                    //>0
                    if (UcSalesRowList.ShopTTLSalesAmt < 0)
                    {
                        PayIsBegin = false;
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("销售金额必须大于等于0.", "收款");
                        GetFocus();
                        return;
                    }
                    if (lstSales != null && lstSales.Count > 0)
                    {
                        //获取特殊促销
                        var lstProm = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.SpecialProm);
                        // Special promotions are checked only on the cloud version and only when
                        // at least one applies to the selected customer; otherwise the whole cart
                        // is just re-priced by the normal promotions.
                        if (BaseForm.IsCloudVer(false) && lstProm != null && lstProm.Count > 0)
                        {
                            List<CheckPromInfo> lstCheckPromInfo = new List<CheckPromInfo>();
                            // New promotion lines are built only when the result string is
                            // non-empty and lstCheckPromInfo came back with entries.
                            var CheckResultStr = CommonSales.CheckSalesBySpecialProm(lstSales, SelectedCustomer, ref lstCheckPromInfo);

                            if (!string.IsNullOrEmpty(CheckResultStr))
                            {
                                if ((lstCheckPromInfo != null) && (lstCheckPromInfo.Count > 0))
                                {
                                    {
                                        var lstTempSales = CommonSales.RefreshSpecialSales(lstSales, lstCheckPromInfo, SelectedCustomer);
                                        if (lstTempSales != null && lstTempSales.Count > 0)
                                        {
                                            lstTempSales.ForEach(p =>
                                            {
                                                // The line number is read from the current row count
                                                // on each pass, for example 4 when three rows exist.
                                                p.LineNo = UcSalesRowList.SalesItemList.Count + 1;
                                                this.AddUCSalesRow(p, true, true, false);
                                            });
                                            SpecialSalesIsOk = true;
                                        }
                                    }
                                    // Re-prices the whole cart after the special lines have been
                                    // handled.
                                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.NormalOperat);
                                }
                            }
                        }
                        else
                        {
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.NormalOperat);
                        }
                    }
                }
                else
                {
                    //<0
                    if (UcSalesRowList.ShopTTLSalesAmt > 0)
                    {
                        PayIsBegin = false;
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("退货金额必须小于等于0.", "退款");
                        GetFocus();
                        return;
                    }
                }

                #region 横频 选商品时隐藏购物车 2022 - 7- -19 
                // The horizontal screen gets the cart and total before the dialog opens and is
                // switched back near the end of the try block.
                if (SysConfig.G_frmHorizontalScreen != null)
                {
                    SysConfig.G_frmHorizontalScreen.TabHeghitSwit(UcSalesRowList.SalesItemList, UcSalesRowList.ShopTTLSalesAmt, true);
                }
                #endregion
                // The dialog is disposed when the using block ends, after its results have been
                // read.
                using (FrmPay f = new FrmPay(SelectedCustomer, this))
                {
                    f.PaybyCust = true;
                    Button PayBtn = sender as Button;
                    // A keyword of 16 or more digits counts as a scanned pay code when
                    // DefaultYdPayCode is set: if checkIsMobilePayCode accepts it, the dialog
                    // opens in HBPay mode with the code and the box is cleared. A long numeric
                    // keyword that fails that check keeps the default pay type, even from
                    // BtnYdPay.
                    string keyboardCode = txtKeyword.Text.Trim();
                    //账号二维码优先 直接支付
                    if (!string.IsNullOrEmpty(keyboardCode) && keyboardCode.Length >= 16 && keyboardCode.IsNum() && !string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
                    {
                        if (Utils.checkIsMobilePayCode(keyboardCode))
                        {
                            f.PayType = YdPayType.HBPay;
                            txtKeyword.Text = string.Empty;
                            f.G_FkmCode = keyboardCode;
                        }
                    }
                    else if ((PayBtn != null && PayBtn.Name.Equals("BtnYdPay")) || YdpShortcut)
                    {
                        // YdPay is chosen for the BtnYdPay button or the YdpShortcut flag, but
                        // only when DefaultPayCode is set and IsShowYdPay is on.
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode) && SysConfig.GetInstance().SysINIData.IsShowYdPay)
                        {
                            f.PayType = YdPayType.YdPay;
                        }
                    }
                    f.SpecialSalesIsOk = SpecialSalesIsOk;
                    f.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks until the payment form closes; its DialogResult picks the
                    // completion path or the cancel path.
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        //启动后台销售上传
                        if (SysConfig.GetInstance().IsUploadSalesData && !DataSwap.GetInstance().Isswapdata && !SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            // The upload runs only when uploading is on, no data swap is running
                            // and the store code is set. IsBackground lets the process exit
                            // without waiting for the thread.
                            var ExecuteInfo = new ExecuteInfo() { Flag = true, ExecuteTime = Utils.CDTToStringByMillisecond, Remark = "餐饮称重收银零售模式后台线程自动上传销售数据" };

                            Thread AutoThread = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData))
                            {
                                IsBackground = true
                            };
                            AutoThread.Start(ExecuteInfo);
                        }

                        this.SuspendStockQtyNotEnough = false;
                        string idstr = f.ReturnSalesId;
                        // strAmtId keeps the finished sale's id for doPrintAmt.
                        strAmtId = f.ReturnSalesId;
                        ReturnSalesAmt = f.ReturnSalesAmt;
                        CommonSales.GetInstance().LstItemStock.Clear();

                        CommonSales.PlayVoice(f.lstSalesPayReturn);

                        // With SecondScreenType "1" the horizontal screen is cleared. Any other
                        // value clears the separate second screen, passing it the change amount.
                        if (SysConfig.GetInstance().SysINIData.SecondScreenType == "1")
                        {
                            //横屏清空
                            if (SysConfig.G_frmHorizontalScreen != null)
                            {
                                SysConfig.G_frmHorizontalScreen.ClearControlData();
                            }

                        }
                        else
                        {
                            if (SysConfig.GetInstance().G_frmSecondScreen != null)
                            {
                                SysConfig.GetInstance().G_frmSecondScreen.ClearItem(new decimal[] { f.ReturnChangeAmt });
                            }
                        }
                        // The cart is cleared first; then the LstSalesItem rows are added back and
                        // the cart is re-priced before a row is selected.
                        this.SalesCompleteByClear(true);

                        LstSalesItem.ForEach(p =>
                        {
                            this.AddShopSales(true, p);
                        });
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.NormalOperat);
                        this.ChoiceCurrentRow();
                        // The tip lists sales number, amount, change and item count, placed 200
                        // pixels below the top of the row list's height.
                        string salesInfoMsg = string.Format("流水号: {0}\r\n金额: {1}\r\n找零: {2}\r\n商品数量:{3}", new object[] { f.ReturnSalesNo, f.ReturnSalesAmt, f.ReturnChangeAmt, SalesItemCount });
                        FrmAnchorTips.ShowTips(new Rectangle(UcSalesRowList.Location.X, UcSalesRowList.Height + 200, UcSalesRowList.Width, 1), salesInfoMsg, AnchorTipsLocation.BOTTOM, new Color?(Color.FromArgb(0xed, 0x7a, 0x25)), null, 0x19, 0x1388, null, true, StringAlignment.Near, StringAlignment.Near);

                        //销售完成后关闭商品快捷
                        SysConfig.GetInstance().IsOpenJfdx = false;
                        
                        CommonSales.GetInstance().LstItemStock.Clear();
                    }
                    else
                    {
                        //不保存订单下单关闭
                        SysConfig.GetInstance().IsOpenJfdx = false;
                        //支付取消都要重新算特殊促销
                        UcSalesRowList.SalesItemList.ForEach(p =>
                        {
                            // Clearing SpecialLimit on each line lets the refresh below work out
                            // special promotions again after a cancelled payment.
                            p.SpecialLimit = false;
                        });
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.NormalOperat);
                    }
                }

                #region 横频 选商品时隐藏购物车 2022 - 7- -19 
                if (SysConfig.G_frmHorizontalScreen != null)
                {
                    // Returns the horizontal screen to normal; this is skipped when an exception
                    // goes to the catch block.
                    SysConfig.G_frmHorizontalScreen.TabHeghitSwit(null, 0, false);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and the finally block still runs after this
                // return.
                PayIsBegin = false;
                DrasaRiaMessageBox.ShowMsg(ex.ToString());
                GetFocus();
                return;
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns inside it, so
                // the guard, focus, heartbeat and scan-payment marks are reset whether payment
                // succeeded, was cancelled or failed.
                CommonSales.OpenDemagnetizing();
                SysConfig.GetInstance().IsRAYKTTime = false;//关闭活动弹窗提示时间
                //心跳信息发送
                SendHertbeat();
                PayIsBegin = false;
                GetFocus();
                //清除扫码-验证码 支付标识
                SysConfig.GetInstance().ClearScanCustChkPay();
            }
        }

        /// <summary>
        /// Builds the common print form from the sales id kept in strAmtId and disposes it when the
        /// using block ends.
        /// </summary>
        private void doPrintAmt()
        {
            using (FrmCommonPrint f = new FrmCommonPrint(strAmtId))
            {
            }
        }
    }
}
