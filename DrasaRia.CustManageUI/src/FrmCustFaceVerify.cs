/*
 * Shows a borderless, topmost webcam window that finds a registered customer by face. The Shown
 * event calls CameraConn, which starts the AForge player and a 30 ms timer. On each tick,
 * tiFace_Tick runs an OpenCV DNN face detector on the current frame. When it finds a face, it
 * passes the whole frame as base64 to OpenFace, which asks CustFaceBLL for a quality analysis and
 * then a face search. A close enough match gives a customer id, which FaceQueryCust looks up in
 * the cloud; on success it sets ReturnCust and DialogResult OK, and CloseDiv stops the camera and
 * closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.CustManage.Entity;
using AForge.Video.DirectShow;
using OpenCvSharp;
using OpenCvSharp.Dnn;
using OpenCvSharp.Extensions;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.CustManage;
using DrasaRia.CustManage.CustFaceVerifyBLL;
using DrasaRia.TData;
using DrasaRia.API;
using System.Drawing.Imaging;
using DrasaRia.TLog;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustFaceVerify : BaseForm
    {
        /// <summary>
        /// 摄像头设备
        /// </summary>
        private VideoCaptureDevice videoSource;

        /// <summary>
        /// 人脸检测模型配置文件
        /// </summary>
        public const string configFile = "deploy.prototxt";

        /// <summary>
        /// 人脸检测模型文件
        /// </summary>
        public const string faceModel = "res10_300x300_ssd_iter_140000_fp16.caffemodel";

        /// <summary>
        /// 会员实体
        /// </summary>
        public CustMaster custMaster { get; set; }
        /// <summary>
        /// 返回会员实体
        /// </summary>
        public CustMaster ReturnCust { get; set; }

        /// <summary>
        /// 视频设备号
        /// </summary>
        private int videNo = SysConfig.GetInstance().SysINIData.FaceDivSelect;

        /// <summary>
        /// 视屏文件
        /// </summary>
        FilterInfoCollection videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

        /// <summary>
        /// 人脸图片
        /// </summary>
        public string faceImgBaset64 = string.Empty;

        /// <summary>
        /// 是否创建
        /// </summary>
        public bool isCreate = false;
        /// <summary>
        /// 识别返回的会员ID
        /// </summary>
        public string returnCustId = string.Empty;
        /// <summary>
        /// 会员查询对象
        /// </summary>
        private CommonCust comCust = new CommonCust();
        /// <summary>
        /// 会员组Id
        /// </summary>
        public string groupId = APICommonData.FaceQueryGroupId;

        #region 接入类型
        /// <summary>
        /// 接入类型
        /// </summary>
        private AccessType _accessType;
        /// <summary>
        /// 接入类型属性
        /// </summary>
        public AccessType _AccessType
        {
            // Plain wrapper over _accessType, which FaceQueryCust resets to Cloud and passes by
            // ref before each lookup.
            get { return _accessType; }
            set { _accessType = value; }
        }
        #endregion

        /// <summary>
        /// 是否调用聚合人脸识别功能
        /// </summary>
        public bool IsPaypolling { get; set; }

        /// <summary>
        /// 返回Code
        /// </summary>
        public string code = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCustFaceVerify()
        {
            InitializeComponent();
            // Stays true unless OpenFace finds a face that matches no enrolled customer; then it
            // is set to false and code gets "-999999".
            IsPaypolling = true;
            this.TopMost = true;
            // Starts non-null, so callers can read ReturnCust even when no customer was found; it
            // only holds data after FaceQueryCust succeeds.
            ReturnCust = new CustMaster();

        }

        /// <summary>
        /// 摄像头初始化
        /// </summary>
        public void CameraConn()
        {
            try
            {
                // With no capture devices the video panel is hidden and the timer never starts, so
                // no detection happens.
                if (videoDevices.Count > 0)
                {
                    ReturnCust = new CustMaster();
                    // videNo comes from the INI setting FaceDivSelect and indexes the device list.
                    // An index outside the list throws, and the catch below hides the panel and
                    // logs the error instead of starting the camera.
                    videoSource = new VideoCaptureDevice(videoDevices[videNo].MonikerString);
                    // 设置视频输入
                    vidPlay.VideoSource = videoSource;
                    vidPlay.Start();

                    // 30 ms gives roughly 33 ticks per second. Frames are only processed while
                    // faceImgBaset64 is empty.
                    tiFace.Interval = 30;
                    tiFace.Start();
                }
                else
                {
                    pnlDiv.Visible = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                pnlDiv.Visible = false;
                Log.SaveLogCustFace(string.Format("会员人脸识别链接摄像头异常,错误描述:{0}", ex.ToString()));
             
            }
        }
        /// <summary>
        /// 关闭摄像
        /// </summary>
        public void CloseDiv()
        {
            try
            {
                // Both branches run the same stop sequence: signal, wait for the capture thread,
                // detach the source, then Stop. The else branch also waits for pending finalizers.
                if (vidPlay != null && vidPlay.IsRunning == true)
                {
                    vidPlay.SignalToStop();
                    vidPlay.WaitForStop();
                    vidPlay.VideoSource = null;
                    vidPlay.Stop();
                                          
                }
                else
                {
                    vidPlay.SignalToStop();
                    vidPlay.WaitForStop();
                    vidPlay.VideoSource = null;
                    vidPlay.Stop();
                    GC.WaitForPendingFinalizers();
                    
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("关闭摄像头异常,错误描述:{0}", ex.ToString()));
                
                GC.WaitForPendingFinalizers();             
            }

            // Runs on every path, even after a failed stop, so calling CloseDiv always ends the
            // form.
            this.Close();
        }
        /// <summary>
        /// 识别是否已经进行人脸
        /// </summary>
        /// <param name="imgBaset64">人脸图片</param>
        /// <param name="custId">识别出的会员ID</param>
        /// <returns></returns>
        public bool OpenFace(string imgBaset64, out string custId)
        {
            try
            {
                // Clears the result of the previous attempt, so "-999999" only marks the current
                // one.
                code = string.Empty;
                custId = string.Empty;
                lblTxt.Text = "正在识别中......";
                bool bl = false;
                // The first call is an analysis of at most one face of at least 40 pixels, with
                // quality detection. Its quality score decides whether the search is worth making.
                returnFaceMaster faceMaster = CustFaceBLL.FaceAnalysis(new FaceAnalysisMaster() { Image = imgBaset64,  MaxFaceNum = 1, MinFaceSize = 40, NeedQualityDetection = 1,  NeedFaceAttributes = 1, NeedRotateDetection = 0 });

                #region 人脸值处理
                if (faceMaster != null && faceMaster.Response != null && faceMaster.Response.FaceInfos != null && faceMaster.Response.FaceInfos.Count > 0)
                {
                    // Quality gate: a score of 70 goes on to the search, while 50 shows the
                    // low-quality prompt and lets the next tick try again.
                    if ((Convert.ToDecimal(faceMaster.Response.FaceInfos[0].FaceQualityInfo.Score) >= Convert.ToDecimal(63)))
                    {
                        SearchFacesMaster search = new SearchFacesMaster();
                        search.Image = imgBaset64;
                        search.QualityControl = 3;
                        search.MaxFaceNum = 1;
                        // groupId may list several groups separated by commas; for example "a,b"
                        // searches two groups.
                        string[] groupIds = groupId.Split(',');
                        search.GroupIds = groupIds;
                        search.NeedPersonInfo =0;
                        search.MinFaceSize = 40;
                        search.MaxPersonNum = 3;
                        // The service only returns candidates at 80 or above, but a local score of
                        // at least 98 is still needed to count as a match.
                        search.FaceMatchThreshold = 80;
                        imgBaset64 = string.Empty;

                        returnVerifyFaceMaster verify = CustFaceBLL.SearchFaces(search);
                        if (verify != null && verify.Response != null && DataParse.GetDecimal(verify.Response.FaceNum) >= decimal.One)
                        {
                            bool isPic = false;
                            if (verify.Response.Results.Count > 0 && verify.Response.Results[0].Candidates.Count > 0)
                            {
                                decimal result = verify.Response.Results[0].Candidates[0].Score;
                                //人脸搜索成功之后的返回相识度对比
                                if (result >= 98)
                                {
                                    vidPlay.Visible = false;
                                    tiFace.Stop();
                                    CloseDiv();
                                    lblTxt.Text = "人脸识别成功!";

                                    // PersonId is split on '_' and the second part becomes the
                                    // customer id; for example "g_1024" gives "1024". With no '_'
                                    // in the id, custids[1] throws, and the catch returns false,
                                    // so the next frame is retried.
                                    string[] custids = verify.Response.Results[0].Candidates[0].PersonId.Split('_');
                                    custId = custids != null && custids.Count() > 0 ? (custids[1]) : string.Empty;
                                }
                                else if (result < 98 && result >= 0)
                                {
                                    custId = string.Empty;
                                    isPic = true;

                                    faceImgBaset64 = string.Empty;
                                    lblTxt.Text = "图片质量分太低,请调整......";
                                }
                                else
                                {
                                    custId = string.Empty;
                                }
                            }
                            // Reached after a strong match, a negative score, or when no result or
                            // candidate came back. In the last two cases custId stays empty and
                            // the face is treated as not enrolled.
                            if (!isPic)
                            {
                                bl = true;
                                faceImgBaset64 = string.Empty;
                                if (string.IsNullOrEmpty(custId))
                                {
                                    
                                   
                                        // "-999999" together with IsPaypolling false tells the
                                        // caller that the face matched no customer. CloseDiv then
                                        // ends the form without a DialogResult.
                                        code = "-999999";
                                        IsPaypolling = false;
                                        lblTxt.Text = "该会员人脸未采集,请先采集人脸......";
                                        CloseDiv();
                                    
                                }
                            }
                        }
                        else if (verify != null && verify.Response != null && DataParse.GetDecimal(verify.Response.FaceNum) <= decimal.Zero)
                        {
                            // The search reported zero faces. bl becomes true, but custId stays
                            // empty, so tiFace_Tick takes no further action.
                            bl = true;
                            faceImgBaset64 = string.Empty;
                        }
                        else
                        {
                            faceImgBaset64 = string.Empty;
                        }
                    }
                    else
                    {
                        lblTxt.Text = "图片质量分太低,请调整......";
                        faceImgBaset64 = string.Empty;
                    }
                }
                else
                {
                    faceImgBaset64 = string.Empty;
                }
                #endregion

                // True means the search gave a final answer (a match, no enrolment, or zero
                // faces). False means the frame should be retried. Every path above clears
                // faceImgBaset64, which lets the timer take the next frame.
                return bl;
            }
            catch
            {
                // Any failure in the service calls or in parsing resets the state, so scanning
                // goes on with the next frame.
                faceImgBaset64 = string.Empty;
                custId = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// 根据会员人脸信息进行会员查询
        /// </summary>
        public void FaceQueryCust(string strCustCode)
        {
            string czyName = "";
            // Reset to Cloud before each lookup, because GetCustomerForCloud receives it by ref.
            _accessType = AccessType.Cloud;
            CustMaster result = comCust.GetCustomerForCloud(strCustCode, "1", "", ref czyName, ref _accessType);
            
            // A result without a custCode leaves ReturnCust and DialogResult unchanged. Setting
            // DialogResult on a modal form also closes it.
            if (result != null && result.custCode != null)
            {
                ReturnCust = result;
                this.DialogResult = DialogResult.OK;
            }
        }
        private void vidPlay_NewFrame(object sender, ref Bitmap image)
        {
        }
        /// <summary>
        /// 抓拍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tiFace_Tick(object sender, EventArgs e)
        {
            // Exceptions in a tick are swallowed by the empty catch, so the timer keeps firing on
            // later frames.
            try
            {
                // faceImgBaset64 acts as the in-progress marker: it is non-empty only between
                // encoding a frame and OpenFace clearing it.
                if (faceImgBaset64.Length <= 0)
                {

                    // The player returns null until the first frame arrives, so early ticks just
                    // exit.
                    Bitmap image = vidPlay.GetCurrentVideoFrame();

                    if (image == null)
                    {
                        return;
                    }
                    using (Mat frame = BitmapConverter.ToMat(image))
             
                    using (Net detector = CvDnn.ReadNetFromCaffe(FrmCustFaceVerify.configFile, FrmCustFaceVerify.faceModel))
                    {
                        // Resizes the frame to the 300x300 input the SSD model expects, scale 1.0,
                        // and subtracts the given per-channel mean values.
                        using (Mat inputBlob = CvDnn.BlobFromImage(frame, 1.0, new OpenCvSharp.Size(300, 300), new Scalar(104.0, 117.0, 123.0)))
                        {
                            detector.SetInput(inputBlob, "data");

                            using (Mat detection = detector.Forward("detection_out"))
                            {
                                // The detection output is a 4-D blob. Its dimensions 2 and 3 give
                                // one row per candidate detection with its values in columns, and
                                // column 2 holds the confidence.
                                using (Mat detectionMat = Mat.FromPixelData(detection.Size(2), detection.Size(3), MatType.CV_32F, detection.Ptr(0)))
                                {
                                    for (int j = 0; j < detectionMat.Rows; j++)
                                    {
                                        float confidence = detectionMat.At<float>(j, 2);
                                        
                                        // Above 0.7 counts as a face. The whole frame, not the
                                        // detected box, is encoded and sent for recognition.
                                        if (confidence > 0.7)
                                        {
                                            lblTxt.Text = "正在人脸识别,请稍等......";
                                            using (Bitmap faceBmp = BitmapConverter.ToBitmap(frame))
                                            {
                                                faceImgBaset64 = CustFaceHelper.ImgToBase64String(faceBmp);
                                            }

                                            string custId = string.Empty;
                                            // Both a final answer from OpenFace and a non-empty id
                                            // are needed. A "zero faces" or "not enrolled" outcome
                                            // does not reach FaceQueryCust.
                                            if (OpenFace(faceImgBaset64, out custId) && custId != null && !string.IsNullOrEmpty(custId))
                                            {
                                                FaceQueryCust(custId);
                                                
                                                //load会员信息
                                                this.CloseDiv();
                                            }
                                        }
                                        
                                        
                                        else
                                        {
                                            // Each row below the threshold rewrites the prompt, so
                                            // the label shows the result of the last row checked.
                                            lblTxt.Text = "未检测到人脸,请对准摄像头......";
                                        }
                                        image.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// load时采用摄像头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustFaceVerify_Shown(object sender, EventArgs e)
        {
            // The camera starts in Shown rather than in the constructor, so the player and panel
            // already exist on screen when capture begins.
            CameraConn();
        }

        /// <summary>
        /// 人脸识别副屏显示
        /// </summary>
        public void ShowDoubleScreen()
        {
            if (this == null)
            {
                MessageBox.Show("副屏未做初始化！");
                return;
            }

            // Does nothing unless more than one screen is attached. The second entry of AllScreens
            // is taken as the secondary display.
            Screen[] sc = Screen.AllScreens;
            if (sc.Length > 1)
            {
                this.FormBorderStyle = FormBorderStyle.None;

                this.Left = sc[1].Bounds.Width;
                this.Top = sc[1].Bounds.Height;
                this.StartPosition = FormStartPosition.Manual;
                // Setting Location overrides the Left and Top set just before it and puts the form
                // at the second screen's top-left corner. Maximizing then fills that screen.
                this.Location = sc[1].Bounds.Location;
                var p = new System.Drawing.Point(sc[1].Bounds.Location.X, sc[1].Bounds.Location.Y);

                this.WindowState = FormWindowState.Maximized;
                this.Show();
                // By this point, Left and Top hold the form's position after the Location change
                // and maximizing.
                Log.SaveLogCustFace(string.Format("人脸副屏成功显示,分辨率宽:{0},高:{1}", this.Left.ToString(), this.Top.ToString()));
            }
        }
    }
}
