/*
 * Looks up, consumes and cancels coupons of the "MTLS", "KS" and "DQ" pay ways through
 * commCouponPay and DQPayBLL, builds activity lists, and saves and restores an unfinished coupon
 * session. The query methods read txtCouponCode and run the service call inside a modal FrmWaiting
 * dialog. A found coupon usually goes into lstCurrenTicket before addTicket is called; when
 * several KS coupons come back, the chosen ones are merged straight into lstThisTicket. The
 * consume and cancel methods walk a list, send one request per coupon or per verify_token group,
 * and stop at the first rejection, so they return true only when the list was non-empty and every
 * request succeeded. The queryCoupon field is shared by queries and cancels, so any field one call
 * leaves set stays set for the next call unless that call overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.ResultModel;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.DYBLL;

using Newtonsoft.Json;
using DrasaRia.TLog;

namespace DrasaRia
{
    public partial class FrmDJQNew : BaseForm
    {
        #region 券核销逻辑

        #region 美团券发放

        /// <summary>
        /// 使用美团券
        /// </summary>
        /// <param name="lstInpTicket"></param>
        public bool UseMTTicket(List<CouponMaster> lstInpTicket, string PayWay)
        {
            // Starts false, so an empty input list returns false without sending any request.
            bool blnSucceed = false;
            // One request object serves every coupon in the loop: the store and device fields are
            // fixed here, and PayAuthNo, UserCount and Define3 are overwritten on each pass.
            QueryPayMaster queryPay = new QueryPayMaster();
            queryPay.DeviceNo = this.StaffName;
            queryPay.PayWay = PayWay;
            queryPay.StoreId = this.StoreId;
            queryPay.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            queryPay.Define1 = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // Set once from the clock as a 17-digit string down to milliseconds, so every coupon
            // consumed in one call shares the same PayOrder.
            queryPay.PayOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster currTicket = lstInpTicket[i];
                queryPay.PayAuthNo = currTicket.couponCode;
                // Searches the form's lstThisTicket rather than lstInpTicket, so the count comes
                // from what is ticked on screen, not from how many times the code appears in the
                // input.
                List<CouponMaster> lstMax = this.lstThisTicket.FindAll(p => p.check && p.maxConsume_second.GetInt() > 1 && p.couponCode == currTicket.couponCode);
                // Use count is the number of ticked stored rows for this code that allow repeated
                // use; when none match, the ticket's own consume_second is sent. Example: three
                // ticked rows with code X and maxConsume_second "2" give UserCount 3.
                queryPay.UserCount = (lstMax != null && lstMax.Count > 0 ? lstMax.Count : currTicket.consume_second.GetInt());
                queryPay.Define3 = currTicket.sku_id;
                // One consume request per coupon. Success needs code "0" (compared
                // case-insensitively) and a non-null lstcoupon; an empty lstcoupon still counts as
                // success.
                QueryCouponReturnMaster returnData = commCouponPay.CommConsumeCoupon(queryPay);
                if (returnData != null && returnData.lstcoupon != null && string.Compare(returnData.code, "0", true) == 0)
                {
                    // For "MTLS" the reply's coupons are recorded instead of the input coupon, one
                    // entry per returned item.
                    if (PayWay == "MTLS")
                    {
                        //美团拼手气券拆成多张发放
                        foreach (var itm in returnData.lstcoupon)
                        {
                            CouponMaster newMaster = new CouponMaster();
                            // newMaster is replaced at once by the reply item, so the assignments
                            // below change the reply's own object. Discount comes from the input
                            // coupon, and both counts are forced to "1" so each piece is treated
                            // as single-use.
                            newMaster = itm;
                            newMaster.couponCode = itm.couponCode;
                            newMaster.maxConsume_second = "1";
                            newMaster.discount = currTicket.discount;
                            newMaster.consume_second = "1";
                            this.lstSuccedTicket.Add(newMaster);
                        }
                    }
                    else
                    {
                        // Every other pay way records the input coupon itself, unchanged.
                        this.lstSuccedTicket.Add(currTicket);
                    }
                    blnSucceed = true;
                }
                else
                {
                    // The loop stops at the first rejected coupon, but coupons consumed before it
                    // stay in lstSuccedTicket.
                    blnSucceed = false;
                    break;
                }
            }
            return blnSucceed;
        }

        /// <summary>
        /// 撤消美团券
        /// </summary>
        /// <param name="lstInpTicket"></param>
        public bool CancelMTCoupon(List<CouponMaster> lstInpTicket, string PayWay)
        {
            // Uses the shared queryCoupon field rather than a fresh object, and takes StoreCode
            // from this.StoreCode instead of the SysConfig value used when consuming.
            bool blnSucceed = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster currTicket = lstInpTicket[i];
                queryCoupon.PayWay = PayWay;
                queryCoupon.StoreId = this.StoreId;
                queryCoupon.StoreCode = this.StoreCode;
                this.queryCoupon.PayAuthNo = currTicket.couponCode;
                queryCoupon.Define1 = SysConfig.GetInstance().G_StoreInfo.StoreName;
                queryCoupon.Define3 = currTicket.sku_id;
                var removeTicket = commCouponPay.CommCancelCoupon(queryCoupon);

                // A cancel counts only when both code and result are "0"; a null reply also fails
                // and ends the loop.
                if (removeTicket != null && string.Compare(removeTicket.code, "0", true) == 0 && string.Compare(removeTicket.result, "0", true) == 0)
                {
                    blnSucceed = true;
                }
                else
                {
                    blnSucceed = false;
                    break;
                }
            }
            return blnSucceed;
        }

        #endregion

        #region 美团券查询

        /// <summary>
        /// 查询美团券
        /// </summary>
        public void SelectMTLSTicket()
        {
            // Trim means input made only of spaces is treated as empty and rejected below, with no
            // request sent.
            string Code = this.txtCouponCode.Text.Trim();
            if (Code == null || string.IsNullOrEmpty(Code))
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "美团券", new int[0]);
                this.txtCouponCode.Focus();
                return;
            }
            this.queryCoupon.PayAuthNo = Code;
            this.queryCoupon.PayWay = "MTLS";
            QueryCouponReturnMaster CouponData = new QueryCouponReturnMaster();
            // The delegate assigns the captured CouponData, so if it never assigns it, CouponData
            // keeps the empty object built above and falls through to the "请输入有效券码" prompt.
            FrmWaiting wait = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                CouponData = commCouponPay.CommQueryCoupon(this.queryCoupon);
            }, 40, "正在获取券信息，请稍等...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            wait.ShowDialog(this);
            // A message from the waiting dialog is shown, but the reply is still checked
            // afterwards.
            if (!string.IsNullOrEmpty(wait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(wait.Message, new int[0]);
            }
            if (CouponData != null && CouponData.lstcoupon != null && CouponData.lstcoupon.Count > 0)
            {
                // Only the first returned coupon is used, and lstCurrenTicket is cleared first so
                // addTicket sees just that one.
                this.lstCurrenTicket.Clear();
                CouponMaster current = CouponData.lstcoupon[0];
                this.lstCurrenTicket.Add(current);
                addTicket();
            }
            else
            {
                // Shows the server's msg unless it is empty or equals the fixed success text; in
                // those cases, such as a successful reply with no coupons, the generic "请输入有效券码"
                // prompt is shown instead.
                DrasaRiaMessageBox.ShowMsg((CouponData != null && CouponData.msg != null && !string.IsNullOrEmpty(CouponData.msg) && string.Compare(CouponData.msg, "操作成功", true) != 0) ? CouponData.msg : "请输入有效券码", "美团券", new int[0]);
            }
            // Focusing and selecting the text lets the next code be typed straight over the last
            // one.
            this.txtCouponCode.Focus();
            this.txtCouponCode.SelectAll();
        }

        #endregion

        #region 电子券查询

        /// <summary>
        /// 查询蛋券
        /// </summary>
        private void QueryDQTicket()
        {
            string strCode = this.txtCouponCode.Text.Trim();
            // Trim turns all-space input into length zero, so it gets the same prompt as empty
            // input.
            if (strCode.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "提示", new int[0]);
                return;
            }
            string code = "";
            string barCode = "";
            // Exactly one of code and barCode is filled: input longer than 18 characters goes to
            // code, anything else to barCode. For example, 20 characters become code and 12 become
            // barCode; both are passed to DQprepare and later stored on the coupon.
            if (strCode.Length > 18)
            {
                code = strCode;
            }
            else
            {
                barCode = strCode;
            }
            // Only PayWay is set on queryCoupon here, because DQprepare takes its arguments
            // directly.
            this.queryCoupon.PayWay = "DQ";
            ReturnDQPrepare<DQPrepareData> queryTicket = null;
            // The using block disposes the dialog once the branches below have finished.
            using (FrmWaiting waiting = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                queryTicket = DQPayBLL.DQprepare(code, barCode, StoreId);
            }, 40, "正在获取券信息，请稍后...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            })
            {
                waiting.ShowDialog(this);
                if (!string.IsNullOrEmpty(waiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(waiting.Message, new int[0]);
                    // Both timers are disposed and nulled on each exit path before a forced
                    // collection. On the error path the method returns without looking at
                    // queryTicket, unlike the MTLS and KS lookups.
                    waiting._Timer.Dispose();
                    waiting._Timer = null;
                    waiting.timer1.Dispose();
                    waiting.timer1 = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                waiting._Timer.Dispose();
                waiting._Timer = null;
                waiting.timer1.Dispose();
                waiting.timer1 = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // queryTicket stays null if the waiting call failed without setting Message, and an
            // empty reply leaves its code null; both end in the else branch's default message.
            if (queryTicket != null && queryTicket.code == "0" && queryTicket.data != null)
            {
                // The checks run in order: isUse must be 1, then the effective date must be
                // present, must parse, and must not be before today.
                if (queryTicket.data.isUse != 1)
                {
                    DrasaRiaMessageBox.ShowMsg("当前券码不可使用", "提示", new int[0]);
                    return;
                }
                string vDate = queryTicket.data.ticketEffectedDate ?? "";
                if (string.IsNullOrEmpty(vDate))
                {
                    DrasaRiaMessageBox.ShowMsg("当前券码日期不可使用", "提示", new int[0]);
                    return;
                }
                DateTime d;
                if (!DateTime.TryParse(vDate, out d))
                {
                    DrasaRiaMessageBox.ShowMsg("当前券码日期不可使用", "提示", new int[0]);
                    return;
                }
                // Because the comparison is with DateTime.Today at midnight, a date parsed as
                // today, with or without a time part, passes; only yesterday or earlier is
                // rejected.
                if (d < DateTime.Today)
                {
                    DrasaRiaMessageBox.ShowMsg("当前券码日期不可使用", "提示", new int[0]);
                    return;
                }
                // Cleared so that addTicket receives only this coupon.
                lstCurrenTicket.Clear();
                // The typed code and barcode are kept in verify_token and verify_id so SubmitDQ
                // can send them back on consume; a null ticketAmount becomes discount "0".
                CouponMaster newMaster = new CouponMaster
                {
                    couponCode = queryTicket.data.ticketBarCode,
                    couponType = queryTicket.data.ticketType,
                    couponName = queryTicket.data.goodsName,
                    sku_id = queryTicket.data.goodsNumber,
                    discount = (queryTicket.data.ticketAmount ?? 0).ToString(),
                    order_id = queryTicket.data.ticketID,
                    ticketSeqNumber = queryTicket.data.ticketSeqNumber,
                    verify_token = code,
                    verify_id = barCode
                };
                lstCurrenTicket.Add(newMaster);
                addTicket();
                return;
            }
            else
            {
                // Covers a null reply, a non-"0" code and a missing data block, falling back to a
                // fixed failure text when no msg came back.
                string msg = queryTicket?.msg ?? "";
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "查询蛋券失败!";
                }
                DrasaRiaMessageBox.ShowMsg(msg, "提示", new int[0]);
            }
        }

        /// <summary>
        /// Consumes all given coupons in a single DQConsume call and returns its data flag, with
        /// the reply message in strMsg.
        /// </summary>
        private bool SubmitDQ(List<CouponMaster> lstTicket, out string strMsg)
        {
            bool bResult = false;
            List<string> lstCodes = new List<string>();
            List<string> lstBarCodes = new List<string>();
            // Each coupon goes into lstCodes or lstBarCodes depending on which field QueryDQTicket
            // filled; a coupon with both fields empty is left out of both lists.
            lstTicket.ForEach(p => { if (!string.IsNullOrEmpty(p.verify_token ?? "")) { lstCodes.Add(p.verify_token); } if (!string.IsNullOrEmpty(p.verify_id ?? "")) { lstBarCodes.Add(p.verify_id ?? ""); } });
            try
            {
                // The logged-in staff's id, code and name are sent with the store id.
                var result = DQPayBLL.DQConsume(StoreId, lstCodes, lstBarCodes, SysConfig.GetInstance().G_LoginStaff.Id, SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);

                // Any exception, including one from reading a null result, leads to the catch
                // below.
                bResult = result.data;
                strMsg = result.msg;
            }
            catch (Exception)
            {
                // The out parameter must be assigned on every path, so the exception path sets a
                // fixed failure text and leaves bResult false.
                strMsg = "单券核销失败!";
            }
            return bResult;
        }

        public void SelectKSTicket()
        {
            // Cleared before the input check, so even an empty entry drops any pending current
            // coupon.
            lstCurrenTicket.Clear();
            string strKSCode = this.txtCouponCode.Text.Trim();
            if (strKSCode.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "快手券", new int[0]);
                this.txtCouponCode.Focus();
                return;
            }
            // Both fields are cleared first so only one of them carries the input.
            this.queryCoupon.PayAuthNo = string.Empty;
            this.queryCoupon.PayAuthNoUrl = string.Empty;
            // Input whose first five characters are "https", in any case, is sent as a URL;
            // shorter input is compared whole. For example, "http" does not match and goes to
            // PayAuthNo.
            if (string.Compare((strKSCode.Length >= 5) ? strKSCode.Substring(0, 5) : strKSCode, "https", true) == 0)
            {
                this.queryCoupon.PayAuthNoUrl = strKSCode;
            }
            else
            {
                this.queryCoupon.PayAuthNo = strKSCode;
            }
            this.queryCoupon.PayWay = "KS";
            QueryCouponReturnMaster CouponData = new QueryCouponReturnMaster();
            FrmWaiting wait = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                CouponData = commCouponPay.CommQueryCoupon(this.queryCoupon);
            }, 40, "正在获取券信息，请稍等...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            wait.ShowDialog(this);
            if (!string.IsNullOrEmpty(wait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(wait.Message, new int[0]);
            }
            if (CouponData != null && CouponData.lstcoupon != null && CouponData.lstcoupon.Count > 0)
            {
                // A single coupon follows the usual addTicket path; more than one opens
                // FrmDJQSelect so the cashier can pick.
                if (CouponData.lstcoupon.Count == 1)
                {
                    lstCurrenTicket.Add(CouponData.lstcoupon[0]);
                    addTicket();
                }
                else if (CouponData.lstcoupon.Count > 1)
                {
                    // The selection dialog receives the sales details, the unpaid and due amounts
                    // parsed from the labels, the current tickets, lstDYActivity and the "KS" pay
                    // way.
                    using (FrmDJQSelect frm = new FrmDJQSelect(CouponData.lstcoupon, this.lstSalesDetail, lblunpaidAmt.Text.GetDecimal(), this.lstThisTicket, this.lstDYActivity, this.lbldueAmt.Text.GetDecimal(), "KS")
                    {
                        StartPosition = FormStartPosition.CenterParent
                    })
                    {
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK && frm.lstSelectedCoupon != null && frm.lstSelectedCoupon.Count > 0)
                        {
                            List<CouponMaster> lstSelectCoupon = frm.lstSelectedCoupon;

                            // Every row with the same order_id as the first selected coupon is
                            // removed, then each selected coupon whose code is not yet listed is
                            // added. For example, if order A had c1 and c2 and the cashier picks
                            // c2 and c3, the list ends with c2 and c3 for A.
                            lstThisTicket.RemoveAll(p => p.order_id == lstSelectCoupon[0].order_id);
                            foreach (CouponMaster coupon in lstSelectCoupon)
                            {
                                List<CouponMaster> lstCheckCoupon = lstThisTicket.FindAll(p => p.couponCode == coupon.couponCode);
                                if (lstCheckCoupon == null || lstCheckCoupon.Count <= 0)
                                {
                                    lstThisTicket.Add(coupon);
                                }
                            }

                            // This path updates lstThisTicket directly instead of calling
                            // addTicket, so the totals, the grid binding and the refresh are done
                            // here.
                            CalculateOrderAmt();
                            couponBind(lstThisTicket);
                            dgvCoupon.Refresh();

                            lstCurrenTicket.Clear();
                            this.txtCouponCode.Text = string.Empty;
                            this.txtCouponCode.Focus();
                        }
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg((CouponData != null && CouponData.msg != null && !string.IsNullOrEmpty(CouponData.msg) && string.Compare(CouponData.msg, "操作成功", true) != 0) ? CouponData.msg : "请输入有效券码", "快手券", new int[0]);
            }
            this.txtCouponCode.Focus();
            this.txtCouponCode.SelectAll();
        }

        /// <summary>
        /// 使用快手券
        /// </summary>
        /// <param name="lstInpTicket"></param>
        public bool UseKSTicket(List<CouponMaster> lstInpTicket)
        {
            bool blnSucceed = false;
            try
            {
                List<QueryPayMaster> lstQueryPay = new List<QueryPayMaster>();
                // Finds the verify_token values shared by more than one input coupon; LINQ
                // grouping also puts coupons whose token is null together.
                List<string> lstEqualTicket = lstInpTicket.GroupBy(x => x.verify_token).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (lstEqualTicket != null)
                {
                    for (int i = 0; i < lstEqualTicket.Count; i++)
                    {
                        // Each shared token becomes one request carrying all of its coupon codes,
                        // with DeviceNo taken from the first coupon's order_id and the token kept
                        // in Define2 for matching.
                        List<CouponMaster> lstSamePackage = lstInpTicket.FindAll(p => p.verify_token == lstEqualTicket[i]);
                        if (lstSamePackage != null && lstSamePackage.Count > 0)
                        {
                            QueryPayMaster query = new QueryPayMaster();
                            query.Define1 = StaffId;
                            query.DeviceNo = lstSamePackage[0].order_id;
                            query.PayWay = "KS";
                            query.StoreId = StoreId;
                            query.Define2 = lstEqualTicket[i];

                            List<string> lst = new List<string>();
                            foreach (CouponMaster ksCoupon in lstSamePackage)
                            {
                                lst.Add(ksCoupon.couponCode);
                            }
                            query.lstPayAuthNo = lst;
                            lstQueryPay.Add(query);
                        }
                    }
                }
                // Coupons whose token did not form a group get one request each. For example,
                // tokens T, T and U give one request with two codes for T and one with a single
                // code for U.
                for (int i = 0; i < lstInpTicket.Count; i++)
                {
                    CouponMaster coupon = lstInpTicket[i];
                    List<QueryPayMaster> lstCheck = lstQueryPay.FindAll(p => p.Define2 == coupon.verify_token);
                    if (lstCheck == null || lstCheck.Count <= 0)
                    {
                        QueryPayMaster query = new QueryPayMaster();
                        query.Define1 = StaffId;
                        query.DeviceNo = coupon.order_id;
                        query.StoreId = StoreId;
                        query.Define2 = coupon.verify_token;
                        query.PayWay = "KS";
                        List<string> lst = new List<string>();
                        lst.Add(coupon.couponCode);
                        query.lstPayAuthNo = lst;
                        lstQueryPay.Add(query);
                    }
                }
                for (int i = 0; lstQueryPay != null && i < lstQueryPay.Count; i++)
                {
                    QueryPayMaster queryPay = lstQueryPay[i];
                    var CouponData = commCouponPay.CommConsumeCoupon(queryPay);
                    // A consume counts only if at least one coupon comes back and the first one
                    // has a non-empty verify_id.
                    if (CouponData != null && CouponData.lstcoupon != null && CouponData.lstcoupon.Count > 0 && CouponData.lstcoupon[0].verify_id != null && !string.IsNullOrEmpty(CouponData.lstcoupon[0].verify_id))
                    {
                        foreach (CouponMaster item in CouponData.lstcoupon)
                        {
                            // The reply's Define1 holds the input couponCode used for matching.
                            // Only the first match is updated, and its couponCode may be replaced
                            // by the reply's value.
                            List<CouponMaster> coupon = lstInpTicket.FindAll(p => p.couponCode == item.Define1);
                            if (coupon != null && coupon.Count >= 1)
                            {
                                coupon[0].verify_id = item.verify_id;
                                coupon[0].certificate_id = item.certificate_id;
                                coupon[0].couponCode = item.couponCode;
                                this.lstSuccedTicket.Add(coupon[0]);
                            }
                        }
                        blnSucceed = true;
                    }
                    else
                    {
                        // Stops at the first failed request; coupons already added to
                        // lstSuccedTicket stay there.
                        blnSucceed = false;
                        break;
                    }
                }
                return blnSucceed;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into false, even if some requests had already
                // succeeded.
                Log.SaveLogOnlinePay(string.Format("核销失败,错误描述:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 撤消快手券
        /// </summary>
        /// <param name="lstInpTicket"></param>
        public bool CancelKSCoupon(List<CouponMaster> lstInpTicket)
        {
            bool blnSucceed = false;
            for (int i = 0; i < lstInpTicket.Count; i++)
            {
                CouponMaster coupon = lstInpTicket[i];
                // Overwrites Define1, Define2 and QueryOrderId on the shared queryCoupon with the
                // verify_id, certificate_id and code recorded by UseKSTicket.
                queryCoupon.PayWay = "KS";
                queryCoupon.Define2 = coupon.certificate_id;
                queryCoupon.Define1 = coupon.verify_id;
                queryCoupon.QueryOrderId = coupon.couponCode;

                var removeTicket = commCouponPay.CommCancelCoupon(queryCoupon);
                // Only code is checked here, while the "MTLS" cancel also requires result "0".
                if (removeTicket != null && string.Compare(removeTicket.code, "0", true) == 0)
                {
                    this.txtCouponCode.Focus();
                    dgvCoupon.Refresh();
                    blnSucceed = true;
                }
                else
                {
                    blnSucceed = false;
                    break;
                }
            }
            return blnSucceed;
        }


        #endregion

        #region 国外券逻辑

        /// <summary>
        /// Maps activity records from the APICommonData cache into ActivityMaster objects. When the
        /// cache has no records it fetches them from the server inside a waiting dialog and maps
        /// them the same way.
        /// </summary>
        public List<ActivityMaster> getDYActivityExend()
        {
            List<ActivityMaster> lstActivity = new List<ActivityMaster>();

            var activityResult = APICommonData.GetInstance().activeMaster;
            if (activityResult != null && activityResult.records != null && activityResult.records.Count > 0)
            {
                foreach (var activeMaster in activityResult.records)
                {
                    #region 适用产品

                    List<CategoryMaster> lstActivityCategory = new List<CategoryMaster>();

                    ActivityMaster newActivity = new ActivityMaster();
                    newActivity.Name = activeMaster.activeName.Trim();
                    // couponType "0" maps to "M" and "1" to "D"; any other value, including null,
                    // maps to "KS".
                    newActivity.ActivityType = (activeMaster.couponType == "0") ? "M" : ((activeMaster.couponType == "1") ? "D" : "KS");
                    newActivity.ActivityName = activeMaster.couponName.Trim();
                    // The format drops trailing zeros and keeps up to five decimals, so 10.50
                    // becomes "10.5" and 10 becomes "10".
                    newActivity.ActivityAmt = activeMaster.couponValue.GetDecimal().ToString("0.#####");
                    newActivity.ActivitySdate = activeMaster.startDate;
                    newActivity.ActivityEdate = activeMaster.endDate;
                    newActivity.couponItemType = activeMaster.couponItemType;
                    // A null or empty deductType defaults to "0".
                    newActivity.deductType = (activeMaster.deductType != "" && !string.IsNullOrEmpty(activeMaster.deductType)) ? activeMaster.deductType : "0";

                    List<NetCouponItemListItem> lstCouponItem = activeMaster.netCouponItemList;
                    for (int i = 0; lstCouponItem != null && i < lstCouponItem.Count; i++)
                    {
                        var couponItem = lstCouponItem[i];
                        CategoryMaster cate = new CategoryMaster();
                        cate.Id = couponItem.itemId;
                        cate.CateCode = couponItem.itemCode;
                        cate.CateName = couponItem.itemName;
                        cate.qty = couponItem.qty.GetDecimal();
                        lstActivityCategory.Add(cate);
                    }

                    // When both usedType and couponItemType are "0", the store-wide category list
                    // from SysConfig replaces the items built above. That list instance is shared
                    // with every such activity, not copied.
                    if (activeMaster.usedType == "0" && newActivity.couponItemType == "0")
                    {
                        lstActivityCategory = SysConfig.GetInstance().lstCates;
                    }

                    #endregion

                    #region 满足条件

                    string useConditionsStr = activeMaster.useConditionsJson;

                    if (useConditionsStr != null && !string.IsNullOrEmpty(useConditionsStr))
                    {
                        // A JSON array is read through its first object; an empty array or a missing
                        // key leaves the defaults in place.
                        JToken token = JToken.Parse(useConditionsStr);
                        // Malformed JSON throws from JToken.Parse, and nothing in this method
                        // catches it.
                        JObject jsonData = (token is JArray ? token.First : token) as JObject;
                        string strIsChecked = jsonData != null && jsonData["checked"] != null ? jsonData["checked"].ToString() : null;
                        // Only text equal to "true" in any case turns the minimum spend on. For
                        // example, {"checked":true,"value":"50"} gives OpenMinConsumer true and
                        // BaseAmount 50.
                        newActivity.OpenMinConsumer = (strIsChecked != null && !string.IsNullOrEmpty(strIsChecked) && strIsChecked.ToLower() == "true") ? true : false;
                        if (jsonData != null && jsonData["value"] != null) newActivity.BaseAmount = jsonData["value"].ToString().GetDecimal();
                    }

                    #endregion

                    // Every mapped activity is limited to one use.
                    newActivity.useCount = 1;
                    newActivity.lstActivityCategory = lstActivityCategory;
                    // isExcludePromItems is copied only in this cache branch.
                    newActivity.isExcludePromItems = activeMaster.isExcludePromItems;

                    lstActivity.Add(newActivity);
                }
            }
            else
            {
                ReturnCouponhActiveMaster couponhActiveMaster = new ReturnCouponhActiveMaster();
                FrmWaiting wait = new FrmWaiting(delegate (object objYun, EventArgs args)
                {
                    // The server lookup passes the configured store id and an empty second
                    // argument.
                    couponhActiveMaster = HttpPostBLL.GetcouponhActive(SysConfig.GetInstance().G_StoreConfig.StoreId, string.Empty).Data;
                }, 70, "正在获取促销活动，请稍后...", false, true)
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                wait.ShowDialog(this);
                if (!string.IsNullOrEmpty(wait.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(wait.Message, new int[0]);
                }
                // Unlike the cache branch, this one accepts an empty records list and then simply
                // returns an empty result.
                if (couponhActiveMaster != null && couponhActiveMaster.records != null)
                {
                    foreach (var activeMaster in couponhActiveMaster.records)
                    {
                        #region 适用产品

                        List<CategoryMaster> lstActivityCategory = new List<CategoryMaster>();

                        ActivityMaster newActivity = new ActivityMaster();
                        newActivity.Name = activeMaster.activeName.Trim();
                        newActivity.ActivityType = (activeMaster.couponType == "0") ? "M" : ((activeMaster.couponType == "1") ? "D" : "KS");
                        newActivity.ActivityName = activeMaster.couponName.Trim();
                        newActivity.ActivityAmt = activeMaster.couponValue.GetDecimal().ToString("0.#####");
                        newActivity.ActivitySdate = activeMaster.startDate;
                        newActivity.ActivityEdate = activeMaster.endDate;
                        newActivity.couponItemType = activeMaster.couponItemType;
                        newActivity.deductType = (activeMaster.deductType != "" && !string.IsNullOrEmpty(activeMaster.deductType)) ? activeMaster.deductType : "0";

                        List<NetCouponItemListItem> lstCouponItem = activeMaster.netCouponItemList;
                        for (int i = 0; lstCouponItem != null && i < lstCouponItem.Count; i++)
                        {
                            var couponItem = lstCouponItem[i];
                            CategoryMaster cate = new CategoryMaster();
                            cate.Id = couponItem.itemId;
                            cate.CateCode = couponItem.itemCode;
                            cate.CateName = couponItem.itemName;
                            cate.qty = couponItem.qty.GetDecimal();
                            lstActivityCategory.Add(cate);
                        }

                        if (activeMaster.usedType == "0" && newActivity.couponItemType == "0")
                        {
                            lstActivityCategory = SysConfig.GetInstance().lstCates;
                        }

                        #endregion

                        #region 满足条件

                        string useConditionsStr = activeMaster.useConditionsJson;

                        if (useConditionsStr != null && !string.IsNullOrEmpty(useConditionsStr))
                        {
                            // A JSON array is read through its first object; an empty array or a missing
                            // key leaves the defaults in place.
                            JToken token = JToken.Parse(useConditionsStr);
                            JObject jsonData = (token is JArray ? token.First : token) as JObject;
                            string strIsChecked = jsonData != null && jsonData["checked"] != null ? jsonData["checked"].ToString() : null;
                            newActivity.OpenMinConsumer = (strIsChecked != null && !string.IsNullOrEmpty(strIsChecked) && strIsChecked.ToLower() == "true") ? true : false;
                            if (jsonData != null && jsonData["value"] != null) newActivity.BaseAmount = jsonData["value"].ToString().GetDecimal();
                        }

                        #endregion

                        newActivity.useCount = 1;
                        newActivity.lstActivityCategory = lstActivityCategory;

                        lstActivity.Add(newActivity);
                    }
                }
            }
            return lstActivity;
        }

        /// <summary>
        /// 保存小票
        /// </summary>
        /// <param name="lstSaveCoupon"></param>
        public void SaveCoupon(List<CouponMaster> lstSaveCoupon)
        {
            // Writes the file only when at least one coupon is ticked, but the whole list is
            // saved, unticked rows included.
            if (lstSaveCoupon != null)
            {
                if (lstSaveCoupon.FindAll(p => p.check) != null)
                {
                    if (lstSaveCoupon.FindAll(p => p.check).Count > 0)
                    {
                        Coupon coupon = new Coupon();
                        coupon.PayType = this.PayType;
                        // Ctime is stored as text in the current culture's format, and GetCoupon
                        // reads it back with Convert.ToDateTime.
                        coupon.Ctime = SysConfig.CurrentDateTime.ToString();
                        // actImage is cleared on the caller's own coupon objects before saving, so
                        // the objects the caller holds lose their image too.
                        lstSaveCoupon.ForEach(p => { p.actImage = null; });
                        coupon.lstSaveCoupon = lstSaveCoupon;
                        string path = Utils.GetGoodFilePath("Coupon");
                        new JsonFile<Coupon>().Save2Exists(coupon, path);
                    }
                }
            }
        }

        /// <summary>
        /// 获取小票
        /// </summary>
        /// <param name="strPayType"></param>
        public void GetCoupon(out string strPayType)
        {
            // Cleared first, so lstThisTicket is left empty when the cashier declines or nothing
            // is restored.
            this.lstThisTicket.Clear();
            strPayType = string.Empty;

            string payType = string.Empty;
            JsonFile<Coupon> jsonFile = new JsonFile<Coupon>();
            var parameterJson = new Coupon();
            parameterJson = jsonFile.Getorder(parameterJson, "Coupon");
            if (parameterJson != null)
            {
                if (parameterJson.lstSaveCoupon != null && parameterJson.lstSaveCoupon.Count > 0)
                {
                    // A save older than 60 minutes skips the prompt entirely, because the && stops
                    // before the dialog. A save from 45 minutes ago prompts; one from 61 minutes
                    // ago does not.
                    DateTime dateTime = Convert.ToDateTime(parameterJson.Ctime);
                    if ((DateTime.Now - dateTime).TotalMinutes <= 60.0 && DrasaRiaMessageBox.ShowConfirmMsg("是否继续核销上次未完成的券", "确认", null) == DialogResult.Yes)
                    {
                        payType = parameterJson.PayType;
                        // Restored coupons are unticked and the saved list becomes lstThisTicket
                        // itself before it is bound to the grid.
                        parameterJson.lstSaveCoupon.ForEach(p => { p.check = false; });
                        this.lstThisTicket = parameterJson.lstSaveCoupon;
                        this.couponBind(this.lstThisTicket);
                    }

                    // Stays empty unless the cashier chose to resume.
                    strPayType = payType;

                    // The saved file is deleted whether the session was resumed, declined or too
                    // old, so each save is offered at most once; a file whose list is empty is
                    // left in place.
                    Utils.DeleteSuspendByFileName(Utils.GetGoodFilePath("Coupon"), "Coupon.bat");
                }
            }
        }
        #endregion
    }
}
#endregion
