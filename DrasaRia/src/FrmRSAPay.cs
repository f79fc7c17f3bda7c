/*
 * Takes a payment code and a fixed amount, charges them through RSAPayBLL and returns the result
 * to the caller through ReturnPayValue, ReturnTransId, PayRemark and DialogResult.OK. btnPay_Click
 * picks a channel from the code's prefix and length. It then runs the charge inside a FrmWaiting
 * dialog, whose lambda fills captured locals that are read once the dialog closes. OrdId is sent
 * with every charge and query, while G_TransId stays fixed for logs and records. In the shown
 * code, btnquery is revealed only after a failed or errored payment when POSType is not "A", and
 * btncoerce only after a failed or errored query. With POSType "A", the constructor pre-fills the
 * code and the Shown handler submits it at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.Pay.RSABLL;
using DrasaRia.TLog;
using System.Net.NetworkInformation;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;

namespace DrasaRia
{
    /// <summary>
    ///扫码交易窗口
    /// </summary>
    public partial class FrmRSAPay : BaseForm
    {
        #region WindAPI和变量

        /// <summary>
        /// Voice uses this to send MCI command strings (close, open, play), and it ignores the
        /// integer each call returns.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString(
          string m_strCmd,
          string m_strReceive,
          int m_v1,
          int m_v2
        );
        [DllImport("Kernel32", CharSet = CharSet.Auto)]
        static extern int GetShortPathName(
          String path,
          StringBuilder shortPath,
          int shortPathLength
        );
        public static uint SND_ASYNC = 0x0001;    // 异步播放音频，方法立刻返回，也可以使用异步播放常数SND_ASYNC。
        public static uint SND_FILENAME = 0x20000; //根据文件来播放音频。 也可以使用播放文件常数SND_FILENAME。 我们可以在SYSTEMPARAMETERSINFO方法的第4个参数外设默认的播放文件。
        /// <summary>
        /// Main-screen settings, loaded only when POSType is "A". Voice returns early while this is
        /// null, so other POS types never play audio.
        /// </summary>
        public MainScreenMaster mainobj;


        #endregion

        /// <summary>
        /// The transaction id passed to the constructor. It never changes, so logs and
        /// force-completion records keep pointing at the same sale even after OrdId is replaced.
        /// </summary>
        private string G_TransId { get; set; }
        /// <summary>
        /// 支付说明
        /// </summary>
        public string PayRemark { get; set; }

        #region 退款说明
        /// <summary>
        /// 应退款金额
        /// </summary> 
        public decimal ReturnPayValue { get; set; }
        /// <summary>
        /// 交易流水
        /// </summary> 
        public string ReturnTransId { get; set; }
        #endregion

        /// <summary>
        /// The order number sent to the payment service. It starts equal to the constructor's
        /// TransId and is replaced with a new Utils.GuidToStringID value after a Fail response, so
        /// the next scan goes out under a fresh order.
        /// </summary>
        public string OrdId { get; set; }
        /// <summary>
        /// Initial capacity of the StringBuilder created in btnPay_Click.
        /// </summary>
        readonly int bufSize = 2048;
        public FrmRSAPay(string payCode, decimal payValue, string TransId)
        {
            InitializeComponent();
            // The amount is display-only; btnPay_Click parses it back from this text rather than
            // keeping the constructor value.
            txtPayValue.Enabled = false;
            // "N2" gives two decimals with culture group separators, e.g. 1234.5 becomes
            // "1,234.50". decimal.TryParse accepts thousands separators by default, so the round
            // trip succeeds.
            txtPayValue.Text = payValue.ToString("N2");
            G_TransId = TransId;
            OrdId = TransId;
            // Only this POS type gets the code pre-filled, which makes FrmRSAPay_Shown submit the
            // payment without a key press.
            if (SysConfig.POSType == "A")
            {
                txtPayCode.Text = payCode;
                mainobj = new MainScreenMaster();
                // The instance created on the line above is replaced right away by the model from
                // the MainScreenBLL singleton.
                mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
            }
        }

        /// <summary>
        /// 设置控件图片
        /// </summary>
        private void FrmRSAPay_Shown(object sender, EventArgs e)
        {
            //设置输入框背景图片
            string imagepath = Utils.GetFilePath(@"icon/SalesPic/mian_textbox.png");
            // Each image is applied only when Utils.GetFilePath returns a non-empty path;
            // otherwise the control keeps its designer appearance.
            if (!string.IsNullOrEmpty(imagepath))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(imagepath);
                this.picTextBox2.BackgroundImage = Image.FromFile(imagepath);
                this.picTextBox2.BackgroundImageLayout = ImageLayout.Stretch;
            }

            //确定
            imagepath = Utils.GetFilePath(@"icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(imagepath))
            {
                this.btnPay.FlatAppearance.BorderSize = 0;
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = Image.FromFile(imagepath);
            }
            //订单查询
            imagepath = Utils.GetFilePath(@"icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(imagepath))
            {
                this.btnquery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnquery.BackgroundImage = Image.FromFile(imagepath);
            }
            //强制支付
            imagepath = Utils.GetFilePath(@"icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(imagepath))
            {
                this.btncoerce.FlatAppearance.BorderSize = 0;
                this.btncoerce.BackgroundImageLayout = ImageLayout.Stretch;
                this.btncoerce.BackgroundImage = Image.FromFile(imagepath);
            }
            imagepath = Utils.GetFilePath(@"icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(imagepath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imagepath);
            }
            // Runs after the images are set, so an auto-submitted payment starts with the form
            // fully drawn. Whitespace alone does not trigger it.
            if (!string.IsNullOrEmpty(txtPayCode.Text.Trim()))
            {
                btnPay.PerformClick();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Payment channel chosen in btnPay_Click and reused in the query and force-completion
        /// logs. It is written only when a prefix/length rule matches, so otherwise it keeps its
        /// earlier value, which starts empty.
        /// </summary>
        public string strPayTypeCode = string.Empty;
        private void btnPay_Click(object sender, EventArgs e)
        {

            // Stops before any parsing or service call when no network interface is up.
            if (!NetworkInterface.GetIsNetworkAvailable())//判断网络是否正常
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许支付.", "扫码支付");
                return;
            }
            string strPayValue = txtPayValue.Text.Trim();
            string strPayCode = txtPayCode.Text.Trim();

            if (!string.IsNullOrEmpty(strPayCode))
            {
                decimal payValue = 0;
                if (!decimal.TryParse(strPayValue, out payValue))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "扫码支付");
                    return;
                }
                // Rounds to cents; text from "N2" already has two decimals, so it normally comes
                // through unchanged.
                payValue = decimal.Round(payValue, 2);

                // Codes shorter than 16 characters are rejected, and the box is cleared and
                // refocused for another scan.
                if (strPayCode.Length < 16)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的付款码.", "扫码支付");
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    return;
                }
                // Examples: "13" plus 16 more digits (18 in all) gives WECHAT; "28" with 20 digits
                // gives ALIPAY; "62" with 19 digits gives UNIONPAY. "11" with 17 digits matches no
                // length rule and leaves strPayTypeCode unchanged.
                string strFirCode = strPayCode.Substring(0, 2);//获取付款条码前两位
                //微信付款条码规则：微信钱包“刷卡支付”的条码以10、11、12、13、14、15（选一个解释）开头，长度是18位的数值。
                //支付宝付款条码是25开头，长度16~24位的数字。
                //银联二维码 规则：银联二维码支持20位和19位
                if (strFirCode == "10" || strFirCode == "11" || strFirCode == "12" || strFirCode == "13" || strFirCode == "14" || strFirCode == "15")
                {
                    if (strPayCode.Length == 18)
                    {
                        strPayTypeCode = "WECHAT";
                    }
                }
                else if (strFirCode == "25" || strFirCode == "26" || strFirCode == "27" || strFirCode == "28" || strFirCode == "29" || strFirCode == "30")
                {
                    if (strPayCode.Length >= 16 && strPayCode.Length <= 24)
                    {
                        strPayTypeCode = "ALIPAY";
                    }
                }
                else
                {
                    if (strPayCode.Length >= 16)
                    {
                        strPayTypeCode = "UNIONPAY";
                    }
                }

                bool PaySuccess = false;
                string strPayMsg = string.Empty;
                string strPayTransId = string.Empty;
                // Seconds the result message stays up; it drops to 1 on success.
                int second = 3;//提示回显秒数
                ResponseDataMaster<ReturnOrderMaster> retu = new ResponseDataMaster<ReturnOrderMaster>();
                StringBuilder retstr = new StringBuilder(bufSize);
                // The lambda writes retu, PaySuccess, strPayMsg, strPayTransId and second, which
                // are read after ShowDialog returns. Its checks run in order: immediate success,
                // pending codes with polling, code 2044, Fail, then a generic failure.
                var frmWaiting = new FrmWaiting((obj, args) =>
               {
                   //调用随行付接口支付
                   retu = RSAPayBLL.RSAreverseScan(OrdId, payValue.ToString(), txtPayCode.Text.Trim(), strPayTypeCode);
                   if (retu != null && retu.respData != null)
                   {
                       // Success needs both parts: the top-level code equals RSACode.Success
                       // (case-insensitive) and bizCode equals RSA_Bus_Code0000.
                       if (string.Compare(retu.code, RSACode.Success.ToString(), true) == 0 && string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code0000, true) == 0)//交易成功
                       {
                           second = 1;
                           PaySuccess = true;
                           strPayTransId = retu.respData.uuid.ToString();
                           strPayMsg = string.Format(@"支付成功.{0}支付流水号:{1}.", Environment.NewLine, strPayTransId);
                           Log.SaveLogOnlinePay(string.Format("随行付支付成功,支付金额:{0},支付渠道:{1},订单号:{2},支付流水号:{3}", payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                           return;
                       }
                   }
                   if (retu != null && retu.respData != null)
                   {
                       if (string.Compare(retu.code, RSACode.Success.ToString(), true) == 0)
                       {
                           // Codes 2002, 2068 and 9003 leave the charge pending, so the order is
                           // polled for up to one minute after this point.
                           if (string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code2002, true) == 0 || string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code2068, true) == 0 || string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code9003, true) == 0)//进入输入密码状态了...轮询查询订单,持续1分钟
                           {
                               DateTime initialDateTime = DateTime.Now;
                               DateTime limitDateTime = initialDateTime.AddMinutes(1);
                               // i counts passes. The first pass (i == 1) queries at once; later
                               // passes wait on the timestamp in ago.
                               DateTime ago = initialDateTime; int i = 1;
                               while (DateTime.Now <= limitDateTime)
                               {
                                   //间隔3秒查询支付结果，如果查询结果成功则询库跳出
                                   var ts5 = new TimeSpan(ago.Ticks);
                                   var ts6 = new TimeSpan(DateTime.Now.Ticks);
                                   // TimeSpan.Seconds is the seconds component, so the loop keeps
                                   // skipping until more than 3 whole seconds have passed. For
                                   // example, a query that ended at 10:00:00.2 is followed by the
                                   // next one at about 10:00:04.2.
                                   if (i >= 2)
                                   {
                                       var dtStart = ts6.Subtract(ts5);
                                       dtStart = dtStart.Duration();//确保值为正数
                                       if (dtStart.Seconds <= 3)//3秒执行一次
                                       {
                                           continue;
                                       }
                                   }
                                   // The poll uses OrdId, the same id the charge was sent with.
                                   var succeed = RSAPayBLL.RSAqueryOrder(OrdId, string.Empty);//查询支付结果
                                   // The transaction id comes from the original charge response,
                                   // because RSAqueryOrder returns only a bool.
                                   if (succeed)
                                   {
                                       second = 1;
                                       PaySuccess = true;
                                       strPayTransId = retu.respData.uuid.ToString();
                                       strPayMsg = string.Format(@"支付成功.{0}支付流水号:{1}.", Environment.NewLine, strPayTransId);
                                       Log.SaveLogOnlinePay(string.Format("随行付支付成功,支付金额:{0},支付渠道:{1},订单号:{2},支付流水号:{3}", payValue.ToString(), strPayTypeCode, G_TransId, strPayTransId));
                                       break;//支付成功跳出循环
                                   }
                                   i++;
                                   ago = DateTime.Now;
                               }
                               // Reached on success or when the minute runs out. On timeout
                               // PaySuccess stays false and strPayMsg stays empty.
                               return;
                           }
                       }
                   }
                   if (retu != null && retu.respData != null)
                   {
                       // RSA_Bus_Code2044 only sets a message; OrdId and the code box stay as they
                       // are.
                       if (string.Compare(retu.code, RSACode.Success.ToString(), true) == 0 && string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code2044, true) == 0)//有可能该设备不能使用云闪付
                       {
                           Log.SaveLogOnlinePay(string.Format("随行付支付失败,有可能该设备不能使用云闪付,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(), strPayTypeCode, G_TransId, retu.respData.bizCode));
                           strPayMsg = "设备无交易权限或小额商户不能使用云闪付";
                           return;
                       }
                   }
                   if (retu != null)
                   {
                       // After a Fail, OrdId is regenerated and the code box cleared, so a rescan
                       // is charged under a new order number.
                       if (string.Compare(retu.code, RSACode.Fail.ToString(), true) == 0)//交易失败
                       {
                           strPayMsg = "支付失败,请重新扫码支付";
                           // Logs the business code when respData exists, else the top-level code.
                           string remsg = retu.respData != null ? retu.respData.bizCode : retu.code;
                           Log.SaveLogOnlinePay(string.Format("随行付支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(), strPayTypeCode, G_TransId, remsg));
                           //新建一个支付订单 防止已消费，随行付提示交易新建
                           OrdId = Utils.GuidToStringID();
                           txtPayCode.Text = string.Empty;
                           txtPayCode.Focus();
                           return;
                       }
                   }
                   if (retu != null && retu.respData != null)
                   {
                       Log.SaveLogOnlinePay(string.Format("随行付支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(), strPayTypeCode, G_TransId, retu.respData.bizCode));
                       strPayMsg = "交易失败";
                   }
                   else
                   {
                       // retu may be null here; string.Format then writes an empty value.
                       Log.SaveLogOnlinePay(string.Format("随行付支付失败,支付金额:{0},支付渠道:{1},订单号:{2},错误码:{3}", payValue.ToString(), strPayTypeCode, G_TransId, retu));
                       strPayMsg = "交易失败";
                   }
               }, 60, @"正在飞速支付,请稍等...", false, true);
                frmWaiting.StartPosition = FormStartPosition.CenterParent;
                frmWaiting.ShowDialog(this);

                // A non-empty Message from the waiting dialog is treated as an error and takes
                // priority over strPayMsg.
                string strMessage = frmWaiting.Message;
                if (!string.IsNullOrEmpty(strMessage))//捕获错误信息
                {
                    if (SysConfig.POSType != "A")
                        btnquery.Visible = true;
                    DrasaRiaMessageBox.ShowMsg(strMessage);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg(strPayMsg, second);

                // Audio plays only on POSType "A", the only type where mainobj is loaded.
                if (PaySuccess && SysConfig.POSType == "A")//A屏幕下语音播报
                {
                    string vop = Utils.GetFilePath(@"icon/Audio/PaySuccess.mp3");
                    Voice(vop);
                }

                if (PaySuccess)//支付成功
                {
                    // These values are what the caller reads. Setting DialogResult on a modally
                    // shown form closes it.
                    ReturnPayValue = payValue;
                    ReturnTransId = strPayTransId;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // After a failed payment the form stays open, so the cashier can rescan or, on
                    // non-"A" types, query the order.
                    if (SysConfig.POSType != "A")
                        btnquery.Visible = true;
                    return;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("付款二维码不允许为空.", "扫码支付");
            }

        }

        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 语音播报
        /// </summary>
        /// <param name="Vopath"></param>
        private void Voice(string Vopath)
        {
            // Audio plays only when the settings object exists, its Voice flag is on,
            // mainobj.Video renders as non-empty text and a path was given. "close all" releases
            // any earlier MCI device so the alias "song" can be opened again.
            if (mainobj != null)
                if (mainobj.Voice)//声音
                {
                    if (!string.IsNullOrEmpty(mainobj.Video.ToString()))
                    {
                        if (Vopath != null && !string.IsNullOrEmpty(Vopath.ToString()))
                        {
                            mciSendString("close all", null, 0, 0);
                            mciSendString("open \"" + Vopath + "\" alias song", null, 0, 0);
                            mciSendString("play song", null, 0, 0);
                        }
                    }
                }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases mouse capture and sends message 0xA1 with argument 2 to this form's handle
            // when the title panel is pressed.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 2, 0);
        }

        private void btncoerce_Click(object sender, EventArgs e)
        {
            // Staff with PayEnforce skip the check; others go through GetStaffRule, and the method
            // returns when that fails.
            if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce)
                if (!GetStaffRule(BaseForm.Authorize.PayEnforce, StaffCode))
                {
                    return;
                }
            //强制完成，说明支付原因
            FrmPayRemark frm = new FrmPayRemark();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            // Nothing is written unless the remark dialog returns OK.
            if (frm.DialogResult == DialogResult.OK)
            {
                MobilePayTransBLL mptb = new MobilePayTransBLL();
                MobilePayTransMaster mpEntity = new MobilePayTransMaster();
                // Id uses the current OrdId, which may differ from G_TransId after a failed
                // charge. TransId and AliWXTransId both keep G_TransId.
                mpEntity.Id = OrdId;
                mpEntity.StoreId = StoreId;
                mpEntity.POSId = POSId;
                mpEntity.TransId = G_TransId;
                mpEntity.sellAmount = DataParse.GetDecimal(txtPayValue.Text.Trim());
                mpEntity.PayCode = txtPayCode.Text.Trim();
                mpEntity.CreatedTime = SysConfig.CurrentDateTimeString;
                // The record is stored with PayStatus "1" and the cashier's remark in Define1.
                mpEntity.PayStatus = "1";
                mpEntity.AliWXTransId = G_TransId;
                mpEntity.Define1 = frm.strPayRemark;
                ResultModel<string> result = mptb.Add(mpEntity);
                // Only a successful insert completes the sale; ReturnTransId is not set on this
                // path. If the insert fails, the form stays open with no message.
                if (result != null && result.IsSuccess)//插入成功
                {
                    Log.SaveLogOnlinePay(string.Format("随行付强制完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}",
                          mpEntity.sellAmount, strPayTypeCode, OrdId, txtPayCode.Text.Trim()));
                    this.ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                    PayRemark = "订单强制完成," + mpEntity.Define1;
                    DialogResult = DialogResult.OK;
                }
            }

        }
        /// <summary>
        /// 订单查询通过订单编号，查询支付是否支付成功，目前主要用作当该单据为交易查询状态为{9003 二维码状态不符}但实际已支付的状态设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnquery_Click(object sender, EventArgs e)
        {
            // Same network guard as btnPay_Click, so no query is sent while offline.
            if (!NetworkInterface.GetIsNetworkAvailable())//判断网络是否正常
            {
                DrasaRiaMessageBox.ShowMsg("无法连接网络，订单查询失败.", "订单查询");
                return;
            }
            string strPayMsg = string.Empty;
            bool paid = false;
            ResponseDataMaster<ReturnQueryOrderMaster> retu = new ResponseDataMaster<ReturnQueryOrderMaster>();
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                retu = RSAPayBLL.RSAqueryOrderExtend(OrdId, string.Empty);//主动发起查询
                if (retu != null && retu.respData != null)
                {
                    //查询交易成功
                    if (string.Compare(retu.code, RSACode.Success.ToString(), true) == 0 && string.Compare(retu.respData.bizCode, RSABusCode.RSA_Bus_Code0000, true) == 0 && string.Compare(retu.respData.tranSts, "SUCCESS", true) == 0)
                    {
                        Log.SaveLogOnlinePay(string.Format("随行付通过订单查询完成订单支付,支付金额:{0},支付渠道:{1},订单号:{2},付款二维码:{3}",
                                                        txtPayValue.Text.Trim(), strPayTypeCode, OrdId, txtPayCode.Text.Trim()));
                        paid = true;
                        return;
                    }
                }
                // Any other result, including a null response, counts as unpaid.
                paid = false;
                strPayMsg = @"无订单支付信息,请确认该订单是否已支付";
            }, 60, @"正在查询订单信息,请稍等...", true, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // An error from the waiting dialog and a not-paid result both reveal btncoerce, the
            // last resort on this form.
            if (!string.IsNullOrEmpty(frm.Message))//捕获错误信息
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                btncoerce.Visible = true;//强制支付按钮
                return;
            }
            if (paid)
            {
                ReturnPayValue = DataParse.GetDecimal(txtPayValue.Text.Trim());
                // paid is set true only after respData was checked for null, and the uuid becomes
                // the returned transaction id.
                ReturnTransId = retu.respData.uuid.ToString();//交易流水号
                DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(strPayMsg);
                btncoerce.Visible = true;//强制支付按钮
            }


        }
        /// <summary>
        /// 文本框内勾选回车键，FormKeyPress事件只有一次被触发，切换输入焦点需要KeyPress事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPayCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车提交
            if (e.KeyChar == Convert.ToChar(13))
            {
                // Enter submits the code through btnPay. Marking it handled stops the TextBox from
                // processing the carriage return any further.
                this.btnPay.PerformClick();
                e.Handled = true;
            }
        }
    }
}
