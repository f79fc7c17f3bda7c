/*
 * Runs a member stored-value payment dialog: the cashier looks up a member by card number or
 * mobile, the form caps the amount to pay at the member's balance, checks identity, then debits
 * the account through CustomerBLL. The constructor records the amount due and, when given an
 * order, saves a put-order file named by a timestamp. btnOK_BtnClick chains VerifyIdentity, then
 * SYLANIXCustPay, which polls sylanixCustPayStatus when the debit does not clearly succeed. On
 * success ReturnPayValue is filled and DialogResult becomes OK. Cancel and short payments delete
 * the saved put-order file through orderFileName, and key presses are routed to the same button
 * handlers.
 */
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmSYLANIXCustPay : BaseForm
    {
        #region 属性

        /// <summary>
        /// 交易是否完成
        /// </summary>
        public bool Isdeal;
        /// <summary>
        /// True means lookups go by card code, false means by mobile; picCardQuery_Click and F2
        /// flip it, and querySYLANIXCust reads it to choose which argument to fill.
        /// </summary>
        private bool isPrint;

        /// <summary>
        /// The selected member: set by querySYLANIXCust or the picker dialog, nulled by the Clear
        /// button, and passed to the recharge call and to VerifyIdentity.
        /// </summary>
        public SYLANIXCustInfo SYLANIXCust
        {
            get;
            set;
        }

        public string strTransId { get; set; }
        /// <summary>
        /// Data from the verify dialog, forwarded as the last argument of sylanixCustRecharge;
        /// ClearCustNew and VerifyIdentity reset it to null before each new check.
        /// </summary>
        public MsgData GetData { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        public string ReturnTransId { get; set; }
        /// <summary>
        /// Stays null when the constructor receives no order, and is then passed as is to
        /// ReplaceDeletePutOrder.
        /// </summary>
        public string orderFileName { get; set; } //开单时间:记录订单文件名称
        #endregion

        #region 初始化窗体
        /// <summary>
        /// 会员储值支付
        /// </summary>
        public FrmSYLANIXCustPay(decimal payValue, string TransId, DrasaRia.ItemManage.Entity.SalesCommonMaster objcommonMaster)
        {
            // Must run first, since every later line uses designer-created controls.
            InitializeComponent();

            // Passing true keeps SYLANIXCust and lblpaidAmt as they are; the member object is
            // replaced a few lines below anyway.
            ClearCustNew(true);
            isPrint = true;
            SetIsPrintRechargePic(isPrint);

            ucNumKeyOther1.KeyBoard += new UcNumKeyOther.KeyBoardEventHandler(board_Click);
            ucNumKeyOther1.KeyBoardOk += new UcNumKeyOther.KeyBoardEventHandler(boardOk_Click);

            pnlTitle.BackColor = base.GetColor();
            this.SYLANIXCust = new SYLANIXCustInfo();
            this.GetData = new MsgData();
            this.strTransId = TransId;
            this.lbldueAmt.Text = payValue.ToString("N2");
            this.ReturnTransId = TransId;  //返回存单号
            if (objcommonMaster != null)
            {
                //开单时间:存储订单文件记录名称
                orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                objcommonMaster.tableName = strTransId;
                // The millisecond timestamp doubles as the file key that btnOK and btnCancel later
                // pass to ReplaceDeletePutOrder.
                ReplaceOrder.ReplaceSavePutOrder(objcommonMaster, SysConfig.ABHYPayCode, payValue, orderFileName);
            }
            
        }
        #endregion

        #region 加载事件
        private void FrmSYLANIXCustPay_Shown(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtSearch, "输入完整会员卡号查询");
            // Runs on every Shown, so the keyboard icon reloads from disk each time the form is
            // shown.
            BackImage();
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_BtnClick(object sender, EventArgs e)
        {
            this.ucNumKeyOther1.Visible = false;
            querySYLANIXCust();
        }
        /// <summary>
        /// 清空
        /// </summary>
        private void btnDel_BtnClick(object sender, EventArgs e)
        {
            ClearCustNew(false);
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            #region 必填校验
            //本次实付金额
            decimal decPaidAmt = DataParse.GetDecimal(lblpaidAmt.Text.Trim());
            // lblpaidAmt stays "0" until a member is found, so this also blocks paying with no
            // member selected.
            if (decPaidAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("实付金额小于等于0,不允许支付", "提示");
                txtSearch.Focus();
                return;
            }
            #endregion
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("本次实付金额:{0},是否确定支付", lblpaidAmt.Text.Trim()), "提示") == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            //验证身份
            if (!VerifyIdentity())
            {
                return;
            }
            //扣款成功进行挂账
            ReturnType rt = ReturnType.Failure;
            // rt goes in as Failure and comes back as the final state after any polling;
            // SYLANIXCustPay returns false only when that state is not Success, so the branch
            // below always shows btnQuery.
            if (!SYLANIXCustPay(ref rt))
            {
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Common.Voice.AutoPayFailureVoice();
                }

                if (rt != ReturnType.Success)
                {
                    //显示查询按钮
                    btnQuery.Visible = true;
                    return;
                }
            }
            else
            {
                // Taken from the label that CalculateCust capped at the balance, not from the
                // amount due.
                ReturnPayValue = DataParse.GetDecimal(lblpaidAmt.Text.Trim());
                //补差价
                if (ReturnPayValue != DataParse.GetDecimal(lbldueAmt.Text.Trim()))
                {
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName); //删除替换挂单文件
                }
                this.DialogResult = DialogResult.OK; //直接设置为交易成功
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            // Isdeal becomes true only once SYLANIXCustPay starts, so before any payment attempt
            // the form closes with no prompt.
            if (!Isdeal)
            {
                //清空查询
                this.txtSearch.Text = string.Empty;
                ReplaceOrder.ReplaceDeletePutOrder(orderFileName); //删除替换挂单文件
                this.Close();
            }
            else
            {
                //清空查询
                this.txtSearch.Text = string.Empty;
                DialogResult dr = DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认");
                if (dr == DialogResult.Yes)
                {
                    // Logs the cashier, the title text used as the payment method, the order
                    // number and the shown amount before closing.
                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", base.StaffName, this.lblTitle.Text,this.strTransId,this.lblpaidAmt.Text));
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 查询会员支付订单状态
        /// </summary>
        private void btnQuery_BtnClick(object sender, EventArgs e)
        {
            // Also reachable through F1 while the button is hidden, since the key handler calls
            // this method directly.
            ResultModel<CustSYLANIXSelectReturnData> resultModel = new ResultModel<CustSYLANIXSelectReturnData>();

            FrmWaiting w = new FrmWaiting((obj, args) =>
            {
                resultModel = CustomerBLL.GetInstance().sylanixCustPayStatus(strTransId);
            }, 15, "正在查询会员支付信息,请稍后...", false);
            w.AllowEnabled = false;
            w.StartPosition = FormStartPosition.CenterScreen;
            w.ShowDialog(this);

            w._Timer.Dispose();
            w._Timer = null;
            w.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(100);

            if (resultModel.IsSuccess)
            {
                // A transport success alone is not enough: code "0", a data object and a payStatus
                // of "SUCCESS" (case-insensitive) are all needed before OK is set.
                if (resultModel.Data.code.Equals("0") && resultModel.Data.data != null)
                {
                    if (string.Compare(resultModel.Data.data.payStatus, "SUCCESS", true) == 0)
                    {
                        ReturnPayValue = DataParse.GetDecimal(lblpaidAmt.Text.Trim());
                        this.DialogResult = DialogResult.OK; //直接设置为交易成功
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                        {
                            Common.Voice.AutoPayFailureVoice();
                        }
                        DrasaRiaMessageBox.ShowMsg("未查询到该支付订单", "提示");
                        this.txtSearch.Focus();
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                    {
                        Common.Voice.AutoPayFailureVoice();
                    }
                    DrasaRiaMessageBox.ShowMsg("未查询到该支付订单", "提示");
                    this.txtSearch.Focus();
                }
            }
            else
            {
                if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                {
                    Common.Voice.AutoPayFailureVoice();
                }
                DrasaRiaMessageBox.ShowMsg("未查询到该支付订单", "提示");
                this.txtSearch.Focus();
            }
        }

        #endregion

        #region 函数方法

        /// <summary>
        /// 设置打印充值小票图标状态
        /// </summary>
        /// <param name="bollPrint">bool</param>
        private void SetIsPrintRechargePic(bool bollPrint)
        {
            // The bitmap shows which lookup mode is active; it is called with isPrint each time
            // the mode flips.
            Bitmap bitMap = bollPrint ? Properties.Resources.openCardQuery10840 : Properties.Resources.closeCardQuery10840;
            this.picCardQuery.BackgroundImageLayout = ImageLayout.Stretch;
            this.picCardQuery.BackgroundImage = bitMap;
        }

        /// <summary>
        /// 显示皮肤颜色按钮
        /// </summary>
        public void BackImage()
        {
            #region 皮肤颜色按钮
            string imgpath = string.Empty;
            // Skin 2 and 3 choose their own icons; any other value falls back to the default one.
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgpath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/jp_lv_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgpath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/jp_blue.png");
            }
            else
            {
                imgpath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/jp_lv.png");
            }
            if (!string.IsNullOrEmpty(imgpath))
            {
                this.btnKeyboard.BackColor = Color.Transparent;
                this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnKeyboard.BackgroundImage = Image.FromFile(imgpath);
            }
            #endregion
        }

        /// <summary>
        /// 清空会员 bInitia: true,表示初始化 false,表示点击清空按钮
        /// </summary>
        public void ClearCustNew(bool bInitia)
        {
            // Resets every member field to hidden and empty, so the card background shows only its
            // fixed captions until ShowCustNew runs.
            this.ucNumKeyOther1.Visible = false;
            this.txtSearch.Text = string.Empty;
            this.txtSearch.Focus();
            this.lblCustName.Visible = false;

            this.lblCustCode.Visible = false;
            this.lblcustMobile.Visible = false;
            this.lblttlrechargeTxt.Visible = false;
            this.lblttlrecharge.Visible = false;
            lblcustMobile.Text = string.Empty;
            lblCustCode.Text = string.Empty;
            lblCustName.Text = string.Empty;
            lblttlrecharge.Text = string.Empty;
            //到期日
            this.lblStartDateTxt.Visible = false;
            this.lblStartDate.Visible = false;
            this.lblStartDate.Text = string.Empty;
            //验证码
            this.GetData = null;

            // On the constructor's call SYLANIXCust is left alone; only the Clear button discards the
            // selected member.
            if (!bInitia)
            {
                this.SYLANIXCust = null;
                this.lblpaidAmt.Text = "0";
            }
        }

        /// <summary>
        /// 根据配置验证身份--验证密码、验证短信
        /// </summary>
        /// <returns>bool</returns>
        private bool VerifyIdentity()
        {
            //判空
            this.GetData = null;
            // CustSMSValid is read but not used anywhere in this method.
            int intValidType = DataParse.GetInt(SysConfig.GetInstance().G_CustPointConfig.CustSMSValid);
            string strHasPwd = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
            // A JSON round trip turns the SYLANIXCustInfo into a CustMaster by matching property
            // names.
            CustMaster custVerify = JsonConvert.DeserializeObject<CustMaster>(JsonConvert.SerializeObject(SYLANIXCust));
            if (VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(custVerify) == false)
            {
                // With no password check needed, setting "2" lets the payment go ahead and logs
                // it, "0" blocks it, and any other value reaches the final return true.
                if (strHasPwd == "2")
                {
                    string strCustInfo = custVerify.custName + "(" + custVerify.custCode + ")";
                    Log.SaveLogByBusiness("会员:" + strCustInfo + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    return true;
                }

                if (strHasPwd == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许开单!");
                    return false;
                }
            }
            else
            {
                // The verify dialog is modal; only an OK result is accepted, and its GetData is
                // kept for the recharge call.
                FrmVerifyCustomer frmVerifyCust = new FrmVerifyCustomer("SYLANIXCust", custVerify, string.Empty);
                frmVerifyCust.StartPosition = FormStartPosition.CenterScreen;
                frmVerifyCust.ShowDialog();
                if (frmVerifyCust.DialogResult == DialogResult.OK)
                {
                    //验证码
                    this.GetData = frmVerifyCust.GetData;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 查询会员
        /// </summary>
        public void querySYLANIXCust()
        {
            try
            {
                // The text is read before the wait dialog opens, and custCode or custMobel is
                // filled according to isPrint, with the other left empty.
                string txt = txtSearch.Text.Trim();
                if (string.IsNullOrEmpty(txt))
                {
                    DrasaRiaMessageBox.ShowMsg("请会员卡、手机号查询", "提示");
                    this.txtSearch.Focus();
                    return;
                }

                string custCode = string.Empty;
                string custMobel = string.Empty;
                if (isPrint)
                {
                    custCode = txt;
                }
                else
                {
                    custMobel = txt;
                }

                ResultModel<ReturnSYLANIXCustMaster> resultModel = new ResultModel<ReturnSYLANIXCustMaster>();
                FrmWaiting w = new FrmWaiting((objYun, args) =>
                {
                    resultModel = CustomerBLL.GetInstance().qrySylanixCustInfo(custCode, "", custMobel);
                }, 60, "正在查询会员信息，请稍后...", true);
                w.StartPosition = FormStartPosition.CenterScreen;
                w.ShowDialog(this);
                // Any message the wait form collected is shown before the result is examined.
                if (!string.IsNullOrEmpty(w.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(w.Message);
                }
                w.Dispose();
                w = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);

                // Exactly one match is picked directly, and CalculateCust then sets the amount to
                // pay from it.
                if (resultModel != null && resultModel.Data != null && resultModel.Data.data != null && resultModel.Data.data.custInfoList != null && resultModel.Data.data.custInfoList.Count == 1)
                {
                    this.ucNumKeyOther1.Visible = false;
                    this.SYLANIXCust = resultModel.Data.data.custInfoList[0];
                    ShowCustNew(this.SYLANIXCust);
                    CalculateCust(this.SYLANIXCust); //辅助计算
                    this.txtSearch.Text = string.Empty;
                    this.txtSearch.Focus();

                }
                else if (resultModel != null && resultModel.Data != null && resultModel.Data.data != null && resultModel.Data.data.custInfoList != null && resultModel.Data.data.custInfoList.Count > 1)
                {
                    this.ucNumKeyOther1.Visible = false;
                    // Several matches open a picker; an OK result replaces SYLANIXCust and
                    // refreshes the card.
                    FrmSYLANIXCustQuery t = new FrmSYLANIXCustQuery(resultModel.Data.data.custInfoList);

                    t.StartPosition = FormStartPosition.CenterParent;
                    t.ShowDialog();

                    if (t.DialogResult == DialogResult.OK)
                    {
                        SYLANIXCust = t.selectedCust;
                        this.ShowCustNew(this.SYLANIXCust);
                    }
                    // This runs even when the picker is cancelled, recalculating from whichever
                    // member SYLANIXCust still holds.
                    CalculateCust(this.SYLANIXCust); //辅助计算
                    this.txtSearch.Text = string.Empty;
                    this.txtSearch.Focus();
                }
                else
                {
                    // An empty or unmatched list with a Data object means the member was not
                    // found; without Data the service's ErrorMessage is shown.
                    if (resultModel != null && resultModel.Data != null)
                    {
                        DrasaRiaMessageBox.ShowMsg("该会员卡不存在或已禁用", "提示");
                        txtSearch.SelectAll();
                        return;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage, "提示");
                        return;
                    }
                }
                this.txtSearch.Focus();
                txtSearch.SelectAll();
            }
            catch
            { }
        }
        /// <summary>
        /// 直接调取会员储值账户支付
        /// </summary>
        /// <param name="rt"></param>
        /// <returns></returns>
        public bool SYLANIXCustPay(ref ReturnType rt)
        {
            ReturnType resultType = rt;
            string strMsg = "";
            // Marks that a debit was attempted, which switches btnCancel to its confirm-and-log
            // path.
            Isdeal = true;

            ResultModel<SYLANIXCustResultJosnToData> rm = new ResultModel<SYLANIXCustResultJosnToData>();
            CustRechargeLedgerMaster custRecharge = new CustRechargeLedgerMaster();
            FrmWaiting w = new FrmWaiting((obj, args) =>
            {
                // The paid amount is negated, so the recharge call records a debit of that size;
                // the order number is passed in two argument positions.
                rm = CustomerBLL.GetInstance().sylanixCustRecharge(SYLANIXCust, -DataParse.GetDecimal(lblpaidAmt.Text.Trim()), strTransId, base.POSId, "", strTransId, custRecharge, base.StoreId, "RCU", GetData);
                if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {
                        // Code "0" with no custCode in the data leaves resultType at the caller's
                        // value, so no message appears but polling still follows.
                        if (rm.Data.data != null && !string.IsNullOrEmpty(rm.Data.data.custCode))
                        {
                            resultType = ReturnType.Success;
                        }
                    }
                    else
                    {
                        strMsg = rm.Data.msg ?? "";
                        if (!string.IsNullOrEmpty(strMsg))
                        {
                            Log.SaveLogByBusiness(strMsg);
                        }
                        resultType = ReturnType.Cancel;
                    }
                }
                else
                {
                    resultType = ReturnType.Cancel;
                    strMsg = "系统异常，请稍后再试或联系管理员！本次支付失败！";
                }
            }, 15, "正在飞速付款中,请稍后...", false);
            w.AllowEnabled = false;
            w.StartPosition = FormStartPosition.CenterScreen;
            w.ShowDialog(this);
            w._Timer.Dispose();
            w._Timer = null;
            w.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(100);

            #region 查询是否成功

            // Copied back now so the caller sees the first result even though polling may update
            // it again below.
            rt = resultType;

            bool queryResult = true;
            if (resultType != ReturnType.Success)
            {
                if (resultType == ReturnType.Cancel)
                {
                    // Only Cancel has a message to show; a result still at Failure goes straight
                    // to polling without one.
                    DrasaRiaMessageBox.ShowMsg(strMsg);
                }

                FrmWaiting _w = new FrmWaiting((obj, args) =>
                {
                    // Polls the payment status every 2000 ms and stops only when it reads SUCCESS,
                    // which also catches a debit that went through after an unclear first reply.
                    while (queryResult)
                    {
                        Thread.Sleep(2000);
                        ResultModel<CustSYLANIXSelectReturnData> _resultModel = new ResultModel<CustSYLANIXSelectReturnData>();
                        _resultModel = CustomerBLL.GetInstance().sylanixCustPayStatus(strTransId);
                        if (_resultModel.IsSuccess)
                        {
                            if (_resultModel.Data.code.Equals("0") && _resultModel.Data.data != null)
                            {
                                if (string.Compare(_resultModel.Data.data.payStatus, "SUCCESS", true) == 0)
                                {
                                    resultType = ReturnType.Success;
                                    // The lambda captures resultType, so setting it here is what
                                    // the code after ShowDialog reads.
                                    return;
                                }
                            }
                        }
                    }
                }, 25, "正在飞速付款中,请稍后...", true);
                _w.AllowEnabled = false;
                _w.StartPosition = FormStartPosition.CenterScreen;
                _w.ShowDialog(this);

                _w._Timer.Dispose();
                _w._Timer = null;
                _w.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
                // Ends the polling loop on its next check if it is still running after the wait
                // dialog has closed.
                queryResult = false;
                rt = resultType;

                if (resultType == ReturnType.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }

            #endregion
        }
        #endregion

        #region 展示会员

        /// <summary>
        /// Fills and shows the member card labels; it also clears the search box, which the Enter
        /// key handler relies on.
        /// </summary>
        public void ShowCustNew(SYLANIXCustInfo SYLANIXShownCust)
        {
            this.ucNumKeyOther1.Visible = false;
            this.txtSearch.Text = string.Empty;
            this.txtSearch.Focus();
            this.lblCustName.Visible = true;
            this.lblCustName.Text = SYLANIXShownCust.custName;

            this.lblCustCode.Visible = true;
            this.lblCustCode.Text = string.Format("卡号:{0}", SYLANIXShownCust.custCode);
           
            this.lblcustMobile.Visible = true;
            // Mobiles of 11 or more digits have their 4 middle digits masked; for example
            // "10012345678" gives "1234", and the line below makes it "100****5678".
            string MobleBefore = SYLANIXShownCust.custMobile != "" && !string.IsNullOrEmpty(SYLANIXShownCust.custMobile) && SYLANIXShownCust.custMobile.Length >= 11 ? SYLANIXShownCust.custMobile.Substring(3, 4) : "";
            // A null or empty mobile shows "无"; one shorter than 11 digits is shown in full.
            string MobleAfter = SYLANIXShownCust.custMobile == null || string.IsNullOrEmpty(SYLANIXShownCust.custMobile)? "无" : SYLANIXShownCust.custMobile != "" && SYLANIXShownCust.custMobile.Length >= 11 ? SYLANIXShownCust.custMobile.Replace(MobleBefore, "****") : SYLANIXShownCust.custMobile;

            this.lblcustMobile.Text = string.Format("手机:{0}", MobleAfter);
            this.lblttlrechargeTxt.Visible = true;
            this.lblttlrecharge.Visible = true;
            this.lblttlrecharge.Text = SYLANIXShownCust.ttlrecharge;
            //到期日
            this.lblStartDateTxt.Visible = true;
            this.lblStartDate.Visible = true;
            // An empty end date shows the permanent-validity text.
            this.lblStartDate.Text = (SYLANIXShownCust.memberEndDate != "" && !string.IsNullOrEmpty(SYLANIXShownCust.memberEndDate) ? SYLANIXShownCust.memberEndDate : "  永久有效");

        }
        /// <summary>
        /// Sets the amount to pay to the lesser of the amount due and the member balance; for
        /// example, a due of 50.00 with a balance of 80 gives 50.00, while a balance of 30.5 gives
        /// 30.50.
        /// </summary>
        public void CalculateCust(SYLANIXCustInfo SYLANIXShownCust)
        {

            // Both sides are reparsed from label text, so a ttlrecharge that does not parse
            // becomes whatever DataParse.GetDecimal returns for it.
            decimal dueAmt = DataParse.GetDecimal(this.lbldueAmt.Text.Trim());

            //会员余额是否大于应付
            decimal oldAmt = DataParse.GetDecimal(SYLANIXShownCust.ttlrecharge);
            if (oldAmt - dueAmt >= 0)
            {
                lblpaidAmt.Text = dueAmt.ToString("N2");
            }
            else if (oldAmt - dueAmt < 0)
            {
                lblpaidAmt.Text = oldAmt.ToString("N2");

            }
        }

        #endregion
        private void board_Click(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            this.txtSearch.Focus();
        }
        /// <summary>
        /// The on-screen keyboard's OK key clears the search box and does not start a query.
        /// </summary>
        private void boardOk_Click(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            this.txtSearch.Text = string.Empty;
            this.txtSearch.Focus();
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // Brought to the front first, since the keypad lies over the member card in the same
            // panel.
            this.ucNumKeyOther1.BringToFront();
            if (this.ucNumKeyOther1.Visible)
            {

                this.ucNumKeyOther1.Visible = false;
            }
            else
            {
                this.ucNumKeyOther1.Visible = true;

            }
        }
        private void FrmSYLANIXCustPay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            #region 回车键--查询数据
            if (e.KeyCode == Keys.Return)
            {
                // Read once, so an Enter that runs a search, which then clears the box, does not
                // also go on to pay in the same key press.
                string search = this.txtSearch.Text.Trim();
                if (search != "" && !string.IsNullOrEmpty(search))
                {
                    //执行查询
                    btnSearch_BtnClick(null, null);
                } 
                
                if(search == "" || string.IsNullOrEmpty(search))
                {
                    // An empty box with a member that has a custCode turns Enter into a payment.
                    if (SYLANIXCust != null && SYLANIXCust.custCode != "" && !string.IsNullOrEmpty(SYLANIXCust.custCode))
                    {
                        btnOK_BtnClick(null, null);
                    }
                }

            }
            #endregion

            #region esc退出
            //esc退出
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_BtnClick(null, null);
            }
            #endregion
            //清空
            if (e.KeyCode == Keys.Delete)
            {
                btnDel_BtnClick(null, null);
            }
            //订单查询
            if (e.KeyCode == Keys.F1)
            {
                btnQuery_BtnClick(null, null);
            }
            #region f2切换查询方式
            if (e.KeyCode == Keys.F2)
            {

                this.picCardQuery_Click(null, null);
            }
            #endregion 
        }

        private void picCardQuery_Click(object sender, EventArgs e)
        {
            // Changes only the mode, watermark and icon; any text already typed is kept for the
            // next search.
            isPrint = !isPrint;

            if (isPrint)
            {
                TextBoxTool.SetWatermark(txtSearch, "输入完整会员卡号查询");
            }
            else
            {
                TextBoxTool.SetWatermark(txtSearch, "输入完整电话号码查询");
            }

            SetIsPrintRechargePic(isPrint);
        }
    }

}
