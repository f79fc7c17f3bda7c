/*
 * Refunds a member's whole stored-value principal through the server and records the result
 * locally. The constructor takes a snapshot of the member and puts the principal into a locked
 * amount box. Load picks the payment method, and Shown applies skin images. The OK click checks
 * the network, the payment method, the confirmation, the input, the login and the customer. It
 * then calls ReSetCard inside a waiting dialog and turns the returned JSON into a ledger row. That
 * row is written locally, and optionally to handover detail, before the form can open the cash
 * drawer, build PrintData and close with OK. A print flag kept in the INI file is toggled from the
 * picture, the label or F6.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmReturnRecharge : BaseForm
    {
        /// <summary>
        /// 当前会员
        /// </summary>
        CustMaster curCustMaster;
        /// <summary>
        /// 当前退款额
        /// </summary>
        public decimal currenttlRecharge { get; set; }
        /// <summary>
        /// 当前本金
        /// </summary>
        public decimal currenallOrgCzAmt { get; set; }


        /// <summary>
        /// 充值单据号
        /// </summary>
        public string crlmGuid { get; set; }
        /// <summary>
        /// 打印数据
        /// </summary>
        public CustPrintData PrintData { get; set; }


        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmReturnRecharge(CustMaster custMaster)
        {
            // Must run first, because every statement below touches designer controls that stay
            // null until it has created them.
            InitializeComponent();
            this.curCustMaster = custMaster;
            // Snapshot of the balance before the refund. It is shown in currentAmt, quoted in the
            // confirmation text and copied into PrintData.preBalanceAmt.
            currenttlRecharge = custMaster.ttlRecharge;
            // A null principal becomes 0, which makes the refund amount at 587 equal to 0 as well.
            if (custMaster.ttlOrgCzAmt.HasValue)
            {
                currenallOrgCzAmt = Convert.ToDecimal(custMaster.ttlOrgCzAmt);
            }
            else
            {
                currenallOrgCzAmt = 0;
            }

            // Concatenating a null nullable decimal with "" gives an empty string, so a member
            // with no principal leaves the box blank and Vertify_Banding then rejects it with the
            // "请输入退款金额" message.
            txtBox_Recharge.Text = custMaster.ttlOrgCzAmt + "";
            lblallOrgCzAmt.Text = custMaster.ttlOrgCzAmt + "";
            lblallFreeAmt.Text = custMaster.ttlFreeAmt + "";
            // The operator cannot type an amount, so the refund is always the full principal. The
            // value sent to the server comes from currenallOrgCzAmt, not from this text.
            txtBox_Recharge.Enabled = false;//默认不可编辑
            // Generated once per form instance, so repeated OK attempts in the same form pass the
            // same id to ReSetCard.
            this.crlmGuid = Utils.GuidToStringID();
            // The keypad event is wired here, and its handler only moves focus back to the amount
            // box.
            ucKey1.keyboard += new UcKey.KeyboardEventHandler(UcKey1_keyboard);
            ucKey1.Enabled = true;
        }

        /// <summary>
        /// 数字键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcKey1_keyboard(object sender, UcKey.KeyboardEventHandlears e)
        {
            // Focus is returned to the box after each keypad press; this handler does not change
            // the text itself.
            this.txtBox_Recharge.Focus();
        }

        /// <summary>
        /// 默认现金支付
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        ///  初始化窗体
        /// </summary>
        private void InitForm()
        {
            // InitForm runs from Shown, which follows Load, so CurrentPayment is already chosen by
            // the time styling happens.
            btnCancel.ForeColor = System.Drawing.Color.Black;
            this.BackColor = System.Drawing.Color.White;
            this.panel3.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            //会员名
            this.LBCust.Text = this.curCustMaster.custName;
            //当前余额
            this.currentAmt.Text = this.currenttlRecharge + "";

            string filePath = string.Empty;
            #region title
            
            if (SysConfig.GetInstance().Skin == 2)
            {
                filePath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filePath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                filePath = Utils.GetFilePath("icon/salespic/confirm_head.png");

            }
            
            // The header colour comes from the base form's GetColor, while label2 is made white
            // and transparent so the title sits on that colour.
            panel1.BackColor = GetColor();

            #endregion title
            //充值金额背景
            filePath = Utils.GetFilePath("icon/salespic/custAdd_picbox.png");
            // The image is loaded only when a path came back; otherwise the control keeps its
            // designer appearance. The same guard is repeated for each image below.
            if (!string.IsNullOrEmpty(filePath))
            {
                this.picRecharge.BackgroundImageLayout = ImageLayout.Stretch;
                this.picRecharge.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }
            //取消按钮
            filePath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }
            //退款按钮背景色
            if (SysConfig.GetInstance().Skin == 2)
            {
                filePath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filePath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                filePath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }

            // Makes the print checkbox icon match the persisted setting before the user sees the
            // form.
            this.SetIsPrintRechargePic();

            txtBox_Recharge.Focus();
        }

        /// <summary>
        /// Reads the print flag from the INI "POS" section. A missing or empty value counts as on;
        /// anything else goes through ConvertData.GetBoolValue. The matching checked or unchecked
        /// icon is then chosen per skin.
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            //是否打印
            this.IsPrintRecharge = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.XFSET_HQBANFF.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.XFSET_HQBANFF.ToString()));

            string filePath;
            string filename = "";
            // Skins 2 and 3 have their own icon names, and every other skin value uses the default
            // pair. For example, skin 3 with printing on loads "icon/salespic/check_blue.png".
            if (SysConfig.GetInstance().Skin == 2)
            {
                filename = "login_uncheck1_cizuan";
                if (this.IsPrintRecharge == true)
                {
                    filename = "login_check1_cizuan"; ;
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filename = "uncheck_blue";
                if (this.IsPrintRecharge == true)
                {
                    filename = "check_blue";
                }
            }
            else
            {
                filename = "login_uncheck1";
                if (this.IsPrintRecharge == true)
                {
                    filename = "login_check1";
                }
            }

            filePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", filename));
            if (!string.IsNullOrEmpty(filePath))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = System.Drawing.Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// 显示后加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRecharge_Shown(object sender, EventArgs e)
        {
            // Styling and focus are applied here, after the form is visible, rather than in the
            // constructor.
            InitForm();
        }


        /// <summary>
        /// 获取文本框的焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_Recharge_Enter(object sender, EventArgs e)
        {
            // Entering the box just re-asserts focus on it.
            txtBox_Recharge.Focus();
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing else is checked while offline, because the refund itself is a server call.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法退款", "提示");
                return;
            }
            // CurrentPayment stays null when Load found no refund-enabled payment method, so no
            // refund can be made from this form.
            if (this.CurrentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先到系统设置中开启现金支付方式", "提示");
                return;
            }
            // The amount is the negated principal. A principal of 150.00 is sent to ReSetCard as
            // -150.00, and that is also the figure shown in the confirmation text.
            decimal currentRecharge = -currenallOrgCzAmt;
            string payRemark = string.Format("会员卡号：{0}，退款前余额：{1}，本次退款{2}.", this.curCustMaster.custCode, this.currenttlRecharge.ToString(), currentRecharge.ToString());
            // Only an explicit No aborts; any other dialog result continues.
            DialogResult dialogResult = DrasaRiaMessageBox.ShowConfirmMsg(payRemark, "退款提示");
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            //验证会员退款输入信息是否有效
            if (this.Vertify_Banding())
            {
                CustRechargeLedgerMaster model = new CustRechargeLedgerMaster();
                // The same model is handed to ReSetCard and later supplies custCode for the ledger
                // remark.
                model.handoverId = SysConfig.GetInstance().HandoverHId;//没有开启交班，也写值，以免断网写流水错误
                var errorMsg = "";
                //验证登陆用户密码
                if (!BaseForm.VerifyLogin(ref errorMsg))
                {
                    // A specific error from VerifyLogin is shown as is; with no message, a generic
                    // cloud-password or network text is shown instead.
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(errorMsg);
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常导致退款失败");
                    return;
                }

                //验证消费者
                if (VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(this.curCustMaster))
                {
                    // When customer verification applies, the member must pass FrmVerifyCustomer
                    // with their stored password; any result other than OK cancels the refund.
                    FrmVerifyCustomer frmVerify = new FrmVerifyCustomer(this.curCustMaster.password, this.curCustMaster.custName, this.curCustMaster);
                    frmVerify.StartPosition = FormStartPosition.CenterScreen;
                    frmVerify.ShowDialog();
                    if (frmVerify.DialogResult != DialogResult.OK)
                        return;
                }
                else
                {
                    // 密码为null 2:密码为null时自动通过验证 1.不做验证  不是2或0时强制会员设置密码
                    string CustPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
                    // Otherwise CustPwdValid decides what happens. "2" only logs and proceeds, "0"
                    // blocks the refund, and any other value proceeds without a log entry.
                    if(CustPwdValid == "2")//改成提示，已处理记录日志，不会弹验证提示框
                    {
                        string custInfo = curCustMaster.custName + "(" + curCustMaster.custCode + ")";
                        Log.SaveLogByBusiness("会员:"+ custInfo + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    }
                    else if (CustPwdValid == "0")//如果会员密码不存在，则提示需要设置密碼
                    {
                        DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                        return;
                    }
                }


                //退赠请求响应
                ResultModel<CustReturnData> rm = null;
                // The delegate passed to FrmWaiting makes the server call and sets rm through the
                // closure; rm is read only after ShowDialog returns. The numeric argument 30 and
                // the wait text are passed to FrmWaiting alongside the delegate.
                FrmWaiting frmwait = new FrmWaiting((object obj, EventArgs args) =>
                {
                    //退款
                    rm = CustomerBLL.GetInstance().ReSetCard(this.curCustMaster, currentRecharge, this.crlmGuid, this.POSId, CurrentPayment.Id, 1,
                                                 this.StaffId, this.StaffName, model,
                                                 this.StoreId, CurrentPayment.PayName, SysConfig.GetInstance().HandoverHId);
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            if (rm.ErrorMessage.Contains("返回错误"))
                            {
                                HttpPostBLL.GetTokenByUser();//重新登录授权
                                payRemark = "云端修改过商户密码或者网络异常导致退款失败";
                            }
                            else
                            {
                                // Other server errors are appended to the remark, which is logged
                                // here and shown again at 689.
                                payRemark += "，原因：" + rm.ErrorMessage;
                            }
                        }
                        Log.SaveLogByBusiness(payRemark);
                    }
                }, 30, "正在飞速退款中,请稍后...");
                frmwait.StartPosition = FormStartPosition.CenterScreen;
                frmwait.ShowDialog(this);

                // A non-empty waiting-form Message is handled before rm is touched, because rm
                // keeps its initial null unless ReSetCard returned.
                if(!string.IsNullOrEmpty(frmwait.Message))
                {
                    payRemark += "失败，原因：" + frmwait.Message;
                    Log.SaveLogByBusiness(payRemark);
                    DrasaRiaMessageBox.ShowMsg(frmwait.Message);
                    frmwait.Dispose();
                    frmwait = null;
                    GC.Collect(); GC.WaitForPendingFinalizers();

                    return;
                }
                frmwait.Dispose();
                frmwait = null;
                GC.Collect(); GC.WaitForPendingFinalizers();Thread.Sleep(50);

                // When the server call failed, the fixed cloud-password text gets a retry or
                // restart hint. Any other failure gets "失败" plus the error appended, and is logged
                // and shown.
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(payRemark) && payRemark.Contains("云端修改过商户密码或者网络异常"))
                    {
                        DrasaRiaMessageBox.ShowMsg(payRemark+ "-\r\n，请重试或者重启软件后再试！");
                        return;
                    }
                    payRemark += "失败，原因：" + rm.ErrorMessage;
                    Log.SaveLogByBusiness(payRemark);
                    DrasaRiaMessageBox.ShowMsg(payRemark);
                    return;
                }

                // A code of "0" means the refund went through, and data holds the ledger JSON. If
                // that JSON yields no object, no message is shown and the form stays open.
                if (rm.Data.code.Equals("0"))
                {
                    CustRechargeLedgerMaster rechargeLedger = new JsonFile<CustRechargeLedgerMaster>().GetInstanceByStr(rm.Data.data);
                    if (rechargeLedger != null)
                    {
                        // The resulting remark reads like "会员卡号:<code><pay
                        // name>退款-150.00退赠金<freeAmt>", using the negated amount from 587.
                        rechargeLedger.remark = string.Format("会员卡号:{0}{1}退款{2}退赠金{3}", model.custCode, CurrentPayment.PayName, currentRecharge, rechargeLedger.freeAmt);
                        rechargeLedger.isUpload = 1;
                        // rechargeAmt is taken from orgCzAmt, with null becoming 0.
                        rechargeLedger.rechargeAmt = rechargeLedger.orgCzAmt.HasValue ? Convert.ToDecimal(rechargeLedger.orgCzAmt) : 0;//充值单直接写退货负数，退货也不统计
                        // AddCommand builds the insert and CustNewRecharge executes it. On failure
                        // the server refund has already happened, so the message says the refund
                        // succeeded and that only the local write failed.
                        if (!CustRechargeLedgerBLL.GetInstance().CustNewRecharge(CustRechargeLedgerBLL.GetInstance().AddCommand(rechargeLedger)))//充值退款流水
                        {
                            payRemark += " 写入本地流水失败";
                            Log.SaveLogByBusiness(payRemark);
                            DrasaRiaMessageBox.ShowMsg("退款成功，写入本地流水失败！");
                            return;
                        }                        

                        // Handover detail is written only when handover is required. payCode is
                        // copied onto the ledger first so GetHandoverDetail can carry it into
                        // PayCode.
                        if (CommonParam.GetInstance().NeedHandover)//交班
                        {
                            List<DBSQLCommand> dbcmdList = new List<DBSQLCommand>();
                            rechargeLedger.payCode = CurrentPayment.PayCode;
                            var info = GetHandoverDetail(rechargeLedger);
                            dbcmdList.Add(HandoverDetailBLL.GetInstance().Add(info));

                            // The transaction's result is only logged and does not stop the
                            // success path.
                            var written = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dbcmdList);
                            Log.SaveLogByBusiness(string.Format("会员充值退卡单:{0},写入交班明细{1}", info.DocNo, written));
                        }
                        payRemark += "成功";
                        Log.SaveLogByBusiness(payRemark);
                        DrasaRiaMessageBox.ShowMsg("退款成功！");
                        // The cash drawer opens only for pay code "RB" with a linked cash box. The
                        // configured sale printer is used, falling back to the default printer
                        // when none is configured.
                        if (this.CurrentPayment.PayCode.Equals("RB") && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                        {
                            using (PrintDocument pd = new PrintDocument())
                            {
                                string reportPrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(reportPrinterName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : reportPrinterName;
                                // The drawer command is sent only when the chosen printer name
                                // resolves to a valid printer.
                                if (pd.PrinterSettings.IsValid)
                                {
                                    PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                    PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName);
                                }
                            }
                        }
                        // PrintData stays null when printing is switched off.
                        if (this.IsPrintRecharge)
                        {
                            this.PrintData = this.GetPrintData(rechargeLedger);
                        }

                        // Assigning DialogResult closes the modal form with OK.
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                else
                {
                    // A server code other than "0" logs and shows the server's msg, and the form
                    // stays open for another attempt.
                    payRemark += " 失败";
                    Log.SaveLogByBusiness(payRemark + " : " + rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg("会员退款失败！\r\n" + rm.Data.msg);
                }
            }

        }

        /// <summary>
        /// Builds the receipt from the returned ledger and the member snapshot. ttlRecharge is
        /// fixed at 0 as the balance after the refund, and preBalanceAmt is the balance captured in
        /// the constructor.
        /// </summary>
        private CustPrintData GetPrintData(CustRechargeLedgerMaster model)
        {
            CustPrintData PrintData = new CustPrintData()
            {
                id = model.custId,
                storeId = model.storeId,
                posId = model.posId,
                rechargeNo = model.rechargeNo,
                custName = this.curCustMaster.custName,
                custCode = this.curCustMaster.custCode,
                rechargeAmt = model.rechargeAmt,
                ttlRecharge = 0,
                preBalanceAmt = this.currenttlRecharge,
                freeAmt = model.freeAmt,
                PayName = this.CurrentPayment.PayName,
                Remark = model.remark
            };
            return PrintData;
        }

        /// <summary>
        /// 验证会员充值窗口输入信息
        /// </summary>
        /// <returns></returns>
        public bool Vertify_Banding()
        {
            // Validates only the text in the box. It is trimmed, parsed with the current culture,
            // rounded to two decimals and rejected when the result is not above zero. Examples: ""
            // is rejected, "abc" is rejected, "0" is rejected, and "12.5" passes.
            var returnValue = txtBox_Recharge.Text.Trim();
            if (!string.IsNullOrEmpty(returnValue))
            {
                decimal decimalValue = 0M;
                if (!decimal.TryParse(returnValue, out decimalValue))
                {
                    txtBox_Recharge.Focus();
                    txtBox_Recharge.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请输入正确的退款金额.", "退款");
                    return false;
                }
                else
                {
                    // Decimal.Round uses banker's rounding, so "0.005" becomes 0.00 and is
                    // rejected as zero.
                    decimalValue = Decimal.Round(decimalValue, 2);//强制舍入两位小数
                    if (decimalValue <= 0)
                    {
                        txtBox_Recharge.Focus();
                        txtBox_Recharge.SelectAll();
                        DrasaRiaMessageBox.ShowMsg("退款金额不允许为零.", "退款");
                        return false;
                    }
                }

                return true;
            }
            else
            {
                txtBox_Recharge.Focus();
                txtBox_Recharge.SelectAll();
                DrasaRiaMessageBox.ShowMsg("请输入退款金额.", "退款");
                return false;
            }

        }

        private void txtBox_Recharge_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the box goes through the same path as clicking OK.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released before the message is sent to the form's own handle.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(this.Handle, 0xA1, 2, 0);
        }

        /// <summary>
        /// 是否打印充值单
        /// </summary>
        public bool IsPrintRecharge { get; set; }

        private void picPrint_Click(object sender, EventArgs e)
        {
            this.SetPrintShortcut();
        }

        private void SetPrintShortcut()
        {
            // Flips the flag, writes it back to the INI as "true" or "false" so the next form
            // starts in the same state, and refreshes the icon. The picture, the label and F6 all
            // call this method.
            this.IsPrintRecharge = !this.IsPrintRecharge;
            string settingValue = this.IsPrintRecharge ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.XFSET_HQBANFF, settingValue);
            this.SetIsPrintRechargePic();
        }

        private void lblPrint_Click(object sender, EventArgs e)
        {
            this.SetPrintShortcut();
        }

        private void FrmRecharge_Load(object sender, EventArgs e)
        {
            // Only the first refund-enabled payment method is used; a null or empty list leaves
            // CurrentPayment null.
            List<PaymentMaster> paymentMasterList = PaymentBLL.GetInstance().GetModelListEnableRefund();
            CurrentPayment = paymentMasterList != null && paymentMasterList.Count > 0 ? paymentMasterList[0] : null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmRecharge_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 toggles printing, matching the "(F6)" shown in lblPrint's text.
            if (e.KeyCode == Keys.F6)
            {
                this.SetPrintShortcut();
                return;
            }
        }

        private void FrmRecharge_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel #bbbbbb border on all four edges of the borderless form. Any
                // exception is swallowed so painting never throws.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch
            {
            }
        }

        //生成交班明细对象
        private HandoverDetailMater GetHandoverDetail(CustRechargeLedgerMaster custRechargeLedger)
        {
            // A null ledger yields null; the only caller passes a ledger it has already checked
            // for null.
            if (custRechargeLedger != null)
            { 
                // PayAmt and DocAmt both come from orgCzAmt, with null becoming 0. TAType is fixed
                // to "A", and the handover code and id come from the current shared configuration.
                return new HandoverDetailMater
                {
                    Id = Utils.GuidToStringID(),
                    DocNo = custRechargeLedger.rechargeNo,
                    DocType = custRechargeLedger.rechargeType,
                    TAType = "A",
                    DocId = custRechargeLedger.id,
                    PayDate = custRechargeLedger.rechargeDate,
                    PayAmt = custRechargeLedger.orgCzAmt.GetValueOrDefault(),
                    PayCode = custRechargeLedger.payCode,
                    PayName = custRechargeLedger.payName,
                    PayTime = custRechargeLedger.createdTime,
                    DocAmt = custRechargeLedger.orgCzAmt.GetValueOrDefault(),
                    HandoverCode = CommonParam.GetInstance().HandoverCode,
                    HandoverId = SysConfig.GetInstance().HandoverHId,
                    POSId = this.POSId,
                    StoreId = this.StoreId,
                    StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                    CreatedBy = this.StaffId,
                    CreatedTime = SysConfig.CurrentDateTimeString
                };
            }
            return null;
        }
    }
}
