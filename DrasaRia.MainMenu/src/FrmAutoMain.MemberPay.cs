/*
 * Lets a logged-in member pay the whole order from their stored-value balance, and holds a few
 * form helpers. The click handler makes sure a member is selected, opening the member login dialog
 * and applying member discounts if needed. It then checks that the total is above zero and within
 * the balance, asks for confirmation and runs VerifyIdentity. Only then does vipPay build a single
 * payment record under pay code "AD". When the form is in sales status, vipPay saves the sale and,
 * if the save succeeds, calls CallOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zxing=ZXing;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using FrmHelper;

using Google.Protobuf;


namespace DrasaRia.MainMenu
{
    public partial class FrmAutoMain : BaseForm
    {
        #region 事件        
        /// <summary>
        /// Clicking the item list sends focus back to the item-code box so the next code entry goes
        /// there.
        /// </summary>
        private void ucAutoItemList1_MouseClick(object sender, MouseEventArgs e)
        {
            this.txtItemCode.Focus();
        }
        /// <summary>
        /// 储值卡支付。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vipPay_Click(object sender, EventArgs e)
        {
            //判断会员有没有登陆
            decimal ttlAmt = ConvertData.GetDecimalValue(this.lblTTLAmt.Text);
            // A member is already selected, so this path goes straight to the amount checks. Each
            // failed check returns early, which also skips the focus reset at the end.
            if(SelectedCustomer != null)
            {
                if (ttlAmt <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("订单总金额为0不允许支付", "付款");
                    return;
                }

                // The balance must cover the whole total. For example, a balance of 50 against a
                // total of 80 shows the shortfall message and stops.
                if (this.SelectedCustomer != null && this.SelectedCustomer.ttlUseRecharge < ttlAmt)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("会员余额：[{0}],支付金额：[{1}]余额不足.", this.SelectedCustomer.ttlUseRecharge, ttlAmt), "付款");
                    return;
                }

                string msg = string.Format("会员余额：[{0}],本次支付金额：[{1}]", this.SelectedCustomer.ttlUseRecharge, ttlAmt);
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前{0}\r\n确认是否支付？", msg), "储值卡支付提示") == DialogResult.No)
                {
                    return;
                }

                // A failed or cancelled password check aborts before any payment record is built.
                if (!VerifyIdentity(true)) { return; }
                vipPay();
                return;
            }
            else
            {
                // With no member selected, the login dialog runs first. Payment continues only if
                // it returns OK.
                using (ReturnCust frm = new ReturnCust("会员登录"))
                {
                    frm.PcAuto = true;//赋值
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        SelectedCustomer = frm.SelectedCustomer;
                        // A member whose status check fails is cleared again, so the form is left
                        // with no member and no payment.
                        if (!CommonCust.GetCustStatus(SelectedCustomer))//判断会员状态
                        {
                            SelectedCustomer = null;//置空
                            this.txtItemCode.Focus();
                            return;
                        }
                        // Discount type, member info and the member promotions are applied before
                        // the total is read. This lets the checks below run on the total shown
                        // after the discount steps.
                        VipNew =GetDiscountType();
                        ShowCustomerInfo(SelectedCustomer);

                        //支付
                        GetPromDiscountByTotal(SelectedCustomer, this.ucAutoItemList1.SalesItemList);
                        List<PromHMaster> lstVerifyProm2 = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.MemberDiscount);
                        CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, this.ucAutoItemList1.SalesItemList, lstVerifyProm2);
                        this.lblTextName.Visible = true;
                        VipDiscount = "会员:" + SelectedCustomer.custName + VipNew;
                        this.lblTextName.Text = VipDiscount + "\n" + strPromotion;
                        // Reads the total again because the discount steps above ran after the
                        // first read.
                        ttlAmt = ConvertData.GetDecimalValue(this.lblTTLAmt.Text);
                        if (ttlAmt <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("订单总金额为0不允许支付", "付款");
                            return;
                        }

                        if (this.SelectedCustomer != null && this.SelectedCustomer.ttlUseRecharge < ttlAmt)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("会员余额：[{0}],支付金额：[{1}]余额不足.", this.SelectedCustomer.ttlUseRecharge, ttlAmt), "付款");
                            return;
                        }

                        string msg = string.Format("会员余额：[{0}],本次支付金额：[{1}]", this.SelectedCustomer.ttlUseRecharge, ttlAmt);
                        if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前{0}\r\n确认是否支付？", msg), "储值卡支付提示") == DialogResult.No)
                        {
                            return;
                        }

                        if (!VerifyIdentity(true)) { return; }
                        vipPay();
                    }
                    else
                    {
                        // Login was not confirmed. The label keeps any promotion text and is
                        // hidden only when there is none.
                        if (!string.IsNullOrEmpty(strPromotion))//存在促销
                        {
                            this.lblTextName.Visible = true;
                            this.lblTextName.Text = VipDiscount + "\n" + strPromotion;
                        }
                        else//取消会员
                        {
                            this.lblTextName.Visible = false;
                            this.lblTextName.Text = string.Empty;
                        }
                    }
                }
            }
            // Reached when login was not confirmed, or after the post-login payment path ends
            // without an early return.
            this.txtItemCode.Focus();
        }

        public void vipPay()
        {
            // Starts a fresh payment list, so the order carries exactly one payment, this
            // stored-value one, for the full displayed total.
            lstSalesPay = new List<SalesPayMaster>();
            // The stored-value payment method is looked up by its pay code "AD". Its code, id,
            // name, change and point flags are copied into the record.
            CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode("AD");
            SalesPayMaster pm = new SalesPayMaster();
            pm.Id = Utils.GuidToStringID();
            pm.ChangeFlag = 0;
            pm.PayCode = CurrentPayment.PayCode;
            pm.PayId = CurrentPayment.Id;
            pm.POSId = this.POSId;
            pm.StoreId = this.StoreId;
            pm.PayName = CurrentPayment.PayName;
            pm.StoreCode = this.StoreCode;
            pm.PayDate = Utils.CurrentDateToString;
            // The amount comes from the total label, the same value the click handler checked
            // against the member balance.
            pm.PayAmt = ConvertData.GetDecimalValue(this.lblTTLAmt.Text);
            pm.PayTransId = strTransId;
            // Converts the method's numeric AllowChange flag to a bool and its bool IsAllowPoint
            // to 1 or 0, matching the field types on the payment record.
            pm.IsAllowChange = CurrentPayment.AllowChange == 1 ? true : false;
            pm.AllowPoint = CurrentPayment.IsAllowPoint == true ? 1 : 0;
            if (this.lstSalesPay != null && this.lstSalesPay.Count >= 1)
            {
                pm.LineNo = (this.lstSalesPay.Count + 1);
            }
            else
            {
                pm.LineNo = 1;
            }
            lstSalesPay.Add(pm);

            //开单/挂单
            if (this.SalesStatus == SalesStatusEnum.SALES)
            {
                // These form fields are set before the save. If SaveSalesData returns false,
                // CallOrder is not called and the payment list stays as built.
                statatus = 0;
                IsFocus = false;
                if (!SaveSalesData()) { return; }
                CallOrder();
            }
        }
        #endregion


        #region 函数方法
        /// <summary>
        /// 更新logo
        /// </summary>
        public void UpdateLogoImg()
        {
            // An empty or null path leaves the panel's current background unchanged.
            string PosImgPath = this.GetStoreLogoImg();
            if (!string.IsNullOrEmpty(PosImgPath))
            {
                this.pnlLogon.BackgroundImageLayout = ImageLayout.Stretch;
                this.pnlLogon.BackgroundImage = Image.FromFile(PosImgPath);
            }
        }
        /// <summary>
        /// 验证会员密码
        /// </summary>
        /// <param name="isAdPay">true为储值卡支付</param>
        /// <returns>false表示密码验证未通过。</returns>
        private bool VerifyIdentity(bool isAdPay)
        {
            // The password-check setting is read up front but only consulted when
            // IsVerifyCustCustomer returns false.
            var custPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
            //判断会员是否存在密码

            var verified = VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(SelectedCustomer);
            // When the check returns false, no password dialog is shown and the setting decides.
            // "2" logs and allows, "0" shows a message and refuses. Any other value reaches the
            // final return true.
            if (!verified)
            {
                if (custPwdValid == "2")
                {
                    var cust = SelectedCustomer.custName + "(" + SelectedCustomer.custCode + ")";
                    Log.SaveLogByBusiness($"会员:{cust}不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    return true;
                }
                else if (custPwdValid == "0")
                {
                    DrasaRiaMessageBox.ShowMsg($"会员不存在密码，不允许开单!");
                    return false;
                }
            }
            else
            {
                // When the check returns true, the member must pass the verification dialog. It is
                // given the stored password, the name and the customer object.
                using (FrmVerifyCustomer custForm = new FrmVerifyCustomer(SelectedCustomer.password, SelectedCustomer.custName, SelectedCustomer))
                {
                    custForm.StartPosition = FormStartPosition.CenterScreen;
                    custForm.ShowDialog();
                    // Only an OK or Yes from the dialog passes verification. Any other result,
                    // including closing or cancelling the dialog, fails it.
                    if (custForm.DialogResult != DialogResult.OK && custForm.DialogResult != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取配置的支付方式
        /// </summary>
        public void DownLoadPay()
        {
            // Refreshes the payment-method configuration for this store and POS through the shared
            // PayConfiguration call.
            DrasaRia.PayConfiguration.PayParmerConfigurationExtend(base.StoreId, base.POSId, false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer. The base form always gets the call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
