/*
 * Handles the payment form's method selection, its customer and remaining-amount display, its load
 * and shown setup, and the toggles for its payment settings. Picking a method through the
 * more-payments dialog sets the shared CurrentPayment, applies the rules for that method against
 * lstSalesPay and SelectedCustomer, refreshes the labels, and then either confirms through btnOK
 * or hands over to SetOnlinePay. On load, InitForm sets the title and layout before the payment
 * list and meal number are loaded; on shown, a sale already completed by AdvanceOrder closes the
 * form at once, and otherwise the form shows pay and customer details and picks a default method.
 * Each settings toggle flips a bool, writes it both to the "POS" section of the INI file and to
 * SysINIData, and then calls its matching Get method, which reads the value back and redraws the
 * checkbox image for the current skin.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Runtime.Remoting.Messaging;
using System.Drawing.Imaging;
using DrasaRia.Sockets;
using System.Speech.Synthesis;
using CommonHelper;
using DrasaRia.SysManage.Entity;
using System.Net.NetworkInformation;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        #region 其他方式

        /// <summary>
        /// 其他方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOtherClick(object sender, EventArgs e)
        {
            // Nothing changes when GetIsPreAmtBigSalesAmt returns false: no button is highlighted
            // and no dialog opens.
            if (!GetIsPreAmtBigSalesAmt())
            {
                return;
            }

            // Removes the highlight from every payment button by setting it to the form's
            // TransparencyKey, then marks only the clicked one light grey; when called with a null
            // sender, as GetPayMentByFindControl does, no button stays highlighted.
            foreach (var button in buttons)
            {
                button.BackColor = TransparencyKey;
            }

            if (sender != null)
            {
                ((TButton)sender).BackColor = Color.FromArgb(220, 220, 220);
            }

            // The dialog lists lstPayment and is disposed once its SelectPayment has been read;
            // any result other than OK leaves CurrentPayment and all labels as they were.
            using (FrmMorePay frmMorePay = new FrmMorePay(lstPayment))
            {
                frmMorePay.StartPosition = FormStartPosition.CenterScreen;
                frmMorePay.ShowDialog();

                if (frmMorePay.DialogResult == DialogResult.OK)
                {
                    CurrentPayment = frmMorePay.SelectPayment;

                    // Member-recharge payment cannot be picked once some payment has been taken.
                    // The choice is reset to the paid method whose name is shown on the label, or
                    // cleared if none matches, and the user is told it is already paid.
                    if (CurrentPayment != null && CurrentPayment.PayCode.Equals(SysConfig.ADMDPayCode)) //会员充值支付方式
                    {
                        if (lstSalesPay != null && lstSalesPay.Count > 0)
                        {
                            // If no paid entry's PayName contains the label text, Find returns
                            // null, the ?. gives a null code, no PayCode equals null, and
                            // CurrentPayment ends up null.
                            CurrentPayment = lstPayment.FirstOrDefault(p =>
                                p.PayCode.Equals(lstSalesPay.Find(pay => pay.PayName.Contains(lblShowPayName.Text))
                                    ?.PayCode));

                            DrasaRiaMessageBox.ShowMsg("已经支付!");
                            ActiveControl = txtPayValue;
                            this.txtPayValue.Focus();
                            this.txtPayValue.SelectAll();

                            // Returns before ShowRemainderInfo, so the labels keep showing the
                            // previous method.
                            return;
                        }
                        else
                        {
                            // With nothing paid yet, GetCustSimplyQuery must return true to go on;
                            // if it returns false, the method exits with CurrentPayment still set
                            // to the recharge payment.
                            if (!GetCustSimplyQuery())
                            {
                                return;
                            }
                        }
                    }

                    // Points-for-cash (PCPayCode) is accepted only when CustPoint exists,
                    // CustOpenPointCash is true and ApplyRange contains "0"; in that case the
                    // point-cash checkbox is unchecked and its change handler is run by hand. In
                    // every other case the message is shown and the selection is cleared.
                    if (CurrentPayment != null && CurrentPayment.PayCode.Equals(SysConfig.PCPayCode))
                    {
                        string strMsg = "积分抵现不可用于线下支付!!!" + "\r\n" + @"请前往云后台会员制度开启线下支付!!!";

                        //打开积分抵现
                        if (CustPoint != null)
                        {
                            // A null ApplyRange becomes "", so the Contains check below cannot
                            // throw and simply fails.
                            string ApplyRange = CustPoint.ApplyRange ?? "";

                            if (CustPoint.CustOpenPointCash && ApplyRange.Contains("0"))
                            {
                                ckbPointCash.Checked = false;
                                CkbPointCashCheckedChanged();
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(strMsg);
                                CurrentPayment = null;
                                return;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(strMsg);
                            CurrentPayment = null;
                            return;
                        }
                    }
                    else if (lstSalesPay == null || lstSalesPay.Count == 0)
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("6")
                            || SysConfig.GetInstance().G_BaseParamConfig.RoundType.Equals("7"))
                        {
                            ModifyAmtByRound(RoundType.第三方支付按当前方式设置抹零);
                        }
                    }

                    // Order matters: the labels are refreshed first (for "AD" with no customer
                    // this can open the customer picker), then the voice is played, then
                    // PreAmtSetPayValue prefills the amount.
                    ShowRemainderInfo();
                    this.PlayVoice();
                    this.PreAmtSetPayValue();

                    // Only for a sale that is not yet complete: with a customer and a method other
                    // than ADPayCode, bCustNotAdNeedPass decides between confirming at once and
                    // the online-pay path; with no customer, or with ADPayCode, the online-pay
                    // path is always taken.
                    if (!IsSalesOk)
                    {
                        if ((CurrentPayment != null && !CurrentPayment.PayCode.Equals(SysConfig.ADPayCode)
                                                    && SelectedCustomer != null))
                        {
                            if (SysConfig.GetInstance().G_CustPointConfig.bCustNotAdNeedPass)
                            {
                                // "RB" is rounded but not confirmed, so btnOK is never clicked for
                                // it here; RoundType "6" maps to 实收按元进位默认 and "7" to 实收四舍五入, and
                                // since both checks test the same value, at most one applies.
                                if (CurrentPayment != null && CurrentPayment.PayCode == "RB")
                                {
                                    //余额支付进来时，需要抹零
                                    if (SysConfig.GetInstance().G_BaseParamConfig.RoundType
                                        .Equals("6"))
                                    {
                                        ModifyAmtByRound(RoundType.实收按元进位默认);
                                    } 

                                    if (SysConfig.GetInstance().G_BaseParamConfig.RoundType
                                        .Equals("7"))
                                    {
                                        ModifyAmtByRound(RoundType.实收四舍五入);
                                    }

                                    return;
                                }
                                // Every other method reaching this branch is confirmed straight
                                // away, as if OK had been pressed.
                                btnOK.PerformClick();
                            }
                            else
                            {
                                SetOnlinePay("OtherClick");
                            }
                        }
                        else
                        {
                            SetOnlinePay("OtherClick");
                        }
                    }
                }
            }
        }

        #endregion

        #region 显示剩余信息相关

        /// <summary>
        /// 显示客户信息
        /// </summary>
        private void ShowCustomerInfo()
        {
            // All customer labels are blanked and the recharge-transfer button is hidden first, so
            // with no customer the area stays empty.
            lblCustBalance.Text = string.Empty;
            lblCustCodeName.Text = string.Empty;
            lblCustPoint.Text = string.Empty;
            lblCustomerInfo.Text = string.Empty;
            BtnChargeTrans.Visible = false;

            if (SelectedCustomer != null)
            {
                // discountType "1" shows member price and "2" shows the retail rate, e.g.
                // discountRate 95 gives "零售价折扣率:95%"; any other value shows no discount.
                string custDiscount = "折扣:无.";
                if (SelectedCustomer.discountType == "1") custDiscount = "折扣类型:会员价.";
                else if (SelectedCustomer.discountType == "2") custDiscount = string.Format("零售价折扣率:{0}%", SelectedCustomer.discountRate);
                lblCustomerInfo.Text = string.Format("姓名：{0}, {1}", SelectedCustomer.custName, custDiscount);

                // "N2" gives two decimals with culture grouping, e.g. a balance of 1234.5 shows
                // "余额：1,234.50".
                lblCustBalance.Text = string.Format("余额：{0}", SelectedCustomer.ttlUseRecharge.ToString("N2"));
                lblCustCodeName.Text = string.Format("卡号：{0}", SelectedCustomer.custCode);

                BtnChargeTrans.Visible = true;
                lblCustPoint.Text = string.Format("积分：{0}", SelectedCustomer.ttlPoints.ToString("N2"));
                // Points are masked when the logged-in staff has IsHiddenCustPoint set, except for
                // StaffCode "1001", which always sees the real figure.
                if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")
                    && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                {
                    lblCustPoint.Text = "积分：*****";
                }
            }
        }

        /// <summary>
        /// 显示剩余金额信息
        /// </summary>
        private void ShowRemainderInfo()
        {
            // Choosing "AD" with no customer opens customer selection through btnCustomer; if a
            // customer is then set and the method is still "AD", payment is confirmed right away
            // through btnOK.
            if (CurrentPayment != null && CurrentPayment.PayCode == "AD" && SelectedCustomer == null)
            {
                btnCustomer.PerformClick();

                if (SelectedCustomer != null && CurrentPayment.PayCode == "AD")
                {
                    btnOK.PerformClick();
                }
            }

            // SetTxtPayValue runs first because the following step reads its result: when the
            // method's defPayAmt is 0, the wait-pay value is taken from the trimmed text box.
            SetTxtPayValue();

            if (CurrentPayment != null && CurrentPayment.defPayAmt == 0)
            {
                SetWaitPayValue(txtPayValue.Text.Trim());
            }

            lblHavePay.Text = AlreadyPayAmt.ToString("N2");

            // For takeout online collection with acTypeServer set, the method is switched to the
            // "RB" payment, matched ignoring case, and the method returns before the paid-lines
            // labels below are refreshed.
            if (cashType == CashType.外卖线上收款)
            {
                if (!acTypeServer)
                {
                    lblShowPayName.Text = CurrentPayment.PayName;
                }
                else
                {
                    CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, "RB", true) == 0);
                    return;
                }

            }
            else if (CurrentPayment != null)
            {
                lblShowPayName.Text = CurrentPayment.PayName;
            }

            // All three name/amount pairs are cleared first so that lines from an earlier, longer
            // list do not linger.
            lblHasPayName1.Text = string.Empty;
            lblHasPayName2.Text = string.Empty;
            lblHasPayName3.Text = string.Empty;
            lblHasPayValue1.Text = string.Empty;
            lblHasPayValue2.Text = string.Empty;
            lblHasPayValue3.Text = string.Empty;

            if (lstSalesPay != null && lstSalesPay.Count > 0)
            {
                int i = 0;

                // At most the first three entries of lstSalesPay are shown (indexes 0 to 2); with
                // four payments, the fourth is paid but not listed here.
                while (i < lstSalesPay.Count && i <= 2)
                {
                    var sp = lstSalesPay[i];

                    if (i == 0)
                    {
                        lblHasPayName1.Text = sp.PayName;
                        lblHasPayValue1.Text = sp.PayAmt.ToString("N2");
                    }
                    else if (i == 1)
                    {
                        lblHasPayName2.Text = sp.PayName;
                        lblHasPayValue2.Text = sp.PayAmt.ToString("N2");
                    }
                    else if (i == 2)
                    {
                        lblHasPayName3.Text = sp.PayName;
                        lblHasPayValue3.Text = sp.PayAmt.ToString("N2");
                    }

                    i++;
                }
            }
        }

        /// <summary>
        /// GetPayMentByFindControl
        /// </summary>
        /// <returns></returns>
        private bool GetPayMentByFindControl(string strMsg = "")
        {
            // Every path opens the other-payment selection: through btnOther.PerformClick when the
            // button is visible, otherwise by calling btnOtherClick directly with a null sender.
            if (SelectedCustomer != null)
            {
                // It returns false only when a customer is set, a message is given, and the user
                // answers No to the appended question "是否选择其它支付方式？"; in every other case it
                // returns true whatever the user picks in the dialog.
                if (!string.IsNullOrEmpty(strMsg))
                {
                    strMsg += "是否选择其它支付方式？";

                    if (DrasaRiaMessageBox.ShowConfirmMsg(strMsg, "剩余支付提示") == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        if (btnOther.Visible)
                        {
                            btnOther.PerformClick();
                        }
                        else
                        {
                            btnOtherClick(null, null);
                        }
                    }
                }
                else
                {
                    if (btnOther.Visible)
                    {
                        btnOther.PerformClick();
                    }
                    else
                    {
                        btnOtherClick(null, null);
                    }
                }

                return true;
            }
            else
            {
                if (btnOther.Visible)
                {
                    btnOther.PerformClick();
                }
                else
                {
                    btnOtherClick(null, null);
                }

                return true;
            }
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPayLoad(object sender, EventArgs e)
        {
            // InitForm runs before the payment list is shown, so the title, the version label and
            // the meal/face controls are placed first.
            InitForm();

            ShowPayment();
            CalcDeductiblePoint();

            // The coupon button is enabled only in sales mode and only when a store system code is
            // set; refund mode never enables it here.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && BaseForm.SalesMode)
            {
                btnCoupon.Enabled = true;
            }

            if (BaseForm.SalesMode)
            {
                LoadMealNo();
            }

            // The counter-discount title and amount are visible only for the trade types 品牌 and
            // 专柜.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.品牌 || SysConfig.GetInstance().TradeType == TradeTypeEnum.专柜)
            {
                lblCtDisAmtTitle.Visible = true;
                lblCtDisAmt.Visible = true;
            }
            else
            {
                lblCtDisAmtTitle.Visible = false;
                lblCtDisAmt.Visible = false;
            }

            // lstPayCust starts as a new empty list each time the form loads.
            lstPayCust = new List<CustMaster>();
        }

        /// <summary>
        /// 加载餐序号
        /// </summary>
        private void LoadMealNo()
        {
            // With BaseShareNo "1", the shared meal number is fetched from the API only once per
            // form, since IsGetGXMealNo blocks later fetches; otherwise, when IsMealNo is on, the
            // local maximum is read on every call and the flag is reset.
            if (SysConfig.GetInstance().BaseShareNo == "1")
            {
                if (!this.IsGetGXMealNo)
                {
                    txtMealNo.Text = CommonSales.GetInstance().GetAPIBaseShareNo(StoreId, POSId);
                    this.IsGetGXMealNo = true;
                }
            }
            else if (SysConfig.GetInstance().SysINIData.IsMealNo)
            {
                txtMealNo.Text = CommonSales.GetInstance().GetMaxMealNo(POSId);

                this.IsGetGXMealNo = false;
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitForm()
        {
            // The "other" button is drawn only by its stretched image, so its text and border are
            // removed.
            btnOther.Text = string.Empty;
            btnOther.FlatAppearance.BorderSize = 0;
            btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            btnOther.BackgroundImage = ResourceMain.pay_other;

            panelTitle.BackColor = base.GetColor();
            string strTitle = "";

            // Title trace: refund mode gives "销售退款", or "批发退款" for wholesale, and practice mode
            // replaces only the non-wholesale one with "退款练习"; sales mode gives "销售收款" or "批发收款",
            // and practice replaces "收款" in either, e.g. wholesale practice shows "批发练习".
            if (!BaseForm.SalesMode)
            {
                strTitle = "销售退款";
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发销售)
                {
                    strTitle = "批发退款";
                }

                if (POSPractice && (SysConfig.GetInstance().G_SalesStatusEnum != SalesStatusEnum.批发销售))
                {
                    strTitle = strTitle.Replace("销售退款", "退款练习");
                }
            }
            else
            {
                strTitle = "销售收款";
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发销售)
                {
                    strTitle = "批发收款";
                }

                if (POSPractice)
                {
                    strTitle = strTitle.Replace("收款", "练习");
                }
            }

            lblFormTitle.Text = strTitle;
            // The title is placed 50 px left of the form's horizontal centre, and the version
            // label sits 3 px to the right of the title.
            int center = Size.Width / 2;
            lblFormTitle.Location = new Point(center - 50, lblFormTitle.Location.Y);
            string posver = Utils.GetPOSVersion();
            // Version text is the first 2 characters, a dot, then 8 characters from index 6, e.g.
            // "AB1234CDEFGHIJ" gives "AB.CDEFGHIJ"; a version string shorter than 14 characters
            // makes Substring throw ArgumentOutOfRangeException.
            lblVer.Text = string.Format("{0}.{1}", posver.Substring(0, 2), posver.Substring(6, 8));
            lblVer.Location = new System.Drawing.Point(lblFormTitle.Location.X + lblFormTitle.Width + 3, lblVer.Location.Y);

            txtPayValue.Focus();
            txtPayValue.SelectAll();

            btnFacePay.ForeColor = Color.White;
            btnFacePay.BackgroundImageLayout = ImageLayout.Stretch;
            btnFacePay.BackgroundImage = ResourceMain.FacePay;

            // The face-pay button's position depends on which meal controls are visible: with
            // meal-number entry shown it sits at 613; with only IsPYType, the meal button alone
            // sits at 766 and face-pay at 682; with neither, face-pay moves to 764. Refund mode
            // hides all meal controls and leaves face-pay where it is.
            if (BaseForm.SalesMode)
            {
                if (SysConfig.GetInstance().SysINIData.IsMealNo||SysConfig.GetInstance().SysINIData.IsInputMealNo
                    ||SysConfig.GetInstance().BaseShareNo=="1")
                {
                    btnMealNo.Visible = true;
                    palMealNo.Visible = true;
                    txtMealNo.Visible = true;
                    btnFacePay.Location = new Point(613, 7);
                    if (SysConfig.GetInstance().SysINIData.IsPYType)
                    {
                        btnMealNo.Text = "堂食";
                    }

                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.IsPYType)
                    {
                        btnMealNo.Visible = true;
                        palMealNo.Visible = false;
                        txtMealNo.Visible = false;
                        btnMealNo.Location = new Point(766, 7);
                        btnFacePay.Location = new Point(682, 7);
                        btnMealNo.Text = "堂食";
                    }
                    else
                    {
                        btnMealNo.Visible = false;
                        palMealNo.Visible = false;
                        txtMealNo.Visible = false;
                        btnFacePay.Location = new Point(764, 7);
                    }
                }
            }
            else
            {
                btnMealNo.Visible = false;
                palMealNo.Visible = false;
                txtMealNo.Visible = false;
            }
        }

        /// <summary>
        /// 加载完成后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPayShown(object sender, EventArgs e)
        {
            // AdvanceOrder runs before anything is shown; if IsSalesOk is true afterwards, the
            // form is closed with OK. Close does not leave this method, so the statements after
            // the if/else still run.
            AdvanceOrder();

            if (!IsSalesOk)
            {
                ShowPayInfo(lstSalesDetail, mShopTTLSalesAmt);
                ShowCustomerInfo();

                // The default method is selected only after the pay and customer details are
                // shown, so it can depend on the selected customer.
                SelectDefaultPay();

                // Face payment controls appear only when ISOpenFace is exactly "1".
                this.btnFacePay.Visible = SysConfig.GetInstance().SysINIData.ISOpenFace == "1";
                this.lklFace.Visible = SysConfig.GetInstance().SysINIData.ISOpenFace == "1";
            }
            else
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }

            // IsCloseLoadPayAmt "1" clears the amount prefilled by the steps above.
            if (SysConfig.GetInstance().SysINIData.IsCloseLoadPayAmt == "1")
            {
                this.txtPayValue.Text = string.Empty;
            }

            ActiveControl = this.txtPayValue;
            this.txtPayValue.Focus();
            bool IsInputMealNo = SysConfig.GetInstance().SysINIData.IsInputMealNo;

            // When meal numbers are entered by hand and the shared number is not in use, the box
            // is emptied and takes focus, overriding the focus given to txtPayValue just above.
            if (SysConfig.GetInstance().BaseShareNo != "1" & IsInputMealNo)
            {
                this.txtMealNo.Enabled = true;
                this.txtMealNo.Text = string.Empty;
                this.txtMealNo.Focus();
            }
            else
            {
                this.txtMealNo.Enabled = false;
            }

            // For a takeout online bill whose preAmt is positive and larger than the pre-sale
            // payAmt, the pay box is prefilled with preAmt, e.g. preAmt 50 with payAmt 30 fills in
            // 50.
            if (cashType == CashType.外卖线上收款 && JsMode == "BtnBill")
            {
                if (TableParam.apiStoreTable.preAmt > 0 && TableParam.apiStoreTable.preAmt > TableParam.apiStoreTable.preSaleshDto.payAmt)
                {
                    this.txtPayValue.Text = DataParse.GetDecimal(TableParam.apiStoreTable.preAmt).ToString();
                }
            }

            // Bold 12 pt 宋体 with GDI character set 134 for the salesman name.
            lblSalesmanName.Font = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, 134);
            CouponTip();
        }

        #endregion

        #region 配置相关

        private void SetConfig()
        {
            // The handler is detached while the list is bound and the saved index is applied, so
            // neither assignment fires CbbRoundChanged; it is attached again afterwards.
            this.CbbRound.SelectedIndexChanged -= new System.EventHandler(CbbRoundChanged);
            List<DictionaryEntry> lstAmt = new List<DictionaryEntry>();
            lstAmt.Add(new DictionaryEntry() { Key = "0", Value = "至5角" });
            lstAmt.Add(new DictionaryEntry() { Key = "1", Value = "到角" });
            lstAmt.Add(new DictionaryEntry() { Key = "2", Value = "到元" });
            lstAmt.Add(new DictionaryEntry() { Key = "3", Value = "到元|到角" });
            lstAmt.Add(new DictionaryEntry() { Key = "4", Value = "到元|至5角" });
            lstAmt.Add(new DictionaryEntry() { Key = "5", Value = "到角|至5角" });
            lstAmt.Add(new DictionaryEntry() { Key = "6", Value = "到元|到角|至5角" });
            this.CbbRound.DisplayMember = "Value";
            this.CbbRound.ValueMember = "Key";
            this.CbbRound.DataSource = lstAmt;
            // RoundToAmt must parse as an integer between 0 and 6, matching the seven entries
            // whose Key equals their position; int.Parse throws on text that is not a number.
            this.CbbRound.SelectedIndex = int.Parse(SysConfig.GetInstance().SysINIData.RoundToAmt);
            this.CbbRound.SelectedIndexChanged += new System.EventHandler(CbbRoundChanged);
            #region 语音播报相关

            // The same detach, set and attach pattern keeps loading the saved volume and
            // playing-time values from firing txtPayPalyVoiceTime_TextChanged.
            this.txtPayPalyVoiceTime.TextChanged -= new System.EventHandler(this.txtPayPalyVoiceTime_TextChanged);
            this.TxtPlayingTime.TextChanged -= new System.EventHandler(this.txtPayPalyVoiceTime_TextChanged);
            this.lblVoiceTips.Text = "音量";
            this.txtPayPalyVoiceTime.Text = SysConfig.GetInstance().SysINIData.PayPlayVoiceVolume;
            this.cmbWinVoiceSelectType.Visible = true;
            this.label16.Visible = true;
            this.TxtPlayingTime.Text = SysConfig.GetInstance().SysINIData.PayVoicePlayingTime;
            this.txtPayPalyVoiceTime.TextChanged += new System.EventHandler(this.txtPayPalyVoiceTime_TextChanged);
            this.TxtPlayingTime.TextChanged += new System.EventHandler(this.txtPayPalyVoiceTime_TextChanged);

            // The shared synthesizer takes its Rate from PayVoicePlayingTime and the saved voice
            // name; a rate outside -10 to 10 or an unknown voice throws, and the empty catch keeps
            // the form loading with the previous settings.
            if (DrasaRia.Common.Voice.GetInstance().Synthesizer != null && !string.IsNullOrEmpty(CommonParam.GetInstance().SelectVoiceName))
            {
                try
                {
                    DrasaRia.Common.Voice.GetInstance().Synthesizer.Rate = DataParse.GetInt(SysConfig.GetInstance().SysINIData.PayVoicePlayingTime);
                    DrasaRia.Common.Voice.GetInstance().Synthesizer.SelectVoice(CommonParam.GetInstance().SelectVoiceName);

                }
                catch
                {
                }

            }

            this.cmbWinVoiceSelectType.SelectedIndexChanged -= new System.EventHandler(this.cmbWinVoiceSelectType_SelectedIndexChanged);
            List<DictionaryEntry> lstVoiceType = new List<DictionaryEntry>();
            List<string> _lstName = null;

            // The voice list prefers SysConfig's lstVoiceInfo and falls back to the voices
            // installed for the current culture; any exception here marks voice as unavailable and
            // logs the error text.
            try
            {

                if (DrasaRia.Common.Voice.GetInstance().VoiceIsOk)
                {

                    var speech = new SpeechSynthesizer();


                    if (SysConfig.GetInstance().lstVoiceInfo != null && SysConfig.GetInstance().lstVoiceInfo.Count > 0)
                    {
                        _lstName = SysConfig.GetInstance().lstVoiceInfo;
                    }
                    else
                    {
                        _lstName = speech.GetInstalledVoices(System.Globalization.CultureInfo.CurrentCulture).Select(x => x.VoiceInfo.Name).ToList();
                    }

                    if (_lstName != null && _lstName.Count > 0)
                    {
                        for (int i = 0; i < _lstName.Count; i++)
                        {
                            // Entries are keyed by their position as a string ("0", "1", ...), so
                            // VoiceSelectType must hold such an index string for SelectedValue to
                            // match.
                            lstVoiceType.Add(new DictionaryEntry(i.ToString(), _lstName[i]));
                        }

                        this.cmbWinVoiceSelectType.DataSource = lstVoiceType;
                        this.cmbWinVoiceSelectType.DisplayMember = "value";
                        this.cmbWinVoiceSelectType.ValueMember = "key";
                        this.cmbWinVoiceSelectType.SelectedValue = SysConfig.GetInstance().SysINIData.VoiceSelectType;

                    }
                }
            }
            catch
            {

                DrasaRia.Common.Voice.GetInstance().VoiceIsOk = false;
                Log.SaveLogByError("还未安装语音库或语音引擎已损坏,请前往官网 http://support.pos-vendor.example/article/431.html 安装修复语音库,修复安装完成后,需要重启电脑,再选择对应的语音库即可");
            }

            this.cmbWinVoiceSelectType.SelectedIndexChanged += new System.EventHandler(this.cmbWinVoiceSelectType_SelectedIndexChanged);
            #endregion
           
            #region 键盘，打印机
            // After the voice settings, input devices, the tip-voice toggle, the auto-coupon
            // toggle and the coupon reminder are each read from the current settings and drawn.
            GetinputDevices();
            #endregion
            #region 提示语音
            GetIsPlayTipVoice();
            #endregion
            #region 自动优惠券
            GetAutoCoupon();
            #endregion

            #region 优惠券提醒 
            this.GetCouponTip();
            #endregion
        }

        /// <summary>
        /// 是否播放提示语音
        /// </summary>
        private void SetIsPlayTipVoice() 
        {
            // The new state is written as "1" or "0" both to the INI file and to SysINIData, so
            // the later GetIsPlayTipVoice reads back the value just stored and also applies its
            // side effects on the other voice options.
            IsPlayTipVoice = !IsPlayTipVoice;
            string playVoiceValue = IsPlayTipVoice ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PlayTipVoice, playVoiceValue);
            SysConfig.GetInstance().SysINIData.PlayTipVoice = playVoiceValue;
            GetIsPlayTipVoice();
        }

        /// <summary>
        /// 获取是否播放提示语音
        /// </summary>
        private void GetIsPlayTipVoice() 
        {
            string filePath;
            string PlayTipVoice = SysConfig.GetInstance().SysINIData.PlayTipVoice;
            // Only "1" means enabled; an empty or any other value counts as disabled.
            IsPlayTipVoice = PlayTipVoice == "1" ? true : false;
            string FileName = "";
            string FileName2 = "";

            // Skins 2 and 3 have their own icon names, and all other skins use the default set;
            // FileName2 is always the unchecked icon, used below for the options switched off.
            if (SysConfig.GetInstance().Skin == 2)
            {
                FileName = "login_uncheck1_cizuan";
                FileName2 = FileName;
                if (IsPlayTipVoice)
                {
                    FileName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                FileName = "uncheck_blue";
                FileName2 = FileName;
                if (IsPlayTipVoice)
                {
                    FileName = "check_blue";
                }
            }
            else
            {
                FileName = "login_uncheck1";
                FileName2 = FileName;
                if (IsPlayTipVoice)
                {
                    FileName = "login_check1";
                }
            }
         
            filePath = DrasaRia.Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", FileName));
            // The image is replaced only when GetFilePath returns a path; with an empty result the
            // previous image stays.
            if (!string.IsNullOrEmpty(filePath))
            {
                PicPlayTipVoice.BackgroundImageLayout = ImageLayout.Stretch;
                this.PicPlayTipVoice.BackgroundImage = System.Drawing.Image.FromFile(filePath);

            }
            // Turning tip voice on forces PayOpenVoice and ShowXJPayVoiceAmt to "0" in memory and
            // in the INI file, shows both unchecked and disables their controls. Turning it off
            // only re-enables the controls, and both stay off until they are changed again.
            if (IsPlayTipVoice)//开启时 小键播报设置为关闭
            {
                filePath = DrasaRia.Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", FileName2));

                picShowXJPayVoiceAmt.BackgroundImage = System.Drawing.Image.FromFile(filePath);
                picPayOpenVoice.BackgroundImage = picShowXJPayVoiceAmt.BackgroundImage;
                SysConfig.GetInstance().SysINIData.PayOpenVoice = "0";
                SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt = "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.PlayPayCashOpenVoice, "0");
                INIFile.GetInstance().IniWriteValue("POS", INIType.RemarkPayShowXJAmt, "0");
                picShowXJPayVoiceAmt.Enabled = false;
                picPayOpenVoice.Enabled = false;
                isPayOpenVoice = false;
                isShowXJPayVoiceAmt = false;
                lblxj.Enabled = false;
                lblyd.Enabled = false;
            }
            else
            {
                picShowXJPayVoiceAmt.Enabled = true;
                picPayOpenVoice.Enabled = true;
                lblxj.Enabled = true;
                lblyd.Enabled = true;
            }
        }

        private void GetAutoCoupon()
        {
            string filePath;
            string AutoCoupon = SysConfig.GetInstance().SysINIData.AutoCoupon;
            // The value is inverted here: "0" means auto-coupon is on and any other value means
            // off, which matches SetAutoCoupon writing "0" for on.
            IsAutoCoupon = AutoCoupon == "0" ? true : false;
            string FileName = "";

            if (SysConfig.GetInstance().Skin == 2)
            {
                FileName = "login_uncheck1_cizuan";
                if (IsAutoCoupon)
                {
                    FileName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                FileName = "uncheck_blue";
                if (IsAutoCoupon)
                {
                    FileName = "check_blue";
                }
            }
            else
            {
                FileName = "login_uncheck1";
                if (IsAutoCoupon)
                {
                    FileName = "login_check1";
                }
            }
           
            filePath = DrasaRia.Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", FileName));
            if (!string.IsNullOrEmpty(filePath))
            {
                PicAutoCoupon.BackgroundImageLayout = ImageLayout.Stretch;
                this.PicAutoCoupon.BackgroundImage = System.Drawing.Image.FromFile(filePath);

            }
        }

        /// <summary>
        /// 是否自动优惠券
        /// </summary>
        private void SetAutoCoupon()
        {
            // Flips the flag, stores it as "0" (on) or "1" (off) in both the INI file and
            // SysINIData, then redraws through GetAutoCoupon.
            IsAutoCoupon = !IsAutoCoupon;
            string autoCouponValue = IsAutoCoupon ? "0" : "1";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AutoCoupon, autoCouponValue);
            SysConfig.GetInstance().SysINIData.AutoCoupon = autoCouponValue;
            GetAutoCoupon();
        }

        private void GetCouponTip()
        {
            string filePath;
            string CouponTip = SysConfig.GetInstance().SysINIData.CouponTip;
            // Only "1" turns the coupon reminder on.
            IsCouponTip = CouponTip == "1" ? true : false;
            string FileName = "";

            if(SysConfig.GetInstance().Skin == 2)
            {
                FileName = "login_uncheck1_cizuan";
                if(IsCouponTip)
                {
                    FileName = "login_check1_cizuan";
                }
            }
            else if(SysConfig.GetInstance().Skin == 3)
            {
                FileName = "uncheck_blue";
                if (IsCouponTip)
                {
                    FileName = "check_blue";
                }
            }
            else
            {
                FileName = "login_uncheck1";
                if (IsCouponTip)
                {
                    FileName = "login_check1";
                }
            }
            

            filePath = DrasaRia.Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", FileName));
            if (!string.IsNullOrEmpty(filePath))
            {
                this.PicCouponTip.BackgroundImageLayout = ImageLayout.Stretch;
                this.PicCouponTip.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// 设置优惠券提醒
        /// </summary>
        private void SetCouponTip()
        {
            // Flips the reminder, stores "1" or "0" in the INI file and SysINIData, then redraws
            // its icon through GetCouponTip.
            IsCouponTip = !IsCouponTip;
            string couponTipValue = IsCouponTip ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CouponTip, couponTipValue);
            SysConfig.GetInstance().SysINIData.CouponTip = couponTipValue;
            GetCouponTip();
        }

        /// <summary>
        /// Holds the coupon-reminder state; GetCouponTip and SetCouponTip keep it in step with
        /// SysINIData.CouponTip.
        /// </summary>
        private bool IsCouponTip { get; set; }
        private bool IsCustPay { get; set; }
        #endregion
    }
}
