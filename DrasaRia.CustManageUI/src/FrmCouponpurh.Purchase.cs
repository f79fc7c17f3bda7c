/*
 * Handles the purchase button for coupons or gift packages. It checks payment setup, the network
 * and login, then branches on the TicketType setting. With TicketType off, it buys the coupons
 * bound to the grid through the server and saves the returned payment locally. With TicketType on,
 * it buys a gift package for the selected member: it writes a pending business order first, takes
 * an online payment if one is needed, then books the package and records the local recharge
 * ledger. The mode-dependent ids CpGuid and GpGuid, the Border order, the amount label and
 * SelectCustomer are form state shared across these steps and with LinePayCallBack.
 */
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCouponpurh : BaseForm
    {
        /// <summary>
        /// Every failed check shows a message and ends the handler. Only a completed purchase sets
        /// DialogResult to OK. A failure after a business order was written leaves that order for
        /// FrmBusinessOrder to follow up.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // An empty or null payment list means no payment method is enabled, so nothing can be
            // bought.
            if (this.lstPayment == null || this.lstPayment.Count <= 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请先到系统设置中开启支付方式", "提示", new int[0]);
            }
            else
            {
                // A method must be enabled and also chosen. CurrentPayment decides later between
                // the confirm prompt and the online pay dialog.
                if (this.CurrentPayment == null)
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择任意一种支付方式", "提示", new int[0]);
                }
                else
                {
                    // These three locals carry values through the rest of the method. salesPayStr
                    // is the payment transaction number, filled only after an online or queried
                    // payment. payAmt is set by Vertify_Banding and may be replaced by the amount
                    // the pay dialog returns. payRemark is the log prefix used in gift mode.
                    string salesPayStr = string.Empty;
                    decimal payAmt = 0m;
                    string payRemark = "";
                    // Purchases go through server calls, so an offline terminal is stopped here
                    // before any order is written.
                    if (!BaseForm.GetNetStateIsOk(false))
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，无法购买", "提示", new int[0]);
                    }
                    else
                    {
                        string strMsg = "";
                        // When login verification fails, VerifyLogin may place a reason in strMsg.
                        // If it leaves strMsg empty, a generic message about a changed merchant
                        // password or a network error is shown instead.
                        if (!BaseForm.VerifyLogin(ref strMsg))
                        {
                            if (!string.IsNullOrEmpty(strMsg))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMsg, new int[0]);
                            }
                            else
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常导致购买失败", new int[0]);
                            }
                        }
                        else
                        {
                            List<DrasaRia.ItemManage.Entity.PosCoupondetail> couponList = null;
                            // TicketType picks the mode for the whole method. False buys coupons
                            // from the grid; true buys the gift package in CurUCGiftPgRow. The
                            // same flag later picks the transaction id, whether a business order
                            // is written, and which completion branch runs.
                            bool ticketType = SysConfig.GetInstance().SysINIData.TicketType;
                            if (!ticketType)
                            {
                                // The grid's DataSource is cast straight to the coupon list. A
                                // null source passes the cast and is rejected by the empty check
                                // below. A source of another type makes the cast throw.
                                couponList = (System.Collections.Generic.List<DrasaRia.ItemManage.Entity.PosCoupondetail>)this.dgvAct.DataSource;
                                if (couponList == null || couponList.Count == 0)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择要购买的券", "提示", new int[0]);
                                    return;
                                }
                            }
                            else
                            {
                                // In gift mode, the selected row must exist, must carry a package,
                                // and that package must be checked. Each missing condition gives
                                // the same prompt to choose a coupon.
                                if (this.CurUCGiftPgRow == null)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择要购买的券", "提示", new int[0]);
                                    return;
                                }
                                if (this.CurUCGiftPgRow != null && this.CurUCGiftPgRow.CurGiftPackageDetail == null)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择要购买的券", "提示", new int[0]);
                                    return;
                                }
                                if (this.CurUCGiftPgRow != null && this.CurUCGiftPgRow.CurGiftPackageDetail != null && !this.CurUCGiftPgRow.CurGiftPackageDetail.Check)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择要购买的券", "提示", new int[0]);
                                    return;
                                }
                                // The package price must be above zero. A price that parses to 0
                                // or less is refused before any order or payment is created.
                                decimal salesPrice = DataParse.GetDecimal(this.CurUCGiftPgRow.CurGiftPackageDetail.salesPrice, 2);
                                if (salesPrice <= 0m)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("购买券价格不能为零", "提示", new int[0]);
                                    return;
                                }
                                if (!this.CurUCGiftPgRow.CurGiftPackageDetail.ActiveFlag)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("礼包未启用", "提示", new int[0]);
                                    return;
                                }
                                // Gift packages are bought for a member, so SelectCustomer must be
                                // set. Coupon mode does not check this and takes the customer from
                                // SysConfig instead.
                                if (this.SelectCustomer == null)
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择会员后再购买", "提示", new int[0]);
                                    return;
                                }
                                // payRemark joins the member card number, package name and price
                                // to two decimals. It prefixes every log line and failure message
                                // in gift mode and also starts the ledger remark.
                                payRemark = string.Format("会员卡号:{0}购买礼包{1},支付金额{2}", this.SelectCustomer.custCode, this.CurUCGiftPgRow.CurGiftPackageDetail.rechargeName, this.CurUCGiftPgRow.CurGiftPackageDetail.salesPrice.ToString("N2"));
                                // The amount label is how the price reaches later steps:
                                // GetRechargeledger parses it back into the ledger's payAmt.
                                this.lblAmt.Text = salesPrice.ToString();
                                DrasaRia.CustManage.Entity.CustGiftPackage curGiftPackageDetail = this.CurUCGiftPgRow.CurGiftPackageDetail;
                                // The server limit check runs only when a per-member or total
                                // limit is set. A null limit counts as 0, so a package with
                                // neither limit skips the round trip.
                                if (((curGiftPackageDetail.limitSingleNum ?? 0) > 0 || (curGiftPackageDetail.limitTtlNum ?? 0) > 0))
                                {
                                    // isContinue starts false, so the purchase proceeds only on an
                                    // explicit yes. A failed call, a code other than "0", an empty
                                    // payload, or a payload that bool.TryParse cannot read all
                                    // block it. For example, "true" allows the purchase, while "1"
                                    // fails to parse and blocks it.
                                    bool isContinue = false;
                                    ResultModel<DrasaRia.CustManage.Entity.CustReturnData> resultModel = new ResultModel<DrasaRia.CustManage.Entity.CustReturnData>();
                                    // FrmWaiting runs the delegate while showing a wait message.
                                    // The arguments 20 and the text appear to be its time limit
                                    // and caption. The result reaches this method through the
                                    // captured resultModel and isContinue.
                                    FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, System.EventArgs args)
                                    {
                                        resultModel = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance().GetCheckGiftPackage(base.StoreId, curGiftPackageDetail.id, this.SelectCustomer.id);
                                        if (resultModel.IsSuccess && resultModel.Data.code.Equals("0") && !string.IsNullOrEmpty(resultModel.Data.data ?? ""))
                                        {
                                            bool parsed;
                                            bool.TryParse(resultModel.Data.data, out parsed);
                                            isContinue = parsed;
                                        }
                                    }, 20, "请稍后...", false, true);
                                    frmWaiting.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                    frmWaiting.AllowEnabled = false;
                                    frmWaiting.ShowDialog(this);
                                    // A non-empty Message on the wait form is treated as a failed
                                    // check. It is only logged, not shown, and the purchase stops.
                                    // Both branches dispose the wait form's timer and the form
                                    // before going on.
                                    if (!string.IsNullOrEmpty(frmWaiting.Message))
                                    {
                                        Log.SaveLogByBusiness(payRemark + "失败,原因:" + frmWaiting.Message);
                                        frmWaiting._Timer.Dispose();
                                        frmWaiting._Timer = null;
                                        frmWaiting.Dispose();
                                        frmWaiting = null;
                                        System.GC.Collect();
                                        System.GC.WaitForPendingFinalizers();
                                        return;
                                    }
                                    else
                                    {
                                        frmWaiting._Timer.Dispose();
                                        frmWaiting._Timer = null;
                                        frmWaiting.Dispose();
                                        frmWaiting = null;
                                        System.GC.Collect();
                                        System.GC.WaitForPendingFinalizers();
                                        System.Threading.Thread.Sleep(20);
                                        // A refused limit check logs and shows a message. It uses
                                        // the server's msg when one came back and does not contain
                                        // the word for success; otherwise it uses the fixed text
                                        // that the member has reached the maximum number of
                                        // purchases.
                                        if (!isContinue)
                                        {
                                            string failMsg = payRemark + "失败,原因:该会员已经达到参加此活动的最大次数";
                                            string serverMsg = resultModel.Data != null ? (resultModel.Data.msg ?? "") : "";
                                            if (!string.IsNullOrEmpty(serverMsg) && !serverMsg.Contains("成功"))
                                            {
                                                failMsg = payRemark + "失败,原因:" + serverMsg;
                                            }
                                            Log.SaveLogByBusiness(failMsg);
                                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(failMsg, new int[]
                                            {
                                            10
                                            });
                                            return;
                                        }
                                    }
                                }
                            }
                            // Vertify_Banding fills payAmt through ref. When it returns false the
                            // handler ends here without a message of its own, and no business
                            // order has been written yet.
                            if (this.Vertify_Banding(ref payAmt))
                            {
                                // Only offline payment methods ask for confirmation. Online ones
                                // go straight to the pay dialog, where the cashier can still
                                // cancel.
                                if (!CurrentPayment.IsOnlinePay)
                                {
                                    var dialogResult = DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("确定是否购买", "购买提示", null);
                                    if (dialogResult == DialogResult.No)
                                        return;
                                }

                                // The transaction id follows the mode: CpGuid for coupons, GpGuid
                                // for gift packages. The same id becomes the pay dialog's
                                // transaction id and, in gift mode, the business order's Id and
                                // OrderId.
                                string strTransId = !ticketType ? CpGuid : GpGuid;
                                DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster custgiftpackageledgerMaster = null;
                                if (ticketType)
                                {
                                    // At this point salesPayStr is still empty, so the ledger's
                                    // define1 starts blank. It is filled with the real payment
                                    // transaction number later, before the package is booked.
                                    custgiftpackageledgerMaster = this.GetRechargeledger(salesPayStr, payRemark, strTransId);
                                    string businessContent = new JsonFile<DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster>().GetJsonString(custgiftpackageledgerMaster);
                                    JsonFile<DrasaRia.ItemManage.Entity.SalesPayMaster> jsonFile = new JsonFile<DrasaRia.ItemManage.Entity.SalesPayMaster>();
                                    SalesPayMaster salesPayMaster = this.GetSalesPay(payAmt, salesPayStr, payRemark, "");
                                    string payInfo = jsonFile.GetJsonString(salesPayMaster);
                                    // The business order is saved before any money moves, with
                                    // BusinessStatus and OrderStatus 0. The payment flow then
                                    // updates it, or deletes it on cancel or success. It holds the
                                    // serialized ledger and payment so an unfinished purchase can
                                    // be resumed through FrmBusinessOrder.
                                    this.Border = new BusinessOrder
                                    {
                                        Id = strTransId,
                                        OrderId = strTransId,
                                        OrderNo = "",
                                        OnlinePay = this.CurrentPayment.OnlinePay,
                                        PayChannel = "",
                                        PayCode = this.CurrentPayment.PayCode,
                                        PayName = this.CurrentPayment.PayName,
                                        OrderAmt = payAmt,
                                        BusinessType = "RGP",
                                        BusinessContent = businessContent,
                                        PayInfo = payInfo,
                                        BusinessStatus = 0,
                                        OrderStatus = 0,
                                        CreatedBy = base.StaffId,
                                        CreatedTime = Utils.CurrentDateTimeToString
                                    };
                                    BLog.GetInstance().SaveBusinessOrder(this.Border);
                                }
                                if (this.CurrentPayment.IsOnlinePay)
                                {
                                    // Only online methods whose PayCode differs, ignoring case,
                                    // from both SysConfig.SYKTPayCode and SysConfig.ABYXFJPayCode
                                    // open the pay dialog. For those two codes, and for offline
                                    // methods, salesPayStr stays empty and payAmt keeps the value
                                    // Vertify_Banding set.
                                    if (this.CurrentPayment.IsOnlinePay && string.Compare(this.CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0 && string.Compare(this.CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
                                    {
                                        using (FrmLinePay frmLinePay = new FrmLinePay(this.CurrentPayment.PayCode, payAmt, strTransId, null, string.Empty, false))
                                        {
                                            // LinePayCallBack is subscribed so that status and
                                            // channel updates sent during payment reach Border and
                                            // the stored order while the dialog is open.
                                            frmLinePay.LinePayCallBack += new System.Action<DrasaRia.Common.TransferData>(this.LinePayCallBack);
                                            frmLinePay.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                                            frmLinePay.ShowDialog();
                                            // A result other than OK has two cases. If payment
                                            // never started, the pending order is deleted and the
                                            // handler ends. If it started, QueryOrder is asked for
                                            // a transaction number; a non-empty answer lets the
                                            // purchase continue as if paid.
                                            if (frmLinePay.DialogResult != System.Windows.Forms.DialogResult.OK)
                                            {
                                                if (!frmLinePay.IsBeginPay)
                                                {
                                                    BLog.GetInstance().DeleteOrderByOrderId(this.Border.OrderId);
                                                    return;
                                                }
                                                // If the query also finds nothing, the cashier
                                                // resolves the order in FrmBusinessOrder and this
                                                // handler ends either way. When that dialog is not
                                                // OK, both ids are regenerated so a new attempt does
                                                // not reuse the pending order's id.
                                                salesPayStr = this.QueryOrder();
                                                if (string.IsNullOrEmpty(salesPayStr))
                                                {
                                                    FrmBusinessOrder frmBusinessOrder = new FrmBusinessOrder
                                                    {
                                                        OrderId = this.Border.OrderId,
                                                        BusinessType = "RGP",
                                                        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                                                        WindowState = System.Windows.Forms.FormWindowState.Normal
                                                    };
                                                    frmBusinessOrder.ShowDialog();
                                                    if (frmBusinessOrder.DialogResult != System.Windows.Forms.DialogResult.OK)
                                                    {
                                                        this.CpGuid = Utils.GuidToStringID();
                                                        this.GpGuid = Utils.GuidToStringID();
                                                        return;
                                                    }
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // On success, the amount and transaction number come
                                                // from the pay dialog and replace payAmt and
                                                // salesPayStr. The stored order's BusinessStatus
                                                // moves to "1" to mark that payment completed.
                                                payAmt = frmLinePay.ReturnPayValue;
                                                salesPayStr = frmLinePay.ReturnTransId;
                                                string payType = frmLinePay.PayType;
                                                BLog.GetInstance().UpdateBStatusByOrderId(new DrasaRia.Common.TransferData
                                                {
                                                    OrderId = this.Border.OrderId,
                                                    BusinessStatus = "1"
                                                });
                                                System.Threading.Thread.Sleep(10);
                                            }
                                        }
                                    }
                                }
                                if (!ticketType)
                                {
                                    // The coupon purchase request takes its id from CpGuid, the
                                    // same id given to the pay dialog. The customer comes from
                                    // SysConfig's current customer; with none, the customer fields
                                    // stay unset and the later coupon-list refresh is skipped.
                                    DrasaRia.ItemManage.Entity.CouponHBuy couponHBuy = new DrasaRia.ItemManage.Entity.CouponHBuy();
                                    couponHBuy.couponPurhId = this.CpGuid;
                                    if (SysConfig.GetInstance().CurCustMaster != null)
                                    {
                                        couponHBuy.custId = SysConfig.GetInstance().CurCustMaster.id;
                                        couponHBuy.custCode = SysConfig.GetInstance().CurCustMaster.custCode;
                                        couponHBuy.custName = SysConfig.GetInstance().CurCustMaster.custName;
                                    }
                                    couponHBuy.posId = base.POSId;
                                    couponHBuy.payChangeAmt = new decimal?(0m);
                                    couponHBuy.payId = this.CurrentPayment.Id;
                                    couponHBuy.payCode = this.CurrentPayment.PayCode;
                                    couponHBuy.payName = this.CurrentPayment.PayName;
                                    // The recorded amount is parsed from the amount label, not
                                    // from payAmt. The change amount is fixed at zero.
                                    couponHBuy.payAmt = new decimal?(DataParse.GetDecimal(this.lblAmt.Text.Trim(), new int[0]));
                                    couponHBuy.transPayNo = salesPayStr;
                                    couponHBuy.remark = "优惠券购买";
                                    couponHBuy.buyStoreId = base.StoreId;
                                    couponHBuy.cashierId = base.StaffId;
                                    couponHBuy.cashierCode = base.StaffCode;
                                    couponHBuy.cashierName = base.StaffName;
                                    couponHBuy.createdBy = base.StaffId;
                                    // Appending an empty string turns a null Tag into an empty id.
                                    // Placeholder link text, meaning nothing was picked, becomes
                                    // an empty salesman name.
                                    couponHBuy.salesManId = this.lklblSalesman.Tag + "";
                                    couponHBuy.salesManName = (this.lklblSalesman.Text.Trim().Equals("点击选择(F7)") ? "" : this.lklblSalesman.Text.Trim());
                                    // When the config flag is on and no salesman was picked, the
                                    // cashier is recorded as the salesman.
                                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseCZCashierAsSalesman && string.IsNullOrEmpty(couponHBuy.salesManId))
                                    {
                                        couponHBuy.salesManId = base.StaffId;
                                        couponHBuy.salesManName = base.StaffName;
                                    }
                                    couponHBuy.handoverId = SysConfig.GetInstance().HandoverHId;
                                    couponHBuy.couponDetailList = new System.Collections.Generic.List<DrasaRia.ItemManage.Entity.PosCoupondetail>();
                                    // Each detail id is CpGuid followed by a running index, using
                                    // post-increment. For three coupons and a CpGuid of X, the ids
                                    // are X0, X1 and X2. The price is taken from the coupon's
                                    // couponRetialPriceStr, and couponDetailId from the grid row's
                                    // id.
                                    int detailIndex = 0;
                                    using (System.Collections.Generic.List<DrasaRia.ItemManage.Entity.PosCoupondetail>.Enumerator enumerator = couponList.GetEnumerator())
                                    {
                                        while (enumerator.MoveNext())
                                        {
                                            DrasaRia.ItemManage.Entity.PosCoupondetail detail = enumerator.Current;
                                            DrasaRia.ItemManage.Entity.PosCoupondetail item = new DrasaRia.ItemManage.Entity.PosCoupondetail
                                            {
                                                couponId = detail.couponId,
                                                couponName = detail.couponName,
                                                couponDetailId = detail.id,
                                                couponNo = detail.couponNo,
                                                salesPrice = detail.couponRetialPriceStr,
                                                couponPurDetailId = this.CpGuid + detailIndex++,
                                                couponType = detail.couponType,
                                                couponValue = detail.couponValue
                                            };
                                            couponHBuy.couponDetailList.Add(item);
                                        }
                                    }
                                    ResultModel<DrasaRia.CustManage.Entity.CustReturnData> rm = null;
                                    // The purchase request is sent inside the wait form, and rm is
                                    // read only after the dialog closes. If the wait form reports
                                    // a Message, that message is shown and rm is not examined.
                                    FrmWaiting frmBuyWaiting = new FrmWaiting(delegate (object obj, System.EventArgs args)
                                    {
                                        rm = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance().DoCouponInfo(couponHBuy);
                                    }, 30, "正在购买中,请稍后...", false, true);
                                    frmBuyWaiting.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                    frmBuyWaiting.ShowDialog(this);
                                    if (!string.IsNullOrEmpty(frmBuyWaiting.Message))
                                    {
                                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(frmBuyWaiting.Message, new int[0]);
                                        frmBuyWaiting.Dispose();
                                        frmBuyWaiting = null;
                                        System.GC.Collect();
                                        System.GC.WaitForPendingFinalizers();
                                    }
                                    else
                                    {
                                        frmBuyWaiting.Dispose();
                                        frmBuyWaiting = null;
                                        System.GC.Collect();
                                        System.GC.WaitForPendingFinalizers();
                                        System.Threading.Thread.Sleep(50);
                                        // errorMsg falls back to a generic purchase-failed text.
                                        // It is used both when the call fails and when it succeeds
                                        // with no Data.
                                        string errorMsg = rm.ErrorMessage ?? "";
                                        if (string.IsNullOrEmpty(errorMsg))
                                        {
                                            errorMsg = "购买优惠券失败!";
                                        }
                                        if (!rm.IsSuccess)
                                        {
                                            Log.SaveLogByBusiness(errorMsg);
                                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(errorMsg, new int[0]);
                                        }
                                        else
                                        {
                                            if (rm.Data != null)
                                            {
                                                // Code "0" is success. The data payload is
                                                // deserialized back into a CouponHBuy, which carries
                                                // the valid coupon list and the server's payment
                                                // record.
                                                if (rm.Data.code.Equals("0"))
                                                {
                                                    DrasaRia.ItemManage.Entity.CouponHBuy buyResult = new JsonFile<DrasaRia.ItemManage.Entity.CouponHBuy>().GetInstanceByStr(rm.Data.data);
                                                    // The current customer's coupon count and list are
                                                    // replaced with the server's valid list, but only
                                                    // when the list is non-empty and a customer was
                                                    // attached.
                                                    if (buyResult.validCoupondetailList != null && buyResult.validCoupondetailList.Count > 0 && !string.IsNullOrEmpty(couponHBuy.custId))
                                                    {
                                                        SysConfig.GetInstance().CurCustMaster.couponCount = new System.Nullable<int>(buyResult.validCoupondetailList.Count);
                                                        SysConfig.GetInstance().CurCustMaster.couponList = buyResult.validCoupondetailList;
                                                    }
                                                    if (buyResult.posSalespay != null)
                                                    {
                                                        System.Collections.Generic.List<DrasaRia.TData.DBSQLCommand> sqlCommands = new System.Collections.Generic.List<DrasaRia.TData.DBSQLCommand>();
                                                        DrasaRia.ItemManage.Entity.SalesPayMaster posSalespay = buyResult.posSalespay;
                                                        // Before the server's payment record is saved
                                                        // locally, IsUpload is set to 1. A missing SalesNo
                                                        // becomes "PCP" plus a timestamp. A PayDate longer
                                                        // than 10 characters keeps only its first 10, for
                                                        // example a 19-character date-time value.
                                                        posSalespay.IsUpload = 1;
                                                        posSalespay.SalesNo = (string.IsNullOrEmpty(posSalespay.SalesNo) ? ("PCP" + Utils.CurrentDateTimeSStampToString) : posSalespay.SalesNo);
                                                        if (posSalespay.PayDate != null && posSalespay.PayDate.Length > 10)
                                                        {
                                                            posSalespay.PayDate = posSalespay.PayDate.Substring(0, 10);
                                                        }
                                                        sqlCommands.Add(DrasaRia.ItemManage.BLL.SalesPayBLL.GetInstance().AddReturn(posSalespay));
                                                        // YunVersionData picks where the payment command
                                                        // runs: SQLHelper when it is false, SalesHelper when
                                                        // it is true. The result overwrites rm.IsSuccess.
                                                        if (!DrasaRia.Common.CommonParam.GetInstance().YunVersionData)
                                                        {
                                                            rm.IsSuccess = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
                                                        }
                                                        else
                                                        {
                                                            string dataBaseFile = "";
                                                            Utils.GetDefaultSalesConnect(out dataBaseFile);
                                                            rm.IsSuccess = DrasaRia.TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
                                                        }
                                                        if (rm.IsSuccess)
                                                        {
                                                            // Handover details are written in a separate
                                                            // transaction only after the payment saved. Their
                                                            // outcome is just logged and does not change the
                                                            // purchase result.
                                                            if (DrasaRia.Common.CommonParam.GetInstance().NeedHandover)
                                                            {
                                                                sqlCommands = new System.Collections.Generic.List<DrasaRia.TData.DBSQLCommand>();
                                                                System.Collections.Generic.List<DrasaRia.ItemManage.Entity.SalesPayMaster> payList = new System.Collections.Generic.List<SalesPayMaster>
                                                            {
                                                                buyResult.posSalespay
                                                            };
                                                                DrasaRia.ItemManage.BLL.SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, sqlCommands, payList, posSalespay.PayAmt);
                                                                if (sqlCommands != null && sqlCommands.Count > 0)
                                                                {
                                                                    bool handoverSaved = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
                                                                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("购买礼券(或优惠券){0}写入交班明细{1}", posSalespay.SalesNo, handoverSaved));
                                                                }
                                                            }


                                                        }
                                                        else
                                                        {
                                                            // A failed local payment write is only added to the
                                                            // remark and logged. The purchase is still reported
                                                            // as successful below.
                                                            couponHBuy.remark += ",写入本地支付流水失败";
                                                            DrasaRia.TLog.Log.SaveLogByBusiness(couponHBuy.remark);
                                                        }
                                                    }
                                                        // Success is shown whenever the server returned code
                                                        // "0", whether or not a payment record came back or
                                                        // saved locally.
                                                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("购买成功！", "提示", new int[0]);
                                                        // The voice prompt runs only for a positive amount
                                                        // with PayOpenVoice set to "1". It uses the field
                                                        // salesPayStr, not the local variable of the same
                                                        // name, set to PayCode, a colon and the amount, for
                                                        // example CODE:12.50.
                                                        if (payAmt > 0m && SysConfig.GetInstance().SysINIData.PayOpenVoice == "1")
                                                        {
                                                            this.salesPayStr = this.CurrentPayment.PayCode + ":" + payAmt;
                                                            Voice.OpenVoice(this.salesPayStr, BaseForm.SalesMode);
                                                        }
                                                        // The print count comes from txtNum and falls back
                                                        // to "1" when blank. printModel is the same object
                                                        // as couponHBuy, so setting printTickerNum changes
                                                        // the request object too.
                                                        if (this.isprintCouponBuy)
                                                        {
                                                            DrasaRia.ItemManage.Entity.CouponHBuy printModel = couponHBuy;
                                                            string printNumText = this.txtNum.Text.Trim();
                                                            if (!string.IsNullOrEmpty(printNumText))
                                                            {
                                                                printModel.printTickerNum = printNumText;
                                                            }
                                                            else
                                                            {
                                                                printModel.printTickerNum = "1";
                                                            }
                                                            // Each print form is created and disposed at once
                                                            // with nothing else done with it. Any output comes
                                                            // from its constructor or Dispose: first for the
                                                            // whole purchase, then once per coupon detail.
                                                            using (new FrmCommonPrint(printModel, false))
                                                            {
                                                            }
                                                            if (printModel.couponDetailList.Count > 0)
                                                            {
                                                                for (int i = 0; i < printModel.couponDetailList.Count; i++)
                                                                {
                                                                    using (new FrmCommonPrint(printModel.couponDetailList[i], false))
                                                                    {
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Setting DialogResult to OK reports the purchase to
                                                        // whoever opened this form.
                                                        base.DialogResult = System.Windows.Forms.DialogResult.OK;
                                                        return;
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness(rm.Data.msg);
                                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("优惠券购买失败！\r\n" + rm.Data.msg, "提示", new int[0]);
                                                }
                                            }
                                            else
                                            {
                                                Log.SaveLogByBusiness(errorMsg);
                                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(errorMsg, new int[0]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Gift mode: the payment transaction number, empty if no pay
                                    // dialog ran, is stored on the order and as the ledger's
                                    // define1, and the stored order is updated before the package
                                    // is booked.
                                    this.Border.PayReturnNo = salesPayStr;
                                    custgiftpackageledgerMaster.define1 = salesPayStr;
                                    BLog.GetInstance().UpdateOrderByOrderId(this.Border);
                                    System.Threading.Thread.Sleep(10);
                                    // The member's ttlUseRecharge is saved before the server call.
                                    // It becomes preBalanceAmt and the base for the new total. For
                                    // example, 100 with a package of rechageValue 50 and freeValue
                                    // 10 gives ttlRecharge 160.
                                    decimal currentRecharge = this.SelectCustomer.ttlUseRecharge;
                                    ObjClone<CustMaster>.DeepClone(this.SelectCustomer);
                                    DrasaRia.Common.ReturnType resultType = DrasaRia.Common.ReturnType.Error;
                                    strMsg = "";
                                    ResultModel<DrasaRia.CustManage.Entity.CustResultJosnToData> giftRm = null;
                                    DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster queryCrl = new DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster();
                                    ResultModel<DrasaRia.CustManage.Entity.CustReturnData> resultModel = null;
                                    bool queryResult = true;
                                    // Inside the wait form, the package is booked first. A success
                                    // with a rechargeNo replaces SelectCustomer with the returned
                                    // member and returns at once. Otherwise the order is polled
                                    // until the server reports a ledger for it.
                                    FrmWaiting frmGiftWaiting = new FrmWaiting(delegate (object obj, System.EventArgs args)
                                    {
                                        // The ledger id is set to Border.OrderId, which
                                        // LinePayCallBack may have replaced with the payment's
                                        // order id.
                                        custgiftpackageledgerMaster.id = this.Border.OrderId;
                                        giftRm = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance().PosCustGiftpackage(custgiftpackageledgerMaster);
                                        if (giftRm.IsSuccess && giftRm.Data != null && giftRm.Data.code.Equals("0") && giftRm.Data.data != null)
                                        {
                                            if (!string.IsNullOrEmpty(giftRm.Data.data.rechargeNo))
                                            {
                                                strMsg = payRemark + "成功";
                                                Log.SaveLogByBusiness(strMsg);
                                                resultType = DrasaRia.Common.ReturnType.Correct;
                                                this.SelectCustomer = giftRm.Data.data;
                                                return;

                                            }


                                        }
                                        // The loop ends only when the query finds the ledger or
                                        // queryResult is cleared. Each miss waits three seconds.
                                        // If the callback is still running when the wait dialog
                                        // returns, clearing queryResult after the dialog stops
                                        // this loop at its next check.
                                        while (queryResult)
                                        {

                                            // queryCrl is passed by ref and filled with the found
                                            // ledger. On success its transNo becomes the member's
                                            // rechargeNo, and the member's total is rebuilt from
                                            // the balance saved earlier.
                                            resultModel = DrasaRia.CustManage.BLL.CustomerBLL.GetInstance().GetCustGiftPackageledger(this.Border.OrderId, ref queryCrl);
                                            if (resultModel.IsSuccess && resultModel.Data.code.Equals("0") && queryCrl != null)
                                            {
                                                resultType = DrasaRia.Common.ReturnType.Correct;
                                                strMsg = payRemark + "成功";
                                                this.SelectCustomer.rechargeNo = queryCrl.transNo;
                                                this.SelectCustomer.ttlRecharge = currentRecharge + this.CurUCGiftPgRow.CurGiftPackageDetail.rechageValue + this.CurUCGiftPgRow.CurGiftPackageDetail.freeValue;
                                                Log.SaveLogByBusiness(strMsg);
                                                queryResult = false; // 结束循环
                                                break;

                                            }
                                            else
                                            {
                                                System.Threading.Thread.Sleep(3000); // 等待3秒后重试
                                            }
                                        }

                                        // 处理 resultModel
                                        if (resultModel != null)
                                        {
                                            // After polling, any transport error, server msg or
                                            // errorCode from the last query is logged with
                                            // payRemark. This runs only when the first booking
                                            // call did not return early, since that path leaves
                                            // resultModel null.
                                            string strErrorTmp = resultModel.ErrorMessage ?? "";
                                            if (!string.IsNullOrEmpty(strErrorTmp))
                                            {
                                                strMsg = payRemark + "调单查询失败" + strErrorTmp;
                                                Log.SaveLogByBusiness(strMsg);
                                            }
                                            if (resultModel.Data != null)
                                            {
                                                strErrorTmp = resultModel.Data.msg ?? "";
                                                string strErrorCode = resultModel.Data.errorCode ?? "";
                                                if (!string.IsNullOrEmpty(strErrorTmp) || !string.IsNullOrEmpty(strErrorCode))
                                                {
                                                    strMsg = payRemark + "，调单查询结束，原因:" + strErrorTmp + "状态码:" + strErrorCode;
                                                    Log.SaveLogByBusiness(strMsg);
                                                }
                                            }
                                        }

                                    }, 30, "正在飞速购买大礼包,请稍后...", false, true);
                                    frmGiftWaiting.AllowEnabled = false;
                                    frmGiftWaiting.StartPosition = FormStartPosition.CenterScreen;
                                    frmGiftWaiting.ShowDialog(this);
                                    queryResult = false;
                                    // A wait form Message here is only logged. The outcome depends
                                    // solely on resultType, which stays Error unless one of the
                                    // two success paths set it.
                                    if (!string.IsNullOrEmpty(frmGiftWaiting.Message))
                                    {
                                        Log.SaveLogByBusiness(payRemark + "失败,原因:" + frmGiftWaiting.Message);
                                    }
                                    frmGiftWaiting._Timer.Dispose();
                                    frmGiftWaiting._Timer = null;
                                    frmGiftWaiting.Dispose();
                                    frmGiftWaiting = null;
                                    System.GC.Collect();
                                    System.GC.WaitForPendingFinalizers();
                                    System.Threading.Thread.Sleep(50);
                                    // On failure the business order is kept and opened in
                                    // FrmBusinessOrder for follow-up. If that dialog is not OK,
                                    // new ids are generated for the next attempt.
                                    if (resultType != DrasaRia.Common.ReturnType.Correct)
                                    {
                                        using (FrmBusinessOrder frmBusinessOrder = new FrmBusinessOrder())
                                        {
                                            frmBusinessOrder.OrderId = this.Border.OrderId;
                                            frmBusinessOrder.BusinessType = "RGP";
                                            frmBusinessOrder.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                            frmBusinessOrder.WindowState = System.Windows.Forms.FormWindowState.Normal;
                                            frmBusinessOrder.ShowDialog();
                                            if (frmBusinessOrder.DialogResult != System.Windows.Forms.DialogResult.OK)
                                            {
                                                this.CpGuid = Utils.GuidToStringID();
                                                this.GpGuid = Utils.GuidToStringID();
                                            }
                                        }
                                    }
                                    else if (resultType == DrasaRia.Common.ReturnType.Correct)
                                    {
                                        // On success the pending business order is deleted. The
                                        // ledger gets the recharge number, the balance before
                                        // purchase, the creator, a success suffix on its remark,
                                        // and the RGP biz type before it is turned into a local
                                        // recharge ledger.
                                        BLog.GetInstance().DeleteOrderByOrderId(this.Border.OrderId);
                                        custgiftpackageledgerMaster.transNo = this.SelectCustomer.rechargeNo;
                                        custgiftpackageledgerMaster.preBalanceAmt = currentRecharge;
                                        custgiftpackageledgerMaster.createdBy = base.StaffId;
                                        custgiftpackageledgerMaster.remark += "成功";
                                        custgiftpackageledgerMaster.bizType = "RGP";
                                        var custRechargeLedgerMaster = this.GetCustRechargeLedger(custgiftpackageledgerMaster);
                                        // A failed local recharge write is only logged, with the
                                        // suffix added to the remark. The purchase still
                                        // completes.
                                        if (!DrasaRia.CustManage.BLL.CustRechargeLedgerBLL.GetInstance().CustNewRecharge(DrasaRia.CustManage.BLL.CustRechargeLedgerBLL.GetInstance().AddCommand(custRechargeLedgerMaster)))
                                        {
                                            custgiftpackageledgerMaster.remark += ",写入本地流水失败";
                                            Log.SaveLogByBusiness(custgiftpackageledgerMaster.remark);
                                        }
                                        // When handover is required, one handover detail built
                                        // from the ledger is written in its own transaction. The
                                        // result is logged with the detail's DocNo.
                                        if (DrasaRia.Common.CommonParam.GetInstance().NeedHandover)
                                        {
                                            System.Collections.Generic.List<DrasaRia.TData.DBSQLCommand> handoverCommands = new System.Collections.Generic.List<DrasaRia.TData.DBSQLCommand>();
                                            DrasaRia.SysManage.Entity.HandoverDetailMater handoverDetail = this.GetHandoverDetail(custgiftpackageledgerMaster);
                                            handoverCommands.Add(DrasaRia.SysManage.BLL.HandoverDetailBLL.GetInstance().Add(handoverDetail));
                                            bool handoverSaved = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(handoverCommands);
                                            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("会员购买礼包单{0}写入交班明细{1}", handoverDetail.DocNo, handoverSaved));
                                        }

                                        if (payAmt > 0m && SysConfig.GetInstance().SysINIData.PayOpenVoice == "1")
                                        {
                                            this.salesPayStr = this.CurrentPayment.PayCode + ":" + payAmt;
                                            Voice.OpenVoice(this.salesPayStr, BaseForm.SalesMode);
                                        }
                                        // The ledger's print count comes from txtNum parsed as an
                                        // integer, or 1 when blank. The print form is created and
                                        // disposed at once, as in coupon mode.
                                        if (this.isprintCouponBuy)
                                        {
                                            string printNumText = this.txtNum.Text.Trim();
                                            if (string.IsNullOrEmpty(printNumText))
                                            {
                                                custgiftpackageledgerMaster.printNum = 1;
                                            }
                                            else
                                            {
                                                custgiftpackageledgerMaster.printNum = DrasaRia.TData.DataParse.GetInt(printNumText);
                                            }
                                            using (new FrmCommonPrint(custgiftpackageledgerMaster, false))
                                            {
                                            }
                                        }
                                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("购买成功！", "提示", new int[0]);
                                        base.DialogResult = System.Windows.Forms.DialogResult.OK;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Receives status updates from the pay dialog. It mirrors them onto Border and the stored
        /// business order so the order reflects the payment's progress even if this handler stops
        /// partway.
        /// </summary>
        private void LinePayCallBack(DrasaRia.Common.TransferData obj)
        {
            if (obj != null)
            {
                // PayChannel is copied to Border on every callback, including an empty value.
                this.Border.PayChannel = obj.PayChannel;
                // The in-memory order id is replaced only when a new value is present. The stored
                // record, likewise, is updated only when an id is present.
                if (!string.IsNullOrEmpty(obj.OrderId))
                {
                    this.Border.OrderId = obj.OrderId;
                }

                // A fresh TransferData is built with only the order id, channel, both statuses and
                // the original order id, and is passed to each stored update.
                DrasaRia.Common.TransferData transferData = new DrasaRia.Common.TransferData();
                transferData.OrderId = obj.OrderId;
                transferData.PayChannel = obj.PayChannel;
                transferData.BusinessStatus = obj.BusinessStatus;
                transferData.OrderStatus = obj.OrderStatus;
                transferData.OrgOrderId = obj.OrgOrderId;

                // Each stored field is updated only when the callback carries it. For example, a
                // callback with an order id and only BusinessStatus "1" issues just
                // UpdateBStatusByOrderId.
                if (!string.IsNullOrEmpty(obj.OrderId))
                {
                    if (!string.IsNullOrEmpty(obj.PayChannel))
                    {
                        DrasaRia.TBLog.BLog.GetInstance().UpdateChannelByOrderId(transferData);
                    }
                    if (!string.IsNullOrEmpty(obj.BusinessStatus))
                    {
                        DrasaRia.TBLog.BLog.GetInstance().UpdateBStatusByOrderId(transferData);
                    }
                    if (!string.IsNullOrEmpty(obj.OrderStatus))
                    {
                        DrasaRia.TBLog.BLog.GetInstance().UpdateOStatusByOrderId(transferData);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the gift-package ledger from the selected package, member, payment method and
        /// staff. Its first argument goes into define1 and the third into id, so the call in gift
        /// mode passes the still-empty transaction number and GpGuid. payAmt is parsed from the
        /// amount label, and preBalanceAmt is the member's current ttlUseRecharge.
        /// </summary>
        private DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster GetRechargeledger(string strTransId, string payRemark, string strGuid)
        {
            DrasaRia.CustManage.Entity.CustGiftPackage curGiftPackageDetail = this.CurUCGiftPgRow.CurGiftPackageDetail;
            return new DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster
            {
                id = strGuid,
                remark = payRemark + curGiftPackageDetail.remark,
                salesmanId = (this.salesManId ?? ""),
                salesmanCode = (this.salesManCode ?? ""),
                salesmanName = (this.salesManName ?? ""),
                packageId = curGiftPackageDetail.id,
                packageName = curGiftPackageDetail.giftPackageName,
                handoverId = SysConfig.GetInstance().HandoverHId,
                payAmt = new decimal?(DrasaRia.TData.DataParse.GetDecimal(this.lblAmt.Text.Trim(), 2)),
                rechageValue = curGiftPackageDetail.rechageValue,
                freeAmt = curGiftPackageDetail.freeValue,
                define1 = strTransId,
                cashierId = base.StaffId,
                cashierCode = base.StaffCode,
                cashierName = base.StaffName,
                custCode = this.SelectCustomer.custCode,
                custName = this.SelectCustomer.custName,
                payCode = this.CurrentPayment.PayCode,
                payName = this.CurrentPayment.PayName,
                payId = this.CurrentPayment.Id,
                posId = base.POSId,
                storeId = base.StoreId,
                transDate = Utils.CurrentDateToString,
                transType = "0",
                bizType = "RGP",
                createdBy = base.StaffId,
                createdTime = Utils.CurrentDateTimeToString,
                custId = this.SelectCustomer.id,
                preBalanceAmt = this.SelectCustomer.ttlUseRecharge,
                Customer = this.SelectCustomer
            };
        }

        /// <summary>
        /// Maps a completed gift-package ledger onto a local recharge ledger. The id doubles as
        /// salesId. A null payAmt becomes a rechargeAmt of 0, and freeAmt is always 0. isUpload is
        /// 1. The creator and creation time also fill the last-update and approver fields.
        /// </summary>
        private DrasaRia.CustManage.Entity.CustRechargeLedgerMaster GetCustRechargeLedger(DrasaRia.CustManage.Entity.CustgiftpackageledgerMaster pgLedger)
        {
            return new DrasaRia.CustManage.Entity.CustRechargeLedgerMaster
            {
                id = pgLedger.id,
                storeId = pgLedger.storeId,
                posId = pgLedger.posId,
                custId = pgLedger.custId,
                rechargeDate = pgLedger.transDate,
                rechargeNo = pgLedger.transNo,
                rechargeType = "RGP",
                rechargeName = pgLedger.packageName,
                rechargeAmt = pgLedger.payAmt ?? 0,
                freeAmt = 0,
                preBalanceAmt = pgLedger.preBalanceAmt,
                remark = pgLedger.remark,
                payId = pgLedger.payId,
                payAmt = pgLedger.payAmt,
                salesId = pgLedger.id,
                isDelete = 0,
                isUpload = 1,
                salesmanId = pgLedger.salesmanId,
                createdBy = pgLedger.createdBy,
                createdTime = pgLedger.createdTime,
                lastUpdateBy = pgLedger.createdBy,
                lastUpdateTime = pgLedger.createdTime,
                define1 = pgLedger.define1,
                define2 = pgLedger.define2,
                salesmanName = pgLedger.salesmanName,
                aprrovedBy = pgLedger.createdBy,
                handoverId = pgLedger.handoverId
            };
        }


    }

}
