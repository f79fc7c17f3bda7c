/*
 * Runs a palm-scan payment for a fixed amount. The Shown event starts a worker thread running
 * palmPay, which opens the device, extracts palm features, sends them to the pay API and, if the
 * status is "paying", polls the query API before closing the form with OK on success. The worker
 * and the SDK callback only write status text into strText; a 600 ms UI timer copies it onto
 * lblText1 and stops once IsErr is set. btnOk's Tag switches it between retry ("1") and palm
 * binding ("2"); the cancel button aborts the SDK call and closes the form.
 */
using DrasaRia.Common;
using DrasaRia.Pay;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.SDSZBLL;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmSZPay : BaseForm
    {
        /// <summary>
        /// payValue is shown with "N2", e.g. 1234.5 becomes "1,234.50"; palmPay later parses this
        /// label text back, so the label is the only source of the amount.
        /// </summary>
        public FrmSZPay(decimal payValue, string TransId)
        {
            InitializeComponent();
            this.strStoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            this.PayPosId = SysConfig.POSId;
            this.pnlTitle.BackColor = GetColor();
            this.lblAmt.Text = payValue.ToString("N2");
            // The id is "14BF" plus the POS id, store code and TransId, cut to 32 characters; the
            // joined string must be at least 32 characters long or Substring throws
            // ArgumentOutOfRangeException.
            this.strTransId = string.Format("14BF{0}{1}{2}",
                      this.PayPosId,
                      this.strStoreCode,
                      TransId).Substring(0, 32);
            // One PayMaster is reused across retries; palmPay overwrites its amount, feature,
            // order and Define8 fields on each attempt.
            payMaster = new PayMaster();

            //设备连接委托
            efCallBack += new SDSZSDK.ExtractFeatureCallbackMsg(ExtractFeatureCallbackMsg);
        }
        /// <summary>
        /// Passed to SD_API_GetFtCmpPalmInfo so the SDK reports progress and preview images through
        /// ExtractFeatureCallbackMsg during extraction.
        /// </summary>
        private SDSZSDK.ExtractFeatureCallbackMsg efCallBack;

        /// <summary>
        /// 当前支付线程
        /// </summary>
        private Thread payThread;

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal payAmt { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public string strTransId { get; set; }

        /// <summary>
        /// 支付成功返回的整数支付金额
        /// </summary>
        public decimal ReturnPayValue { get; set; }

        /// <summary>
        /// 支付成功返回的交易订单号
        /// </summary>
        public string ReturnTransId { get; set; }


        /// <summary>
        /// 支付bill与返回
        /// </summary>
        public PayMaster payMaster { get; set; }

        /// <summary>
        /// 接口返回备注
        /// </summary>
        public string lklremark = string.Empty;

        /// <summary>
        /// 门店编号
        /// </summary>
        public string strStoreCode = string.Empty;

        /// <summary>
        /// 是否是手掌错误问题
        /// </summary>
        public bool IsErr { get; set; }

        /// <summary>
        /// 小型机编号
        /// </summary>
        public string PayPosId { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string strText = string.Empty;
        /// <summary>
        /// Clips ptbImage to the ellipse inscribed in its client rectangle, so the 280x300 preview
        /// box shows as an oval.
        /// </summary>
        private void FrmSZPay_Load(object sender, EventArgs e)
        {
            //圆角效果
            System.Drawing.Drawing2D.GraphicsPath objgrapPath = new System.Drawing.Drawing2D.GraphicsPath();

            // 获取一个椭圆形路径 
            objgrapPath.AddEllipse(this.ptbImage.ClientRectangle);

            // 设置窗体为该路径覆盖的区域 
            Region objreg = new System.Drawing.Region(objgrapPath);
            this.ptbImage.Region = objreg;
            objgrapPath.Dispose();
            objreg.Dispose();
        }
        /// <summary>
        /// The label is updated before the IsErr check, so the final error text is still shown on
        /// the tick that stops the timer.
        /// </summary>
        private void tmlblText_Tick(object sender, EventArgs e)
        {

            this.lblText1.Text = strText;
            if (IsErr)
            {
                tmlblText.Stop();
            }
        }
        /// <summary>
        /// The worker thread is started before the timer, so the timer's first tick may already see
        /// text written by palmPay.
        /// </summary>
        private void FrmSZPay_Shown(object sender, EventArgs e)
        {
            IsErr = false;
            Thread thr = new Thread(new ThreadStart(this.palmPay)); //new出一个线程，线程执行palmPay函数
            payThread = thr;
            thr.Start();//开启线程
            tmlblText.Start();
            tmlblText.Interval = 600;

        }
        /// <summary>
        /// 支付--提取手掌特征并调用刷掌支付接口
        /// </summary>
        public void palmPay()
        {
            // The amount is read from the label rather than from payValue; a non-numeric, zero or
            // negative value sets a message, stops the timer and ends the attempt without opening
            // the device.
            string strPayAmt = lblAmt.Text.Trim();
            decimal decTmp;
            decTmp = 0;
            if (!decimal.TryParse(strPayAmt, out decTmp))
            {
                strText = "请输入正确的支付金额!";
                tmlblText.Stop();
                return;
            }
            if (decTmp <= 0)
            {
                strText = "请输入正确的支付金额!";
                tmlblText.Stop();
                return;
            }
            // Math.Round uses banker's rounding here, e.g. 12.345 becomes 12.34.
            payAmt = Math.Round(decTmp, 2);
            //保存input参数的byte数组
            byte[] inputArray = new byte[17];
            //用于保存返回数据
            byte[] outputArray = new byte[17];
            //调用方法SD_API_OpenDev打开设备
            if (SDSZSDK.SD_API_OpenDev(inputArray, outputArray) == 0)
            {
                //手掌特征
                byte[] pbyFeatureData = null;
                //手掌特征个数
                int iFeatureCount = 0;

                // A return of 0 means success and fills pbyFeatureData; ExtractFeatureCallbackMsg
                // fires on the SDK's side while this call runs.
                if (SDSZSDK.SD_API_GetFtCmpPalmInfo(ref pbyFeatureData, ref iFeatureCount, 2, efCallBack, 25) == 0)
                {
                    this.strText = "        提取手掌特征成功";
                    payMaster.PayAmt = this.payAmt;
                    // The raw feature bytes travel to the API as Base64 text.
                    payMaster.Define2 = Convert.ToBase64String(pbyFeatureData);
                    payMaster.PayOrdNo = this.strTransId;
                    // Four prefix characters plus the 17-digit timestamp leave only 3 characters
                    // of strTransId within 24, so Define8 always ends in "14B".
                    payMaster.Define8 = string.Format("14BF{0}{1}",
                         DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                         this.strTransId).Substring(0, 24);
                    // The device is closed right after the pay request whatever the result; the
                    // branches below call closeDevice again.
                    returnSDSZPayMaster resultMast = SDSZAPI.SDSZPay(this.payMaster);
                    SDSZSDK.SD_API_CloseDev();
                    // Success needs both errCode equal to SDSZCode0000 and status SUCCESS,
                    // compared case-insensitively; a null response falls through to the failure
                    // branch.
                    if (resultMast != null && string.Compare(resultMast.errCode, SDSZCode.SDSZCode0000, true) == 0
                        && string.Compare(resultMast.status, SDSZCode.SDSZStaSUCCESS, true) == 0)//支付成功
                    {
                        this.strText = "         支付成功";
                        ReturnTransId = this.strTransId;
                        ReturnPayValue = this.payAmt;
                        // Both success paths copy Define8 into lklremark.
                        this.lklremark = this.payMaster.Define8;
                        tmlblText.Stop();
                        this.closeDevice();
                        // DialogResult is set on the UI thread through Invoke; if the form's
                        // handle is gone, the InvalidOperationException is swallowed.
                        try { this.Invoke(new Action(() => this.DialogResult = DialogResult.OK)); } catch (InvalidOperationException) { }
                    }
                    else if (resultMast != null && string.Compare(resultMast.errCode, SDSZCode.SDSZCode0000, true) == 0
                        && string.Compare(resultMast.status, SDSZCode.SDSZStaPAYING, true) == 0)//支付中
                    {
                        //循环查询
                        for (int i = 1; i <= 5; i++)
                        {
                            // Polls up to 5 times, 400 ms apart. Any result other than success
                            // continues the loop, so only success ends it early; after the fifth
                            // miss the attempt fails.
                            this.strText = "    正在支付中.请稍后.....";
                            System.Threading.Thread.Sleep(400);
                            returnSDSZPayMaster resulQuery = SDSZAPI.SDSZQuery(this.payMaster);
                            if (resulQuery != null && string.Compare(resulQuery.errCode, SDSZCode.SDSZCode0000, true) == 0
                   && string.Compare(resulQuery.status, SDSZCode.SDSZStaSUCCESS, true) == 0)//支付成功
                            {
                                this.strText = "         支付成功";
                                ReturnTransId = this.strTransId;
                                ReturnPayValue = this.payAmt;
                                this.lklremark = this.payMaster.Define8;
                                tmlblText.Stop();
                                this.closeDevice();
                                try { this.Invoke(new Action(() => this.DialogResult = DialogResult.OK)); } catch (InvalidOperationException) { }
                                return;
                            }
                            else if (resulQuery != null && string.Compare(resulQuery.errCode, SDSZCode.SDSZCode0000, true) == 0
                 && string.Compare(resulQuery.status, SDSZCode.SDSZStaPAYING, true) == 0)//支付中
                            {
                                continue;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Setting IsErr lets the timer show this text once and then stop.
                        this.strText = "                支付失败";
                        IsErr = true;
                        this.closeDevice();
                    }
                    else//支付失败
                    {
                        // A null response or empty fields fall back to "-99999" and a generic
                        // failure message.
                        string strErrorCode = resultMast != null && !string.IsNullOrEmpty(resultMast.errCode) ? resultMast.errCode : "-99999";
                        string strErrorMsg = resultMast != null && !string.IsNullOrEmpty(resultMast.errInfo) ? resultMast.errInfo : "支付失败";
                        // For the unbound-palm codes, btnOk is switched on the UI thread to
                        // binding mode (Tag "2"), which btnOk_BtnClick reads on the next click.
                        if (string.Compare(strErrorCode, SDSZCode.SDSZPALM_NOT_BIND, true) == 0 ||
                            string.Compare(strErrorCode, SDSZCode.SDSZ3050, true) == 0)//手掌未绑定弹窗手掌绑定
                        {
                            try
                            {
                                this.Invoke(new Action(() =>
                                {
                                    btnOk.BtnText = "手掌绑定";
                                    btnOk.Tag = "2";
                                    this.flpFunct.Refresh();
                                }));
                            }
                            catch (InvalidOperationException) { }
                        }
                        // IsErr stays false in this branch, so the timer keeps running and
                        // refreshing the label.
                        this.strText = string.Format("                支付失败,{0}", strErrorMsg);
                        this.closeDevice();
                    }
                }
                else
                {
                    // The device was opened, so it is closed here; IsErr makes the timer stop
                    // after showing this text.
                    this.strText = "          提取特征失败,请检查";
                    this.closeDevice();
                    IsErr = true;
                    return;
                }
            }
            else
            {
                // Opening failed, so there is no device to close.
                IsErr = true;
                this.strText = "        设备未连接或设备不支持该功能";
            }
        }
        /// <summary>
        /// 提取特征--实时提示错误信息/图片
        /// </summary>
        /// <param name="error"></param>
        /// <param name="image"></param>
        /// <param name="imageSize"></param>
        /// <param name="image_roi_rect"></param>
        public void ExtractFeatureCallbackMsg(int error, byte[] image, int imageSize, int[] image_roi_rect)
        {
            // Non-zero codes are turned into SDK text; messages of six characters or fewer get
            // leading spaces, while an empty message is kept as it is.
            if (error != 0)
            {
                string ErrMsg = SDSZSDK.SD_API_GetErrMsg(error);
                this.strText = ErrMsg != "" && ErrMsg.Length <= 6 ? "                 " + ErrMsg : ErrMsg;
            }

            // BeginInvoke posts the bitmap to the UI thread without waiting, so the SDK callback
            // returns without blocking on the UI.
            if (image != null && imageSize != 0)
            {
               var bmp = SDSZHelper.BytesToBitmapExtend(image);
               try { this.BeginInvoke(new Action(() => ptbImage.Image = bmp)); } catch (InvalidOperationException) { }
            }
        }
        /// <summary>
        /// With two or more screens, the form is moved to screens[1] and maximized; Left and Top
        /// are then overridden by Location. Otherwise it is shown centered in normal size.
        /// </summary>
        public void ShowDoubleScreen()
        {
            Screen[] screens = System.Windows.Forms.Screen.AllScreens;
            if (screens.Length > 1)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.Left = screens[1].Bounds.Width;
                this.Top = screens[1].Bounds.Height;
                this.StartPosition = FormStartPosition.Manual;
                this.Location = screens[1].Bounds.Location;
                this.WindowState = FormWindowState.Maximized;
                this.Show();
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.WindowState = FormWindowState.Normal;
                this.Show();
            }
        }
        /// <summary>
        /// 关闭设备
        /// </summary>
        public void closeDevice()
        {
            // Every exit path of palmPay and the cancel button go through here; it can run more
            // than once in a single attempt.
            SDSZSDK.SD_API_CloseDev();
        }

        /// <summary>
        /// Stops the timer and asks the SDK to cancel any extraction the worker thread is waiting
        /// on, then closes the device and the form.
        /// </summary>
        private void btnCall_BtnClick(object sender, EventArgs e)
        {
            this.tmlblText.Stop();
            SDSZSDK.SD_API_Cancel();
            this.closeDevice();
            this.Close();
        }

        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            // A retry is ignored while the previous payment thread is still alive. Otherwise it
            // builds a fresh 32-character id from a GUID, so the retry sends a new order number,
            // and restarts the worker and the timer.
            if (this.btnOk.Tag.ToString() == "1")//重试
            {
                if (payThread != null && payThread.IsAlive)
                {
                    return;
                }
                this.strTransId = string.Format("14BF{0}{1}{2}",
                    this.PayPosId,
                    this.strStoreCode,
                    Utils.GuidToStringID()).Substring(0, 32);
                IsErr = false;
                Thread thr = new Thread(new ThreadStart(this.palmPay)); //new出一个线程，线程执行palmPay函数
                payThread = thr;
                thr.Start();//开启线程
                tmlblText.Start();
                tmlblText.Interval = 600;
            }
            else       //手掌绑定
            {
                // Opens the binding dialog modally; only an OK result puts btnOk back into retry
                // mode with Tag "1".
                using (FrmSZSign frm = new FrmSZSign())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        this.btnOk.BtnText = "重新支付";
                        this.btnOk.Tag = "1";
                    }
                }
            }
        }
    }
}
