/*
 * Runs a manual AI recognition check on one form. Loading calls OpenAi(true) and starts a 200 ms
 * timer whose ticks call RefreshCamera; the 识别 button or F1 calls Recognize, and the engine's
 * answer reaches ShowResult, which lists each code with its local item name. Subclasses replace
 * OpenAi, Recognize and RefreshCamera for their engines but share ShowImage, ShowMsg and
 * ShowResult, each of which posts itself to the UI thread when called from another thread. Closing
 * stops the timer, unsubscribes and disposes the shown picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.AiManage.AiCheck
{
    /// <summary>
    /// AI校验: shows the scale camera, runs one manual recognition and lists the item codes the
    /// engine returns. This form serves the common (HTTP) engine; FrmCAiCheck, FrmYAiCheck,
    /// FrmZLAiCheck, FrmSFAiCheck and FrmASAiCheck override the engine calls for their brands.
    /// </summary>
    public partial class FrmAiCheck : Form
    {
        public FrmAiCheck(OtherType otherType)
        {
            InitializeComponent();
            // Colours as the activation screen: the AI skin for AiCode, the cloud blue otherwise.
            Color color = ColorTranslator.FromHtml("#3c6cc4");
            // Example: with AiCode and AiPiFuValue "green" the title bar and button become
            // #02916D; any other skin value gives #333333, and any other otherType keeps #3c6cc4.
            if (otherType == OtherType.AiCode)
            {
                switch (SysConfig.GetInstance().SysINIData.AiPiFuValue)
                {
                    case "blue": color = ColorTranslator.FromHtml("#1E2B3D"); break;
                    case "green": color = ColorTranslator.FromHtml("#02916D"); break;
                    default: color = ColorTranslator.FromHtml("#333333"); break;
                }
            }
            palTitle.BackColor = color;
            btnRegz.BackColor = color;
        }

        private void FrmAiCheck_Load(object sender, EventArgs e)
        {
            try
            {
                // Both steps share one try, so if OpenAi throws the camera timer never starts and
                // only the message is shown.
                OpenAi(true);
                tmrCamera.Start();
            }
            catch (Exception ex)
            {
                ShowMsg("打开AI失败:" + ex.Message);
            }
        }

        private void FrmAiCheck_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops before ShowImage(null), so no later tick can put a fresh picture
            // back after the last one is disposed.
            tmrCamera.Stop();
            try
            {
                // A failure while unsubscribing is only logged, so the form still finishes closing
                // and clears its picture.
                OpenAi(false);
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("关闭AI校验:" + ex.Message);
            }
            ShowImage(null);
        }

        private void FrmAiCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // KeyPreview is on, so F1 reaches the form even when a child control has focus;
                // the handler ignores its arguments, so nulls are enough.
                btnRegz_Click(null, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRegz_Click(object sender, EventArgs e)
        {
            // The list and message are reset before the engine call because most engines answer
            // later through an event rather than from Recognize itself.
            lstResult.Items.Clear();
            ShowMsg("正在识别,请稍后...");
            try
            {
                Recognize();
            }
            catch (Exception ex)
            {
                ShowMsg("识别失败:" + ex.Message);
                Log.SaveLogByAi("AI校验识别失败:" + ex.Message);
            }
        }

        private void tmrCamera_Tick(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from one refresh are dropped, so the timer keeps ticking and a bad
                // frame only skips that tick.
                RefreshCamera();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Subscribes (open) or unsubscribes the engine's recognition result, and starts the camera.
        /// </summary>
        protected virtual void OpenAi(bool open)
        {
            if (open)
            {
                // The camera is opened before subscribing, so frames exist for the timer and for
                // GetCameraBytes.
                OpenCamera();
                AiCommon.RefreshAiRecognizeByPromEvent += RefreshAiRecognize;
            }
            else
            {
                AiCommon.RefreshAiRecognizeByPromEvent -= RefreshAiRecognize;
            }
        }

        /// <summary>
        /// Sends the camera picture to the engine at IntelIP, with the routes, similarity and time-out the sales screen uses.
        /// </summary>
        protected virtual void Recognize()
        {
            byte[] imgBytes = GetCameraBytes();
            if (imgBytes == null)
            {
                ShowMsg("获取照片失败!");
                return;
            }
            string ip = SysConfig.GetInstance().SysINIData.IntelIP;
            // The route depends only on whether the AI version text contains "3.0": port 5000 with
            // /recognize if it does, port 11200 with /regz otherwise.
            string url = Common.Utils.GetAiVar().Contains("3.0") ? "http://" + ip + ":5000/recognize" : "http://" + ip + ":11200/regz";
            // The setting is read as a percentage and divided by 100, so a stored 85 becomes 0.85
            // before the outer GetDecimal call.
            decimal similarity = DataParse.GetDecimal(DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.AiSimilarity) / 100, 2);
            int requestTime = DataParse.GetInt(CommonAI.AiRequestTime(SysConfig.GetInstance().SysINIData.AiRequestTime));
            // The upload name is the current time with seconds plus ".jpg", so two requests within
            // the same second carry the same name.
            AiCommon.GetInstance().AiRecognize(imgBytes, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg", url, similarity, requestTime, true);
        }

        /// <summary>
        /// Shows the newest camera picture; the OpenCV camera by default.
        /// </summary>
        protected virtual void RefreshCamera()
        {
            CapVideo capVideo = SysConfig.GetInstance().capVideo;
            // ShowImage takes ownership of the converted bitmap and disposes the previous one, so
            // each tick's picture is freed by the next.
            if (capVideo != null && capVideo.frame != null && !capVideo.frame.Empty())
            {
                ShowImage(OpenCvSharp.Extensions.BitmapConverter.ToBitmap(capVideo.frame));
            }
        }

        /// <summary>
        /// The sales screen switches the camera off while this form is open; it is started again here.
        /// </summary>
        protected void OpenCamera()
        {
            CapVideo capVideo = SysConfig.GetInstance().capVideo;
            // The camera is opened only when it is configured and not already capturing, so
            // calling this twice does not open it again.
            if (capVideo != null && capVideo.capture == null)
            {
                capVideo.OpenCv();
            }
        }

        /// <summary>
        /// The camera picture as JPEG, cut to the calibrated tray area when one is set; null without a picture.
        /// </summary>
        protected byte[] GetCameraBytes()
        {
            CapVideo capVideo = SysConfig.GetInstance().capVideo;
            if (capVideo == null || capVideo.frame == null || capVideo.frame.Empty())
            {
                return null;
            }
            using (Bitmap frame = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(capVideo.frame))
            {
                int[] one = Coordinate(SysConfig.GetInstance().SysINIData.AiOneCoordinate);
                int[] two = Coordinate(SysConfig.GetInstance().SysINIData.AiTwoCoordinate);
                int[] three = Coordinate(SysConfig.GetInstance().SysINIData.AiThreeCoordinate);
                int[] four = Coordinate(SysConfig.GetInstance().SysINIData.AiFourCoordinate);
                Bitmap img = frame;
                // Only the first value of each point is tested, so the tray is cut only if at
                // least one configured x is above 0; with all four empty or at 0 the whole frame
                // is sent.
                if (one[0] > 0 || two[0] > 0 || three[0] > 0 || four[0] > 0)
                {
                    img = AiUtils.GetOldCoordinateBitmap(frame, one[0], one[1], two[0], two[1], three[0], three[1], four[0], four[1]);
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    img.Save(stream, ImageFormat.Jpeg);
                    // The cut picture is a separate bitmap and is disposed here; the original
                    // frame is disposed by its using block, so neither is freed twice.
                    if (img != frame)
                    {
                        img.Dispose();
                    }
                    return stream.ToArray();
                }
            }
        }

        private static int[] Coordinate(string coordinate)
        {
            // A null setting becomes an empty string, so Split still yields one element; a value
            // without a comma gives 0 as its second number, for example "120" becomes
            // [GetInt("120"), 0].
            string[] arr = (coordinate ?? string.Empty).Split(',');
            return new int[] { DataParse.GetInt(arr[0]), arr.Length > 1 ? DataParse.GetInt(arr[1]) : 0 };
        }

        protected void ShowImage(Bitmap bitmap)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowImage(bitmap)));
                return;
            }
            // The new bitmap is shown before the old one is disposed, so the box never holds a
            // disposed image; callers hand over their bitmap and must not use it afterwards.
            Image old = picCamera.Image;
            picCamera.Image = bitmap;
            if (old != null)
            {
                old.Dispose();
            }
        }

        protected void ShowMsg(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowMsg(msg)));
                return;
            }
            lblMsg.Text = msg;
        }

        /// <summary>
        /// Lists the recognised item codes with their names, best first.
        /// </summary>
        protected void ShowResult(List<string> lstItem)
        {
            // Results that arrive after the form has closed are dropped here rather than posted to
            // a disposed form.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowResult(lstItem)));
                return;
            }
            lstResult.Items.Clear();
            if (lstItem == null || lstItem.Count == 0)
            {
                ShowMsg("未匹配到商品");
                return;
            }
            for (int i = 0; i < lstItem.Count; i++)
            {
                // Example: ["A1", "B2"] where only A1 exists locally gives "1. A1 <name>" and "2.
                // B2 (本地无此商品)"; an empty code skips the lookup and also gets the marker.
                ItemMaster item = string.IsNullOrEmpty(lstItem[i]) ? null : ItemBLL.getInstance().GetGoodItem(lstItem[i]);
                lstResult.Items.Add(string.Format("{0}. {1} {2}", i + 1, lstItem[i], item == null ? "(本地无此商品)" : item.ItemName));
            }
            ShowMsg("识别完成,共" + lstItem.Count + "个结果");
            // The log entry joins the codes with commas, such as "A1,B2", so its order follows the
            // engine's list.
            Log.SaveLogByAi("AI校验识别结果:" + string.Join(",", lstItem));
        }

        private void RefreshAiRecognize(List<string> lstItem, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            // Only the code list is used; strTop, the manual flag and lstTop are ignored by this
            // form.
            ShowResult(lstItem);
        }
    }
}
