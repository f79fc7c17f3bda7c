/*
 * Runs the dispatch action for the order selected in the row list. It may first ask for a new
 * delivery method. Then it takes one of two paths: a counter payment for store-square orders that
 * are HuoHu user-revoked, or WeiShopWx user-revoked or shop-rejected, or else a delivery or
 * in-store handover post to the back end. Each back-end call runs inside a FrmWaiting dialog, and
 * a non-empty Message on that dialog stops the flow. Each JSON reply is copied into a
 * WaimaiReturnData, where a code of "0" counts as success. Along the way the handler reads and
 * writes shared form state: stateType, lstSalesAftOrderDetail, the cached row waimaiListStr and
 * the action buttons. It reloads the list through btnDsy_Click or btnDps_Click. A Meituan-type
 * reply with error code 29001 opens a second chain: fee lookup, user confirmation with a tip, then
 * a confirm post.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmShopOrder : BaseForm
    {
        /// <summary>
        /// Handles the dispatch button for the selected order: changes the delivery method, takes
        /// counter payment for mini-shop orders, or posts a dispatch or in-store handover, and on
        /// success prints receipts and refreshes the list. Any exception is logged together with
        /// the last dispatch response instead of being shown, so a failure after a popup closes
        /// leaves no message on screen.
        /// </summary>
        private void btnPeisong_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch block can log the raw dispatch response. It
            // stays empty unless the dispatch call has already returned data.
            string responseStr = string.Empty;
            // Each early return inside this block leaves in place whatever was already changed,
            // such as stateType, the shared order's logisticsStatus and the cached row's delivery
            // fields. No step is undone.
            try
            {
                // PayId, PayName, PayCode, PayType and Income are filled only by the counter
                // payment dialog on OK. On the dispatch path they keep these defaults and are not
                // sent.
                string PayId = "";
                string PayName = "";
                string PayCode = "";
                string PayType = "";
                decimal Income = 0.00M;
                // Printing defaults to on. The payment dialog can switch the counter receipt off
                // through ReturnIsPrintWD.
                bool IsPrintWD = true;
                // Copied from the order and passed unchanged to every dialog and back-end call
                // that takes it. The value "m" gates the fee-confirmation chain, and "w" together
                // with isDeliveryCreateSales "1" opens the quantity split dialog.
                string strWaimaiType = string.Empty;
                //点击的名称
                string Name = "";
                // Value picked in FrmZhongbao. A nonzero value replaces logisticsStatus as text,
                // so a choice of 40 is sent as "40", which later also clears the edited lines
                // before posting.
                int ReturnValue = 0;
                // A value of 2 suppresses the FrmZhongbao status prompt in the non-Meituan branch.
                // Nothing else reads it.
                int ZJPS = 0;
                // Starts as the order's own value. The delivery dialog, or the Meituan mapping to
                // "9" or "1", may replace it, and the result is what PostDelivery receives and
                // what picks the pickup or dispatch message and receipts.
                string logisticsType = "";
                // The status that PostDelivery receives. It comes from the order, from a
                // FrmZhongbao choice, or from the fixed "20".
                string logisticsStatus = "";
                string deliveryPhone = "";
                string deliveryName = "";
                // Read from the order and only used in the counter payment request.
                string custCardNo = "";
                // deliveryComp and deliveryOrderNo are filled only when the order's logistics type
                // is "6". They travel in the name and phone slots of both the cached row and the
                // delivery post.
                string deliveryComp = "";
                string deliveryOrderNo = "";

                // Throws inside the try if no row is selected, because CurrentUCShopOrderRow would
                // be null before shopOrderItem is read; the catch only logs it.
                CurrentUCShopOrderRow = this.ucShopOrderRowList1.CurrentUCShopOrder;
                WaimaiMaster selectWMOrder = CurrentUCShopOrderRow.shopOrderItem;
                // A row whose shopOrderItem is null ends the click with no message and no call.
                if (selectWMOrder != null)
                {
                    // Declared here but filled only from the order further down. The delivery
                    // dialog may replace it, and PostDelivery gets whichever value is current.
                    string deliveryType = "";
                    // stateType records which list tab is open. The same mapping runs again after
                    // a successful counter payment, so both copies have to be changed together.
                    // User-cancelled shares "3" with the pending-payment tab.
                    if (isDjd)
                    {
                        stateType = "1";
                    }
                    else if (isDps)
                    {
                        stateType = "2";
                    }
                    else if (isDsy)
                    {
                        stateType = "3";
                    }
                    else if (isZuofei)
                    {
                        stateType = "9";
                    }
                    else if (isWancheng)
                    {
                        stateType = "8";
                    }
                    else if (isUserCancel)
                    {
                        stateType = "3";
                    }
                    string orderBusinessType = selectWMOrder.orderBusinessType;
                    // The order id is the key for every back-end call here: the cash register post
                    // through wm, PostDelivery, PostDistributionFee and PostConfirmDistribution.
                    string orderId = selectWMOrder.orderId;
                    strWaimaiType = selectWMOrder.waimaiType;
                    string status = selectWMOrder.status;
                    // Shown in the payment dialog and sent as originalIncome. It is not recomputed
                    // from the order lines.
                    decimal totalprice = selectWMOrder.totalPrice;
                    //配送方式
                    logisticsType = selectWMOrder.logisticsType;
                    //支付方式
                    string payType = selectWMOrder.payType;
                    //配送状态
                    if (string.IsNullOrEmpty(selectWMOrder.logisticsStatus) || selectWMOrder.logisticsStatus == "0")
                    {
                        // Writes "0" back into the shared order object as well as the local copy,
                        // so a null or empty status on the selected order becomes "0" for anything
                        // that reads it later.
                        selectWMOrder.logisticsStatus = "0";
                        logisticsStatus = "0";
                    }
                    else
                    {
                        logisticsStatus = selectWMOrder.logisticsStatus;
                    }
                    // Used below to decide whether courier details are sent and, for Meituan
                    // self-delivery, whether logistics type "9" or "1" is posted.
                    deliveryType = selectWMOrder.deliveryType;
                    //会员卡号
                    custCardNo = selectWMOrder.custCardNo;

                    //修改配送方式
                    if (selectWMOrder.StatusEnum == WMStatusType.ShopPayed && selectWMOrder.LogisticsTypeEnum != WMLogisticsType.ToTheStore)
                    {
                        // The outer condition already rules out ToTheStore, so this branch is
                        // reached only by HuoHu orders delivered through ELEME.
                        if (selectWMOrder.WaiMaiTypeEnum == WMType.HuoHu
                            && (selectWMOrder.LogisticsTypeEnum == WMLogisticsType.ToTheStore || selectWMOrder.LogisticsTypeEnum == WMLogisticsType.ELEME))
                        {
                            // The dialog is opened with OperationWM.ToTheStore and the current
                            // order. On OK it hands back the delivery type, the logistics type and
                            // any edited line quantities.
                            using (FrmZiPeiSong frm = new FrmZiPeiSong(logisticsType, orderBusinessType, strWaimaiType, OperationWM.ToTheStore, selectWMOrder))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowInTaskbar = false;
                                frm.ShowDialog();

                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    // A to-store change carries no rider, so name and phone are
                                    // blanked before the cached row is updated below.
                                    deliveryName = "";
                                    deliveryPhone = "";
                                    deliveryType = frm.ReturnPeisongType;
                                    logisticsType = frm.ReturnLogisticsType;
                                    // Edited lines from the dialog are kept on the form and reach
                                    // PostDelivery through lstSalesAftOrderDetail, unless status
                                    // "40" clears them first.
                                    this.lstSalesAftOrderDetail = frm.lstSalesAftOrderDetail;
                                }
                                else
                                {
                                    // Leaving the dialog without OK abandons the click before any
                                    // back-end call. stateType has already been set by then.
                                    return;
                                }
                            }
                        }
                        else if (selectWMOrder.LogisticsTypeEnum != WMLogisticsType.NoDelivery)
                        {
                            // The same dialog as above, opened with OperationWM.Distribution
                            // instead of ToTheStore.
                            using (FrmZiPeiSong frm = new FrmZiPeiSong(logisticsType, orderBusinessType, strWaimaiType, OperationWM.Distribution, selectWMOrder))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowInTaskbar = false;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    deliveryType = frm.ReturnPeisongType;
                                    logisticsType = frm.ReturnLogisticsType;
                                    this.lstSalesAftOrderDetail = frm.lstSalesAftOrderDetail;
                                    // Delivery types 1 to 3 need no courier details. Logistics
                                    // type "6" takes a courier company and waybill number in place
                                    // of a rider name and phone.
                                    if (deliveryType == "1" || deliveryType == "2"
                                        || deliveryType == "3")
                                    {
                                        deliveryName = "";
                                        deliveryPhone = "";
                                    }
                                    else if (selectWMOrder.logisticsType == "6")
                                    {
                                        deliveryComp = frm.ReturnDeliveryComp;
                                        deliveryOrderNo = frm.ReturnDeliveryOrderNo;
                                    }
                                    else
                                    {
                                        deliveryName = frm.ReturnName;
                                        deliveryPhone = frm.ReturnPhone;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        // Keeps the cached list row, which the receipts print from, in step with
                        // the choice just made. For type "6" the company and waybill number are
                        // put into the name and phone fields.
                        if (waimaiListStr != null)
                        {
                            // Like the dialog branch, this reads the order's stored logistics
                            // type. The deliveryType written back is the one the dialog returned,
                            // or the order's own value when no dialog ran.
                            if (selectWMOrder.logisticsType == "6")
                            {
                                waimaiListStr.deliveryName = deliveryComp;
                                waimaiListStr.deliveryPhone = deliveryOrderNo;
                                waimaiListStr.deliveryType = deliveryType;
                            }
                            else
                            {
                                waimaiListStr.deliveryName = deliveryName;
                                waimaiListStr.deliveryPhone = deliveryPhone;
                                waimaiListStr.deliveryType = deliveryType;
                            }
                        }
                    }

                    //微店支付
                    if ((selectWMOrder.WaiMaiTypeEnum == WMType.HuoHu && selectWMOrder.StatusEnum == WMStatusType.UserRevoked && selectWMOrder.PayTypeEnum == WMPayType.StoreSquare)
                        || (selectWMOrder.WaiMaiTypeEnum == WMType.WeiShopWx && (selectWMOrder.StatusEnum == WMStatusType.UserRevoked || selectWMOrder.StatusEnum == WMStatusType.ShopRejected) && selectWMOrder.PayTypeEnum == WMPayType.StoreSquare))
                    {
                        // The dialog gets the caller mark "WD", the order total and the order id.
                        // It returns the chosen payment method, the amount taken and the receipt
                        // switch.
                        string from = "WD";
                        using (FrmWDRecharge frm = new FrmWDRecharge("微店支付", from, totalprice, orderId))
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowInTaskbar = false;
                            frm.ShowDialog();
                            // There are three outcomes. OK carries on with the returned payment
                            // fields, Cancel redraws the row without a message, and any other
                            // result shows "支付失败!" and redraws.
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                IsPrintWD = frm.ReturnIsPrintWD;
                                PayId = frm.ReturnPayId;
                                PayName = frm.ReturnPayName;
                                PayCode = frm.ReturnPayCode;
                                Income = frm.ReturnIncome;
                                PayType = frm.ReturnPayType;
                            }
                            else if (frm.DialogResult == DialogResult.Cancel)
                            {
                                // Re-selecting the current row redraws its details and buttons
                                // after the payment dialog is left without paying.
                                ucShopOrderRowList1_Selected(null, null);
                                return;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("支付失败!");
                                ucShopOrderRowList1_Selected(null, null);
                                return;
                            }
                        }

                        // A new WaimaiMaster is built as the request instead of changing the
                        // selected order. The selected order is left as it was.
                        WaimaiMaster wm = new WaimaiMaster();
                        wm.storeId = StoreId;
                        // Status "8" matches the completed tab code set by stateType.
                        // originalIncome is the order total, and income is the amount actually
                        // taken in the dialog.
                        wm.custCardNo = custCardNo; //如果是会员支付则传卡号，匿名支付传空
                        wm.orderId = orderId;
                        wm.storeSysCode = StoreCode;
                        wm.status = "8";
                        wm.payway = PayId;
                        wm.payCode = PayCode;
                        // Terminal id and cashier identity come from SysConfig and the form's
                        // staff fields. The pos type is the fixed "M".
                        wm.posId = SysConfig.POSId;
                        wm.cashierId = StaffId;
                        wm.posType = "M";
                        wm.cashierCode = StaffCode;
                        wm.cashierName = StaffName;
                        // The current handover id from SysConfig goes with this payment, and the
                        // dispatch post further down sends the same value.
                        wm.handoverId = SysConfig.GetInstance().HandoverHId;
                        wm.payName = PayName;
                        wm.waimaiType = strWaimaiType;
                        // Example: a 58.00 order paid with 50.00 in the dialog sends
                        // originalIncome 58.00 and income 50.00. Nothing here compares the two.
                        wm.originalIncome = totalprice;
                        //实际支付费用
                        wm.income = Income;
                        // Falls back to the payment name when the dialog gave no payment type, so
                        // the channel field is never left empty.
                        if (string.IsNullOrEmpty(PayType))
                        {
                            // Example: PayType "" with a PayName of "X" sends userPayChannel "X".
                            // A non-empty PayType always wins.
                            wm.userPayChannel = PayName;
                        }
                        else
                        {
                            wm.userPayChannel = PayType;
                        }
                        // rm receives the raw string reply. r1 is not filled by any call and is
                        // built locally from rm's JSON.
                        ResultModel<string> rm = new ResultModel<string>();
                        ResultModel<WaimaiReturnData> r1 = new ResultModel<WaimaiReturnData>();
                        // The post runs inside the waiting form with a 60 second limit. A
                        // non-empty Message on the form means the wait failed, and in that case rm
                        // must not be read.
                        FrmWaiting myProgressForm = new FrmWaiting((obj, args) =>
                        {
                            // The lambda assigns the captured rm, which is why rm is created
                            // before the waiting form. The body runs under the 60 second limit
                            // given as the next argument.
                            rm = WMCommonlBLL.getInstance().PostCashRegister(wm);
                        }, 60, "正在收银中,请稍后...", false, true);
                        myProgressForm.StartPosition = FormStartPosition.CenterScreen;
                        // ShowDialog blocks this handler until the waiting form closes, so every
                        // line below runs after the wait has ended one way or the other.
                        myProgressForm.ShowDialog();
                        if (!string.IsNullOrEmpty(myProgressForm.Message))
                        {
                            Msg = myProgressForm.Message;
                            DrasaRiaMessageBox.ShowMsg(Msg);
                            myProgressForm.Dispose();
                            myProgressForm = null;
                            // Every FrmWaiting in this method ends with this sequence on both
                            // exits: Dispose, drop the reference, force a full collection, wait
                            // for finalizers, then sleep 10 ms. All of it runs on the UI thread.
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            System.Threading.Thread.Sleep(10);
                            // Returns before rm is read. The row is not redrawn and the buttons
                            // keep their current state.
                            return;
                        }
                        myProgressForm.Dispose();
                        myProgressForm = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        // A successful call with empty Data shows nothing and falls through to
                        // grey out the buttons, as if payment had gone through.
                        if (rm.IsSuccess)
                        {
                            if (!string.IsNullOrEmpty(rm.Data))
                            {
                                //判断返回状态 如果Code=0，则返回成功，其他返回失败
                                JObject me = (JObject)JsonConvert.DeserializeObject(rm.Data);
                                // A missing "code" key throws here and ends in the catch log. A
                                // missing "data" or "msg" key becomes an empty string through the
                                // + "" concatenation.
                                if (me != null)
                                {
                                    r1.Data = new WaimaiReturnData();
                                    r1.Data.code = me["code"].ToString();
                                    r1.Data.data = me["data"] + "";
                                    r1.Data.msg = me["msg"] + "";
                                }
                                // The check is a text comparison. A numeric 0 in the JSON also
                                // passes, because ToString on that token gives "0".
                                if (r1.Data.code != null && r1.Data.code.Equals("0"))
                                {
                                    if (isDjd)
                                    {
                                        stateType = "1";
                                    }
                                    else if (isDps)
                                    {
                                        stateType = "2";
                                    }
                                    else if (isDsy)
                                    {
                                        stateType = "3";
                                    }
                                    else if (isZuofei)
                                    {
                                        stateType = "9";
                                    }
                                    else if (isWancheng)
                                    {
                                        stateType = "8";
                                    }
                                    else if (isUserCancel)
                                    {
                                        stateType = "3";
                                    }
                                    // Nothing is done inside the using block: the print is
                                    // triggered by the constructor, and Dispose closes the form
                                    // afterwards.
                                    if (IsPrintWD)
                                    {
                                        // Prints from the cached row waimaiListStr in "wd" mode,
                                        // adding the payment name and the amount actually taken.
                                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "wd", PayName, Income))
                                        {
                                        }
                                    }
                                    //自动打印微店收银，单号
                                    if (SysConfig.GetInstance().SysINIData.MdmPayPrintLabel == "1")
                                    {
                                        // According to the log text that follows, this prints the
                                        // label and the kitchen ticket for the payment in "mdmPay"
                                        // mode, again from the cached row.
                                        CommonBasePrint.PrintWMSales(waimaiListStr, "mdmPay");
                                        // The print event is logged only when IsWMLog is on, and
                                        // the log entry holds only the order id.
                                        if (SysConfig.GetInstance().IsWMLog)
                                        {
                                            Log.SaveLogByBusiness("面对面支付打印标签和厨打,单号:" + orderId);
                                        }
                                    }
                                    DrasaRiaMessageBox.ShowMsg("收银成功!");
                                    //自动刷新当前数据
                                    btnDsy_Click(null, null);
                                    SelectFocus();
                                }
                                else
                                {
                                    // A failing code first shows the server's msg when there is
                                    // one. A second message follows in every case.
                                    if (r1.Data != null && !string.IsNullOrEmpty(r1.Data.msg))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(r1.Data.msg);
                                    }
                                    // Tests r1.ErrorMessage but shows rm.ErrorMessage. Since r1
                                    // never receives an error message, the "收银失败" line is shown
                                    // after any server message.
                                    if (!string.IsNullOrEmpty(r1.ErrorMessage))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg("收银失败");
                                    }
                                    // Returning here skips the button greying, so the order can be
                                    // paid again.
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // An empty ErrorMessage is shown as the service being down. When
                            // ErrorMessage has text, a plain failure line is shown instead and the
                            // text itself is not displayed.
                            if (string.IsNullOrEmpty(rm.ErrorMessage))
                            {
                                DrasaRiaMessageBox.ShowMsg("收银失败,系统维护中!");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("收银失败");
                            }
                            // Returning leaves the buttons enabled for another attempt.
                            return;
                        }
                        //修改微店收银的页面
                        btnZF.Enabled = false;
                        btnZF.BackColor = Color.Gray;
                        btnZF.ForeColor = Color.White;
                        //接单
                        btnJiedan.Enabled = false;
                        btnJiedan.BackColor = Color.Gray;
                        btnJiedan.ForeColor = Color.White;
                        //配送
                        btnPeisong.Enabled = false;
                        btnPeisong.BackColor = Color.Gray;
                        btnPeisong.ForeColor = Color.White;
                        //收银
                        btnSy.Enabled = false;
                        btnSy.BackColor = Color.Gray;
                        btnSy.ForeColor = Color.White;
                    }
                    else
                    {
                        // For Meituan logistics that is not Meituan self-delivery or shop collect,
                        // the button is disabled to stop a second click. A user partial-bill
                        // status asks for the delivery choice, and any other status sends "20".
                        // For self-delivery or shop collect, delivery types 1 to 3 send logistics
                        // type "9" and all others send "1".
                        if (selectWMOrder.LogisticsTypeEnum == WMLogisticsType.Meituan)
                        {
                            if (selectWMOrder.LogisticsStatusEnum != WMLogisticsStatus.MtSelfDelivery &&
                                selectWMOrder.LogisticsStatusEnum != WMLogisticsStatus.ShopCollect)
                            {
                                // The dispatch button is disabled before any prompt. The cancel
                                // path below calls ucShopOrderRowList1_Selected, which redraws the
                                // row.
                                btnPeisong.Enabled = false;
                                if (selectWMOrder.LogisticsStatusEnum == WMLogisticsStatus.UserPortionBill)
                                {
                                    Name = "配送订单信息";
                                    // ZhongBaoType.Zipeisong opens the status choice for Meituan
                                    // orders. Its ReturnValue becomes the logistics status sent to
                                    // PostDelivery.
                                    using (FrmZhongbao frm = new FrmZhongbao(Name, ZhongBaoType.Zipeisong))
                                    {
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowInTaskbar = false;
                                        frm.ShowDialog();
                                        if (frm.DialogResult == DialogResult.OK)
                                        {
                                            ReturnValue = frm.ReturnValue;
                                        }
                                        else
                                        {
                                            ucShopOrderRowList1_Selected(null, null);
                                            return;
                                        }
                                    }
                                    // A ReturnValue of 0 keeps the status already read from the
                                    // order.
                                    if (ReturnValue != 0)
                                    {
                                        logisticsStatus = ReturnValue.ToString();
                                    }
                                }
                                else
                                {
                                    //自配送
                                    logisticsStatus = "20";
                                }
                            }
                            else if (deliveryType == "1" || deliveryType == "2"
                                       || deliveryType == "3")
                            {
                                logisticsType = "9";
                            }
                            else
                            {
                                // Example: a Meituan self-delivery order with deliveryType "5"
                                // posts logistics type "1", while deliveryType "2" would post "9".
                                logisticsType = "1";
                            }
                        }
                        else if (selectWMOrder.LogisticsTypeEnum == WMLogisticsType.OtherStoreToOtherCustomer)
                        {
                            // These orders only get the two buttons disabled. The code still goes
                            // on to post the delivery below when the button tag is "ps".
                            btnPeisong.Enabled = false;
                            btnZF.Enabled = false;
                        }
                        else
                        {
                            //如果饿了么也需要弹出配送窗出来
                            if (logisticsStatus == "")
                            {
                                ZJPS = 2;
                            }
                            //配送中心也需要判断点配送的时候
                            if (selectWMOrder.LogisticsTypeEnum == WMLogisticsType.Meituan && ZJPS != 2 && selectWMOrder.LogisticsStatusEnum != WMLogisticsStatus.MtSelfDelivery &&
                                selectWMOrder.LogisticsStatusEnum != WMLogisticsStatus.ShopCollect)
                            {
                                // Repeats the Meituan status prompt used above. It runs only when
                                // ZJPS is not 2.
                                Name = "配送订单信息";
                                using (FrmZhongbao frm = new FrmZhongbao(Name, ZhongBaoType.Zipeisong))
                                {
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowInTaskbar = false;
                                    frm.ShowDialog();
                                    if (frm.DialogResult == DialogResult.OK)
                                    {
                                        ReturnValue = frm.ReturnValue;
                                    }
                                    else
                                    {
                                        ucShopOrderRowList1_Selected(null, null);
                                        return;
                                    }
                                }
                                if (ReturnValue != 0)
                                {
                                    logisticsStatus = ReturnValue.ToString();
                                }
                            }
                            //拆单逻辑
                            if (selectWMOrder.isDeliveryCreateSales == "1" && selectWMOrder.waimaiType == "w")
                            {
                                // The split dialog starts from the order and any lines already
                                // edited by the delivery dialog, and on OK returns the edited list
                                // for PostDelivery.
                                FrmShopOrderUpdateQty frm = new FrmShopOrderUpdateQty(selectWMOrder, lstSalesAftOrderDetail);
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    this.lstSalesAftOrderDetail = frm.lstSalesAftOrderDetail;
                                }
                                else
                                {
                                    // Cancel clears the edited lines before returning, so the next
                                    // attempt starts with no edits.
                                    this.lstSalesAftOrderDetail = null;
                                    return;
                                }
                            }
                        }
                        //点击配送获取后台时间返回值
                        ResultModel<string> rm = new ResultModel<string>();
                        ResultModel<WaimaiReturnData> r1 = new ResultModel<WaimaiReturnData>();
                        // Read but never used in this method.
                        string httpRegURLWMCS = APICommonData.GetInstance().HttpRegURLWMCS;
                        if (string.IsNullOrEmpty(httpRegURLWMCS))
                        {
                            httpRegURLWMCS = APICommonData.GetInstance().HttpURLWaiMai;
                        }
                        //如果是配送的话还会打印两次小票
                        if (this.btnPeisong.Tag.ToString() == "ps")
                        {
                            // All inputs are read inside the lambda at call time, so the values
                            // settled by the dialogs above are the ones posted.
                            FrmWaiting myProgressForm = new FrmWaiting((obj, args) =>
                            {
                                //自配送再次传订单信息过去
                                if (logisticsStatus == "40")
                                {
                                    this.lstSalesAftOrderDetail = null;
                                }
                                string strDeliveryName = deliveryName;
                                string strDeliveryPhone = deliveryPhone;
                                // For type "6" the name and phone slots carry a courier company
                                // and waybill number. With status "40" they come from the order
                                // itself, otherwise from the delivery dialog.
                                if (selectWMOrder.logisticsType == "6")
                                {
                                    if (logisticsStatus == "40")
                                    {
                                        strDeliveryName = selectWMOrder.deliveryComp;
                                        strDeliveryPhone = selectWMOrder.deliveryOrderNo;
                                    }
                                    else
                                    {
                                        strDeliveryName = deliveryComp;
                                        strDeliveryPhone = deliveryOrderNo;
                                    }
                                }
                                // The handover id from SysConfig and the form's POSId go along
                                // with the order id, logistics fields, delivery contact, edited
                                // lines and the selected order.
                                rm = WMCommonlBLL.getInstance().PostDelivery(orderId, logisticsType, logisticsStatus, strDeliveryPhone, strDeliveryName, strWaimaiType,
                                    deliveryType, SysConfig.GetInstance().HandoverHId, POSId, lstSalesAftOrderDetail, selectWMOrder);
                            }, 60, "正在配送中,请稍后...", false, true);
                            myProgressForm.StartPosition = FormStartPosition.CenterScreen;
                            myProgressForm.ShowDialog();
                            if (!string.IsNullOrEmpty(myProgressForm.Message))
                            {
                                Msg = myProgressForm.Message;
                                DrasaRiaMessageBox.ShowMsg(Msg);
                                myProgressForm.Dispose();
                                myProgressForm = null;
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                System.Threading.Thread.Sleep(10);
                                // Unlike the payment path, a failed wait here also redraws the
                                // selected row before returning.
                                ucShopOrderRowList1_Selected(null, null);
                                return;
                            }
                            myProgressForm.Dispose();
                            myProgressForm = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            System.Threading.Thread.Sleep(10);
                            if (rm.IsSuccess)
                            {
                                r1.IsSuccess = rm.IsSuccess;
                                if (!string.IsNullOrEmpty(rm.Data))
                                {
                                    responseStr = rm.Data;
                                    //判断返回状态 如果Code=0，则返回成功，其他返回失败
                                    JObject me = (JObject)JsonConvert.DeserializeObject(rm.Data);
                                    if (me != null)
                                    {
                                        r1.Data = new WaimaiReturnData();
                                        // A missing "code" key throws here, and because
                                        // responseStr is already set, the catch log shows the full
                                        // reply.
                                        r1.Data.code = me["code"].ToString();
                                        r1.Data.data = me["data"] + "";
                                        r1.Data.msg = me["msg"] + "";
                                        // errorCode is read only from this first reply. The 29001
                                        // branch below depends on it.
                                        r1.Data.errorCode = TData.DataParse.GetInt(me["errorCode"] + "");
                                    }
                                    if (r1.Data.code != null && r1.Data.code.Equals("0"))
                                    {
                                        // The edited lines are dropped after success so they are
                                        // not reused for the next order's dispatch.
                                        this.lstSalesAftOrderDetail = null;
                                        // Logistics type "4" is in-store pickup and is reported as
                                        // a handover rather than a dispatch.
                                        if (logisticsType == "4")
                                        {
                                            // Example: a pickup order whose logistics type was set
                                            // to "4" by the dialog shows "到店成功!". Every other type
                                            // shows "配送成功!".
                                            DrasaRiaMessageBox.ShowMsg("到店成功!");
                                        }
                                        else
                                        {
                                            DrasaRiaMessageBox.ShowMsg("配送成功!");
                                        }
                                        //如果是收银机打印则走这边
                                        if (SysConfig.GetInstance().SysINIData.WMPrintType == "1")
                                        {
                                            // When the cash register does the printing, the first
                                            // loaded order is printed, not necessarily the
                                            // selected one.
                                            SetSalesReplaceWM(this.waimaiList[0]);
                                            // In this mode printing uses SalesH and SalesDetail,
                                            // not the cached row. The rider and stub switches
                                            // below are not consulted.
                                            CommonSales.GetInstance().PrintWholeSalesTicketWM(SalesH, this.SalesDetail);
                                        }
                                        else
                                        {
                                            // IsNeedOrderPrint decides whether to print and falls
                                            // back to IsNeedPrint only when its text is empty.
                                            // Rider and stub receipts each have their own switch.
                                            string openDrinkPrint = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.IsNeedOrderPrint.ToString()) ? SysConfig.GetInstance().SysINIData.IsNeedPrint.ToString() : SysConfig.GetInstance().SysINIData.IsNeedOrderPrint.ToString();
                                            // Example: an empty IsNeedOrderPrint with IsNeedPrint
                                            // "1" gives "1" and printing goes ahead.
                                            // IsNeedOrderPrint "0" turns printing off whatever
                                            // IsNeedPrint says.
                                            if (openDrinkPrint == "1")
                                            {
                                                //到店
                                                if (logisticsType == "4")
                                                {
                                                    // For pickup orders, OpenZQNoPrint set to "1" turns
                                                    // off both receipts.
                                                    if (SysConfig.GetInstance().SysINIData.OpenZQNoPrint != "1")
                                                    {
                                                        // Customer receipt, printed with an empty mode
                                                        // string. Like every FrmCommonPrint here, it prints
                                                        // from the cached row waimaiListStr.
                                                        if (SysConfig.GetInstance().SysINIData.WMPrintCustomerPS == "1")
                                                        {
                                                            using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "", null, 0))
                                                            {
                                                            }
                                                        }
                                                        // Stub receipt, printed in "cgd" mode and switched
                                                        // separately by WMPrintStubPS.
                                                        if (SysConfig.GetInstance().SysINIData.WMPrintStubPS == "1")
                                                        {
                                                            using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "cgd", null, 0))
                                                            {
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    //打印骑手小票！
                                                    if (SysConfig.GetInstance().SysINIData.WMPrintCustomerPS == "1")
                                                    {
                                                        // Outside pickup, OpenZQNoPrint is not read. Only
                                                        // WMPrintCustomerPS and WMPrintStubPS decide, and
                                                        // with both set to "1" two receipts print.
                                                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "", null, 0))
                                                        {

                                                        }
                                                    }
                                                    //打印配送小票！
                                                    if (SysConfig.GetInstance().SysINIData.WMPrintStubPS == "1")
                                                    {
                                                        using (FrmCommonPrint frm = new FrmCommonPrint(waimaiListStr, false, waimaiListStr.waimaiDetailList, "cgd", null, 0))
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A disabled print setting is only logged. The
                                                // success message has already been shown and the
                                                // list still reloads.
                                                Log.SaveLogByError("外卖配送:网店打印机未启用!");
                                            }
                                        }
                                        // The list is reloaded after either print route and before
                                        // focus is restored.
                                        btnDps_Click(null, null);
                                        SelectFocus();
                                    }
                                    else if (r1.Data.code != null && r1.Data.code.Equals("1") && r1.Data.errorCode == 29001)
                                    {
                                        if (strWaimaiType == "m" && r1.Data.errorCode == 29001)
                                        {
                                            //订单配送 （1.获取单个已确认的订单 2.单个订单重新计算配送费3.通知美团增加配送费+打印小票 4.关闭窗口10秒刷新）
                                            //1.2获取单个已确认的订单
                                            ResultModel<string> rmTwoOk = new ResultModel<string>();
                                            ResultModel<WaimaiReturnData> r2 = new ResultModel<WaimaiReturnData>();
                                            // Each of the three calls in this chain uses its own
                                            // waiting form, string result and WaimaiReturnData
                                            // pair. A failed wait at any step returns at once
                                            // without redrawing the row.
                                            FrmWaiting waitTwoOkOrder = new FrmWaiting((obj, args) =>
                                            {
                                                rmTwoOk = WMCommonlBLL.getInstance().PostDistributionFee(orderId, strWaimaiType);
                                            }, 60, "正在查询配送费,请稍后...", false, true);
                                            waitTwoOkOrder.StartPosition = FormStartPosition.CenterScreen;
                                            waitTwoOkOrder.ShowDialog();
                                            if (!string.IsNullOrEmpty(waitTwoOkOrder.Message))
                                            {
                                                Msg = waitTwoOkOrder.Message;
                                                DrasaRiaMessageBox.ShowMsg(Msg);
                                                waitTwoOkOrder.Dispose();
                                                waitTwoOkOrder = null;
                                                GC.Collect();
                                                GC.WaitForPendingFinalizers();
                                                System.Threading.Thread.Sleep(10);
                                                return;
                                            }
                                            waitTwoOkOrder.Dispose();
                                            waitTwoOkOrder = null;
                                            GC.Collect();
                                            GC.WaitForPendingFinalizers();
                                            System.Threading.Thread.Sleep(10);
                                            // A failed fee lookup shows the call's ErrorMessage
                                            // when there is one, otherwise a fixed fee failure
                                            // line, and then returns.
                                            if (rmTwoOk.IsSuccess)
                                            {
                                                r2.IsSuccess = rmTwoOk.IsSuccess;
                                                if (!string.IsNullOrEmpty(rmTwoOk.Data))
                                                {
                                                    //判断返回状态 如果Code=0，则返回成功，其他返回失败
                                                    JObject meTwo = (JObject)JsonConvert.DeserializeObject(rmTwoOk.Data);
                                                    if (meTwo != null)
                                                    {
                                                        string shippingFee = "";
                                                        r2.Data = new WaimaiReturnData();
                                                        r2.Data.code = meTwo["code"].ToString();
                                                        r2.Data.msg = meTwo["msg"] + "";
                                                        // Only the first row's shippingFee is shown. An
                                                        // empty table would throw on Rows[0], and a null
                                                        // table leaves the fee empty.
                                                        DataTable dt = JsonFile<WaimaiMaster>.JsonToDataTable((meTwo["data"]).ToString());
                                                        // The fee text is taken before the code is checked,
                                                        // so it is filled even when the lookup reports
                                                        // failure. It is then not used.
                                                        if (dt != null)
                                                        {
                                                            shippingFee = dt.Rows[0]["shippingFee"].ToString();
                                                        }
                                                        if (r2.Data.code != null && r2.Data.code.Equals("0"))
                                                        {
                                                            // The fee text is shown in ZhongBaoType.OkPeisong
                                                            // mode. Name holds "配送订单信息" only if the
                                                            // UserPortionBill prompt ran earlier; otherwise it
                                                            // is still empty.
                                                            using (FrmZhongbao frm = new FrmZhongbao(Name, ZhongBaoType.OkPeisong, shippingFee))
                                                            {
                                                                frm.StartPosition = FormStartPosition.CenterParent;
                                                                frm.ShowInTaskbar = false;
                                                                frm.ShowDialog();
                                                                if (frm.DialogResult == DialogResult.OK)
                                                                {
                                                                    int result = frm.ReturnValue;
                                                                    int xiaoFei = frm.ReturnXiaofeiAmt;
                                                                    // Only a result of 1 confirms. Any other value
                                                                    // closes the dialog without a message. xiaoFei is
                                                                    // the tip amount sent along with the confirmation.
                                                                    if (result == 1)
                                                                    {
                                                                        //3.  确认配送
                                                                        ResultModel<string> rmThreeOk = new ResultModel<string>();
                                                                        ResultModel<WaimaiReturnData> r3 = new ResultModel<WaimaiReturnData>();
                                                                        FrmWaiting waitThreeOkOrder = new FrmWaiting((obj, args) =>
                                                                        {
                                                                            // Only the order id and the tip go back. The fee
                                                                            // shown to the user is not sent.
                                                                            rmThreeOk = WMCommonlBLL.getInstance().PostConfirmDistribution(orderId, xiaoFei);
                                                                        }, 60, "正在确认配送中,请稍后...", false, true);
                                                                        waitThreeOkOrder.StartPosition = FormStartPosition.CenterScreen;
                                                                        waitThreeOkOrder.ShowDialog();
                                                                        if (!string.IsNullOrEmpty(waitThreeOkOrder.Message))
                                                                        {
                                                                            Msg = waitThreeOkOrder.Message;
                                                                            DrasaRiaMessageBox.ShowMsg(Msg);
                                                                            waitThreeOkOrder.Dispose();
                                                                            waitThreeOkOrder = null;
                                                                            GC.Collect();
                                                                            GC.WaitForPendingFinalizers();
                                                                            System.Threading.Thread.Sleep(10);
                                                                            return;
                                                                        }
                                                                        waitThreeOkOrder.Dispose();
                                                                        waitThreeOkOrder = null;
                                                                        GC.Collect();
                                                                        GC.WaitForPendingFinalizers();
                                                                        System.Threading.Thread.Sleep(10);
                                                                        if (rmThreeOk.IsSuccess)
                                                                        {
                                                                            r3.IsSuccess = rmThreeOk.IsSuccess;
                                                                            if (!string.IsNullOrEmpty(rmThreeOk.Data))
                                                                            {
                                                                                //判断返回状态 如果Code=0，则返回成功，其他返回失败
                                                                                JObject meT = (JObject)JsonConvert.DeserializeObject(rmThreeOk.Data);
                                                                                // Tests the first response object me rather than
                                                                                // meT, so a null meT is not caught here and leads to
                                                                                // the catch log.
                                                                                if (me != null)
                                                                                {
                                                                                    r3.Data = new WaimaiReturnData();
                                                                                    r3.Data.code = meT["code"].ToString();
                                                                                    r3.Data.msg = meT["msg"] + "";
                                                                                    r3.Data.data = meT["data"] + "";
                                                                                }
                                                                                // A confirmed dispatch reloads the list without
                                                                                // printing any receipt, unlike the first-time
                                                                                // success path.
                                                                                if (r3.Data.code != null && r3.Data.code.Equals("0"))
                                                                                {
                                                                                    DrasaRiaMessageBox.ShowMsg("配送成功");
                                                                                    btnDps_Click(null, null);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // A non-zero code shows the server msg and redraws
                                                                                    // the row. The edited lines are kept.
                                                                                    DrasaRiaMessageBox.ShowMsg(r3.Data.msg);
                                                                                    ucShopOrderRowList1_Selected(null, null);
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (!string.IsNullOrEmpty(rmThreeOk.ErrorMessage))
                                                                            {
                                                                                DrasaRiaMessageBox.ShowMsg(rmThreeOk.ErrorMessage);
                                                                            }
                                                                            else
                                                                            {
                                                                                // This message also appears when the confirm call
                                                                                // itself fails, not only the fee lookup.
                                                                                DrasaRiaMessageBox.ShowMsg("查询配送费失败!");
                                                                            }
                                                                            return;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Leaving the fee dialog without OK ends the click
                                                                    // with no message and no redraw.
                                                                    return;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A non-zero code from the fee lookup shows its msg
                                                            // and redraws the row. No confirmation is attempted.
                                                            DrasaRiaMessageBox.ShowMsg(r2.Data.msg);
                                                            ucShopOrderRowList1_Selected(null, null);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(rmTwoOk.ErrorMessage))
                                                {
                                                    DrasaRiaMessageBox.ShowMsg(rmTwoOk.ErrorMessage);
                                                }
                                                else
                                                {
                                                    DrasaRiaMessageBox.ShowMsg("查询配送费失败!");
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other reply code shows the server msg and redraws
                                        // the row. The edited lines stay in lstSalesAftOrderDetail
                                        // for the next attempt.
                                        DrasaRiaMessageBox.ShowMsg(r1.Data.msg);
                                        ucShopOrderRowList1_Selected(null, null);
                                    }
                                }
                                else
                                {
                                    // A successful call with empty Data counts as a failure here,
                                    // while the payment path treats the same case as paid.
                                    DrasaRiaMessageBox.ShowMsg("配送失败!");
                                }
                            }
                            else if (!string.IsNullOrEmpty(rm.ErrorMessage))
                            {
                                // A failed call shows the transport error text when there is one
                                // and returns without redrawing.
                                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                                return;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("配送失败");
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The response text makes it possible to trace JSON parsing failures back to what
                // the server actually sent.
                Log.SaveLogByError(string.Format("外卖配送/到店：{0}", ex.Message));
                Log.SaveLogByError("配送/到店:" + responseStr);
            }
        }
    }
}
