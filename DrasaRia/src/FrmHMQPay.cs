/*
 * Runs a scan-to-pay dialog against the HMQ payment service. The constructor fixes the amount and
 * order id; on the "A" POS type it also pre-fills the scanned code and loads main-screen settings,
 * so Shown styles the buttons and then clicks Pay by itself. btnPay_Click sorts the code into a
 * channel, calls HMQPayBLL inside a FrmWaiting dialog and turns the response code into a message,
 * closing with DialogResult.OK on success. When the outcome is unclear, the order query re-checks
 * the same OrdId, and after that the force-complete button records the payment locally once a
 * permission check passes and a remark is entered. Callers read ReturnPayValue, ReturnTransId and
 * PayRemark after an OK result.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.HMQBLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Device;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DrasaRia.TLog;
using DrasaRia.Pay;
using System.Net.NetworkInformation;
using DrasaRia.ResultModel;

namespace DrasaRia
{
    public partial class FrmHMQPay : BaseForm
    {
        /// <summary>
        /// 总输出主屏
        /// </summary>
        public MainScreenMaster mainobj;


        /// <summary>
        /// 订单号
        /// </summary>
        private string G_TransId { get; set; }
        /// <summary>
        /// 支付备注
        /// </summary>
        public string PayRemark { get; set; }

        /// <summary>
        /// 实际消费金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 支付流水号
        /// </summary>
        public string ReturnTransId { get; set; }


        /// <summary>
        /// 支付ID
        /// </summary>
        public string OrdId { get; set; }
        /// <summary>
        /// Channel code sent with the payment: "0", "1" or "3", set by btnPay_Click from the code's
        /// prefix and length. It starts empty, and a code that matches no rule keeps whatever an
        /// earlier attempt stored.
        /// </summary>
        public string strPayTypeCode = string.Empty;
        /// <summary>
        /// TransId seeds both G_TransId, which stays fixed for logging and the local record, and
        /// OrdId, which the pay path may replace with a new GUID id before a retry.
        /// </summary>
        public FrmHMQPay(string payCode, decimal payValue, string TransId)
        {
            InitializeComponent();


            // The amount is shown read-only in "N2" form, so 1234.5 shows as "1,234.50". The
            // parsing in btnPay_Click and DataParse.GetDecimal work from this formatted text.
            this.txtPayValue.Enabled = false;
            this.txtPayValue.Text = payValue.ToString("N2");
            this.G_TransId = TransId;

            this.OrdId = TransId;
            // Only on the "A" POS type is the passed code put in the box. Shown then finds it
            // non-empty and starts payment at once. On other types the cashier has to scan or type
            // the code.
            if (SysConfig.POSType == "A")
            {
                this.txtPayCode.Text = payCode;

                //查询广告
                mainobj = new MainScreenMaster();
                // mainobj holds the main-screen settings that Voice checks. On other POS types it
                // stays null, so no sound is played.
                mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();

            }
        }

        public static uint SND_ASYNC = 0X0001;

        public static uint SND_FILENAME = 0X00020000;

        /// <summary>
        /// Windows MCI command interface. Voice uses it to close, open and play the success sound
        /// by command strings.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        [DllImport("Kernel32", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);


        #region 支付

        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {

            // This only checks that some network interface is up. It does not prove the payment
            // service can be reached.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }

            var strPayValue = this.txtPayValue.Text.Trim();
            var strPayCode = this.txtPayCode.Text.Trim();

            // An empty code falls through to the final else and shows a message. Nothing is sent.
            if (!string.IsNullOrEmpty(strPayCode))
            {
                decimal decPayValue = 0;
                if (!decimal.TryParse(strPayValue, out decPayValue))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // Rounds to two decimals before the amount is sent as a string, so 12.345 goes out
                // as "12.34" (banker's rounding by default).
                decPayValue = Math.Round(decPayValue, 2);

                // Codes shorter than 16 characters are refused and the box is cleared for a
                // rescan. The designer caps input at 30 characters.
                if (strPayCode.Length < 16)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    return;
                }

                #region 判断条码是支付宝还是微信

                // Channel rules: prefixes 10–15 with exactly 18 characters give "0", for example
                // "134567890123456789"; prefixes 25–30 with 16 to 24 characters give "1"; any
                // other prefix with at least 16 characters gives "3". Code "10" plus 20 digits
                // matches no rule.
                string strPrefx = strPayCode.Substring(0, 2);
                if (strPrefx == "10" || strPrefx == "11" || strPrefx == "12" || strPrefx == "13" || strPrefx == "14" || strPrefx == "15")
                {
                    if (strPayCode.Length == 18)
                    {
                        strPayTypeCode = "0"; //微信
                    }
                }
                else if (strPrefx == "25" || strPrefx == "26" || strPrefx == "27" || strPrefx == "28" || strPrefx == "29" || strPrefx == "30")
                {
                    if (strPayCode.Length >= 16 && strPayCode.Length <= 24)
                    {
                        strPayTypeCode = "1"; //支付宝
                    }
                }
                else
                {
                    //凭证类的
                    if (strPayCode.Length >= 16)
                    {
                        strPayTypeCode = "3"; //付款码
                    }
                }
                #endregion

                // The waiting dialog's delegate writes these locals. The code after ShowDialog
                // reads them to choose the message and the result.
                bool PaySuccess = false;
                string strPayMsg = string.Empty;
                string strPayTransId = string.Empty;

                // Passed along with the final message: 3 by default, dropped to 1 on success.
                int second = 3;
                ReturnOrderMaster responseDataMaster = new ReturnOrderMaster();

                FrmWaiting fwaiting = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    //支付
                    responseDataMaster = HMQPayBLL.HMQreverseScan(OrdId, decPayValue.ToString(), txtPayCode.Text.Trim(), strPayTypeCode);

                    #region 消费成功
                    // Success needs both the HMQ0000 result code, compared without case against
                    // the enum name, and a trade_state equal to HMQ_Bus_Code1. A HMQ0000 with any
                    // other trade_state is handled further down as a failed trade.
                    if (responseDataMaster != null && responseDataMaster.code != null && String.Compare(responseDataMaster.code, HMQCode.HMQ0000.ToString(), true) == 0 && String.Compare(responseDataMaster.trade_state, HMQTradeCode.HMQ_Bus_Code1, true) == 0)
                    {
                        second = 1;
                        PaySuccess = true;
                        strPayTransId = responseDataMaster.trade_id.ToString();
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付流水号:{0}.", strPayTransId);
                        Log.SaveLogOnlinePay(string.Format("好码齐支付成功,支付金额:{0},支付渠道:{1},订单号:{2},支付流水号:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                        return;
                    }
                    #endregion

                    #region 商户不存在
                    // HMQ0012 and HMQ0004 keep the current OrdId and the entered code. The cashier
                    // only sees the reason in the message.
                    if (responseDataMaster != null && responseDataMaster.code != null && String.Compare(responseDataMaster.code, HMQCode.HMQ0012.ToString(), true) == 0)
                    {
                        Log.SaveLogOnlinePay(string.Format("好码齐支付失败,商户APPID有误,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, responseDataMaster.code));
                        strPayMsg = "支付失败,商户APPID有误,请检查APPID是否正确";
                        return;

                    }
                    #endregion

                    #region 功能未开通
                    if (responseDataMaster != null && responseDataMaster.code != null && String.Compare(responseDataMaster.code, HMQCode.HMQ0004.ToString(), true) == 0)
                    {
                        Log.SaveLogOnlinePay(string.Format("好码齐支付失败,功能未开通,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, responseDataMaster.code));
                        strPayMsg = "支付失败,功能未开通";
                        return;

                    }
                    #endregion

                    #region 支付异常
                    // After HMQ0007 a new GUID-based OrdId is made, so the next attempt goes out
                    // as a new order and not as a repeat of the one that raised the error. The
                    // code box is cleared for a rescan.
                    if (responseDataMaster != null && responseDataMaster.code != null && String.Compare(responseDataMaster.code, HMQCode.HMQ0007.ToString(), true) == 0)
                    {
                        Log.SaveLogOnlinePay(string.Format("好码齐支付失败,支付异常,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, responseDataMaster.code));
                        strPayMsg = "支付异常,请重新支付";
                        this.OrdId = DrasaRia.Common.Utils.GuidToStringID();

                        this.txtPayCode.Text = string.Empty;
                        this.txtPayCode.Focus();

                        return;
                    }
                    #endregion

                    #region 未知的异常，那么支付失败了
                    // A result code with no trade_state counts as a plain failure. OrdId and the
                    // entered code are left as they are.
                    if (responseDataMaster != null && responseDataMaster.code != null && responseDataMaster.trade_state == null)
                    {
                        strPayMsg = "支付失败";

                        Log.SaveLogOnlinePay(string.Format("好码齐支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, responseDataMaster.code));
                        return;
                    }
                    #endregion


                    // HMQ0000 with a trade_state other than HMQ_Bus_Code1 means the request was
                    // accepted but the trade did not complete. Like HMQ0007, it gets a new OrdId
                    // before the next scan.
                    if (responseDataMaster != null && responseDataMaster.code != null && String.Compare(responseDataMaster.code, HMQCode.HMQ0000.ToString(), true) == 0 && String.Compare(responseDataMaster.trade_state, HMQTradeCode.HMQ_Bus_Code1, true) != 0)
                    {
                        Log.SaveLogOnlinePay(string.Format("好码齐支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, responseDataMaster.code + "," + responseDataMaster.trade_state));
                        strPayMsg = "交易失败,请重新支付";

                        this.OrdId = DrasaRia.Common.Utils.GuidToStringID();
                        this.txtPayCode.Text = string.Empty;
                        this.txtPayCode.Focus();

                        return;
                    }
                    else
                    {
                        Log.SaveLogOnlinePay(string.Format("好码齐支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", decPayValue.ToString(), strPayTypeCode, G_TransId, responseDataMaster.code));
                        strPayMsg = "交易失败";
                        return;
                    }


                }, 60, "正在飞速支付,请稍等...", false, true)
                {
                    StartPosition = FormStartPosition.CenterParent
                };

                // Runs the payment delegate modally. The success and failure branches below only
                // run once it closes.
                fwaiting.ShowDialog(this);

                var messagebackinfo = fwaiting.Message;
                if (!string.IsNullOrEmpty(messagebackinfo))
                {
                    //付款码支付端显示（主收银端不显示）
                    if (SysConfig.POSType != "A")
                    {
                        this.btnquery.Visible = true;
                    }

                    // A non-empty Message skips the normal result handling, so PaySuccess and
                    // strPayMsg are ignored even if the delegate set them.
                    DrasaRiaMessageBox.ShowMsg(messagebackinfo);

                    // A non-empty Message from the waiting dialog (a timeout or an error) leaves
                    // the outcome unknown, so OrdId stays the id of the request that may have been
                    // charged: the order query and force-completion then use that id.
                    this.txtPayCode.Text = string.Empty;
                    this.txtPayCode.Focus();
                    return;
                }
                // Reached when the delegate finished without a Message. strPayMsg holds either the
                // success text with the trade id or the failure reason.
                DrasaRiaMessageBox.ShowMsg(strPayMsg, second);

                //支付成功--播放提示音
                if (PaySuccess && SysConfig.POSType == "A")
                {
                    // Success sound for the "A" POS type. Voice also needs mainobj's Voice flag
                    // and a non-empty Video value.
                    string strAudioPath = DrasaRia.Common.Utils.GetFilePath("icon/Audio/PaySuccess.mp3");
                    this.Voice(strAudioPath);
                }
                if (PaySuccess)
                {
                    this.ReturnPayValue = decPayValue;
                    this.ReturnTransId = strPayTransId;
                    // Setting DialogResult on a modal form closes it. The caller then reads
                    // ReturnPayValue and ReturnTransId.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    if (SysConfig.POSType != "A")
                    {
                        // On a failure outside the "A" POS type the order query is offered, so the
                        // outcome of the current OrdId can be checked on the payment service.
                        this.btnquery.Visible = true;
                    }
                }

            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空.", "扫码支付");
            }
        }

 

        #endregion

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 查询订单
        /// <summary>
        /// 通过好码齐支付平台查询订单信息
        /// 查询成功后，会自动关闭收款窗口，犹如扫码支付一样。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {

            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }

            var strPayMsg = string.Empty;
            var query = false;
            ReturnOrderMaster responseDataMaster = new ReturnOrderMaster();
            var p = new FrmWaiting(delegate (object obj, EventArgs args)
            {

                // Queries with the current OrdId. After a HMQ0007 or failed-trade reply that is
                // the fresh id, not the one that was charged.
                responseDataMaster = HMQPayBLL.HMQrefresh(OrdId);
                // The same test as a successful payment: code HMQ0000 plus trade_state
                // HMQ_Bus_Code1.
                if (responseDataMaster != null && responseDataMaster.code != null && String.Compare(responseDataMaster.code, HMQCode.HMQ0000.ToString(), true) == 0 && String.Compare(responseDataMaster.trade_state, HMQTradeCode.HMQ_Bus_Code1, true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("好码齐通过订单查询完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", this.txtPayValue.Text.Trim(), strPayTypeCode, OrdId, this.txtPayCode.Text.Trim()));
                    query = true;
                    return;
                }

                query = false;
                strPayMsg = "无订单支付信息,请确认该订单是否已支付";
                return;
            }, 60, "正在查询订单信息,请稍等...", true, true)
            { StartPosition = FormStartPosition.CenterScreen };

            p.ShowDialog(this);
            // Both a dialog Message and a "no payment found" reply reveal force-complete as the
            // next step.
            if (!string.IsNullOrEmpty(p.Message))
            {
                DrasaRiaMessageBox.ShowMsg(p.Message);
                this.btncoerce.Visible = true;
                return;
            }

            if (query)
            {
                // The amount comes back from the "N2" text, so "1,234.50" must parse back to
                // 1234.50 through DataParse.GetDecimal.
                ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                ReturnTransId = responseDataMaster.trade_id.ToString();
                DialogResult = DialogResult.OK;
                return;
            }
            DrasaRiaMessageBox.ShowMsg(strPayMsg);
            this.btncoerce.Visible = true;


        }
        #endregion

        #region 强制完成
        /// <summary>
        /// 强制完成订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            //强制完成订单权限
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce)
            {
                //判断其他店员是否有强制完成订单权限
                if (!GetStaffRule(Authorize.PayEnforce, StaffCode)) //根据设置
                {
                    return;
                }
            }

            FrmPayRemark paymodel = new FrmPayRemark();
            paymodel.StartPosition = FormStartPosition.CenterScreen;
            // The remark dialog's OK result is the confirmation. Any other result leaves the form
            // open and records nothing.
            paymodel.ShowDialog();
            //强制完成订单备注信息
            if (paymodel.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL bll = new MobilePayTransBLL();
                MobilePayTransMaster saleMaster = new MobilePayTransMaster();
                // Id takes the current OrdId. TransId and AliWXTransId both take the original
                // G_TransId. PayStatus "1" and the remark in Define1 make up the local record.
                saleMaster.Id = this.OrdId;
                saleMaster.StoreId = StoreId;
                saleMaster.POSId = POSId;
                saleMaster.TransId = this.G_TransId;
                saleMaster.sellAmount = DrasaRia.TData.DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                saleMaster.PayCode = txtPayCode.Text.Trim();
                saleMaster.CreatedTime = DrasaRia.SysConfig.CurrentDateTimeString;
                saleMaster.PayStatus = "1";
                saleMaster.AliWXTransId = this.G_TransId;
                saleMaster.Define1 = paymodel.strPayRemark;
                ResultModel<string> r = bll.Add(saleMaster);
                // The form closes with OK only when the local record was added. PayRemark starts
                // with a fixed prefix followed by the entered remark.
                if (r != null && r.IsSuccess)
                {
                    Log.SaveLogOnlinePay(string.Format("好码齐强制完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", saleMaster.sellAmount, strPayTypeCode, OrdId, this.txtPayCode.Text.Trim()));
                    ReturnPayValue = DrasaRia.TData.DataParse.GetDecimal(this.txtPayValue.Text.Trim());
                    PayRemark = "订单强制完成," + saleMaster.Define1;
                    DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion

        private void FrmHMQPay_Shown(object sender, EventArgs e)
        {

            // Each image is applied only when GetFilePath returns a non-empty path. Otherwise the
            // button keeps the look set in the designer.
            var icondir = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            if (!string.IsNullOrEmpty(icondir))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(icondir);
                this.picTextBox2.BackgroundImage = Image.FromFile(icondir);
                this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }
            //支付
            icondir = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(icondir))
            {
                this.btnPay.FlatAppearance.BorderSize = 0;
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = Image.FromFile(icondir);
            }
            //订单查询
            icondir = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(icondir))
            {
                this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnquery.BackgroundImage = Image.FromFile(icondir);
            }
            //强制完成
            icondir = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(icondir))
            {
                this.btncoerce.FlatAppearance.BorderSize = 0;
                this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncoerce.BackgroundImage = Image.FromFile(icondir);
            }
            //取消
            icondir = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(icondir))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(icondir);
            }

            //如果实际付款二维码不为空，则执行自动扣款。
            if (!string.IsNullOrEmpty(this.txtPayCode.Text.Trim()))
            {
                // The auto-pay step. It runs after the form is visible, so the waiting dialog and
                // message boxes have a shown owner.
                this.btnPay.PerformClick();
            }
        }

        #region 回车光标触发确认支付
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. Pay runs and Handled stops further handling of the key in the
            // text box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.btnPay.PerformClick();
                e.Handled = true;
            }

        }
        #endregion
        #region 声音播放

        /// <summary>
        /// 播放支付提示音
        /// </summary>
        /// <param name="Vopath">声音文件路径</param>
        private void Voice(string Vopath)
        {
            if (mainobj != null && mainobj.Voice == true)
            {
                if (!string.IsNullOrEmpty(mainobj.Video.ToString()) && Vopath != null && !string.IsNullOrEmpty(Vopath.ToString()))
                {
                    // "close all" frees any earlier "song" alias first, so the open command can
                    // reuse that alias on every success.
                    mciSendString("close all", null, 0, 0);
                    mciSendString(("open " + Vopath + " alias song"), null, 0, 0);
                    mciSendString(("play song"), null, 0, 0);
                }
            }

        }
        #endregion
        #region 面板拖拽
        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // 0xA1 is WM_NCLBUTTONDOWN and 0x2 is HTCAPTION. Windows treats the press as a click
            // on a title bar, so the borderless form can be dragged by this panel.
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }
        #endregion
    }
}
