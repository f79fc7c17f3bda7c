/*
 * Runs the card-payment dialog for two card paths, chosen by whether the pay code matches
 * SysConfig.SYKTPayCode. On the SYKT path, btnPay_Click sends a consume command with
 * SKYKTSerialPortBLL.SendConsume and then polls the shared static SKYKTPayBLL.dictReturen for the
 * result. Every other pay code goes through JFYKTPayBLL.JFYKTConsumeDo, after the constructor has
 * saved the order to an offline file. Both paths do their work inside a FrmWaiting delegate and
 * read the captured PaySuccess and strPayMsg once ShowDialog returns. On success the form sets
 * ReturnPayValue and ReturnTransId and closes with DialogResult.OK. On failure, btnquery and
 * btncoerce let a cashier re-check the order or force-complete it, and btnCancel uses Isdeal and
 * Paystatus to decide how to close.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.Pay.JFYKTBLL;
using DrasaRia.Pay.SocketYKTPay;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// Socket 一卡通 支付弹出界面 
    /// 一卡通统一使用这个方法
    /// </summary>
    public partial class FrmSocketYKT : BaseForm
    {
        //订单号
        private string G_TransId { get; set; }
        /// <summary>
        /// 标识 一卡通支付状态（失败为“False”）
        /// </summary>
        public string Paystatus { get; set; }
        //支付备注
        public string PayRemark { get; set; }
        //支付金额
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 一卡通支付订单号
        /// </summary>
        public string ReturnTransId { get; set; }

        public string payOpenVoice = "0";
        /// <summary>
        /// 一卡通串口号
        /// </summary>
        public int intTerNo = -1;
        /// <summary>
        /// 离线订单保存文件名
        /// </summary>
        public string orderFileName { get; set; }
        /// <summary>
        /// 当前支付方式
        /// </summary>
        public string CurrentPayCode = string.Empty;

        /// <summary>
        /// Becomes true as soon as any payment or query delegate starts. btnCancel_Click reads it
        /// to choose between closing at once and asking the cashier to confirm abandoning the
        /// order.
        /// </summary>
        public bool Isdeal;
        /// <summary>
        /// Set only in the constructor on the SYKT path, and passed unchanged to every SendConsume
        /// call, including the ones made by btnquery_Click.
        /// </summary>
        public DateTime dateTime;
        /// <summary>
        /// The inverse of SysINIData.IsPay. When true, the success message box is skipped and the
        /// form closes straight away.
        /// </summary>
        public bool isHit;
        #region 构造函数

        /// <summary>
        /// The constructor's work depends on strCurrentPayCode. For SYKT it raises the IsRAYKT
        /// flag, makes a timestamp order number and reads the terminal number. For any other code
        /// it may write the offline order file and takes TransId unchanged.
        /// </summary>
        public FrmSocketYKT(decimal payValue, string TransId,string strCurrentPayCode, SalesCommonMaster currentSalesCommmon)
        {
            InitializeComponent();

            payOpenVoice = SysConfig.GetInstance().SysINIData.PayOpenVoice;
            // Read once here, so a later change to IsPay does not affect this open dialog.
            isHit = !SysConfig.GetInstance().SysINIData.IsPay;
            txtPayValue.Enabled = false;
            // Formats with "N2", so 12.5 shows as "12.50" and 1234.5 shows with a group separator.
            // double.TryParse in btnPay_Click accepts that separator in the current culture, so
            // the value parses back.
            txtPayValue.Text = payValue.ToString("N2");
            CurrentPayCode = strCurrentPayCode;
            //判断一卡通类型
            if (string.Compare(strCurrentPayCode, SysConfig.SYKTPayCode, true) == 0)
            {
                dateTime = System.DateTime.Now;
                //加载时锁住右上角关闭键
                SysConfig.GetInstance().IsRAYKT = true;
                // "yyMMddHHmmssfff" gives a 15-digit string, from the two-digit year through
                // milliseconds. It stays the order number until a failed attempt replaces it in
                // btnPay_Click.
                G_TransId = DateTime.Now.ToString("yyMMddHHmmssfff");
                // Falls back to -1 when the SYKT config or its appid is null, and the result goes
                // to SendConsume as the terminal number.
                intTerNo = APICommonData.SYKTConfig != null && APICommonData.SYKTConfig.appid != null ? DataParse.GetInt(APICommonData.SYKTConfig.appid) : -1;
            }
            else
            {
                // When no sales object is passed, orderFileName stays null and no offline file is
                // written. btnCancel_Click still passes that null name to ReplaceDeletePutOrder.
                if (currentSalesCommmon != null)
                {
                    // Uses a millisecond timestamp as the file name. btnCancel_Click uses the same
                    // name to delete the file when the order is abandoned before any attempt.
                    orderFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    //保存订单信息至离线FILE文件
                    ReplaceOrder.ReplaceSavePutOrder(currentSalesCommmon, CurrentPayCode, payValue, orderFileName, "");
                }
                // Non-SYKT payments keep the caller's transaction id across retries. Only the SYKT
                // path regenerates it in btnPay_Click.
                G_TransId = TransId;
            }
        }
        #endregion

        /// <summary>
        /// 卡号脱敏，仅保留后四位
        /// </summary>
        private static string MaskCardNo(string cardNo)
        {
            // Null, empty or short input gives exactly four asterisks, so a card of four or fewer
            // characters is never shown in part.
            if (string.IsNullOrEmpty(cardNo) || cardNo.Length <= 4)
            {
                return "****";
            }
            // Keeps the length and the last four characters: "6222001234" (10 chars) becomes six
            // asterisks followed by "1234".
            return new string('*', cardNo.Length - 4) + cardNo.Substring(cardNo.Length - 4);
        }

        /// <summary>
        /// 调用第三方支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {
            SysConfig.GetInstance().IsRAYKTTime = true;
            string strPayText = txtPayValue.Text.Trim();
            string strPayCode = txtPayCode.Text.Trim();
            //如果支付失败 再次支付时 修改支付流水号
            if ((!string.IsNullOrEmpty(strPayCode)))
            {
                double _payValue = 0;
                // Blocks a zero, negative or unparsable amount before any device or service call.
                // The card-code check comes first, in the enclosing if.
                if (!double.TryParse(strPayText, out _payValue) || _payValue <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "一卡通");
                    return;
                }
                else
                {
                    _payValue = double.Parse(strPayText);
                }
                // Only an SYKT retry after a failure (Paystatus "False") gets a fresh GUID-based
                // order number. The device then sees a new order rather than the one that failed.
                if (Paystatus != null && !string.IsNullOrEmpty(Paystatus) && string.Compare(Paystatus, "False", true) == 0 && string.Compare(CurrentPayCode, SysConfig.SYKTPayCode, true) == 0)
                {
                    //生成订单号
                    G_TransId = Utils.GuidToStringID();
                }
                #region 调用外部支付接口
                bool PaySuccess = false;
                string strPayMsg = string.Empty;
                // Passed to ShowMsg with the result text. It defaults to 3 and each success branch
                // lowers it to 1.
                int second = 3;
                //获取支付动画窗口
                //弹出动画 提示“支付中，请稍等...”
                if (string.Compare(CurrentPayCode, SysConfig.SYKTPayCode, true) == 0)
                {

                    // This delegate and the code after ShowDialog share PaySuccess, strPayMsg and
                    // second through closure capture. The code after ShowDialog relies on the
                    // delegate having finished before it reads them.
                    FrmWaiting frTmp = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        Isdeal = true;
                        // A false return means the command was not sent. In that case nothing is
                        // polled, and the failure goes to the else branch below.
                        if (SKYKTSerialPortBLL.SendConsume(intTerNo, 0, G_TransId, strPayCode, _payValue, dateTime))
                        {
                            //自动查询支付结果
                            DateTime dtNowDateTime = DateTime.Now;
                            // Polls for at most 60 seconds from this point. If no matching reply
                            // arrives, the loop ends with PaySuccess still false and strPayMsg
                            // empty.
                            DateTime dtOverTime = dtNowDateTime.AddSeconds(60);
                            while (DateTime.Now <= dtOverTime)
                            {
                                //处理返回值
                                Dictionary<string, string> dictReturn = new Dictionary<string, string>();
                                // The reply is taken from a static dictionary filled outside this
                                // form. Each branch that accepts a reply clears it, so a stale
                                // result cannot complete the next order.
                                dictReturn = SKYKTPayBLL.dictReturen;
                                string scode = dictReturn != null && dictReturn.ContainsKey("code") ? dictReturn["code"].ToString() : string.Empty;
                                string result = dictReturn != null && dictReturn.ContainsKey("Data") ? dictReturn["Data"].ToString() : string.Empty;
                                string state = dictReturn != null && dictReturn.ContainsKey("orderState") ? dictReturn["orderState"].ToString() : string.Empty;
                                string resultMessage = dictReturn != null && dictReturn.ContainsKey("orderMsg") ? dictReturn["orderMsg"].ToString() : string.Empty;
                                // Success needs a non-empty reply whose code is "999996" and whose
                                // orderState is "0". Only then is the IsRAYKT lock released.
                                if (dictReturn != null && dictReturn.Count > 0 && string.Compare(scode, "999996", true) == 0 && string.Compare(state, "0", true) == 0)
                                {
                                    SysConfig.GetInstance().IsRAYKT = false;
                                    second = 1;
                                    SKYKTPayBLL.dictReturen.Clear();
                                    PaySuccess = true;
                                    strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", G_TransId);
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},订单号:{2},消费卡信息:{3}", lblTitle.Text, _payValue.ToString(), G_TransId, result));
                                    break;
                                }
                                else if (dictReturn != null && dictReturn.Count > 0 && string.Compare(scode, "999996", true) == 0 && DataParse.GetDecimal(state) >= 1 && DataParse.GetDecimal(state) <= 10)
                                {
                                    Isdeal = true;
                                    SKYKTPayBLL.dictReturen.Clear();
                                    PaySuccess = false;
                                    strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", state, resultMessage);
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},订单号:{2},错误码:{3},错误描述:{4}", lblTitle.Text, _payValue.ToString(), G_TransId, state, resultMessage));
                                    Paystatus = "False";
                                    break;
                                }
                                else if (dictReturn != null && dictReturn.Count > 0 && string.Compare(scode, "999996", true) == 0 && (DataParse.GetDecimal(state) == 12 || DataParse.GetDecimal(state) == 20))
                                {
                                    Isdeal = true;
                                    SKYKTPayBLL.dictReturen.Clear();
                                    PaySuccess = false;
                                    strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", state, resultMessage);
                                    Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},订单号:{2},错误码:{3},错误描述:{4}", lblTitle.Text, _payValue.ToString(), G_TransId, state, resultMessage));
                                    Paystatus = "False";
                                    break;
                                }
                            }



                        }
                        else
                        {
                            // The dictionary is cleared here too, so a late reply to this order
                            // cannot be read as the result of the next attempt.
                            Isdeal = true;
                            SKYKTPayBLL.dictReturen.Clear();
                            Log.SaveLogOnlinePay(string.Format("一卡通发送Socket消费指令失败"));
                            strPayMsg = string.Format("一卡通发送Socket消费指令失败");
                            Paystatus = "False";
                            txtPayCode.SelectAll();
                            txtPayCode.Focus();
                        }
                    }, 30, "正在飞速支付,请稍等...", false, true);
                    frTmp.StartPosition = FormStartPosition.CenterParent;
                    frTmp.ShowDialog();
                    // A non-empty Message from FrmWaiting is handled as a failure and shown in
                    // place of strPayMsg.
                    string strFailtMsg = frTmp.Message;

                    if (!string.IsNullOrEmpty(strFailtMsg))
                    {
                        if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                        {
                            Common.Voice.AutoPayFailureVoice();
                        }
                        Isdeal = true;
                        // The order-query button is shown after a failure only when POSType is not
                        // "A". Otherwise the cashier can only retry or cancel.
                        if (SysConfig.POSType != "A")
                        {
                            btnquery.Visible = true;
                        }
                        DrasaRiaMessageBox.ShowMsg(strFailtMsg);
                        Paystatus = "False";
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                        // The waiting form's timer is disposed and cleared before the form itself,
                        // on every outcome path.
                        if (frTmp != null)
                        {
                            if (frTmp._Timer != null)
                            {
                                frTmp._Timer.Dispose();
                                frTmp._Timer = null;
                            }
                            frTmp.Dispose();
                            frTmp = null;
                        }
                    }
                    else
                    {
                        // With an empty Message, the branch follows PaySuccess. A poll that timed
                        // out arrives here with PaySuccess false and an empty strPayMsg.
                        if (PaySuccess)
                        {
                            if (!isHit)
                            {
                                DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                            }

                            if (frTmp != null)
                            {
                                if (frTmp._Timer != null)
                                {
                                    frTmp._Timer.Dispose();
                                    frTmp._Timer = null;
                                }
                                frTmp.Dispose();
                                frTmp = null;
                            }
                            // The amount converts from double to decimal here. ReturnTransId gets
                            // the order number in use, including one regenerated on retry.
                            this.ReturnPayValue = Convert.ToDecimal(_payValue);
                            this.ReturnTransId = this.G_TransId;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") || SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                            {
                                Common.Voice.AutoPayFailureVoice();
                            }
                            DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                            if (SysConfig.POSType != "A")
                            {
                                btnquery.Visible = true;
                            }
                            Paystatus = "False";
                            if (frTmp != null)
                            {
                                if (frTmp._Timer != null)
                                {
                                    frTmp._Timer.Dispose();
                                    frTmp._Timer = null;
                                }
                                frTmp.Dispose();
                                frTmp = null;
                            }
                            txtPayCode.SelectAll();
                            txtPayCode.Focus();
                        }
                    }
                    #endregion
                }
                else
                {
                    // Checks the config before any waiting form opens, and returns with focus on
                    // the card field so the cashier can rescan.
                    if (APICommonData.JFYKTConfig == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未获取到一卡通支付配置信息", "一卡通");
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                        return;
                    }
                    //支付动画窗体 
                    FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
                    {
                        Isdeal = true;
                        // Passes the amount as text from double.ToString(), so 12.5 is sent as
                        // "12.5" and not in the "N2" display form.
                        returnJFYKTPayMaster returnJFYKTPay = JFYKTPayBLL.JFYKTConsumeDo(G_TransId, strPayCode, _payValue.ToString());

                        // A returned type of "1" is the only success. The log masks the card code
                        // with MaskCardNo and keeps only its last four characters.
                        if (returnJFYKTPay != null && string.Compare(returnJFYKTPay.type, "1", true) == 0)
                        {
                            second = 1;
                            PaySuccess = true;
                            strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", G_TransId);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},订单号:{2},消费卡信息:{3}", lblTitle.Text, _payValue.ToString(), G_TransId, MaskCardNo(strPayCode)));
                        }
                        else if (returnJFYKTPay != null && string.Compare(returnJFYKTPay.type, "3", true) == 0)
                        {
                            DateTime dtNowDateTime = DateTime.Now;
                            DateTime dtOverTime = dtNowDateTime.AddSeconds(60);
                            while (DateTime.Now <= dtOverTime)
                            {
                            }
                        }
                        else
                        {
                            // Covers a null reply and every type other than "1" and "3". For a
                            // null reply, the type and message are logged as empty strings.
                            Isdeal = true;
                            PaySuccess = false;
                            string strTypeID = returnJFYKTPay != null ? returnJFYKTPay.type : string.Empty;
                            string strMessage = returnJFYKTPay != null ? returnJFYKTPay.message : string.Empty;
                            Log.SaveLogOnlinePay(string.Format("一卡通支付失败,错误码:{0},错误描述:{1},订单号:{2},支付金额:{3}", strTypeID,
                                                    strMessage, G_TransId, _payValue));
                            strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", strTypeID, strMessage);
                            Paystatus = "False";
                        }
                    }, 30, "正在飞速支付,请稍等...", false, true);
                    frmWaiting.StartPosition = FormStartPosition.CenterParent;
                    frmWaiting.ShowDialog();
                    string strFailtMsg = frmWaiting.Message;

                    // Unlike the SYKT path, this failure branch plays no voice prompt.
                    if (!string.IsNullOrEmpty(strFailtMsg))
                    {
                        if (SysConfig.POSType != "A")
                        {
                            btnquery.Visible = true;
                        }
                        DrasaRiaMessageBox.ShowMsg(strFailtMsg);
                        Paystatus = "False";
                        if (frmWaiting != null)
                        {
                            if (frmWaiting._Timer != null)
                            {
                                frmWaiting._Timer.Dispose();
                                frmWaiting._Timer = null;
                            }
                            frmWaiting.Dispose();
                            frmWaiting = null;
                        }
                        txtPayCode.SelectAll();
                        txtPayCode.Focus();
                    }
                    else
                    {
                        if (PaySuccess)
                        {
                            if (!isHit)
                            {
                                DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                            }

                            if (frmWaiting != null)
                            {
                                if (frmWaiting._Timer != null)
                                {
                                    frmWaiting._Timer.Dispose();
                                    frmWaiting._Timer = null;
                                }
                                frmWaiting.Dispose();
                                frmWaiting = null;
                            }
                            this.ReturnPayValue = Convert.ToDecimal(_payValue);
                            this.ReturnTransId = this.G_TransId;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINIData.PayOpenVoice.Equals("1") ||
                        SysConfig.GetInstance().SysINIData.PlayTipVoice.Equals("1"))
                            {
                                // The JFYKT failure uses YKTPayFailureVoice, where the SYKT path
                                // uses AutoPayFailureVoice, behind the same two config switches.
                                Common.Voice.YKTPayFailureVoice();
                            }
                            DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                            Paystatus = "False";
                            if (frmWaiting != null)
                            {
                                if (frmWaiting._Timer != null)
                                {
                                    frmWaiting._Timer.Dispose();
                                    frmWaiting._Timer = null;
                                }
                                frmWaiting.Dispose();
                                frmWaiting = null;
                            }
                            txtPayCode.SelectAll();
                            txtPayCode.Focus();
                        }
                    }
                }
            }
            else
            {
                // An empty or all-space card field stops here, before the amount is checked.
                DrasaRiaMessageBox.ShowMsg("一卡通卡号不允许为空.", "一卡通");
                return;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel follows the same SYKT split as the constructor, because each path has its own
            // cleanup: SYKT releases IsRAYKT, and the other path removes the offline file.
            if (string.Compare(CurrentPayCode, SysConfig.SYKTPayCode, true) == 0)
            {
                // When no attempt has started, the form closes without a prompt.
                if (!Isdeal)
                {
                    SysConfig.GetInstance().IsRAYKT = false;
                    this.Close();
                }
                else
                {
                    // After an attempt, closing needs a Yes from the cashier, and the exit is
                    // logged with staff name, pay title, order number and amount.
                    if (DialogResult.Yes == DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认"))
                    {
                        SysConfig.GetInstance().IsRAYKT = false;
                        Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));
                        this.Close();
                    }
                }
            }
            else
            {
                if (!Isdeal)
                {
                    // The offline order file is deleted only when no attempt was made. The
                    // confirmed-exit branch below leaves it in place.
                    ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                    this.Close();
                }
                else
                {
                    if (DialogResult.Yes == DrasaRiaMessageBox.ShowConfirmMsg("该订单未完成交易是否确认取消交易(确认:直接退出本次交易,*系统将不会保存该订单)", "确认"))
                    {
                        Log.SaveLogOnlinePay(string.Format("[{0}]直接退出了未完成的交易订单,支付方式:{1},订单号:{2},支付金额:{3}", StaffName, lblTitle.Text, G_TransId, txtPayValue.Text));
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Re-checks an SYKT order by sending SendConsume again with the current G_TransId and the
        /// constructor's dateTime, then polls the shared reply dictionary as btnPay_Click does. Any
        /// failure here reveals btncoerce.
        /// </summary>
        private void btnquery_Click(object sender, EventArgs e)
        {
            //获取弹框页面的支付金额
            string strPayText = txtPayValue.Text.Trim();
            //获取弹框页面的支付码
            string strPayCode = txtPayCode.Text.Trim();
            //订单查询
            #region PayOnlineJFYKT
            double _payValue = 0;
            if (!double.TryParse(strPayText, out _payValue) || _payValue <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "一卡通");
                return;
            }
            else
            {
                _payValue = double.Parse(strPayText);
            }

            #region 调用外部支付接口
            bool PaySuccess = false;
            string strPayMsg = string.Empty;
            int second = 3;
            //获取支付动画窗口
            //弹出动画 提示“支付中，请稍等...”
            FrmWaiting frTmp = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                Isdeal = true;
                // Because the order number is not regenerated, the device receives the same order
                // id as the attempt being checked.
                if (SKYKTSerialPortBLL.SendConsume(intTerNo, 0, G_TransId, strPayCode, _payValue, dateTime))
                {
                    //自动查询支付结果
                    DateTime dtNowDateTime = DateTime.Now;
                    DateTime dtOverTime = dtNowDateTime.AddSeconds(60);
                    while (DateTime.Now <= dtOverTime)
                    {
                        //处理返回值
                        Dictionary<string, string> dictReturn = new Dictionary<string, string>();
                        dictReturn = SKYKTPayBLL.dictReturen;
                        string scode = dictReturn != null && dictReturn.ContainsKey("code") ? dictReturn["code"].ToString() : string.Empty;
                        string result = dictReturn != null && dictReturn.ContainsKey("Data") ? dictReturn["Data"].ToString() : string.Empty;
                        string state = dictReturn != null && dictReturn.ContainsKey("orderState") ? dictReturn["orderState"].ToString() : string.Empty;
                        string resultMessage = dictReturn != null && dictReturn.ContainsKey("orderMsg") ? dictReturn["orderMsg"].ToString() : string.Empty;
                        if (dictReturn != null && dictReturn.Count > 0 && string.Compare(scode, "999996", true) == 0 && string.Compare(state, "0", true) == 0)
                        {
                            SysConfig.GetInstance().IsRAYKT = false;
                            SKYKTPayBLL.dictReturen.Clear();
                            second = 1;
                            PaySuccess = true;
                            strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", G_TransId);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付成功,支付金额:{1},订单号:{2},消费卡信息:{3}", lblTitle.Text, _payValue.ToString(), G_TransId, result));
                            break;
                        }
                        else if (dictReturn != null && dictReturn.Count > 0 && string.Compare(scode, "999996", true) == 0 && state != null && DataParse.GetDecimal(state) >= 1 && DataParse.GetDecimal(state) <= 10)
                        {
                            SKYKTPayBLL.dictReturen.Clear();
                            Isdeal = true;
                            PaySuccess = false;
                            strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", state, resultMessage);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},订单号:{2},错误码:{3},错误描述:{4}", lblTitle.Text, _payValue.ToString(), G_TransId, state, resultMessage));
                            break;
                        }
                        else if (dictReturn != null && dictReturn.Count > 0 && string.Compare(scode, "999996", true) == 0 && (DataParse.GetDecimal(state) == 12 || DataParse.GetDecimal(state) == 20))
                        {
                            Isdeal = true;
                            SKYKTPayBLL.dictReturen.Clear();
                            PaySuccess = false;
                            strPayMsg = string.Format("支付失败,错误码:[{0}],错误描述:[{1}]", state, resultMessage);
                            Log.SaveLogOnlinePay(string.Format("[{0}]支付失败,支付金额:{1},订单号:{2},错误码:{3},错误描述:{4}", lblTitle.Text, _payValue.ToString(), G_TransId, state, resultMessage));
                            txtPayCode.SelectAll();
                            txtPayCode.Focus();
                            Paystatus = "False";
                            break;
                        }
                    }



                }
                else
                {
                    // If sending fails, strPayMsg carries the send error and PaySuccess stays
                    // false, so the message shows and btncoerce appears.
                    Isdeal = true;
                    Log.SaveLogOnlinePay(string.Format("一卡通发送Socket消费指令失败"));
                    strPayMsg = string.Format("一卡通发送Socket消费指令失败");
                }
            }, 30, "正在飞速查询,请稍等...", false, true);
            frTmp.StartPosition = FormStartPosition.CenterParent;
            frTmp.ShowDialog(this);

            string strFailtMsg = frTmp.Message;

            //在线支付必须付款成功才可以完成订单，这里需要在服务返回支付结果失败时支持继续完成订单的功能

            if (!string.IsNullOrEmpty(strFailtMsg))
            {
                // Any failed or unconfirmed query makes the force-complete button visible. That is
                // the only place it is revealed.
                DrasaRiaMessageBox.ShowMsg(strFailtMsg);
                btncoerce.Visible = true;
            }
            else
            {
                if (PaySuccess)
                {
                    if (!isHit)
                    {
                        DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    }
                    this.ReturnPayValue = Convert.ToDecimal(_payValue);
                    this.ReturnTransId = this.G_TransId;
                    // Closes the dialog with the amount and order number, just as a successful
                    // btnPay_Click does.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
                    btncoerce.Visible = true;
                }
            }
            #endregion
            #endregion
            //订单查询
        }
        /// <summary>
        /// 强制完成订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            // A staff member without PayEnforce must pass GetStaffRule for Authorize.PayEnforce.
            // If that fails, nothing is recorded.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce)
            {
                if (!GetStaffRule(Authorize.PayEnforce, StaffCode))
                {
                    return;
                }
            }
            // The remark typed in FrmPayRemark is stored in Define1 and also appended to
            // PayRemark.
            FrmPayRemark frmPayRemark = new FrmPayRemark();
            frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
            frmPayRemark.ShowDialog();
            if (frmPayRemark.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL mobilePayTransBLL = new MobilePayTransBLL();
                MobilePayTransMaster mobilePayTransMaster = new MobilePayTransMaster();
                mobilePayTransMaster.Id = G_TransId;//使用订单号，保证一笔订单，如果是第2、3次支付情况会存在插入失败返回主键冲突问题。。。
                mobilePayTransMaster.StoreId = StoreId;
                mobilePayTransMaster.POSId = POSId;
                mobilePayTransMaster.TransId = G_TransId;
                // The amount comes from the disabled display box, so it is the value the form was
                // opened with.
                mobilePayTransMaster.sellAmount = DataParse.GetDecimal(txtPayValue.Text.Trim());
                mobilePayTransMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                // The record is written with PayStatus "1", and G_TransId fills Id, TransId and
                // AliWXTransId.
                mobilePayTransMaster.PayStatus = "1";
                mobilePayTransMaster.AliWXTransId = G_TransId;
                mobilePayTransMaster.Define1 = frmPayRemark.strPayRemark;
                ResultModel<string> result = mobilePayTransBLL.Add(mobilePayTransMaster);
                // The form closes only when Add reports success. A failed insert, such as a
                // repeated Id, leaves the dialog open with nothing logged.
                if (result != null && result.IsSuccess)
                {
                    Log.SaveLogOnlinePay(string.Format("[{0}]强制完成订单支付,支付金额:{1},订单号:{2}", this.lblTitle.Text,
                    mobilePayTransMaster.sellAmount, G_TransId));
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    PayRemark = "订单强制完成," + mobilePayTransMaster.Define1;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// Focuses the card field, skins the text-box frames and buttons with images when each path
        /// resolves, and then pays at once if the card field already holds text.
        /// </summary>
        private void FrmSocketYKT_Shown(object sender, EventArgs e)
        {
            txtPayCode.Focus();
            #region 初始化界面背景色和按键资料
            string strImagePath = "";
            // Each image is applied only when GetFilePath returns a non-empty path. Otherwise the
            // control keeps its designer look.
            strImagePath = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(strImagePath);
                this.picTextBox2.BackgroundImage = Image.FromFile(strImagePath);
                this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }
            strImagePath = Utils.GetFilePath("icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                this.btnPay.FlatAppearance.BorderSize = 0;
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = Image.FromFile(strImagePath);
            }
            //找到对应路径下的图片
            strImagePath = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnquery.BackgroundImage = Image.FromFile(strImagePath);
            }
            strImagePath = Utils.GetFilePath("icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                this.btncoerce.FlatAppearance.BorderSize = 0;
                this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncoerce.BackgroundImage = Image.FromFile(strImagePath);
            }
            strImagePath = Utils.GetFilePath("icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(strImagePath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(strImagePath);
            }
            #endregion
            #region 一卡通扫描模式 自动触发支付   
            // If a code is already present when the form appears, payment starts without a click,
            // the same as pressing F1.
            if (!string.IsNullOrEmpty(txtPayCode.Text.Trim()))
            {
                btnPay.PerformClick();
            }
            #endregion
        }
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by Enter or a card reader. It triggers
            // payment, and Handled stops the key from reaching the text box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                btnPay.PerformClick();
                e.Handled = true;
            }
        }
    }
}
