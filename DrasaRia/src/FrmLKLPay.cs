/*
 * Shows a borderless dialog that takes a fixed amount and a scanned payment code, and charges it
 * through the Lakala terminal calls in DllAdapter. The pay handler sorts the code into a WECHAT or
 * ALIPAY channel and runs the consume call inside a FrmWaiting dialog. It then reacts to the
 * return code: it polls the order status for up to one minute on timeout-type codes, and settles
 * and signs in again on some failures. The fields TransNo and batchNo are shared between the pay
 * handler and the order query handler, so a query can only follow an earlier pay attempt. When the
 * query also fails, a forced completion records the payment locally once a staff member with the
 * right permission enters a remark. Success sets ReturnPayValue, ReturnTransId and LklRemark and
 * closes the dialog with DialogResult.OK.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmLKLPay : BaseForm
    {
        /// <summary>
        /// Win32 MCI entry point, used by Voice to open and play an audio file.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);
        [DllImport("Kernel32", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(String path, StringBuilder shortPath, int shortPathLength);
         /// <summary>
         /// Capacity of each StringBuilder handed to DllAdapter to receive a JSON reply.
         /// </summary>
         private readonly int bufSize = 2048;
      
        /// <summary>
        /// Order id given by the caller. It is sent with the consume call, logged, and reused as
        /// the id, TransId and AliWXTransId of a forced-completion record.
        /// </summary>
        private string G_TransId
        {
            get;
            set;
        }

        /// <summary>
        /// Remark sent with the consume call. Forced completion replaces it with a prefixed remark,
        /// so the caller can read it back.
        /// </summary>
        public string PayRemark
        {
            get;
            set;
        }

        /// <summary>
        /// Amount the caller reads after DialogResult.OK. It is set by pay success, a successful
        /// query and forced completion.
        /// </summary>
        public decimal ReturnPayValue
        {
            get;
            set;
        }

        /// <summary>
        /// Terminal reference number returned to the caller. Forced completion does not set it.
        /// </summary>
        public string ReturnTransId
        {
            get;
            set;
        }

        /// <summary>
        /// Holds "TransNo,batchNo" after a successful pay or query, for example "000042,000003".
        /// </summary>
        public string LklRemark;

        //声明引用播放声音的API函数
        public static uint SND_ASYNC = 0x0001;
        public static uint SND_FILENAME = 0x00020000;

        /// <summary>
        /// Main screen settings that Voice checks before playing the success sound. They are loaded
        /// only for POS type "A".
        /// </summary>
        public DrasaRia.SysManage.Entity.MainScreenMaster mainobj;  //播放声音

        /// <summary>
        /// The caller fixes the amount. On POS type "A" it also passes the scanned code, which
        /// FrmLKLPay_Shown then pays automatically.
        /// </summary>
        public FrmLKLPay(string payCode, decimal payValue, string TransId)
        {
            InitializeComponent();

            // The amount box is read-only, so btnPay_Click, btnquery_Click and btncoerce_Click all
            // parse the amount back from this text.
            txtPayValue.Enabled = false;

            // N2 adds group separators and two decimals in the current culture, so 1234.5 shows as
            // "1,234.50", which decimal.TryParse later reads back as 1234.50.
            txtPayValue.Text = payValue.ToString("N2");
            this.G_TransId = TransId;

            // Only POS type "A" pre-fills the pay code. Other types leave the box empty for the
            // user to scan or type.
            if (SysConfig.POSType == "A")
            {
                txtPayCode.Text = payCode;
                mainobj = new DrasaRia.SysManage.Entity.MainScreenMaster();
                // Replaces the empty instance created on the line above with the stored main
                // screen model.
                mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
            }
        }

        //自定义外部变量
        public string strPayTypeCode = string.Empty;

        /// <summary>
        /// Six-digit, zero-padded terminal transaction number. btnquery_Click needs it to look the
        /// order up.
        /// </summary>
        public string TransNo = string.Empty;
        /// <summary>
        /// Six-digit, zero-padded batch number, paired with TransNo for order queries.
        /// </summary>
        public string batchNo = string.Empty;

        /// <summary>
        /// Reference number of the successful payment, copied into ReturnTransId.
        /// </summary>
        public string strPayTransId = string.Empty;
      
        private void FrmLKLPay_Shown(object sender, EventArgs e)
        {
            //输入框
            string strIconFileBG = Utils.GetFilePath(@"icon/SalesPic/mian_textbox.png");
            // Background images are applied only when GetFilePath returns a non-empty path.
            // Otherwise the designer look is kept.
            if (!string.IsNullOrEmpty(strIconFileBG))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(strIconFileBG);

                this.picTextBox2.BackgroundImage = Image.FromFile(strIconFileBG);
                this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }
            //确认支付
            string strIconFile = Utils.GetFilePath(@"icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(strIconFile))
            {
                this.btnPay.FlatAppearance.BorderSize = 0;
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = Image.FromFile(strIconFile);
            }
            //取消支付
            strIconFile = Utils.GetFilePath(@"icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(strIconFile))
            {
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(strIconFile);
            }
            //订单查询
            strIconFile = Utils.GetFilePath(@"icon/SalesPic/handover_button3.png");
            // The query button reuses the cancel button's image.
            if (!string.IsNullOrEmpty(strIconFile))
            {
                this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnquery.BackgroundImage = Image.FromFile(strIconFile);
            }
            //强制完成        
            strIconFile = Utils.GetFilePath(@"icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(strIconFile))
            {
                this.btncoerce.FlatAppearance.BorderSize = 0;
                this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncoerce.BackgroundImage = Image.FromFile(strIconFile);
            }

            //皮肤设置
            if (SysConfig.GetInstance().Skin == 2)
            {
                // The skin setting overrides the title colour from the designer: 2 gives brown, 3
                // gives blue, any other value gives green.
                this.panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#99562b");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else { this.panelTitle.BackColor = ColorTranslator.FromHtml("#569857"); }

            //如果付款二维码不为空  自动执行支付
            if (!string.IsNullOrEmpty(txtPayCode.Text.Trim()))
            {
                // Runs after images and skin are applied. In practice this fires only on POS type
                // "A", where the constructor pre-filled the code.
                btnPay.PerformClick();
            }
        }

        #region 事件

        private void btnCancel_Click(object sender, EventArgs e)
        {
                // Setting DialogResult on a modal form closes it, and the caller sees Cancel.
                DialogResult = DialogResult.Cancel;
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // Checked first, so nothing is parsed or sent while no network interface is up.
            if (NetworkInterface.GetIsNetworkAvailable() == false)
            {
                Common.DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }

            string payValueText = txtPayValue.Text.Trim();
            string paycode = txtPayCode.Text.Trim();
            if (!string.IsNullOrEmpty(paycode))
            {
                decimal payValue = 0;
                if (!decimal.TryParse(payValueText, out payValue))
                {
                    Common.DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // Rounding to two decimals keeps the cent conversion exact. For example, 12.345
                // becomes 12.34, which is 1234 cents.
                payValue = decimal.Round(payValue, 2);

                // Codes shorter than 16 characters are rejected and the box is cleared so the next
                // scan starts empty.
                if (paycode.Length < 16)
                {
                    Common.DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    this.txtPayCode.Text = "";
                    return;
                }
                //判断二维码的前两位的数字开头
                //微信付款:10-伍拾,11-壹佰,12-壹仟赊30,13-壹万赊300,14-壹拾万赊3000,15-壹佰万赊3万,必须18位 
                //支付宝付款:25-贰伍,26-贰陆,27-贰柒,28-贰捌,29-贰玖,30-叁拾,16到24位 
                string payTypeCode = paycode.Substring(0, 2);
                // strPayTypeCode is set only when both the prefix and the length match. For
                // example, an 18-character code starting "13" gives WECHAT. Any other prefix
                // leaves the previous value, initially empty, and the call still goes ahead with
                // it.
                if (payTypeCode == "10" || payTypeCode == "11" || payTypeCode == "12"
                    || payTypeCode == "13" || payTypeCode == "14" || payTypeCode == "15")
                { //微信18位
                    if (paycode.Length == 18)
                        this.strPayTypeCode = "WECHAT";
                }
                else if (payTypeCode == "25" || payTypeCode == "26" || payTypeCode == "27"
                    || payTypeCode == "28" || payTypeCode == "29" || payTypeCode == "30")
                { //支付宝16到24位
                    if (paycode.Length >= 16 || paycode.Length <= 24)
                        this.strPayTypeCode = "ALIPAY";
                }
                // These locals are written inside the FrmWaiting callback and read after
                // ShowDialog returns. second is 1 after success and stays 3 otherwise.
                bool PaySuccess = false;
                string strPayMsg = string.Empty;
                int second = 3;

                // Receives the JSON reply of the consume call.
                StringBuilder sb = new StringBuilder(bufSize);
                // Placeholder that is replaced by the parsed consume reply.
                OrderMaster oMaster = new OrderMaster();

                FrmWaiting f = new FrmWaiting((obj, args) =>
                {
                    //预下单金额 （1元=100）
                    int payMoney = Convert.ToInt32(payValue * 100);
                    // The amount goes to the terminal in cents as a string, so 12.34 is sent as
                    // "1234". The reply text is written into sb, and a return value of 0 means the
                    // payment succeeded.
                    uint executeValue = DllAdapter.TransCodeConsume(payMoney.ToString(), this.strPayTypeCode, txtPayCode.Text.Trim(), G_TransId, PayRemark, sb);

                    oMaster = new JsonFile<OrderMaster>().GetInstanceByStr(sb.ToString());

                    if (executeValue == 0)//支付期间直接点支付成功
                    {
                        second = 1;
                        PaySuccess = true;
                        this.strPayTransId = oMaster.refNo.ToString();
                        // Padding makes the numbers six digits wide, so a transNo of 42 becomes
                        // "000042". A null value becomes an empty string.
                        this.TransNo = oMaster.transNo != null ? oMaster.transNo.ToString().PadLeft(6, '0') : string.Empty;
                        this.batchNo = oMaster.batchNo != null ? oMaster.batchNo.ToString().PadLeft(6, '0') : string.Empty;

                        Log.SaveLogOnlinePay(string.Format("拉卡拉支付成功,支付金额:{0},支付渠道:{1},订单号:{2},支付流水号:{3}", payValue.ToString(),
                            this.strPayTypeCode, this.G_TransId, this.strPayTransId));
                        strPayMsg = string.Format("支付成功." + System.Environment.NewLine +
                            "支付流水号:{0}.", oMaster.refNo.ToString());
                    }
                    else if (executeValue == 10001)//交易超时
                    {
                        //1分钟
                        var startTime = DateTime.Now;
                        var overTime = startTime.AddMinutes(1);

                        //交易流水和批次号 （首次交易拿不到这个值）
                        this.TransNo = oMaster.transNo != null ? oMaster.transNo.ToString().PadLeft(6, '0') : string.Empty;
                        // These values come from the consume reply. The query loop below depends
                        // on them to identify the order.
                        this.batchNo = oMaster.batchNo != null ? oMaster.batchNo.ToString().PadLeft(6, '0') : string.Empty;

                        DateTime cTime = startTime;

                        int count = 1;
                        // Polls the order status until it succeeds or one minute has passed since
                        // startTime. The first query is sent at once.
                        while (DateTime.Now <= overTime)
                        {
                            TimeSpan ts1 = new TimeSpan(cTime.Ticks);
                            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
                            // From the second pass on, the loop keeps re-checking the clock until
                            // the seconds since the last query exceed 3. With the last query at
                            // 10:00:00.0, a check at 10:00:03.9 (3 s) is skipped and one at
                            // 10:00:04.0 (4 s) queries.
                            if (count >= 2)
                            {
                                TimeSpan ts = ts2.Subtract(ts1);
                                ts = ts.Duration();
                                if (ts.Seconds <= 3) continue;
                            }

                            StringBuilder sb2 = new StringBuilder(bufSize);

                            // Looks the order up by TransNo and batchNo with an empty third
                            // argument. A return value of 0 means the order is paid.
                            uint executeValue2 = DllAdapter.TransCodeQuery(this.TransNo, this.batchNo, string.Empty, sb2);
                            if (executeValue2 == 0)
                            {
                                second = 1; PaySuccess = true;

                                // The reference number reported comes from the query reply in sb2.
                                oMaster = new JsonFile<OrderMaster>().GetInstanceByStr(sb2.ToString()) ?? oMaster;
                                this.strPayTransId = oMaster.refNo.ToString();
                                Log.SaveLogOnlinePay(string.Format("拉卡拉支付成功,支付金额:{0},支付渠道:{1},订单号:{2},支付流水号:{3}", payValue.ToString(),
                                    this.strPayTypeCode, this.G_TransId, this.strPayTransId));
                                strPayMsg = string.Format("支付成功." + System.Environment.NewLine +
                                    "支付流水号:{0}.", oMaster.refNo.ToString());
                                break;
                            }//查询
                            // cTime is reset after every failed query so that the next query waits
                            // a further interval.
                            count++;
                            cTime = DateTime.Now;
                        }
                        // Only this timeout branch sets a message when polling ends without
                        // success.
                        if (!PaySuccess) strPayMsg = "交易超时";
                    }
                    else if (executeValue == 10214)
                    {
                        // Code 10214 is logged, and the user is told to reactivate the terminal.
                        strPayMsg = "终端尚未激活，请重新激活";
                        Log.SaveLogOnlinePay(string.Format("拉卡拉支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(),
                                   this.strPayTypeCode, this.G_TransId, executeValue.ToString()));
                    }
                    else if (executeValue == 20061)//已超过限定交易金额
                    {
                        // Code 20061 only sets a message and is not logged.
                        strPayMsg = "已超过限定交易金额";
                    }
                    else if (executeValue == 20005)//不承兑,请重新支付
                    {
                        strPayMsg = "(20005)不承兑,请重新支付";

                        Log.SaveLogOnlinePay(string.Format("拉卡拉支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(),
                                   this.strPayTypeCode, this.G_TransId, executeValue.ToString()));

                        DateTime time = DateTime.Now;
                        string strTime = time.ToString("HHmmss");
                        // Sets a new batch number from the current time of day, so 14:05:09 gives
                        // "140509", before settling and signing in again.
                        LKLPayBLL.SetCurrentBatchNo(!string.IsNullOrEmpty(strTime) && strTime.Length == 6 ?
                                                                     strTime : strTime.Substring(strTime.Length - 6, 6));
                        // Settle runs before sign-in. Both go through LKLPayBLL, so the next
                        // payment starts a fresh session.
                        LKLPayBLL.TransCodeSettle();
                        LKLPayBLL.SignIn();
                    }
                    else if (executeValue == 20093 || executeValue == 20058)//20093权限不够
                    {
                        strPayMsg = "交易失败,请重新支付";
                        Log.SaveLogOnlinePay(string.Format("拉卡拉支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(),
                             this.strPayTypeCode, this.G_TransId, executeValue.ToString()));
                        // Codes 20093 and 20058 also settle and sign in again, but keep the
                        // current batch number.
                        LKLPayBLL.TransCodeSettle();
                        LKLPayBLL.SignIn();
                    }
                    else if (executeValue == 20193)
                    {
                        strPayMsg = "不支持该支付方式";
                    }
                    else if (executeValue == 20192 || executeValue == 20257 || executeValue == 20258)
                    {
                        //1分钟
                        var startTime = DateTime.Now;
                        var overTime = startTime.AddMinutes(1);

                        //交易流水和批次号 （首次交易拿不到这个值）
                        this.TransNo = oMaster.transNo != null ? oMaster.transNo.ToString().PadLeft(6, '0') : string.Empty;
                        // Same polling as the 10001 branch, used for codes 20192, 20257 and 20258.
                        this.batchNo = oMaster.batchNo != null ? oMaster.batchNo.ToString().PadLeft(6, '0') : string.Empty;

                        DateTime cTime = startTime;
                        int count = 1;
                        while (DateTime.Now <= overTime)
                        {
                            TimeSpan ts1 = new TimeSpan(cTime.Ticks);
                            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
                            if (count >= 2)
                            {
                                TimeSpan ts = ts2.Subtract(ts1);
                                ts = ts.Duration();
                                if (ts.Seconds <= 3) continue;
                            }

                            StringBuilder sb4 = new StringBuilder(bufSize);

                            uint executeValue2 = DllAdapter.TransCodeQuery(this.TransNo, this.batchNo, string.Empty, sb4);
                            if (executeValue2 == 0)
                            {
                                second = 1; PaySuccess = true;
                                // In this branch the reference number comes from the original
                                // consume reply, because the query reply in sb4 is not parsed.
                                this.strPayTransId = oMaster.refNo.ToString();
                                strPayMsg = string.Format("支付成功." + System.Environment.NewLine +
                                    "支付流水号:{0}.", oMaster.refNo.ToString());

                                Log.SaveLogOnlinePay(string.Format("拉卡拉支付成功,支付金额:{0},支付渠道:{1},订单号:{2},支付流水号:{3}", payValue.ToString(),
                                                          this.strPayTypeCode, this.G_TransId, this.strPayTransId));
                                break;
                            }//查询
                            count++;
                            cTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        // Any other code is logged with its number and reported as a generic
                        // failure.
                        Log.SaveLogOnlinePay(string.Format("拉卡拉支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(),
                                    this.strPayTypeCode, this.G_TransId, executeValue.ToString()));
                        strPayMsg = "交易失败";
                    }
                }, 60, "正在飞速支付,请稍等...", display_load: false, enable_cameraai: true)
                {
                    // 设置窗体显示的位置为父窗体的中心
                    StartPosition = FormStartPosition.CenterParent
                };

                // ShowDialog blocks until the waiting form closes. A non-empty Message from it is
                // handled as a failure of its own, before the outcome of the callback is looked
                // at.
                f.ShowDialog(this); string errorMessage = f.Message; //提示消息

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    // After such a failure, POS types other than "A" get the order query button so
                    // the user can check whether the charge went through.
                    if (SysConfig.POSType != "A") this.btnquery.Visible = true;
                    Common.DrasaRiaMessageBox.ShowMsg(errorMessage);
                }
                else
                {
                    Common.DrasaRiaMessageBox.ShowMsg(strPayMsg, second);

                    if (PaySuccess)
                    {
                        if (SysConfig.POSType == "A")
                        {
                            //播放声音
                            string Se = Utils.GetFilePath(@"icon/Audio/PaySuccess.mp3");
                            // The success sound is played only on POS type "A", and only if Voice
                            // finds sound enabled.
                            this.Voice(Se);
                        }

                        // The outputs are set before DialogResult, because setting DialogResult
                        // closes the modal form and the caller reads them afterwards.
                        LklRemark = TransNo + "," + batchNo;
                        ReturnPayValue = payValue;
                        ReturnTransId = this.strPayTransId;
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        if (SysConfig.POSType != "A")
                        {
                            // A failed payment exposes the query button, except on POS type "A".
                            this.btnquery.Visible = true;
                        }
                    }
                }
            }
            else { Common.DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空.", "扫码支付"); }
        }

        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 播放声音方法
        /// </summary>
        /// <param name="Vopath">参数文件路径</param>
        private void Voice(string Vopath)
        {
            // Plays only when the main screen model exists, has Voice enabled and has a non-empty
            // Video value. Video is converted with ToString, so it must not be null.
            if (mainobj != null && mainobj.Voice == true)
            {
                if ((!string.IsNullOrEmpty(mainobj.Video.ToString()) && Vopath != null) && !string.IsNullOrEmpty(Vopath))
                {
                    // Closing every MCI device first lets the alias "song" be opened again on each
                    // call.
                    mciSendString("close all", null, 0, 0);
                    mciSendString("open \"" + Vopath + "\" alias song", null, 0, 0);

                    mciSendString("play song", null, 0, 0);
                }
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            //调用移动窗体
            ReleaseCapture();
            // Message 0x00A1 with 0x0002 is the non-client left-button-down on the caption, which
            // lets the borderless form be dragged by its title panel.
            SendMessage(this.Handle, 0x00A1, 0x0002, 0);
        }

        private void txtPayValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the amount box moves focus to the pay code box.
            if (e.KeyCode == Keys.Return)
            {
                txtPayCode.Focus();
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Checked before the query, in the same way as in btnPay_Click.
            if (NetworkInterface.GetIsNetworkAvailable() == false)
            {
                Common.DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询"); return;
            }
            string strPayMsg = string.Empty;
            bool query = false;

            StringBuilder sb = new StringBuilder(bufSize);
            FrmWaiting f = new FrmWaiting((obj, args) =>
            {
                // Uses TransNo and batchNo left by the last pay attempt. Only the success and
                // polling branches set them, so after other outcomes they keep earlier values,
                // initially empty.
                uint executeValue = DllAdapter.TransCodeQuery(this.TransNo, this.batchNo, string.Empty, sb);
                if (executeValue == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("拉卡拉通过订单查询完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", txtPayValue.Text.Trim(),
                            this.strPayTypeCode, this.G_TransId, this.txtPayCode.Text.Trim()));
                    // If the reply does not parse or has no refNo, the reference number becomes an
                    // empty string.
                    this.strPayTransId = new JsonFile<OrderMaster>().GetInstanceByStr(sb.ToString())?.refNo ?? string.Empty;
                    query = true;
                }
                else
                {
                    query = false;
                    strPayMsg = "无订单支付信息,请确认该订单是否已支付";
                }
            }, 60, "正在查询订单信息,请稍等...", display_load: true, enable_cameraai: true);

            // Unlike the pay dialog, this waiting form is centred on the screen and shows its
            // loading display.
            f.StartPosition = FormStartPosition.CenterScreen;
            // obj 被触发时的对象 args 触发后所需的参数集合 
            f.ShowDialog(this); string errorMessage = f.Message; //提示消息

            if (!string.IsNullOrEmpty(errorMessage))
            {
                Common.DrasaRiaMessageBox.ShowMsg(errorMessage);
                // A failed or errored query is what reveals the forced-completion button.
                this.btncoerce.Visible = true;  //显示强制完成按钮
            }
            else
            {
                // A successful query closes the dialog with OK, just like a direct payment.
                if (query)
                {
                    // The amount is taken again from the text box, which the user cannot edit.
                    // ReturnTransId is the reference number from the query reply.
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    this.LklRemark = TransNo + "," + batchNo;
                    ReturnTransId = this.strPayTransId;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    Common.DrasaRiaMessageBox.ShowMsg(strPayMsg);
                    this.btncoerce.Visible = true;  //显示强制完成按钮
                }
            }
        }

        /// <summary>
        /// 强制完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncoerce_Click(object sender, EventArgs e)
        {
            //权限
            if (SysConfig.GetInstance().G_LoginStaff.PayEnforce == false)
            {
                //验证职位是否有权限
                if (GetStaffRule(Authorize.PayEnforce, StaffCode) == false)
                {
                    return;
                }
            }
            // Forced completion goes ahead only if the remark dialog returns OK. Its remark is
            // stored in Define1.
            FrmPayRemark frm = new FrmPayRemark();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL mbll = new MobilePayTransBLL();
                var mEntity = new DrasaRia.ItemManage.Entity.MobilePayTransMaster();
                // The record reuses the order id for Id, TransId and AliWXTransId, and takes the
                // amount and code from the text boxes.
                mEntity.Id = this.G_TransId;
                mEntity.StoreId = StoreId;
                mEntity.POSId = POSId;
                mEntity.TransId = G_TransId;
                mEntity.sellAmount = DataParse.GetDecimal(txtPayValue.Text.Trim());
                mEntity.PayCode = txtPayCode.Text.Trim();
                mEntity.CreatedTime = SysConfig.CurrentDateTimeString;
                mEntity.PayStatus = "1"; //支付状态
                mEntity.AliWXTransId = this.G_TransId; //原始支付流水号
                mEntity.Define1 = frm.strPayRemark; //备注
                var result = mbll.Add(mEntity);
                // Only a successful save returns OK. Otherwise the form stays open and nothing
                // more is shown here.
                if (result != null && result.IsSuccess == true)
                {
                    Log.SaveLogOnlinePay(string.Format("拉卡拉强制完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}", mEntity.sellAmount,
                            this.strPayTypeCode, this.G_TransId, this.txtPayCode.Text.Trim()));
                    // ReturnTransId and LklRemark are not set on this path, so the caller sees
                    // whatever they held before.
                    ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    // The caller can tell a forced completion from a normal one by this prefix on
                    // PayRemark.
                    this.PayRemark = "订单强制完成," + mEntity.Define1;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that Enter produces.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.btnPay.PerformClick();
                // Marking the key as handled stops the Enter character from reaching the text box.
                e.Handled = true;
            }
        }
        #endregion 事件
    }
}
