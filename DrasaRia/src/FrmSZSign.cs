/*
 * Runs a palm capture dialog. Choosing a palm sets strPalm to "lp" or "rp" and swaps the two
 * button images. Pressing capture starts a worker thread that opens the device and runs a
 * registration capture, with RegisterCallbackMsg as the callback. The callback writes SDK error
 * text into strText and passes frames to ptbImage, while the timer copies strText to lblText1
 * every 600 ms until IsErr is set. A successful capture stores strPalm in payMaster.PayWay, and
 * cancel shuts the device and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.SDSZBLL;
using System.Threading;

namespace DrasaRia
{
    public partial class FrmSZSign : BaseForm
    {
        public PayMaster payMaster { get; set; }
        /// <summary>
        /// Delegate passed to SD_API_GetRegCmpPalmInfo; RegisterCallbackMsg is attached to it in
        /// the constructor.
        /// </summary>
        SDSZSDK.RegisterCallbackMsg egisterCallbackMsg = null;
        public bool IsErr { get; set; }
        public string strPalm { get; set; }
        public FrmSZSign()
        {
            InitializeComponent();
            // Right palm is the default, matching ptbRight's initial selected image from the
            // designer.
            this.strPalm = "rp";
            ptbImage.BringToFront();
            payMaster = new PayMaster();
            egisterCallbackMsg += RegisterCallbackMsg;
        }
        /// <summary>
        /// Written by the capture thread and the callback, read by the timer tick on the UI thread,
        /// with no locking.
        /// </summary>
        public string strText = string.Empty;
        private void FrmSZSign_Load(object sender, EventArgs e)
        {
            // Clips the 280x300 preview to the ellipse inscribed in its client rectangle, so
            // frames show as an oval.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddEllipse(ptbImage.ClientRectangle);//椭圆
            var reg = new Region(gp);
            ptbImage.Region = reg;
            gp.Dispose();
            reg.Dispose();
        }

        private void FrmSZSign_Shown(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clears IsErr so the timer keeps refreshing for a new attempt, puts the preview above
        /// ptbCode, and runs SDSZSign on a new thread instead of the UI thread.
        /// </summary>
        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            IsErr = false;
            lblText1.Visible = true;
            this.lblText1.Text = "请将手掌悬空放置好";
            tText.Interval = 600;
            tText.Start();
            ptbImage.Visible = true;
            this.ptbCode.Visible = false;
            ptbImage.BringToFront();
            ptbImage.Refresh();
            ptbCode.SendToBack();
            Thread t = new Thread(SDSZSign);
            t.Start();
        }
        private void btnCall_BtnClick(object sender, EventArgs e)
        {
            tText.Stop();
            SDSZSDK.SD_API_Cancel();
            SDSZSDK.SD_API_CloseDev();
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Shows the latest strText; once IsErr is true, this tick shows the final message and then
        /// stops the timer.
        /// </summary>
        private void tText_Tick(object sender, EventArgs e)
        {
            lblText1.Text = strText;
            if (IsErr)
            {
                tText.Stop();
            }
        }
        public void SDSZSign()
        {
            byte[] devInfo = new byte[17];
            byte[] libverInfo = new byte[17];
            // A return of 0 means the device opened; any other value sets IsErr and the
            // not-connected message, which the next tick shows before stopping.
            int ret = SDSZSDK.SD_API_OpenDev(devInfo, libverInfo);
            if (ret == 0)
            {
                byte[] Ircode = null; int codeLen = 0;
                // Progress and errors arrive through the callback during this call. Only a 0
                // result stops the timer, closes the device and records the palm; a nonzero result
                // leaves both running.
                int ret1 = SDSZSDK.SD_API_GetRegCmpPalmInfo(ref Ircode, ref codeLen, 2, egisterCallbackMsg, 50);
                if (ret1 == 0)
                {
                    tText.Stop();
                    SDSZSDK.SD_API_CloseDev();
                    payMaster.PayWay = this.strPalm;
                }
            }
            else
            {
                IsErr = true;
                strText = "     设备未连接或设备不支持该功能";
            }
        }
        /// <summary>
        /// 采集回调
        /// </summary>
        /// <param name="error"></param>
        /// <param name="stage"></param>
        /// <param name="image"></param>
        /// <param name="imageSize"></param>
        /// <param name="image_roi_rect"></param>
        public void RegisterCallbackMsg(int error, int stage, byte[] image, int imageSize, int[] image_roi_rect)
        {
            if (error != 0)
            {
                string strMsg = SDSZSDK.SD_API_GetErrMsg(error);
                // Messages of 20 or more characters are cut to their first 20; for example, a
                // 25-character message shows characters 0–19.
                if (strMsg != "" && strMsg.Length >= 20)
                {
                    strText = strMsg.Substring(0, 20);
                }
                else
                {
                    strText = strMsg;
                }
            }
            if (null != image && 0 != imageSize)
            {
                // Runs on the worker thread started by btnOk_BtnClick, not on the UI thread,
                // so the image is handed to the UI thread for display.
                var bmp = SDSZHelper.BytesToBitmapExtend(image);
                try { this.BeginInvoke(new Action(() => ptbImage.Image = bmp)); } catch (InvalidOperationException) { }
            }
        }
        /// <summary>
        /// 双屏
        /// </summary>
        public void ShowDoubleScreen()
        {
            Screen[] sc;
            sc = Screen.AllScreens;
            // With two or more screens the form goes to the second screen's origin, maximized;
            // otherwise it is centred on the primary screen at normal size. In both branches
            // Location replaces the earlier Left and Top.
            if (sc.Length > 1)
            {
                this.FormBorderStyle = FormBorderStyle.None;//除窗体边框
                this.Left = sc[1].Bounds.Width;//相对于主屏幕宽度坐标
                this.Top = sc[1].Bounds.Height;//相对于主屏幕高度坐标
                this.StartPosition = FormStartPosition.Manual;//指定窗体的显示位置
                this.Location = sc[1].Bounds.Location;
                Point p = new Point(sc[1].Bounds.Location.X, sc[1].Bounds.Location.Y);
                this.WindowState = FormWindowState.Maximized;

                this.Show();
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.None;//除窗体边框
                this.Left = sc[0].Bounds.Width;//相对于主屏幕宽度坐标
                this.Top = sc[0].Bounds.Height;//相对于主屏幕高度坐标
                this.StartPosition = FormStartPosition.CenterScreen;//指定窗体的显示位置
                this.Location = sc[0].Bounds.Location;
                Point p = new Point(sc[0].Bounds.Location.X, sc[0].Bounds.Location.Y);
                this.WindowState = FormWindowState.Normal;
                this.Show();
            }
        }
        private void ptbLeft_BtnClick(object sender, EventArgs e)
        {
            // This value later becomes payMaster.PayWay in SDSZSign.
            this.strPalm = "lp";
            ptbLeft.BackgroundImage = DrasaRia.Properties.Resources.leftSelect;
            ptbRight.BackgroundImage = DrasaRia.Properties.Resources.rightNoSelect1;
        }

        private void ptbRight_BtnClick(object sender, EventArgs e)
        {
            this.strPalm = "rp";
            ptbRight.BackgroundImage = DrasaRia.Properties.Resources.rightSelect;
            ptbLeft.BackgroundImage = DrasaRia.Properties.Resources.leftNoSelect;
        }
    }
}
