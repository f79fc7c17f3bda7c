/*
 * Runs a member recharge-account payment and adds scanned items to the cart for the self-service
 * main form. It also prints the sales ticket, pages the cart rows, drives the advert voice and
 * video, and opens the settings screens after a login. A recharge payment runs inside a modal
 * waiting dialog. If that call does not report success, a second dialog queries the stored payment
 * state: it either confirms the payment and refreshes the customer's balance, or cancels the
 * attached points and bank pay. The methods share form state: SelectedCustomer, CurrentPayment,
 * mainobj, the red/green/blue theme colour and ucAutoItemList1.SalesItemList, whose 1-based LineNo
 * values drive both paging and new-line numbering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.StockManage.BLL;
using DrasaRia.Report;
using DrasaRia.SysManage;
using DrasaRia.CommonTool;
using DrasaRia.Pay;
using System.Timers;
using System.Collections.Concurrent;
using DrasaRia.ItemManage;
using DrasaRia.GoodTraffic;
using WebSocketSharp;
using CommonHelper;
using DrasaRia.StockManage.Entity;
using DrasaRia.Sockets;

namespace DrasaRia.MainMenu
{
    public partial class FrmAutoMain : BaseForm
    {
        #region 执行普通充值支付
        /// <summary>
        /// 执行普通充值支付
        /// </summary>
        /// <param name="salesPay">支付信息</param>
        /// <param name="rt">返回值类型</param>
        /// <param name="nAdPayAmt">充值金额</param>
        /// <param name="nGwkPayAmt">购物卡支付金额</param>
        /// <param name="gwkPay">储值卡支付集合</param>
        /// <param name="nFreePayAmt">扣减赠送金额</param>
        /// <param name="objPoint">会员积分信息</param>
        /// <returns></returns>
        private bool ExecuteReChargePay(
            SalesPayMaster salesPay,
            ref ReturnType rt,
            decimal nAdPayAmt,
            decimal nGwkPayAmt,
            List<CustCardPay> gwkPay,
            decimal nFreePayAmt,
            PointLedgerMaster objPoint)
        {
            #region 充值支付

            ///充值支付
            var resultType = rt;
            // A fresh ledger object. The first dialog reads its cardleList to choose between the
            // normal and split-card calls, and the status query later replaces it with the stored
            // record.
            var queryCrl = new CustRechargeLedgerMaster();
            var currentRecharge = SelectedCustomer.ttlUseRecharge;
            var orgCurrentRecharge = currentRecharge;
            //重新配置信息
            var model = new CustRechargeLedgerMaster
            {
                handoverId = SysConfig.GetInstance().HandoverHId,
                cashierId = StaffId,
                cashierCode = StaffCode,
                cashierName = StaffName,
                custCardPays = gwkPay,
            };
            // Points are attached only when a point record is given and its value is nonzero, so a
            // zero-point record leaves remarkCustUseAddPoint unset.
            if (objPoint != null && objPoint.pointValue != 0)
            {
                model.remarkCustUseAddPoint = objPoint.pointValue;
            }
            //拼接备注
            if (nAdPayAmt > 0)
            {
                // The remark starts with the card text only when a recharge amount is paid. With
                // 30 recharge and 20 gift card it reads "会员卡：<code>，付款30元 购物卡支付 20"; with no
                // recharge amount the += in the next step starts the remark with the gift-card
                // text alone.
                model.remark = string.Format("会员卡：{0}，付款{1}元 ", SelectedCustomer.custCode, nAdPayAmt);
            }
            if (nGwkPayAmt > 0)
            {
                model.remark += "购物卡支付 " + nGwkPayAmt;
            }
            ///如果是递减方式
            if (SysConfig.GetInstance().RatioPay.First().Key == RatioPays.passive)
            {
                model.rcuCzFreeAmtVo = new RcuCzFreeAmtVo { czAmt = -nAdPayAmt, freeAmt = -nFreePayAmt };
                model.remark += "赠送金额支付" + nFreePayAmt;
            }
            // rm and strMsg are captured by the dialog delegates, which write the message shown
            // later. payment holds the CurrentPayment reference taken before the dialog runs.
            ReturnMsg rm = null;
            var strMsg = "";
            var payment = CurrentPayment;
            var waiting = new FrmWaiting((s, ea) =>
            {
                try
                {
                    if (queryCrl.cardleList.Count <= 0)
                    {
                        // SalesMode picks the call. RechargePayByRatio reports its error text
                        // through strMsg, while RcuPay reports through rm, so on the RcuPay path
                        // strMsg stays empty unless an exception occurs.
                        resultType = BaseForm.SalesMode
                          ? SalesCtr.RechargePayByRatio(model, this.SelectedCustomer, payment, salesPay, out strMsg)
                          : CzCtr.RcuPay(model, this.SelectedCustomer, payment, salesPay, out rm);
                    }
                    else
                    {
                        // The split-card call sets success only when ReturnResult is true.
                        // Otherwise resultType keeps the value passed in through rt, and that
                        // value then decides the switch below.
                        rm = CzCtr.RcuPaySplitCard(queryCrl, model, this.SelectedCustomer, payment, salesPay);
                        if (rm.ReturnResult == true)
                        {
                            resultType = ReturnType.ExecSuccess;
                        }
                    }
                    this.txtItemCode.Focus();
                }
                catch (Exception ex)
                {
                    this.txtItemCode.Focus();
                    strMsg = ex.Message;
                    TLog.Log.SaveExceptionByTime("付款异常", ex);
                    // A thrown exception maps to ExecDBException, which the switch sends to the
                    // status query rather than failing outright, because the server may still have
                    // recorded the payment.
                    resultType = ReturnType.ExecDBException;
                }
            }, 15, "正在飞速付款中,请稍后...", false, true) { AllowEnabled = false, StartPosition = FormStartPosition.CenterScreen };
            // ShowDialog blocks until the dialog finishes, so resultType, strMsg and rm are final
            // before rt is written back.
            waiting.ShowDialog(this);
            waiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(100);
            rt = resultType;
            #endregion
            var queryResult = true;
            #region 执行付款返回
            // Only ExecSuccess and ExecNetException end here. Every other result, including
            // ExecDBException or an unchanged incoming rt, goes on to query the payment state.
            switch (resultType)
            {
                case ReturnType.ExecSuccess:
                    return true;
                case ReturnType.ExecNetException:
                    // A network failure shows whatever text the pay call left in strMsg and
                    // returns false without querying.
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                    return false;
                default:

                    #region 执行查询充值付款状态
                    var waiting2 = new FrmWaiting((s2, arg2) =>
                    {
                        try
                        {
                            // The state is looked up by this payment's id within the current
                            // handover.
                            queryCrl = SalesCtr.SelQuerySalesPayState(salesPay.Id, SysConfig.GetInstance().HandoverHId);
                            if (queryCrl != null)
                            {
                                // Recharge states 1 and 2 count as done. The gift-card total is
                                // rebuilt from the returned card list, and the customer's usable
                                // recharge balance is recalculated from the server.
                                if (queryCrl.rechargeState == 1 || queryCrl.rechargeState == 2)
                                {
                                    queryCrl.ttlUseGwk = DataParse.GetDecimal(queryCrl.cardleList.Sum(p => p.canUsePay.sum()));
                                    queryResult = true;///查询结果
                                    SelectedCustomer.ttlUseRecharge = DataParse.GetDecimal(CzCtr.CalcCustRechargeLst(SelectedCustomer.id));
                                }
                                else
                                {
                                    // Any other state undoes the payment: attached points are
                                    // cancelled first, then the bank pay, both keyed by the same
                                    // payment id.
                                    CzCtr.CancelAnnexPoint(salesPay.Id, StaffCode);
                                    CzCtr.CancelBankPay(salesPay.Id, StaffCode, StaffName);
                                    queryResult = false;///查询结果
                                }
                            }
                            else
                            {
                                queryResult = false;
                            }
                            // resultType becomes success only when the query reports the recharge
                            // went through; a cancelled recharge ends as a failure.
                            resultType = queryResult ? ReturnType.ExecSuccess : ReturnType.Fail;
                            // The current payment's balance is replaced with the balance held by
                            // the queried record.
                            CurrentPayment.Balance = queryCrl.paymentBalance;///改变付款信息
                            this.txtItemCode.Focus();
                        }
                        catch (Exception ex)
                        {
                            this.txtItemCode.Focus();
                            TLog.Log.SaveLogByBusiness("异常详细" + (ex == null ? "" : ex.ToString()));
                            //再次确认付款是否成功
                            var bankPayCtr = (from p in salesPay.salesBankPays
                                              where p.paymentId == 99
                                              select p).FirstOrDefault();
                            if (bankPayCtr != null)
                            {
                                salesPay.salesBankPays.Remove(bankPayCtr);
                            }
                            queryResult = false;
                            ///用来区分消费是成功还一不成功
                            resultType = ReturnType.ExecNetException;
                            strMsg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                            strMsg = strMsg.Replace("ERROR:", "operation cancel order fail | ");
                        }
                    }, 25, "正在飞速付款中,请稍后...", false, true) { AllowEnabled = false, StartPosition = FormStartPosition.CenterScreen };
                    waiting2.ShowDialog(this);
                    waiting2.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(100);
                    #endregion
                    queryResult = false;
                    rt = resultType;
                    // true only when the status query reports the recharge went through; the
                    // caller must still read rt to tell a query error from a payment error.
                    return resultType == ReturnType.ExecSuccess;
            }
            #endregion
        }
        #endregion

        #region  付款后打印
        /// <summary>
        /// 付款后打印
        /// </summary>
        private void PrintSalesTicket()
        {
            // Nothing happens without a sales id. The print form is built with that id and
            // disposed at once, and no form is shown from here.
            if (!string.IsNullOrEmpty(this.ReturnSalesId))
            {
                using (new FrmCommonPrint(ReturnSalesId))
                { }
            }
        }
        #endregion

        #region 顶部title 窗体拖动功能

        private void pHeader_MouseDown(object sender, MouseEventArgs e)
        {
        }
        #endregion

        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel solid border on all four sides in the current theme colour. That
            // colour is reloaded from the screen settings when the login handler completes.
            ControlPaint.DrawBorder(e.Graphics, pnlLeft.ClientRectangle, Color.FromArgb(red, green, blue), 1, ButtonBorderStyle.Solid, Color.FromArgb(red, green, blue), 1, ButtonBorderStyle.Solid, Color.FromArgb(red, green, blue), 1, ButtonBorderStyle.Solid, Color.FromArgb(red, green, blue), 1, ButtonBorderStyle.Solid);
        }

        #region 登录
        /// <summary>
        /// A double-click opens the settings. PC stores always pass a login check and then the
        /// main-screen settings. Other store versions first choose through a selection dialog
        /// between the base settings and the login-plus-screen path.
        /// </summary>
        private void pnlLogon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.txtItemCode.Focus();
            //安卓vpos无验证直接进入设置 
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.pc)
            {
                Form verifyLoginForm = new FrmVerifyLogin(1);
                verifyLoginForm.StartPosition = FormStartPosition.CenterScreen;
                verifyLoginForm.ShowDialog();
                if (verifyLoginForm.DialogResult == DialogResult.OK)
                {
                    Form frm = new SysManageUI.FrmMainScreen();
                    frm.TopMost = true;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // After the settings are saved, the screen model is reloaded. Full-screen
                        // video is exited before the video, dynamic image and static image are
                        // reapplied.
                        mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
                        if (axWindowsMediaPlayer1.fullScreen)
                        {
                            axWindowsMediaPlayer1.fullScreen = false;
                        }
                        this.IsVideo();
                        this.Video();
                        this.ShowDynamicImg();
                        this.ShowStaticImg();
                        if (mainobj.Color != null)
                        {
                            // Color is split as "r,g,b", so "12,34,56" gives red 12, green 34 and
                            // blue 56. The same three values are reused by the left-panel border.
                            string[] e1 = mainobj.Color.ToString().Split(',');
                            red = DataParse.GetInt(e1[0]);
                            green = DataParse.GetInt(e1[1]);
                            blue = DataParse.GetInt(e1[2]);
                            this.BackColor = Color.FromArgb(red, green, blue);
                        }
                    }
                }
            }
            else
            {
                // verifyType starts at 1 but is always overwritten by the dialog's ReturnValue.
                // Cancelling the dialog returns before the final focus call.
                int verifyType = 1; using (var frm = new FrmAndroidScreenSelect())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    verifyType = frm.ReturnValue;
                }
                if (verifyType == 1)
                {
                    // The data downloader is created only once and kept for later use. The VIP-pay
                    // label and panel visibility follow the IsOpenADPay setting.
                    if (comDataDown == null)
                    {
                        comDataDown = new CommonFile.CommonDataDown();
                    }
                    lblVipPay.Visible = pnlVipPay.Visible = SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay;
                }
                else
                {
                    Form verifyLoginForm = new FrmVerifyLogin(1);
                    verifyLoginForm.StartPosition = FormStartPosition.CenterScreen;
                    verifyLoginForm.ShowDialog();
                    if (verifyLoginForm.DialogResult == DialogResult.OK)
                    {
                        Form frm1 = new SysManageUI.FrmMainScreen();
                        frm1.TopMost = true;
                        frm1.ShowDialog();
                        if (frm1.DialogResult == DialogResult.OK)
                        {
                            mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
                            ShowDynamicImg();
                            lblVipPay.Visible = pnlVipPay.Visible = SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay;
                        }
                    }
                }
            }
            this.txtItemCode.Focus();
        }
        #endregion

        #region 购物车翻页
        /// <summary>
        /// Pages back from the first row on screen, using its 1-based LineNo. If that row is 2 to
        /// pageSize, rows 1 to pageSize are shown. If it is beyond pageSize, the previous pageSize
        /// rows are shown: with pageSize 5 and a first row of 8, rows 3 to 7 appear. Row 1 does
        /// nothing.
        /// </summary>
        private void picUP_Click(object sender, EventArgs e)
        {
            if (ucAutoItemList1.Controls.Count > 0)
            {
                var uc = (UCAutoNewItem)ucAutoItemList1.Controls[0];
                if (uc != null && uc.salesItem != null)
                {
                    var pageSize = GetPageSize();
                    var index = uc.salesItem.LineNo;
                    if (index > 1 && index <= pageSize)
                    {
                        var salesItemList = ucAutoItemList1.SalesItemList;
                        if (salesItemList != null)
                        {
                            var data = salesItemList.FindAll(p => p.LineNo <= pageSize);
                            ucAutoItemList1.Controls.Clear();
                            foreach (var item in data) { AddUCSalesRow(item, false); }
                        }
                    }
                    else if (index > 1 && index > pageSize)
                    {
                        var salesItemList = ucAutoItemList1.SalesItemList;
                        if (salesItemList != null)
                        {
                            var data = salesItemList.FindAll(p => p.LineNo < index && p.LineNo >= index - pageSize);
                            ucAutoItemList1.Controls.Clear();
                            foreach (var item in data) { AddUCSalesRow(item, false); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pages forward from the last row on screen. When the whole cart fits in one page, every
        /// row is redisplayed, and when the last row is already the final line, nothing changes.
        /// </summary>
        private void picDown_Click(object sender, EventArgs e)
        {
            if (ucAutoItemList1.Controls.Count > 0)
            {
                var uc = (UCAutoNewItem)ucAutoItemList1.Controls[this.ucAutoItemList1.Controls.Count - 1];
                if (uc != null && uc.salesItem != null)
                {
                    var pageSize = GetPageSize();
                    var index = uc.salesItem.LineNo;
                    var count = ucAutoItemList1.SalesItemList.Count;
                    if (count <= pageSize)
                    {
                        var salesItemList = ucAutoItemList1.SalesItemList;
                        if (salesItemList != null)
                        {
                            var data = salesItemList.FindAll(p => p.LineNo >= 1);
                            ucAutoItemList1.Controls.Clear();
                            foreach (var item in data) { AddUCSalesRow(item, false); }
                        }
                    }
                    else
                    {
                        //滚动到最后避免空白 
                        if (index == count)
                        {
                        }
                        else if (index < count && index + pageSize >= count)
                        {
                            var salesItemList = ucAutoItemList1.SalesItemList;
                            if (salesItemList != null)
                            {
                                var data = salesItemList.FindAll(p => p.LineNo > index);
                                ucAutoItemList1.Controls.Clear();
                                foreach (var item in data) { AddUCSalesRow(item, false); }
                            }
                        }
                        else if (index < count && index + pageSize < count)
                        {
                            // Otherwise the filter takes every row whose LineNo is at most index +
                            // pageSize: with index 5 and pageSize 5, rows up to 10.
                            var salesItemList = ucAutoItemList1.SalesItemList;
                            if (salesItemList != null)
                            {
                                var data = salesItemList.FindAll(p => p.LineNo <= index + pageSize);
                                ucAutoItemList1.Controls.Clear();
                                foreach (var item in data) { AddUCSalesRow(item, false); }
                            }
                        }

                    }
                }
            }
        }
        #endregion
        #region 声音和广告
        /// <summary>
        /// 广告语音
        /// </summary>
        private void Voice(string Vopath)
        {
            // Plays only when voice is enabled and a non-empty path is given. The video player is
            // muted first, then all open MCI devices are closed before the file is opened under
            // the alias "song". The quotes keep paths with spaces intact.
            if (mainobj.Voice && Vopath != null&&!string.IsNullOrEmpty(Vopath.ToString())) 
            {
                axWindowsMediaPlayer1.settings.mute = true;
                mciSendString("close all", null, 0, 0); 
                mciSendString("open \"" + Vopath + "\" alias song", null,0,0); 
                mciSendString("play song", null, 0, 0); 
            }
        }

        /// <summary>
        /// 视频
        /// </summary>
        private void IsVideo()
        {
            // Sound is on only when video is enabled and adverts are not hidden. A stored volume
            // of 0 falls back to 50, and any other value is kept. In every other case the player
            // is muted with volume 0.
            if (mainobj.Video && !mainobj.HideAdve)
            {
                this.axWindowsMediaPlayer1.settings.mute = false;
                if (volume == 0)
                {
                    this.volume = 50;
                }
                else
                {
                    this.volume = volume;
                }
                this.axWindowsMediaPlayer1.settings.volume = volume;
            }
            else
            {
                this.axWindowsMediaPlayer1.settings.mute = true;
                this.axWindowsMediaPlayer1.settings.volume = 0;
            }
        }

        private void timerVoice_Tick(object sender, EventArgs e)
        {
        }


        #endregion

        #region 临时控件接收键盘按下触发付款
        /// <summary>
        /// 临时控件接收键盘按下触发付款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the hidden text box starts payment only while G_TxtFoucs is set. Other keys
            // and Enter without that flag are ignored.
            if (e.KeyCode == Keys.Return)
            {
                if (G_TxtFoucs)
                {
                    this.pnlPay_Click(null, null);
                }
            }
        }
        #endregion
        #region 扫描单品-模式适应                               
        /// <summary>
        /// 扫描单品-模式适应    
        /// </summary>
        /// <param name="obj">商品信息</param>
        /// <param name="elecBar">是否是电子条码</param>
        /// <param name="ttlAmt">电子条码总金额</param>
        /// <param name="ttlQty">电子条码总数量</param>
        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty)
        {
            // The stock check runs only in sales mode when negative-stock sales are not allowed.
            // Items with MeasureFlag "Z", matched case-insensitively, are checked with a quantity
            // of 0 instead of 1. A failed check shows the message, if there is one, and adds
            // nothing.
            if (SalesMode && !(SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales))
            {
                var errorMsg = "";
                var itemChangeValue = decimal.One;
                if (string.Compare(obj.MeasureFlag, "Z", true) == 0)
                {
                    itemChangeValue = 0;
                }
                if (!CommonSales.CompareQty(itemChangeValue, obj.Id, obj.ItemType, obj.ItemCode, obj.IsDiscount, ref errorMsg))
                {
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(errorMsg);
                    }
                    return;
                }
            }
            var item = new SalesDetailMaster();
            item.IsStock = obj.IsStock;
            item.ItemCode = obj.ItemCode;
            item.ItemName = obj.ItemName;
            // For the Color_Size trade type the colour-size name replaces the plain name, and
            // OrgItemName keeps whichever name was chosen.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Color_Size)
            {
                item.ItemName = obj.ItemNameColorSize;
            }
            item.OrgItemName = item.ItemName;
            item.ItemId = obj.Id;
            // The custom price seeds retail, sales and shop price alike. Promotions and VIP
            // pricing below may then lower the sales price.
            decimal nPriceCustom = CommonSales.GetPriceCustom(obj);
            item.RetailPrice = nPriceCustom;//当前价格
            item.SalesPrice = item.RetailPrice;
            item.ShopSalesPrice = item.RetailPrice;
            item.CostPrice = obj.PurchasePrice; //进价.
            // Each VIP price level of 0 falls back to the retail price. With VipPrice2 at 0 and a
            // retail price of 12.5, VIPPrice2 becomes 12.5.
            item.VIPPrice = obj.VipPrice1 == 0 ? item.RetailPrice : obj.VipPrice1; //会员价.
            item.VIPPrice2 = (obj.VipPrice2 == 0 ? item.RetailPrice : obj.VipPrice2);
            item.VIPPrice3 = (obj.VipPrice3 == 0 ? item.RetailPrice : obj.VipPrice3);
            item.VIPPrice4 = (obj.VipPrice4 == 0 ? item.RetailPrice : obj.VipPrice4);
            item.VIPPrice5 = (obj.VipPrice5 == 0 ? item.RetailPrice : obj.VipPrice5);
            // Each call gives the new line its own generated id.
            item.id = DrasaRia.Common.Utils.GuidToStringID();
            item.ItemType = obj.ItemType;    //商品类型（0普通商品，1中西药，2加工商品）
            item.MeasureFlag = obj.MeasureFlag;
            item.BrandId = obj.BrandId;
            item.CategoryId = obj.CategoryId;
            item.PicPath = obj.ImageName;
            item.UnPrice = obj.UnPrice;
            item.UnQuantity = obj.UnQuantity;
            item.IsLabelPrint = obj.IsLabelPrint;
            item.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            item.PYCode = obj.PYCode;
            item.DeductType = obj.DeductType;
            item.DeductValue = obj.DeductValue;
            item.IsPoint = obj.IsPoint;
            item.PointValue = obj.PointValue;
            item.IsSys = obj.IsSys;
            item.CategoryName = obj.CateName;
            item.BrandName = obj.BrandName;
            item.VendorId = obj.VendorId;
            item.VendorName = obj.VendorName;
            item.Specificateion = obj.Specification;
            item.Define1 = obj.Define1;
            item.Define2 = obj.Define2;
            item.SelfNum = obj.SelfNum;
            item.grossWeight = obj.grossWeight.GetValueOrDefault();
            // Counter (shoppe) fields are copied only when the item has a shoppeId, so other items
            // keep the detail's defaults.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                item.shoppeId = obj.shoppeId;
                item.shoppeNo = obj.shoppeNo;
                item.shoppeName = obj.shoppeName;
                item.lyRate = obj.lyRate;
            }
            item.SingleRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType;//配置类型 0 不处理 1向上取整 2 四舍五入取整 3向下取整
            item.RoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType;//配置类型 0 不处理 1向上取整 2 四舍五入取整 3向下取整
            item.LabelRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype; //配置类型 0 不处理 1向上取整 2 四舍五入取整 3向下取整   
            #region 判断是否有批发等级价
            // Electronic-barcode amount and quantity are calculated only in draft status. For an
            // electronic barcode outside draft, nothing here sets SalesQty.
            if (this.SalesStatus == SalesStatusEnum.SaleStatus_Draft)
            {
                if (elecBar)
                {
                    //进入电子条码计算
                    CommonSales.CalcScanSKUByElecBar(obj, item, ttlAmt, ttlQty, SelectedCustomer);
                }
            }
            if (!elecBar)
            {
                item.SalesQty = 1;
            }
            #endregion
            #region 判断秤重商品优惠处理
            // Pricing is adjusted only in draft status. Electronic barcodes qualify only when
            // ElecIsDiscount is set, and even then they skip the single-item promotion below,
            // which requires a non-electronic barcode.
            if (this.SalesStatus == SalesStatusEnum.SaleStatus_Draft && (!elecBar || (elecBar && SysConfig.ElecIsDiscount)))
            {
                //当前不是电子条码 或者虽然是电子条码但是电子条码支持参加会员促销
                //判断是否是会员并且会员参加促销
                if ((SysConfig.GetInstance().PromHList != null) && (item.RetailPrice > 0) && (item.EnjoyVIPPrice) && (!elecBar))
                {
                    // The promotion is tried only when promotions are loaded, the retail price is
                    // above 0 and the item enjoys VIP price. A match sets the sales price and
                    // marks the line discounted.
                    var checkResult = PromCalcItem.GetPromDiscountBySKU(obj.ItemCode, StoreCode, SelectedCustomer, ref item, ucAutoItemList1.SalesItemList);
                    if (checkResult.IsSuccess)
                    {
                        item.SalesPrice = checkResult.Data;
                        item.IsDiscount = true;
                    }
                }
                //如果会员参加时价或者非电子条码单品促销折扣信息没有能匹配的则继续执行普通会员价计算
                if (item.IsDiscount == false)
                {
                    if (SelectedCustomer != null)
                    {
                        item.SalesPrice = CommonSales.GetVipPrice(SelectedCustomer, item);
                    }
                }
            }
            item.UnitName = obj.UnitName;
            // The final sales price is copied into the selling, original and shop prices, so later
            // promotion passes start from it.
            item.SellingPrice = item.SalesPrice;
            item.OrgSalesPrice = item.SalesPrice;
            item.ShopSalesPrice = item.SalesPrice;
            item.isSaleDicount = obj.IsDiscount;
            #endregion
            #region 添加商品
            // A zero quantity, for example an electronic barcode that produced none, is dropped
            // without a message.
            if (item.SalesQty == 0)
            {
                return;
            }
            //拦截小数
            if (decimal.Round(item.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
            {
                var errorStr = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", item.ItemName, item.ItemCode);
                TLog.Log.SaveLogByBusiness(errorStr);
                DrasaRiaMessageBox.ShowMsg(errorStr);
                return;
            }
            #region 处理商品明细
            if (ucAutoItemList1.SalesItemList != null)
            {
                // LineNo is the cart count plus 1, so lines are numbered from 1 in scan order,
                // which the paging handlers rely on.
                item.LineNo = ucAutoItemList1.SalesItemList.Count + 1;
            }
            else
            {
                item.LineNo = 1;
            }
            // While a payment is in progress the item is priced but not added. Otherwise the row
            // is added, then total-level, amount-discount and condition pricing run over the whole
            // cart before the rows and totals are refreshed.
            if (!isBeingPay)
            {
                TLog.Log.SaveLogByBusiness("新增商品:" + obj.ItemCode + "-" + obj.ItemName + ",金额:" + item.SalesPrice.ToString("N2"));
                //添加购物车显示
                AddUCSalesRow(item, true);
                GetPromDiscountByTotal(SelectedCustomer, ucAutoItemList1.SalesItemList);
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucAutoItemList1.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.DisAmtTypeMain));//促销
                CommonSales.GetPriceByCondition(SelectedCustomer, ucAutoItemList1.SalesItemList);
                RefreshSalesUCData();
                BindTTLSales();
            }
            #endregion

            #endregion
        }
        #endregion
    }
}
