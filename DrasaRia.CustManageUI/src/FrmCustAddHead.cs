/*
 * Lets the user take a head photo from a DirectShow video input or choose a picture file, and
 * writes it as a JPEG named after key in the customer image folder. On load, the camera picked by
 * the FaceDivSelect setting is attached to the video player and started. If no camera exists or
 * connecting throws, the take-photo button is disabled. Both the camera and the file path end in
 * SaveImage, which sets ReturnFile and ReturnFileName, stops the camera and closes with OK. Cancel
 * and FormClosing also stop the camera, so CloseCamera can run more than once per form.
 */
using AForge.Video.DirectShow;
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员头像: takes a photo from the camera or picks a picture file, and saves it as
    /// Img\CustImage\{key}.jpg. On OK, ReturnFile holds the full path and ReturnFileName the name.
    /// </summary>
    public partial class FrmCustAddHead : BaseForm
    {
        /// <summary>
        /// Never null or empty after construction, so SaveImage always has a file name. A generated
        /// GUID can only be learned afterwards from ReturnFileName.
        /// </summary>
        private readonly string key;
        /// <summary>
        /// Set only when a camera was found. CloseCamera clears the player's VideoSource, not this
        /// field.
        /// </summary>
        private VideoCaptureDevice videoSource;

        /// <summary>
        /// Full path of the saved picture.
        /// </summary>
        public string ReturnFile { get; private set; }
        /// <summary>
        /// File name of the saved picture.
        /// </summary>
        public string ReturnFileName { get; private set; }

        /// <param name="key">name the picture is saved under (the member's uuid)</param>
        /// <param name="title">window title</param>
        public FrmCustAddHead(string key, string title)
        {
            InitializeComponent();
            this.key = string.IsNullOrEmpty(key) ? Guid.NewGuid().ToString() : key;
            lblTitle.Text = title;
            Text = title;
        }

        private void FrmCustAddHead_Load(object sender, EventArgs e)
        {
            try
            {
                FilterInfoCollection videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                // An out-of-range setting falls back to the first device. For example, with 2
                // cameras and a setting of 5, index becomes 0.
                int index = SysConfig.GetInstance().SysINIData.FaceDivSelect;
                if (videoDevices.Count == 0)
                {
                    // With no camera, VideoSource stays null, so CloseCamera does nothing and only
                    // the local-file path remains.
                    btnTake.Enabled = false;
                    return;
                }
                if (index < 0 || index >= videoDevices.Count)
                {
                    index = 0;
                }
                videoSource = new VideoCaptureDevice(videoDevices[index].MonikerString);
                vidPlay.VideoSource = videoSource;
                vidPlay.Start();
            }
            catch (Exception ex)
            {
                btnTake.Enabled = false;
                Log.SaveLogByError(string.Format("会员头像连接摄像头异常:{0}", ex.ToString()));
            }
        }

        private void btnTake_Click(object sender, EventArgs e)
        {
            // Null when the player has no frame yet, such as right after Start or when the camera
            // failed.
            Bitmap img = vidPlay.GetCurrentVideoFrame();
            if (img == null)
            {
                DrasaRiaMessageBox.ShowMsg("未获取到摄像头画面！");
                return;
            }
            using (img)
            {
                SaveImage(img);
            }
        }

        private void btnLocal_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Image.FromFile keeps the source file open until the image is disposed, so the
                // using block releases it once the JPEG is written.
                using (Image img = Image.FromFile(dlg.FileName))
                {
                    SaveImage(img);
                }
            }
        }

        private void SaveImage(Image img)
        {
            string path = Utils.GetCustImagePath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The name is always key plus .jpg, so saving again overwrites the same file. PNG and
            // BMP input is re-encoded as JPEG.
            ReturnFileName = key + ".jpg";
            ReturnFile = Path.Combine(path, ReturnFileName);
            // The encoder writes from a fresh Bitmap copy rather than from img itself, which may
            // still be tied to the file it was loaded from.
            using (Bitmap copy = new Bitmap(img))
            {
                copy.Save(ReturnFile, ImageFormat.Jpeg);
            }
            // The camera is stopped before Close so the capture thread has ended before the form
            // goes away.
            CloseCamera();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseCamera();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmCustAddHead_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseCamera();
        }

        private void CloseCamera()
        {
            // The null check makes repeat calls harmless: the first call clears VideoSource, so
            // later calls from FormClosing skip the stop. WaitForStop blocks until capture ends,
            // and only then is the source detached.
            if (vidPlay.VideoSource != null)
            {
                vidPlay.SignalToStop();
                vidPlay.WaitForStop();
                vidPlay.VideoSource = null;
            }
        }
    }
}
