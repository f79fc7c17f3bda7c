/*
 * Records a gift package purchase for the selected customer in three steps, each run in a
 * BackWorker while a modal FrmWaiting is shown. The steps are an eligibility check, a coupon
 * purchase call, and a ledger post that falls back to polling the ledger. Later steps run only
 * when the earlier ones pass. Results come back through captured locals and are read after each
 * waiting dialog closes. On success the last step updates SelectCustomer.
 */
using System;
using System.Windows.Forms;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using System.Threading;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.SysManage;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCouponpurh : BaseForm
    {
        /// <summary>
        /// strPayType goes into the purchase record, and payRemark starts every business log
        /// message. The method returns early with a message box on missing package data, a failed
        /// check or a failed purchase.
        /// </summary>
        private void fun_RechargePay(string strPayType, string payRemark)
        {
            string strMsg = string.Empty;
            // The ledger record is filled here but is posted only in the third background step,
            // where its id is also set from Border.OrderId.
            CustgiftpackageledgerMaster rechargeModel = new CustgiftpackageledgerMaster();
            rechargeModel.code = this.Border.Id;
            rechargeModel.transNo = this.Border.Id;
            rechargeModel.storeId = this.StoreId;
            rechargeModel.opId = this.User.userId;
            rechargeModel.status = "0"; //挂账完成
            rechargeModel.transChannel = "0";
            rechargeModel.transType = "1"; //1线上现金
            rechargeModel.amount = CommUtils.ObjectToDecimal(this.Border.OrderAmt);
            rechargeModel.createTime = this.Border.CreatedTime;
            rechargeModel.uploadTime = this.Border.CreatedTime;
            rechargeModel.transStatus = "0"; //挂账成功
            rechargeModel.gpCode = this.CurUCGiftPgRow.CurGiftPackageDetail.id;
            rechargeModel.gpName = this.CurUCGiftPgRow.CurGiftPackageDetail.name;
            rechargeModel.gpType = CommUtils.ObjectToInt(this.CurUCGiftPgRow.CurGiftPackageDetail.gpType);
               
            if (this.CurUCGiftPgRow.CurGiftPackageDetail != null)
            {
                rechargeModel.goodsId = this.CurUCGiftPgRow.CurGiftPackageDetail.gifts;
            }
            // If the first lookup gives nothing or a package with no items, a second lookup is
            // tried with the same store and package id. Only a null result stops the method here.
            CustGiftPackage packageDetail = CustomerBLL.GetInstance().querypackageDetailbyId(this.StoreId, this.CurUCGiftPgRow.CurGiftPackageDetail.id);
            if (packageDetail == null||packageDetail.items.Count==0)
            {
                packageDetail = CustomerBLL.GetInstance().GetcheckLoadingbefore(this.StoreId,this.CurUCGiftPgRow.CurGiftPackageDetail.id);
            }
            if (packageDetail == null) {
                MessageBoxEx.Show("礼包数据异常");
                return;
            }
            // isContinue stays true unless the check returns non-empty data. bool.TryParse sets
            // val to false on text it cannot parse, so "false" or any unparseable text both block
            // the purchase.
            bool isContinue = true;
            BackWorker backWorker = new BackWorker();
            ResultModel<CustReturnData> returnData = null;
            backWorker.DoWork += delegate
            {
                returnData = CustomerBLL.GetInstance().GetCheckGiftPackage(this.StoreId, packageDetail.id, this.SelectCustomer.id);
                if (returnData.IsSuccess&&returnData.Data.code.Equals("0")) {
                    if (!string.IsNullOrEmpty(returnData.Data.data ?? "")) {
                        bool val;
                        bool.TryParse(returnData.Data.data, out val);
                        isContinue = val;
                    }
                }
            };
            backWorker.RunWorkerAsync();
            FrmWaiting frmWaiting = new FrmWaiting(backWorker);
            frmWaiting.ShowDialog();
            this.Focus();
            // The check results are read only after the waiting dialog returns. A failed call
            // shows ErrorMessage. A successful call with a false flag shows the server's msg.
            if (returnData != null) {
                if (returnData.IsSuccess&&returnData.Data.code.Equals("0")) {
                    if (!isContinue) {
                        MessageBoxEx.Show(returnData.Data.msg);
                        return;
                    }
                    // An empty item list is rejected only here, after a successful check, even
                    // though the fallback lookup above may already have returned it.
                    if (packageDetail.items.Count == 0)
                    {
                        MessageBoxEx.Show("无可用礼包");
                        return;
                    }
                }
                else { MessageBoxEx.Show(returnData.ErrorMessage);return; }
            }
            // The purchase record uses the package's realPrice as the fee and newReceEffectTime as
            // the expiry days, and it is stamped with the local clock.
            CouponHBuy model = new CouponHBuy();
            model.storeId = this.StoreId;
            model.nPackageId = packageDetail.id;
            model.vipId = this.SelectCustomer.id;
            model.nFee = packageDetail.realPrice;
            model.chPayType = strPayType;
            model.chUserId = this.User.userId;
            model.dtBought = DateTime.Now;
            model.nExpireDays = packageDetail.newReceEffectTime;
            
            backWorker = new BackWorker();
            ResultModel<CustReturnData> rm = null;
            backWorker.DoWork += delegate
            {
                rm = CustomerBLL.GetInstance().DoCouponInfo(model);
            };
            backWorker.RunWorkerAsync();
            FrmWaiting couponWaiting = new FrmWaiting(backWorker);
            couponWaiting.ShowDialog();
            this.Focus();
            // The purchase counts as done only when rm, rm.Data and code "0" are all present. The
            // message shown prefers Data.msg, then ErrorMessage, and is empty when rm is null.
            if (rm == null || !rm.IsSuccess || rm.Data == null || !"0".Equals(rm.Data.code))
            {
                MessageBoxEx.Show(rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : (rm != null ? rm.ErrorMessage : ""));
                return;
            }

            ResultModel<CustResultJosnToData> postResult = null;
            ReturnType resultType;
            ResultModel<CustReturnData> resultModel = null;
            CustgiftpackageledgerMaster queryCrl = null;
            // The customer's total recharge is captured before the post, so a later poll success
            // adds to the pre-purchase total and not to a value already changed by the post.
            decimal currentRecharge = CommUtils.ObjectToDecimal(this.SelectCustomer.ttlRecharge);
            bool queryResult = true;
            backWorker = new BackWorker();
            backWorker.DoWork += delegate
            {
                rechargeModel.id = this.Border.OrderId;
                postResult = CustomerBLL.GetInstance().PosCustGiftpackage(rechargeModel);
                // A direct success needs code "0" and a non-empty rechargeNo. SelectCustomer is
                // then replaced by the returned customer, and the polling below is skipped.
                if (postResult.IsSuccess && postResult.Data != null && postResult.Data.code.Equals("0") && postResult.Data.data != null && !string.IsNullOrEmpty(postResult.Data.data.rechargeNo))
                {
                    strMsg = payRemark + "成功";
                    Log.SaveLogByBusiness(strMsg);
                    resultType = ReturnType.Success;
                    this.SelectCustomer = postResult.Data.data;
                    return;
                }
                // This loop exits once a ledger query returns code "0" and fills queryCrl, or after
                // 30 seconds (the gift package purchase's own wait). It retries every 3 seconds.
                DateTime queryStart = DateTime.Now;
                while (queryResult && (DateTime.Now - queryStart).TotalSeconds < 30)
                {
                    resultModel = CustomerBLL.GetInstance().GetCustGiftPackageledger(this.Border.OrderId, ref queryCrl);
                    if (resultModel.IsSuccess && resultModel.Data.code.Equals("0") && queryCrl != null)
                    {
                        resultType = ReturnType.Success;
                        strMsg = payRemark + "成功";
                        this.SelectCustomer.rechargeNo = queryCrl.transNo;
                        // Worked example: a captured total of 100, a package rechageValue of 50
                        // and a freeValue of 10 give a ttlRecharge of 160.
                        this.SelectCustomer.ttlRecharge = currentRecharge + this.CurUCGiftPgRow.CurGiftPackageDetail.rechageValue + this.CurUCGiftPgRow.CurGiftPackageDetail.freeValue;
                        Log.SaveLogByBusiness(strMsg);
                        // Clearing queryResult is the only way out of the loop besides the
                        // 30-second limit.
                        queryResult = false;
                    }
                    else
                    {
                        // The sleep runs inside the DoWork delegate, so the waiting dialog stays
                        // open for the whole poll.
                        Thread.Sleep(3000);
                    }
                }
                // After the poll, successful or timed out, this logs only the last query's error
                // text, msg or error code, and only when they are not empty.
                if (resultModel != null)
                {
                    string errorMessage = resultModel.ErrorMessage ?? "";
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        strMsg = payRemark + "调单查询失败" + errorMessage;
                        Log.SaveLogByBusiness(strMsg);
                    }
                    if (resultModel.Data != null)
                    {
                        string msg = resultModel.Data.msg ?? "";
                        string errorCode = resultModel.Data.errorCode ?? "";
                        if (!string.IsNullOrEmpty(msg) || !string.IsNullOrEmpty(errorCode))
                        {
                            strMsg = payRemark + "，调单查询结束，原因:" + msg + "状态码:" + errorCode;
                            Log.SaveLogByBusiness(strMsg);
                        }
                    }
                }
            };
            // The method ends after this dialog closes. Nothing after it checks whether the post
            // or the poll succeeded.
            backWorker.RunWorkerAsync();
            FrmWaiting rechargeWaiting = new FrmWaiting(backWorker);
            rechargeWaiting.ShowDialog();
            this.Focus();
        }

    }
}
