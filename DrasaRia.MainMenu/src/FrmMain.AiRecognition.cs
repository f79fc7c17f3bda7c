/*
 * Hosts the main sales form's handlers for price-adjust mode, stored-value (AD) quick payment,
 * business orders, the clock and coupon dialog, and the gRPC-based AI food recognition workflow.
 * Recognition starts in YYTCSDK, which activates the SDK on a background task and then registers
 * ListenAiMatchResult. That callback fills lsFoods from each reply and hands off to BindAiResult
 * on the UI thread, which adds matched items through ScanSKU and shows the captured image. In
 * study mode, replies only record longAiMatchID and longTargetID, which YYAiTCAdd later uses to
 * label a target, wrapped in YYAiTCStop and YYAiTCStart.
 */
using DrasaRia.AiManage;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI.CommonFile;
using DrasaRia.Pay;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CommonHelper;
using YoYo.YuTooAiFoodPb;
using PublicReply = YoYo.YuTooAiFoodPb.PublicReply;
using NAudio.Wave;
using ZXing;
using DrasaRia.GoodTraffic;
using DrasaRia.Report;
using System.Web;
using DrasaRia.StockManageUI;
using System.Net.Http;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region 上方按钮
        /// <summary>
        /// 【调价模式】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyPricel_Click(object sender, EventArgs e)
        {
            // The same button both enters and leaves price-adjust mode, switching on the
            // IsModifyPrice flag.
            if (!IsModifyPrice)
            {
                // Entering the mode needs the price-change permission. Without it, the handler
                // returns without confirming and without refocusing the keyword box.
                ItemPermissionsManage itemPermissionsManage = new ItemPermissionsManage();
                if (!itemPermissionsManage.IsModifyPrice()) return;
                // The cart is cleared on confirmation, so the prompt's caption warns about
                // clearing the cart rather than naming the mode.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确定开启调价模式吗？", "清空购物车") == DialogResult.Yes)
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.PlaySpeechVoice("开启调价");
                    }
                    // Any current sale is discarded before the flag is set, so no pending items
                    // carry into the mode.
                    SalesCompleteByClear();
                    IsModifyPrice = true;
                    btnCoupon.Enabled = false;
                    BtnAddWeight.Enabled = false;//称重
                    btnReduceQty.Enabled = false;
                    btnAddQty.Enabled = false;
                    btnDelete.Enabled = false;
                    btnChangeQty.Enabled = false;
                    btnChangePrice.Enabled = false;
                    btnDiscount.Enabled = false;
                    btnReturn.Enabled = false;
                    btnHandover.Enabled = false;
                    btnCustomer.Enabled = false;
                    btnZengsong.Enabled = false;
                    btnShopOrder.Enabled = false;
                    btnOther.Enabled = false;
                    btnManageSys.Enabled = false;
                    btnNoCode.Enabled = false;
                    btnOpenReprintSalesdoc.Enabled = false;
                    btnAddItem.Enabled = false;
                    picItemOrder.Enabled = false;
                    btnPay.Enabled = false;
                    BtnYdPay.Enabled = false;
                    panel2.Enabled = false;
                    tlpHead.Enabled = false;

                    // The red notice label is docked to fill the sales row list, covering the rows
                    // while the mode is on.
                    Label label = new Label();
                    label.Name = "lblUpdatePrice";
                    label.Text = string.Format("已开启调价模式");
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Dock = DockStyle.Fill;
                    label.Height = 200;
                    label.ForeColor = Color.Red;
                    label.Width = ucSalesRowList1.Width - 10;
                    label.Font = new Font(G_FontName, 20F, FontStyle.Bold, GraphicsUnit.Point, 134);
                    ucSalesRowList1.Controls.Add(label);
                }
            }
            else
            {
                // Leaving the mode also clears the cart, then re-enables the buttons that entering
                // disabled.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确定退出调价模式吗？", "清空购物车") == DialogResult.Yes)
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.PlaySpeechVoice("退出调价");
                    }
                    // Any items entered during the mode are dropped before normal sales resume.
                    SalesCompleteByClear();
                    IsModifyPrice = false;
                    btnCoupon.Enabled = true;
                    BtnAddWeight.Enabled = true;
                    btnReduceQty.Enabled = true;
                    btnAddQty.Enabled = true;//临加
                    btnDelete.Enabled = true;
                    btnChangeQty.Enabled = true;//改数
                    btnChangePrice.Enabled = true;//改价
                    btnDiscount.Enabled = true;//折扣
                    btnReturn.Enabled = true;//退货
                    btnHandover.Enabled = true;//交班
                    btnCustomer.Enabled = true;//会员
                    btnZengsong.Enabled = true;//赠送
                    btnShopOrder.Enabled = true;//订单管理
                    btnOther.Enabled = true;//其它
                    btnManageSys.Enabled = true;//设置
                    btnSearchKey.Enabled = true; //搜
                    btnNoCode.Enabled = true;//无码商品
                    btnOpenReprintSalesdoc.Enabled = true;//重打
                    btnAddItem.Enabled = true;
                    picItemOrder.Enabled = true;
                    btnPay.Enabled = true;
                    BtnYdPay.Enabled = true;
                    panel2.Enabled = true;
                    tlpHead.Enabled = true;
                }
            }
            // Focus returns to the keyword box on every path, including a declined confirmation.
            txtKeyword.Focus();
        }
        #endregion
        #region 下方按钮
        /// <summary>
        /// 储值卡支付点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCustPayClick(object sender, EventArgs e)
        {
            // The caret is moved to the end of the keyword text so that scanner or keyboard input
            // appends instead of replacing the text.
            txtKeyword.Focus();
            txtKeyword.Select(txtKeyword.Text.Length, 0);
            // The click is ignored when the button is hidden or the form is not in sales mode.
            if (!BtnCustPay.Visible)
            {
                return;
            }
            if (!BaseForm.SalesMode)
            {
                return;
            }
            // Stored-value payment needs a payment master with code "AD". Without one, the user is
            // told to configure it.
            PaymentMaster adPay = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode.Equals("AD"));
            if (adPay == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先设置储值卡支付方式");
                return;
            }

            // A zero amount here means either an empty cart or a total that nets to zero after
            // markdowns and any advance amount.
            decimal nShopTTLSalesAmt = RefreshSalesPay();
            // With a member already selected and a positive amount, payment goes straight through
            // CustPay. Any other combination falls through to the stored-value dialog at the end.
            if (SelectedCustomer != null)
            {
                if (ucSalesRowList1.SalesItemList != null
                    && ucSalesRowList1.SalesItemList.Count > 0
                    && nShopTTLSalesAmt > 0)
                {
                    CustPay(adPay, nShopTTLSalesAmt);
                    return;
                }
            }
            else
            {
                // With no member and nothing to charge, the dialog opens on its own, without
                // asking for a member.
                if (nShopTTLSalesAmt == 0)
                {
                    ShowCustPay();
                }
                else
                {
                    // Opens member selection. If a member is chosen, the amount is recalculated in
                    // case selection changed prices, then paid at once.
                    btnCustomer_Click(null, null);
                    if (SelectedCustomer != null)
                    {
                        nShopTTLSalesAmt = RefreshSalesPay();
                        CustPay(adPay, nShopTTLSalesAmt);
                    }
                }
                // The no-member branch never reaches the dialog call below, even when member
                // selection is cancelled.
                return;// 快速结算
            }
            // Reached only when a member is selected but the cart is empty or the amount is not
            // positive.
            ShowCustPay();
        }
        /// <summary>
        /// 根据显示金额获取要付金额
        /// </summary>
        /// <returns></returns>
        private decimal RefreshSalesPay()
        {
            // An empty or null cart returns 0.00.
            decimal nShopTTLSalesAmt = 0.00M;
            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                // The displayed total is taken as an absolute value, minus the markdown of
                // fixed-full-price items that are not times-card goods. Example: total -120 with
                // 20 of such markdown gives 120 - 20 = 100.
                nShopTTLSalesAmt = Math.Abs(ucSalesRowList1.ShopTTLSalesAmt)
                    - ucSalesRowList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);// 套餐商品不打折
                decimal advanceAmt = 0.00M;
                // Only the first advance-order entry's value is used as the advance amount.
                if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
                {
                    advanceAmt = CommonSales.AdvanceOrder[0].Value.GetDecimalValue();
                }
                // The advance is subtracted only when the figure so far is not negative.
                // Continuing the example, an advance of 30 gives 100 - 30 = 70.
                if (ucSalesRowList1.SalesItemList != null
                    && ucSalesRowList1.SalesItemList.Count > 0
                    && nShopTTLSalesAmt >= 0)
                {
                    nShopTTLSalesAmt = nShopTTLSalesAmt - advanceAmt;// 快速结算减去预约金额
                }
            }

            return nShopTTLSalesAmt;
        }
        /// <summary>
        /// Charges the selected member's stored value online and saves the sale. It returns false
        /// if the network or login check fails, if the sales data cannot be built, or if the online
        /// payment fails.
        /// </summary>
        private bool CustPay(PaymentMaster adPay, decimal nShopTTLSalesAmt)
        {
            // Stored-value payment is online only, so it is refused when the network check fails.
            if (!GetNetStateIsOk())
            {
                DrasaRiaMessageBox.ShowMsg(" 网络不在线，请尽快检查网络环境！");
                return false;
            }
            string mes = string.Empty;
            // VerifyLogin may fill mes. When it stays empty, a generic password-or-network message
            // is shown instead.
            if (!VerifyLogin(ref mes))
            {
                if (!string.IsNullOrEmpty(mes))
                    DrasaRiaMessageBox.ShowMsg(mes);
                else
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常!");
                return false;
            }
            ReturnType retunType = ReturnType.Default;
            // Builds the sales record from the cart with the AD payment, tagged "会员速结", and zero
            // for the following amount argument. Failure aborts with the cart left intact.
            if (!CommonSales.GetInstance().GetSalesData(ucSalesRowList1.SalesItemList,
                adPay,
                SelectedCustomer,
                nShopTTLSalesAmt,
                0.00M,
                "会员速结",
                out SalesCommonMaster salesCommon,
                isKbdInput,
                false,
                false))
            {
                return false;
            }
            // The payment call below uses the first payment line, so it is stamped with this
            // terminal's POSId first.
            salesCommon.lstSalesPay[0].POSId = this.POSId;
            // SelectedCustomer and retunType are passed by reference, so the call can update the
            // member and report how it failed.
            if (!CommonSales.GetInstance().OnLineAdPay(salesCommon.lstSalesPay[0],
                ref SelectedCustomer,
                ref retunType,
                nShopTTLSalesAmt,
                0.00M,
                null,
                0.00M,
                salesCommon.pointValue))
            {
                // A failure that leaves retunType at Default has an unknown outcome. The user is
                // sent to exception-order handling and the cart is cleared to prevent a second
                // charge. Other failure types keep the cart.
                if (retunType == ReturnType.Default)
                {
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                    SalesCompleteByClear();
                }
                return false;
            }
            // The sale is saved only after the online payment succeeds, and the cart is cleared
            // only after saving.
            CommonSales.GetInstance().SaveSalesData(salesCommon, this.AllowPrint, SelectedCustomer);
            SalesCompleteByClear();
            txtKeyword.Focus();
            txtKeyword.Select(txtKeyword.Text.Length, 0);
            return true;
        }
        /// <summary>
        /// Opens the stored-value dialog with a preset amount. The amount is forced to 0 whenever a
        /// member is already selected.
        /// </summary>
        private void ShowCustPay(decimal payAmt = 0)
        {
            // Example: called with 50 while a member is selected, the dialog still opens with 0.
            if (SelectedCustomer != null)
            {
                payAmt = 0;
            }
            using (var frmCustPay = new FrmCustPay(payAmt))
            {
                frmCustPay.StartPosition = FormStartPosition.CenterScreen;
                frmCustPay.ShowDialog();
                if (frmCustPay.DialogResult == DialogResult.OK)
                {
                    SalesCompleteByClear();
                }
                // ShowYdPay runs after the dialog closes, whether or not it returned OK.
                ShowYdPay();
            }
        }
        #endregion
        #region 业务订单
        /// <summary>
        /// Opens the business order dialog modally with BusinessType "S", then returns focus to the
        /// keyword box.
        /// </summary>
        private void BtnBusinessOrderClick(object sender, EventArgs e)
        {
            using (var businessOrder = new FrmBusinessOrder())
            {
                businessOrder.BusinessType = "S";
                businessOrder.StartPosition = FormStartPosition.CenterScreen;
                businessOrder.WindowState = FormWindowState.Normal;
                businessOrder.ShowDialog();
            }
            txtKeyword.Focus();
        }
        #endregion
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so label updates are
        /// marshalled to the UI thread.
        /// </summary>
        private void SysTimerShow(object sender, ElapsedEventArgs e)
        {
            // BeginInvoke needs a window handle. Before the handle exists, or after it is
            // destroyed, the tick is skipped.
            if (this.IsHandleCreated)
            {
                try
                {
                    // BeginInvoke queues the update without blocking the timer thread. The labels
                    // show year-month-day and 24-hour hours:minutes.
                    this.BeginInvoke(new Action(() =>
                    {
                        lblDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                        lblTime.Text = DateTime.Now.ToString("HH:mm");
                    }));
                }
                catch { }
            }
        }
        #region YYCloudAI
        /// <summary>
        /// Starts AI recognition. Activation runs on a background task so the UI is not blocked,
        /// and listening starts only after both activation and the state check report Success.
        /// </summary>
        private void YYTCSDK()
        {
            try
            {
                // Task.Run returns at once, so the finally block below focuses the keyword box
                // before activation finishes.
                Task.Run(new Action(() =>
                {
                    // A running SDK process is killed first, so Run starts from a fresh process.
                    ExitYuTooProcess();
                    //激活
                    PublicReply res = AiGrpc.GetInstance().Run("YOUR_APP_ID", "YOUR_APP_KEY", @"D:\YtSDK");
                    // Invoke blocks the background task until the UI thread has applied the
                    // result, so Global.IsAct is set on the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        // If Run fails, Global.IsAct is left unchanged and no listener is
                        // registered.
                        if (res.Code == StatusCode.Success)
                        {
                            //获取设备状态
                            if (AiGrpc.GetInstance().GetActivateState().Code == StatusCode.Success)
                            {
                                Global.IsAct = true;
                            }
                            else
                            {
                                Global.IsAct = false;
                                return;
                            }
                            // Registered only when both activation and the device-state check
                            // succeed.
                            ListenAiMatchResult();
                        }
                    }));
                }));
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("由由团餐启动AI进程:" + ex.Message);
            }
            finally
            {
                // Runs as soon as the task is queued, not when activation completes.
                txtKeyword.Focus();
            }
        }
        /// <summary>
        /// 监听由由识别结果
        /// </summary>
        private void ListenAiMatchResult()
        {
            // The callback runs on the gRPC side, not the UI thread. It rebuilds lsFoods from each
            // successful reply, then passes the reply to BindAiResult, which marshals to the form.
            // It returns true after every reply, including null replies, error replies and
            // exceptions.
            AiGrpc.GetInstance().ListenAiMatchResult((reply) =>
            {
                try
                {
                    if (reply == null || reply.Status == null)
                    {
                        log.Error("ListenAiMatchResult回调了空结果");
                    }
                    else if (reply.Status.Code != StatusCode.Success)
                    {
                        log.Error($"识别异常：{reply.Status.Msg}");
                    }
                    else
                    {
                        lsFoods.Clear();
                        log.Info($"识别成功：{reply.Status.Msg}");
                        log.Info($"识别ID：{reply.Id}");
                        log.Info($"识别结果：{reply.TargetList.Count}个");
                        int i = 0;
                        foreach (TargetInfo target in reply.TargetList)
                        {
                            // In study mode the IDs are overwritten for each target, so after the
                            // loop they hold the reply ID and the last target's ID.
                            if (IsStudyMode)
                            {
                                longAiMatchID = reply.Id;
                                longTargetID = target.Id;
                            }
                            log.Info($"Add Result {i}、 {target.Id} | {target.Width} | | {target.Height}");

                            Foods foods = new Foods
                            {
                                X = target.X,
                                Y = target.Y,
                                Width = target.Width,
                                Height = target.Height,
                                FoodsSelect = true,
                                TargetID = target.Id,
                                AiMatchID = reply.Id
                            };
                            // Only the first PLU candidate names the food. A target with no
                            // candidates keeps an empty FoodsId and is skipped later when items
                            // are matched.
                            if (target.PluList.Count > 0)
                            {
                                foods.FoodsId = target.PluList[0].Code.ToString();
                                foods.FoodsName = target.PluList[0].Name.ToString();
                            }
                            lsFoods.Add(foods);
                            i++;
                        }
                        BindAiResult(reply);
                    }
                }
                catch (Exception e)
                {
                    TLog.Log.SaveLogByError("由由团餐监听识别结果:" + e.Message);
                    log.Error(e.Message);
                }
                finally
                {
                    log.Info("--------");
                }
                return true;
            });
        }
        /// <summary>
        /// Acts on a recognition result only when the same match ID arrives in two consecutive
        /// replies. It then adds matched catalogue items, shows the captured image with target
        /// boxes, and blocks further results until an empty reply resets IsRegzStop.
        /// </summary>
        private void BindAiResult(ListenAiMatchResultReply reply)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    // Study mode only needs the IDs stored by the listener, so nothing is added to
                    // the cart.
                    if (IsStudyMode)
                    {
                        this.txtKeyword.Focus();
                        return;
                    }
                    // An empty reply means the tray was cleared. This re-arms recognition by
                    // clearing IsRegzStop and closes any open result image.
                    if (lsFoods != null && lsFoods.Count == 0)
                    {
                        IsRegzStop = false;
                        if (aiBaseImg != null && !aiBaseImg.IsDisposed && aiBaseImg.IsHandleCreated)
                        {
                            aiBaseImg.Close();
                            aiBaseImg.Dispose();
                        }
                        return;
                    }
                    // A deep copy is kept for the image window, because lsFoods is cleared below
                    // while the window still draws the boxes.
                    lsFoodsKL = CommonClone.ObjClone<List<Foods>>.DeepClone(lsFoods);

                    // Example: a reply with ID 7 after aiMatchIDBefore 0 only stores 7 and
                    // returns. The next reply with ID 7 passes. A reply with ID 8 instead would
                    // store 8 and wait again.
                    if (aiMatchIDBefore != reply.Id)
                    {
                        aiMatchIDBefore = reply.Id;
                        return;
                    }
                    // Set after a result is processed. Later non-empty replies are ignored until
                    // an empty reply clears it.
                    if (IsRegzStop) return;
                    List<string> aiResult = new List<string>();
                    foreach (Foods item in lsFoods)
                    {
                        if (!string.IsNullOrEmpty(item.FoodsId))
                        {
                            aiResult.Add(item.FoodsId);
                        }
                    }
                    if (aiResult.Count > 0)
                    {
                        if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                        {
                            // Each code adds the first cached item with that ItemCode, so two
                            // targets with the same code add it twice. Codes not in the cache are
                            // skipped.
                            foreach (string aiitem in aiResult)
                            {
                                List<ItemMaster> itemList = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode == aiitem);
                                if (itemList != null && itemList.Count > 0)
                                {
                                    ScanSKU(itemList[0]);
                                }
                            }
                        }
                        string resultJson = JsonConvert.SerializeObject(aiResult);
                        TLog.Log.SaveLogByAi("团餐返回结果:" + resultJson);
                        // aiMatchIDBefore is reset to 0 so the next result must again be seen
                        // twice before it is used.
                        lsFoods.Clear();
                        this.aiMatchIDBefore = 0;
                        // Set even when no code matched the item cache, since a non-empty code
                        // list is the only condition for reaching here.
                        IsRegzStop = true;
                        // The reply image bytes are read into a stream, and a top-most window
                        // shows the image with the copied target boxes.
                        using (var stream = new MemoryStream(reply.Image.ToByteArray()))
                        {
                            aiBaseImg = new BaseImage(stream, lsFoodsKL, true);
                            aiBaseImg.StartPosition = FormStartPosition.Manual;
                            // The window's left edge sits 480 pixels from the right of the primary
                            // screen, and its top is 112 pixels down.
                            int width = Screen.PrimaryScreen.Bounds.Width - 480; //屏幕宽度
                            aiBaseImg.Location = new Point(width, 112); //设置窗口位置
                            aiBaseImg.TopMost = true; //设置最前端显示
                            aiBaseImg.Show();
                        }
                        this.txtKeyword.Focus();
                    }
                    else
                    {
                        lsFoods.Clear();
                        TLog.Log.SaveLogByAi("未匹配到商品");
                    }
                }));
            }
            catch (Exception ex)
            {
                this.txtKeyword.Focus();
                TLog.Log.SaveLogByError("团餐识别结果绑定:" + ex.Message);
            }
            finally
            {
                this.txtKeyword.Focus();
            }
        }
        /// <summary>
        /// 停止识别
        /// </summary>
        private void YYAiTCStop()
        {
            try
            {
                int tryCount = 5;//最大5次
                // Up to 5 attempts are made, with no delay between them. Only a busy reply
                // triggers another attempt.
                for (int i = 0; i < tryCount; i++)
                {
                    //2.根据条件启动/停止AI识别
                    PublicReply res = AiGrpc.GetInstance().AiMatchContro(new AiMatchControlParams()
                    {
                        Mode = AiMatchControlMode.Stop,
                        DisableForceMatch = true
                    });
                    // The cached results are dropped once recognition stops, so stale targets are
                    // not reused.
                    if (res.Code == StatusCode.Success)
                    {
                        lsFoods.Clear();
                        break;
                    }
                    else
                    {
                        // Any other error, or a busy reply on the fifth attempt, is logged and
                        // ends the loop.
                        if (i < tryCount - 1 && (res.Msg.Contains("AI recognition busy") || res.Msg.Contains("AI识别-任务繁忙")))
                        {
                            continue;
                        }
                        else
                        {
                            // lsFoods is cleared on final failure as well, matching the success
                            // path.
                            lsFoods.Clear();
                            TLog.Log.SaveLogByError("停止AI识别失败:" + res.Msg);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("停止AI识别失败:" + ex.Message);
                YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
            }
        }
        /// <summary>
        /// 启动识别
        /// </summary>
        private void YYAiTCStart()
        {
            try
            {
                int tryCount = 5;//最大5次
                // Uses the same retry rules as YYAiTCStop, with Mode set to Start.
                for (int i = 0; i < tryCount; i++)
                {
                    //2.根据条件启动/停止AI识别
                    PublicReply res = AiGrpc.GetInstance().AiMatchContro(new AiMatchControlParams()
                    {
                        Mode = AiMatchControlMode.Start,
                        DisableForceMatch = true
                    });
                    if (res.Code == StatusCode.Success)
                    {
                        lsFoods.Clear();
                        break;
                    }
                    else
                    {
                        // A busy reply on attempts 1 to 4 retries at once. Anything else is logged
                        // and stops the loop.
                        if (i < tryCount - 1 && (res.Msg.Contains("AI recognition busy") || res.Msg.Contains("AI识别-任务繁忙")))
                        {
                            continue;
                        }
                        else
                        {
                            lsFoods.Clear();
                            TLog.Log.SaveLogByError("启动AI识别失败:" + res.Msg);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("启动AI识别失败:" + ex.Message);
                YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// Labels the last recognised target with the given item while in study mode. Recognition
        /// is stopped around the labelling call and restarted after it, whether labelling succeeds
        /// or fails.
        /// </summary>
        private void YYAiTCAdd(ItemMaster item)
        {
            try
            {
                // SockTCAdd blocks overlapping submissions. While set, the study label shows a
                // wait message and nothing is sent.
                if (!SockTCAdd)//不重复提交
                {
                    if (item != null)
                    {
                        SockTCAdd = true;
                        // Both IDs must be non-zero, meaning a study-mode reply has been received
                        // since the last labelling. Otherwise nothing is sent.
                        if (longAiMatchID != 0 && longTargetID != 0)
                        {
                            //暂停识别
                            YYAiTCStop();
                        }
                        if (longAiMatchID != 0 && longTargetID != 0)
                        {
                            //3.标注学习
                            PublicReply res = AiGrpc.GetInstance().AiMarkStudy(new AiMarkParams()
                            {
                                AiMatchID = longAiMatchID,
                                Plu = new PluBaseInfo { Code = item.ItemCode, Name = item.ItemName },
                                TargetID = longTargetID
                            });
                            if (res.Code == StatusCode.Success)
                            {
                                lblStudyMode.Text = string.Format(@SysConfig.CurrentDateTime + "-商品'" + item.ItemName + "'学习成功.");
                                TLog.Log.SaveLogByAi("商品'" + item.ItemName + "'学习成功,识别id:" + longAiMatchID + "," + longTargetID);
                                //启动识别
                                YYAiTCStart();
                            }
                            else
                            {
                                lblStudyMode.Text = string.Format(@SysConfig.CurrentDateTime + "商品'" + item.ItemName + "'学习失败," + res.Msg);
                                TLog.Log.SaveLogByAi("商品'" + item.ItemName + "'学习失败,识别id:" + longAiMatchID + "," + longTargetID + "," + res.Msg);
                                //启动识别
                                YYAiTCStart();
                            }
                            // The IDs are cleared so the same target cannot be labelled twice. A
                            // new recognition reply is needed before the next item can be learnt.
                            longAiMatchID = 0;
                            longTargetID = 0;
                        }
                    }
                    SockTCAdd = false;
                }
                else
                {
                    lblStudyMode.Text = string.Format(SysConfig.CurrentDateTime + "学习中,请稍后..");
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("由由团餐学习失败:" + ex.Message);
                YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
                longAiMatchID = 0;
                longTargetID = 0;
                SockTCAdd = false;
            }
            finally
            {
                // The flag is released on every exit path, including exceptions.
                SockTCAdd = false;
            }
        }
        /// <summary>
        /// AI学习模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStudyMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Study mode disables more controls than price-adjust mode, including stored-value
                // pay, activation and weighing, because selling is not allowed in this mode.
                if (!IsStudyMode)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("您确定开启AI学习模式吗？", "AI提示") == DialogResult.Yes)
                    {
                        // The flag is set before the cart is cleared, so recognition replies
                        // arriving from now on only record IDs for labelling.
                        IsStudyMode = true;
                        SalesCompleteByClear();
                        btnReduceQty.Enabled = false;
                        btnAddQty.Enabled = false;
                        btnDelete.Enabled = false;
                        btnChangeQty.Enabled = false;
                        btnChangePrice.Enabled = false;
                        btnDiscount.Enabled = false;
                        btnReturn.Enabled = false;
                        btnHandover.Enabled = false;
                        btnCustomer.Enabled = false;
                        btnZengsong.Enabled = false;
                        btnShopOrder.Enabled = false;
                        btnOther.Enabled = false;
                        btnManageSys.Enabled = false;
                        btnSearchKey.Enabled = false; //搜
                        btnNoCode.Enabled = false;//无码商品
                        btnOpenReprintSalesdoc.Enabled = false;//重打
                        btnAddItem.Enabled = false;
                        picItemOrder.Enabled = false;
                        btnPay.Enabled = false;
                        BtnYdPay.Enabled = false;
                        panel2.Enabled = false;
                        tlpHead.Enabled = false;
                        BtnCustPay.Enabled = false;
                        btnActive.Enabled = false;
                        BtnAddWeight.Enabled = false;
                        // A new label is stored in lblStudyMode so YYAiTCAdd can write learning
                        // results onto it.
                        lblStudyMode = new Label();
                        lblStudyMode.AutoSize = false;
                        lblStudyMode.AutoEllipsis = true;
                        lblStudyMode.Name = "lblAiStudyMode";
                        lblStudyMode.Text = string.Format("已开启AI学习模式(开启学习模式不能销售商品)");
                        lblStudyMode.TextAlign = ContentAlignment.MiddleCenter;
                        lblStudyMode.Dock = DockStyle.Fill;
                        lblStudyMode.Height = 200;
                        lblStudyMode.ForeColor = Color.Red;
                        lblStudyMode.Width = ucSalesRowList1.Width - 10;
                        lblStudyMode.Font = new Font(G_FontName, 20F, FontStyle.Bold, GraphicsUnit.Point, 134);
                        ucSalesRowList1.Controls.Add(lblStudyMode);
                    }
                }
                else
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("您确定退出AI学习模式吗？", "AI提示") == DialogResult.Yes)
                    {
                        IsStudyMode = false;
                        btnReduceQty.Enabled = true;//减量
                        btnAddQty.Enabled = true;//临加
                        btnDelete.Enabled = true;
                        btnChangeQty.Enabled = true;//改数
                        btnChangePrice.Enabled = true;//改价
                        btnDiscount.Enabled = true;//折扣
                        btnReturn.Enabled = true;//退货
                        btnHandover.Enabled = true;//交班
                        btnCustomer.Enabled = true;//会员
                        btnZengsong.Enabled = true;//赠送
                        btnShopOrder.Enabled = true;//订单管理
                        btnOther.Enabled = true;//其它
                        btnManageSys.Enabled = true;//设置
                        btnSearchKey.Enabled = true; //搜
                        btnNoCode.Enabled = true;//无码商品
                        btnOpenReprintSalesdoc.Enabled = true;//重打
                        btnAddItem.Enabled = true;
                        picItemOrder.Enabled = true;
                        btnPay.Enabled = true;
                        BtnYdPay.Enabled = true;
                        panel2.Enabled = true;
                        tlpHead.Enabled = true;
                        BtnCustPay.Enabled = true;
                        btnActive.Enabled = true;
                        BtnAddWeight.Enabled = true;//称重
                        // Iterates backwards because disposing a control removes it from its
                        // parent's Controls collection, which would shift forward indexes. This
                        // removes the study-mode label and any other child of the sales row list.
                        for (int i = ucSalesRowList1.Controls.Count - 1; i >= 0; i--)
                        {
                            ucSalesRowList1.Controls[i].Dispose();
                        }
                        //重新启动识别
                        YYAiTCStart();
                        TLog.Log.SaveLogByAi("重新启动AI识别.");
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("学习模式按钮事件:" + ex.Message);
            }
        }
        #endregion
        #region 激活
        /// <summary>
        /// Kills only the first process found with this name.
        /// </summary>
        private void ExitYuTooProcess()
        {
            if (DrasaRia.Common.Utils.GetServerIsRun("yutooaisdk-food"))
            {
                Process[] list = Process.GetProcessesByName("yutooaisdk-food");
                list[0].Kill();
            }
        }
        /// <summary>
        /// Opens the activation dialog for the YunCloud type, centred on this form.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            using (var frmActive = new FrmActiva(OtherType.YunCloud))
            {
                frmActive.StartPosition = FormStartPosition.CenterParent;
                frmActive.ShowDialog();
            }
        }
        #endregion
        #region 优惠券支付
        /// <summary>
        /// Opens the coupon payment dialog modally, then returns focus to the keyword box.
        /// </summary>
        private void btnCoupon_Click(object sender, EventArgs e)
        {
            using (var frmCouponPay = new FrmCouponPay())
            {
                frmCouponPay.StartPosition = FormStartPosition.CenterScreen;
                frmCouponPay.ShowInTaskbar = false;
                frmCouponPay.Activate();
                frmCouponPay.ShowDialog();
                txtKeyword.Focus();
            }
        }

        /// <summary>
        /// 获取下载的支付参数
        /// </summary>
        public void DownLoadPay()
        {
            // Reloads the payment parameters for this store and terminal.
            DrasaRia.PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);
        }
        #endregion
    }
}
