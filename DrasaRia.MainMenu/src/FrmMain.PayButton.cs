/*
 * Handles the checkout step of the main sales form, along with small helpers for suspended orders,
 * the customer-facing second screen, network events and amount printing. btnPay_Click checks
 * guards, permissions, stock, amount limits and sign rules, and in sales mode may add gift rows
 * from exclusive promotions. It then opens FrmPay as a modal dialog and branches on its result: on
 * OK it starts the background upload and print threads, clears the screens and the sale, and
 * leaves return mode; on cancel it recomputes promotions. The PayIsBegin flag is set before the
 * dialog and reset afterwards or on an exception, so a second click during payment does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.Common;
using DrasaRia.StockManage.BLL;
using System.Net.NetworkInformation;
using System.Net.Http;
using DrasaRia.Device;
using System.Net.Http.Headers;


using DrasaRia.Report;
using DrasaRia.CommonTool;
using DrasaRia.CustManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.ReportUI;
using System.Web;
using DrasaRia.AiManage;
using System.Windows.Forms.VisualStyles;
using DrasaRia.Pay;
using Newtonsoft.Json;
using DrasaRia.TControl;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Net.Sockets;
using DrasaRia.GoodTraffic;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 根据台位查询暂存信息
        /// </summary>
        private DrasaRia.ItemManage.Entity.SalesCommonMaster GetSuspendOld(string tableNo)
        {
            // Looks up a suspended order by table number and returns the first match from
            // GetSuspendData, or null when no suspended order has that table number.
            var ordertmp = GetSuspendData().FirstOrDefault(p => p.TableNumberNo == tableNo);
            if (ordertmp != null)
            {
                return ordertmp;
            }
            return null;
        }

        /// <summary>
        /// 向副屏新增销售明细方法 销售新增明细
        /// </summary>
        /// <param name="objDetail"></param>
        public void AddSecondScreenSalesItem(SalesDetailMaster objDetail)
        {
            // Pushes a new sales line to the second screen only when a second-screen config
            // exists, it is switched on, and the screen type is not NoOpen.
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                // Default row index sent to the screen; it stays 0 when the row list has no child
                // controls.
                int nIndex = 0;
                if (SysConfig.SType == ScreenType.NoOpen)
                {
                    return;
                }

                // Carries the full current line list, the new line, the page size and the shop
                // total, so the screen receives the whole context and not just the added row.
                ControlParam myParam = new ControlParam()
                {
                    LstSales = ucSalesRowList1.SalesItemList,
                    SalesDetail = objDetail,
                    PageSize = GetPageSize(),
                    nIndex = nIndex,
                    ShopTTLSalesAmt = ucSalesRowList1.ShopTTLSalesAmt,
                    cashType = CashType.NewItem

                };

                if (ucSalesRowList1.Controls.Count > 0)
                {
                    UCSalesRow firstUserControl = (UCSalesRow)ucSalesRowList1.Controls[0];
                    if (firstUserControl != null)
                    {
                        // Uses the LineNo of the first row control as the index, in place of the
                        // default 0.
                        myParam.nIndex = firstUserControl.salesItem.LineNo;
                    }
                }

                //刷新副屏售
                if (SysConfig.SType == ScreenType.SelfAdaptionScreenGg && SysConfig.G_frmSecondaryScreenNew != null)
                {
                    // The adaptive screen type updates only when its form instance exists; screen
                    // types other than this and AdScreen get nothing.
                    SysConfig.GetInstance().SecondAddControl(myParam);
                }

                else if (SysConfig.SType == ScreenType.AdScreen)
                {
                    // For AdScreen, SecondScreenType "1" needs G_frmHorizontalScreen, and any
                    // other value needs G_frmSecondScreen; both then make the same
                    // SecondAddControl call.
                    if (SysConfig.GetInstance().SysINIData.SecondScreenType == "1")//竖屏
                    {
                        if (SysConfig.G_frmHorizontalScreen != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(myParam);
                        }

                    }
                    else if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().SecondAddControl(myParam);
                    }
                }


            }
        }


        /// <summary>
        /// Handler for network availability changes; it passes the event on to CheckNetStatus and
        /// ignores the event arguments.
        /// </summary>
        private void OnlineStatusCallback(object Sender, NetworkAvailabilityEventArgs e)
        {
            CheckNetStatus();
        }
        /// <summary>
        /// 检测网络状态
        /// </summary>
        private void CheckNetStatus()
        {
            
            NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// 付款事件
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {

            // Guard against re-entry: PayIsBegin stays true while the pay dialog is open and is
            // reset after it closes or in the catch block.
            if(PayIsBegin)
            {
                return;
            }
            if (POSPractice)
            {
                // In practice mode, a tip is shown for 5000 ms and the cashier must confirm;
                // answering No cancels checkout.
                FrmHelper.FrmAnchorTips.ShowTips(lblDisc, "当前是收银练习模式\n请注意!!!", FrmHelper.AnchorTipsLocation.Center, Color.FromArgb(237, 122, 37), default(Color?), default(Size?), 10, 5000);
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前收银练习模式!", "收银练习提示") == DialogResult.No)
                {
                    return;
                }
            }

            //隐藏查询控件
            HiddenFrmKeyword();

            // Only stores whose StoreType is "1" may create sales; any other value shows the
            // message and stops.
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreType != "1")
            {
                txtKeyword.Focus();
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("总店,区域店不允许开单.");
                return;
            }

            if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                txtKeyword.Focus();
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                return;
            }

            try
            {

                List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesDetail = ucSalesRowList1.SalesItemList;
                // A null or empty line list just returns focus to the keyword box and selects its
                // text, with no message.
                if (lstSalesDetail == null || lstSalesDetail.Count <= 0)
                {
                    txtKeyword.Focus();
                    txtKeyword.SelectAll();
                    return;
                }

                #region 验证库存数量


                // The stock check runs when the previous attempt failed on stock, or when sales
                // with negative stock are not allowed. The flag is cleared first and set again on
                // failure, so after one failure the next click always checks again.
                if (SuspendStockQtyNotEnough || SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales == false)
                {
                    SuspendStockQtyNotEnough = false;
                    string errMsg;
                    if (CommonSales.CompareAllQty(lstSalesDetail, DrasaRia.BaseForm.SalesMode, out errMsg) == false)
                    {
                        SuspendStockQtyNotEnough = true;
                        DrasaRiaMessageBox.ShowMsg(errMsg);
                        return;
                    }
                }

                #endregion

                #region 验证销售金额

                // The absolute value is used, so large refunds are blocked too; for example a
                // total of -100000000 is rejected unless OpenSalesAmtNoCeiling is "1".
                if (Math.Abs(ucSalesRowList1.ShopTTLSalesAmt) >= Decimal.Parse("99999999") && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
                {//如果是退款金额太多了，正常的退款也进不去
                    DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                    return;
                }

                foreach (var item in lstSalesDetail)
                {
                    // Each line is checked separately, and the first line that fails VerifyAmt
                    // ends checkout.
                    if (!CommonSales.VerifyAmt(false, null, item))
                        return;
                }

                #endregion

                // Passed to FrmPay later; it becomes true only when exclusive-promotion gift rows
                // were actually added.
                bool SpecialSalesIsOk = false;
                if (DrasaRia.BaseForm.SalesMode)//当前为销售 非退货模式
                {
                    // Sales mode needs a total of at least 0, while return mode (below) needs a
                    // total of at most 0; a zero total passes both.
                    if (ucSalesRowList1.ShopTTLSalesAmt < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("销售金额必须大于等于0.", "收款");
                        return;
                    }

                    //刷新促销
                    if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                    {
                        //验证是否有独占促销
                        List<PromHMaster> TempLstSalesProm = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.Special);

                        List<DrasaRia.ItemManage.BLL.CheckPromInfo> LstPromInfo = new List<ItemManage.BLL.CheckPromInfo>();

                        // Exclusive promotions are handled only in the cloud version and only when
                        // the customer has special promotions.
                        if (BaseForm.IsCloudVer(false) == true)
                        {
                            if (TempLstSalesProm != null && TempLstSalesProm.Count > 0)
                            {
                                string error = CommonSales.CheckSalesBySpecialProm(lstSalesDetail, SelectedCustomer, ref LstPromInfo);
                                if (!string.IsNullOrEmpty(error))
                                {
                                    // Gift rows are added only when CheckSalesBySpecialProm
                                    // returned a non-empty string and also filled LstPromInfo.
                                    if (LstPromInfo != null && LstPromInfo.Count > 0)
                                    {
                                        //根据促销信息，添加赠送的商品
                                        var lstAddSalesDetail = CommonSales.RefreshSpecialSales(lstSalesDetail, LstPromInfo, SelectedCustomer);

                                        if (lstAddSalesDetail != null && lstAddSalesDetail.Count > 0)
                                        {
                                            lstAddSalesDetail.ForEach((p) =>
                                            {
                                                // The line number is read from the current list
                                                // count on each iteration; if AddUCSalesRow appends
                                                // to SalesItemList, a list of 3 lines gives the two
                                                // gifts numbers 4 and 5.
                                                p.LineNo = (ucSalesRowList1.SalesItemList.Count + 1);
                                                AddUCSalesRow(p);
                                            });
                                            SpecialSalesIsOk = true;
                                        }
                                        //重置销售促销信息
                                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.UpdateSalesItem);
                                    }
                                }
                            }
                        }
                    }

                }
                else//退厂
                {
                    if (ucSalesRowList1.ShopTTLSalesAmt > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("退货金额必须小于等于0.", "退款");
                        return;
                    }
                }

                //30237 【零售商通】【服务端】双屏视频广告的功能，整合边缘版参数，进行修改。

                if (SysConfig.G_frmHorizontalScreen != null)
                {
                    // Switches the horizontal screen into payment view with the lines and total;
                    // the same call with null, 0 and false switches it back after the dialog
                    // closes.
                    SysConfig.G_frmHorizontalScreen.TabHeghitSwit(ucSalesRowList1.SalesItemList, ucSalesRowList1.ShopTTLSalesAmt, true);
                }

                //打开消磁
                CommonSales.OpenDemagnetizing();
                // Set only after all validation has passed, so the early returns above never leave
                // the flag stuck at true.
                PayIsBegin = true;

                using (FrmPay frmPay = new FrmPay(SelectedCustomer, this, frmKeyborad))
                {
                    frmPay.PaybyCust = true;
                    Button btnSender = sender as Button;

                    //处理从码防穿的到账逻辑.
                    string strYdPayCode = txtKeyword.Text.Trim();
                    // A typed code of at least 16 digits, with DefaultYdPayCode configured, is
                    // treated as a scanned customer pay code when checkIsMobilePayCode accepts it;
                    // the box is then cleared and the code is handed to FrmPay.
                    if (!String.IsNullOrEmpty(strYdPayCode) && strYdPayCode.Length >= 16 &&
                        Utils.IsNum(strYdPayCode) && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
                    {
                        if (Utils.checkIsMobilePayCode(strYdPayCode))
                        {
                            frmPay.PayType = YdPayType.FkmPay;
                            txtKeyword.Text = String.Empty;
                            frmPay.G_FkmCode = strYdPayCode;
                        }
                    }
                    else if (btnSender != null && btnSender.Name.Equals("BtnYdPay")|| YdpShortcut == true)
                    {
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode) && SysConfig.GetInstance().SysINIData.IsShowYdPay == true)
                        {
                            frmPay.PayType = YdPayType.Alipay;
                        }
                    }

                    frmPay.SpecialSalesIsOk = SpecialSalesIsOk;


                    frmPay.StartPosition = FormStartPosition.CenterParent;

                    frmPay.ShowDialog();

                    // Everything in this branch runs only after a completed payment; the else
                    // branch handles a cancelled dialog.
                    if (frmPay.DialogResult == DialogResult.OK)
                    {
                        // Sales data is uploaded on a background thread only when the store code
                        // is set, no data swap is running, and uploading is enabled; IsBackground
                        // stops the thread from keeping the process alive at exit.
                        if (!SysConfig.GetInstance().StoreSysCodeIsNull && !DataSwap.GetInstance().Isswapdata && SysConfig.GetInstance().IsUploadSalesData)
                        {
                            ExecuteInfo ExecuteInfo1 = new ExecuteInfo();
                            ExecuteInfo1.Flag = true;
                            ExecuteInfo1.ExecuteTime = Utils.CDTToStringByMillisecond;
                            ExecuteInfo1.Remark = "触摸收银后台线程自动上传销售数据";
                            Thread th = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData));
                            th.IsBackground = true;
                            th.Start(ExecuteInfo1);
                        }

                        SuspendStockQtyNotEnough = false;
                        // Stored before the print thread starts, because doPrintAmt reads strAmtId
                        // from this field.
                        strAmtId = frmPay.ReturnSalesId;
                        //记录应退
                        this.ReturnSalesAmt = frmPay.ReturnSalesAmt;

                        //收银完成清除商品库存
                        CommonSales.GetInstance().LstItemStock.Clear();


                        // Printing runs on a background thread, so the UI continues while it
                        // works.
                        if (SysConfig.GetInstance().SysINIData.PrintAmtQRCode == "1")//打印应付款二维码
                        {
                            Thread thPrintAmt = new Thread(new ThreadStart(doPrintAmt));
                            thPrintAmt.IsBackground = true;
                            thPrintAmt.Start();
                        }

                        CommonSales.PlayVoice(frmPay.lstSalesPayReturn);

                        SysConfig.GetInstance().IsRAYKTTime = false;
                        SendHertbeat();

                        //结账后关闭消磁
                        CommonSales.OpenDemagnetizing();

                        //j将找零金额传给付款结果页.
                        ChangeAmt = frmPay.ReturnChangeAmt;
                        SalesNo = frmPay.ReturnSalesNo;

                        if (SysConfig.GetInstance().SysINIData.SecondScreenType == "1")//竖屏
                        {
                            if (SysConfig.G_frmHorizontalScreen != null)
                            {
                                //20145 新零售管理平台-触摸屏收银（电子秤款包装款）：结账后，点击客户屏，会崩溃，提交BUG，麻烦跟进下
                                SysConfig.G_frmHorizontalScreen.ClearControlData();

                            }

                        }
                        else if (SysConfig.GetInstance().G_frmSecondScreen != null)
                        {
                            SysConfig.GetInstance().G_frmSecondScreen.ClearItem(frmPay.ReturnChangeAmt);

                        }

                        // The reference is taken before SalesCompleteByClear, because the item
                        // count and the return log below still use these lines.
                        var lstT = ucSalesRowList1.SalesItemList;

                        //20135【重构服务端】合单，退货的功能，先按销售的来，以后如果有合单在退，则退到没放入此方案
                        SalesItemCount = 0;
                        // Weighed lines flagged "Z" count as one item each, and other lines add
                        // their quantity; for example a "Z" line of 2.5 plus a line of quantity 3
                        // gives 1 + 3 = 4.
                        lstT.ForEach(p => { if (p.MeasureFlag == "Z") { SalesItemCount += 1; } else { SalesItemCount += p.SalesQty; } });

                        SalesCompleteByClear();

                        // In return mode the operation is logged as type "10" with the authorizer,
                        // the authorizer is cleared, and btnReturn is clicked from code.
                        if (!SalesMode)
                        {
                            DailyOperateLog.SaveOpeLog("10", string.Empty, lstT,strauthorizer);
                            strauthorizer = string.Empty;
                            btnReturn.PerformClick();
                        }
                     
                        SysConfig.GetInstance().IsOpenJfdx = false;

                        //清除商品库存
                        CommonSales.GetInstance().LstItemStock.Clear();

                    }
                    else
                    {
                        // After a cancelled payment, the SpecialLimit flag is cleared on every
                        // line and promotions are recalculated, so the next attempt starts from
                        // fresh prices.
                        SysConfig.GetInstance().IsRAYKTTime = false;
                        SendHertbeat();
                        SysConfig.GetInstance().IsOpenJfdx = false;
                        ucSalesRowList1.SalesItemList.ForEach(p => p.SpecialLimit = false);
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.UpdateSalesItem);
                    }
                }

                if (SysConfig.G_frmHorizontalScreen != null)
                {
                    SysConfig.G_frmHorizontalScreen.TabHeghitSwit(null,0,false);
                }

                //付款结束变更付款状态
                PayIsBegin = false;
                // The AI image form is closed only when the intelligence option is "1", AiType is
                // "6", and the form is still alive with a created handle.
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1"  && AiType.Equals("6")&& aiBaseImg != null && !aiBaseImg.IsDisposed && aiBaseImg.IsHandleCreated)
                {
                    aiBaseImg.Close();
                    aiBaseImg.Dispose();
                }
            }
            catch (Exception ex)
            {
                // On any exception the flag is reset, so the cashier can retry, and the full
                // exception text is shown.
                PayIsBegin = false;
                DrasaRiaMessageBox.ShowMsg(ex.ToString());
            }
            //收款失败退出且不保存信息 则 走原流程回车回退焦点到条形码框中
            finally
            {
                // The finally block also runs on the early returns inside try, such as an empty
                // line list, so focus always goes back to the keyword box.
                SysConfig.GetInstance().ClearScanCustChkPay();
                txtKeyword.Focus();
            }
        }

        /// <summary>
        /// 打印应付款小票
        /// </summary>
        private void doPrintAmt()
        {
            // Creates FrmCommonPrint with the saved sales id and disposes it when the using block
            // ends; no other member of it is called here.
            using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint(strAmtId))
            {

            }
        }
    }
}
