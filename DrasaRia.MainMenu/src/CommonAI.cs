/*
 * Handles the point-of-sale side of item recognition through one lazily created instance. It
 * builds JSON commands for a recognition service and sends them over a shared TCP socket, and it
 * turns a reply into the AiTakeWeight event. Other helpers map setting codes to timing and count
 * values, crop and score camera images, and filter scored candidates into the ids to display. The
 * larger part moves each recognition engine's local database to and from an object-storage bucket:
 * GetToken fetches temporary credentials over HTTP, an Upload… method zips the engine's files and
 * passes the zip to a private …AiYun sender, and a matching Down… method fetches the same object
 * key and extracts it locally. Status text is shared through the instance field msg and through
 * the AiUtils flags IsRegzOne and AiOneRegzShow. Small helpers also run an external archiver, copy
 * folders, count learned items from the SQLite file and report this terminal's engine type.
 */
using DrasaRia.AiManage;
using DrasaRia.API;
using static DrasaRia.AiManage.AiEntity;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.Common;
using static DrasaRia.Device.IntellectSetting.AIDiscernMaster;
using DrasaRia.SysManage.BLL;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using Aliyun.OSS;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using OpenCvSharp;
using System.Drawing;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Instance members and the shared msg field are reached only through GetInstance, because the
    /// constructor is private.
    /// </summary>
    public class CommonAI
    {
        private static CommonAI instance;
        private CommonAI()
        {
        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static CommonAI GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonAI();
            }
            return instance;
        }

        /// <summary>
        /// Raised only by ReturnItem, with the AIItem taken from the PictureBox passed to
        /// AIReceiveMessage. It is static, so a subscriber attaches once for the whole process, not
        /// per instance.
        /// </summary>
        public static event Action<AIItem> AiTakeWeight;
        /// <summary>
        /// Receive buffer of 15,728,640 bytes (15 × 1024 × 1024), reused by every AIReceiveMessage
        /// call. One Receive fills at most this many bytes, and only the first length bytes are
        /// decoded.
        /// </summary>
        private byte[] receiveData = new byte[15728640];
        /// <summary>
        /// 开启AI日志
        /// </summary>
        public bool OpenAiDeBug { get; set; }
        /// <summary> 
        /// AI识别-连接
        /// </summary>
        /// <returns></returns>
        public static string DiscernAiSentStr()
        {
            // Connection command: a fixed JSON object with only the PID and CMD fields.
            // AISendMessage adds the line ending when it sends it.
            return "{\"PID\":\"BZAICLIEND\",\"CMD\":\"21\"}";
        }
        public static string HeightDiscernAiSentStr()
        {
            // Same shape as DiscernAiSentStr, with a different CMD value.
            return "{\"PID\":\"BZAICLIEND\",\"CMD\":\"25\"}";
        }
        /// <summary>
        /// AI识别-学习
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public static string DiscernStudyAiSentStr(string itemCode, string itemName)
        {
            // itemCode and itemName are concatenated verbatim into the JSON. They must not contain
            // a double quote or a backslash, or the text sent is no longer valid JSON.
            return "{\"PID\":\"BZAICLIEND\",\"CMD\":\"22\",\"DATA1\":\"" + itemCode + "\",\"DATA2\":\"" + itemName + "\"}";
        }

        public static string TrainAiSentStr(string itemCode, string itemName)
        {
            // Same layout and the same no-escaping rule as DiscernStudyAiSentStr, with a different
            // CMD value.
            return "{\"PID\":\"BZAICLIEND\",\"CMD\":\"12\",\"DATA1\":\"" + itemCode + "\",\"DATA2\":\"" + itemName + "\"}";
        }
        /// <summary>
        /// Last status text of the single instance. Static AISendMessage writes it through
        /// GetInstance(), and the upload methods overwrite it with their failure text, so it holds
        /// whatever the most recent writer put there.
        /// </summary>
        string msg = "同步数据成功";
        public static bool AISendMessage(string sendStr)
        {
            List<byte> listSend = new List<byte>();
            // Appends CRLF so the receiving side gets one command per line. The byte encoding is
            // whatever Utils.StrToByte produces.
            listSend.AddRange(Utils.StrToByte(sendStr + "\r\n"));
            List<byte[]> datas = new List<byte[]>
            {
                listSend.ToArray()
            };
            // With no open socket, nothing is sent: the error text is stored in msg, logged, and
            // false is returned.
            if (SysConfig.GetInstance().pAITCPScoket.TcpScoketData == null)
            {
                GetInstance().msg = "AI识别-打开端口错误!";
                TLog.Log.SaveLogByError(GetInstance().msg);
                return false;
            }
            try
            {
                // The list always holds exactly one array. True is returned only when Send
                // completes without throwing; a socket exception is stored in msg, logged, and
                // turned into false.
                foreach (byte[] data in datas)
                {
                    SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Send(data);
                }
                return true;
            }
            catch (Exception ex)
            {
                GetInstance().msg = ex.Message;
                TLog.Log.SaveLogByError(GetInstance().msg);
            }
            return false;
        }

        /// <summary>
        /// AI接收数据
        /// </summary>
        /// <param name="obj"></param>
        public void AIReceiveMessage(object obj)
        {
            try
            {
                // Blocks on the shared AI socket until data arrives. A return of 0 means the peer
                // closed the connection, so a message box is shown and nothing is parsed. The
                // reply must arrive as one JSON object in this single read.
                int length = SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Receive(receiveData);
                if (length == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("AI识别-服务器连接失败");
                    return;
                }
                // Decodes exactly the received bytes as UTF-8 JSON. Malformed or partial JSON
                // throws into the empty catch, so neither the event nor the log entry happens.
                AddAIMaster aiMaster = Newtonsoft.Json.JsonConvert.DeserializeObject<AddAIMaster>(Encoding.UTF8.GetString(receiveData, 0, length));
                if (aiMaster != null)
                {
                    if (obj != null)
                    {
                        // obj must be a PictureBox whose Tag holds an AIItem. Any other object
                        // type throws an invalid cast that the empty catch swallows. The event
                        // fires for every non-null reply, whatever data1 contains.
                        AIItem currentAIItem = (AIItem)(((PictureBox)obj).Tag);
                        if (currentAIItem != null)
                        {
                            ReturnItem(currentAIItem);
                        }
                    }
                    // data1 equal to "1" is logged as a learning failure. By this point the event
                    // has already been raised for the current item.
                    if (aiMaster.data1 == "1")
                    {
                        Log.SaveLogByError("AI识别-学习失败,请重新启动AI服务!");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Single raise point for AiTakeWeight. Null items are dropped, and the ?. skips the call
        /// when there are no subscribers.
        /// </summary>
        private static void ReturnItem(AIItem aIItem)
        {
            if (aIItem != null)
            {
                AiTakeWeight?.Invoke(aIItem);
            }
        }
        /// <summary>
        /// AI是否下载语音包
        /// </summary>
        public static void IsAiVoiceDown(string itemName, string voiceType, string strYSVoice)
        {
            try
            {
                string voiceName = string.Empty;
                string voicePath = string.Empty;
                if (SysConfig.GetInstance().VoiceDownLink != null)
                {
                    // VoiceDownLink.val is split on underscores and used only when it gives
                    // exactly two parts. For example, "abc_def" gives name "abc" and path "def",
                    // while "a_b_c" or "abc" leave both empty, and AiImageDown then receives empty
                    // strings.
                    string[] voice = SysConfig.GetInstance().VoiceDownLink.val.Split('_');
                    if (voice != null && voice.Length == 2)
                    {
                        voiceName = voice[0];
                        voicePath = voice[1];
                    }
                }
                // Number parsing is left to DataParse.GetInt, and the result is passed as the last
                // argument. Any exception from splitting, parsing or the download is logged, not
                // rethrown.
                int iYSVoice = DrasaRia.TData.DataParse.GetInt(strYSVoice);
                ImageUploading.AiImageDown(itemName, voiceType, voiceName, voicePath, iYSVoice);
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("下载语音包失败:" + ex.Message);
            }
        }
        /// <summary>
        /// AI日志
        /// </summary>
        /// <param name="strContent"></param>
        public void FirstAiPrintDataLog(string strContent)
        {
            try
            {
                // Writes to the AI print-data log only while OpenAiDeBug is true. A failure while
                // writing is itself written to the same log.
                if (this.OpenAiDeBug)
                {
                    Log.SaveLogByFirstAiPrintData(strContent);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByFirstAiPrintData("Ai日志报错:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取单次识别时间
        /// </summary>
        /// <param name="timeIndex"></param>
        /// <returns></returns>
        public static int GetRequestTime(string timeIndex)
        {
            // Maps a setting index to seconds: "0"→3, "1"→5, "2"→8, "3"→10, and anything else,
            // including null or "", gives 20. AiRequestTime maps the same table but gives 3 for
            // null or empty input.
            int cTime = 3;
            if (timeIndex == "0")
            {
                cTime = 3;
            }
            else if (timeIndex == "1")
            {
                cTime = 5;
            }
            else if (timeIndex == "2")
            {
                cTime = 8;
            }
            else if (timeIndex == "3")
            {
                cTime = 10;
            }
            else
            {
                cTime = 20;
            }
            return cTime;
        }

        /// <summary>
        /// 识别张数
        /// </summary>
        /// <returns></returns>
        public static int AiReturnItemQty()
        {
            // Reads the AiReturnItemQty INI value. The count falls as the code rises: "1"→4,
            // "2"→3, "3"→2, "4"→1. "0", an unknown code or null keep the default of 5.
            int sCount = 5;
            string iType = SysConfig.GetInstance().SysINIData.AiReturnItemQty;
            if (iType == "1")
            {
                sCount = 4;
            }
            else if (iType == "2")
            {
                sCount = 3;
            }
            else if (iType == "3")
            {
                sCount = 2;
            }
            else if (iType == "4")
            {
                sCount = 1;
            }
            return sCount;
        }
        /// <summary>
        /// ai请求时间
        /// </summary>
        /// <param name="aiRequestTime"></param>
        /// <returns></returns>
        public static string AiRequestTime(string aiRequestTime)
        {
            // String version of the GetRequestTime table with one difference: null or empty input
            // gives "3", not "20". For example, "2"→"8" and "7"→"20".
            string ariTime = string.Empty;
            if (!string.IsNullOrEmpty(aiRequestTime))
            {
                if (aiRequestTime == "0")
                {
                    ariTime = "3";
                }
                else if (aiRequestTime == "1")
                {
                    ariTime = "5";
                }
                else if (aiRequestTime == "2")
                {
                    ariTime = "8";
                }
                else if (aiRequestTime == "3")
                {
                    ariTime = "10";
                }
                else
                {
                    ariTime = "20";
                }
            }
            else
            {
                ariTime = "3";
            }
            return ariTime;
        }
        /// <summary>
        /// ai图片裁剪
        /// </summary>
        /// <param name="tmpMap"></param>
        /// <param name="oneX"></param>
        /// <param name="oneY"></param>
        /// <param name="twoX"></param>
        /// <param name="twoY"></param>
        /// <param name="threeX"></param>
        /// <param name="threeY"></param>
        /// <param name="fourX"></param>
        /// <param name="fourY"></param>
        /// <returns></returns>
        public static Bitmap GetCoordinateBitmap(Bitmap tmpMap, int oneX, int oneY, int twoX, int twoY, int threeX, int threeY, int fourX, int fourY)
        {
            // The result is always 640×480, whatever the source size. The source is drawn 1:1 at
            // the origin, so source pixels beyond column 640 or row 480 are dropped, and a smaller
            // source leaves blank area.
            Bitmap MyNewImage = new Bitmap(640, 480);
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            PointF[] ptsArray =
            {
                new PointF(oneX, oneY),
                new PointF(twoX, twoY),
                new PointF(threeX, threeY),
                new PointF(fourX, fourY)
            };
            // The four points are joined in the order given. An order that crosses itself produces
            // a bow-tie shape, and the default alternate fill rule then decides which parts are
            // kept.
            gp.AddPolygon(ptsArray);
            Bitmap retBit = tmpMap;
            using (Graphics g = Graphics.FromImage(MyNewImage))
            {
                // The clip limits drawing to the polygon. Pixels outside it keep the new bitmap's
                // initial transparent black. For example, (0,0),(100,0),(100,50),(0,50) keeps only
                // the top-left 100×50 block. tmpMap is not disposed, so the caller still owns it.
                g.Clip = new Region(gp);
                g.DrawImage(retBit, 0, 0);
            }
            return MyNewImage;
        }
        /// <summary>
        /// ai图片裁剪
        /// </summary>
        /// <param name="tmpMap"></param>
        /// <param name="oneX"></param>
        /// <param name="oneY"></param>
        /// <param name="twoX"></param>
        /// <param name="twoY"></param>
        /// <param name="threeX"></param>
        /// <param name="threeY"></param>
        /// <param name="fourX"></param>
        /// <param name="fourY"></param>
        /// <returns></returns>
        public static Bitmap GetOldCoordinateBitmap(Bitmap tmpMap, int oneX, int oneY, int twoX, int twoY, int threeX, int threeY, int fourX, int fourY)
        {
            // Axis-aligned crop: point one is the top-left corner, twoX is the right edge and
            // fourY is the bottom edge. twoY, threeX, threeY and fourX are not read. A null source
            // returns null.
            if (tmpMap == null)
            {
                return null;
            }
            try
            {
                // A zero or negative width or height returns null instead of reaching Clone.
                if (twoX <= oneX)
                {
                    return null;
                }
                if (fourY <= oneY)
                {
                    return null;
                }
                int width = twoX - oneX;
                int height = fourY - oneY;
                // Example: one = (10,20), twoX = 110, fourY = 80 gives a 100×60 rectangle at
                // (10,20). A rectangle reaching outside the source makes Clone throw, and the
                // catch turns that into null. The result is a new Bitmap in the source's pixel
                // format, owned by the caller.
                Rectangle cloneRect = new Rectangle(oneX, oneY, width, height);
                return tmpMap.Clone(cloneRect, tmpMap.PixelFormat);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 模糊度检测
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static double GetBlurDetectionLaplacian(Mat img)
        {
            // Sharpness score as the variance of the Laplacian. A blurred image has weak edges, so
            // the response is flat and the variance is low; larger values mean a sharper image.
            Mat grayImg = new Mat(img.Size(), MatType.CV_8UC1);
            Mat gaussImage = new Mat(img.Size(), MatType.CV_64FC1);
            Mat meanImage = new Mat(img.Size(), MatType.CV_64FC1);
            Mat stdImage = new Mat(img.Size(), MatType.CV_64FC1);
            // Three channels are treated as BGR. Every other channel count goes through the
            // BGRA-to-gray conversion, so the input must have 3 or 4 channels.
            if (img.Channels() == 3)
            {
                Cv2.CvtColor(img, grayImg, ColorConversionCodes.BGR2GRAY);
            }
            else
            {
                Cv2.CvtColor(img, grayImg, ColorConversionCodes.BGRA2GRAY);
            }
            // The Laplacian is taken in 64-bit float, so negative responses and values above 255
            // are kept and not clipped.
            Cv2.Laplacian(grayImg, gaussImage, MatType.CV_64FC1);
            Cv2.MeanStdDev(gaussImage, meanImage, stdImage);
            // MeanStdDev puts the standard deviation at (0,0), and squaring it gives the variance.
            // For example, a deviation of 12.5 returns 156.25.
            var variance = Math.Pow(stdImage.At<double>(0, 0), 2);
            return variance;
        }
        /// <summary>
        /// 获取销售语音
        /// </summary>
        /// <param name="lstTop"></param>
        /// <param name="aiSimilarity"></param>
        /// <param name="IsWeightRegz"></param>
        /// <param name="lstRegzResultCheck"></param>
        /// <returns></returns>
        public static List<string> GetBLSAiItemList(List<BLSAiDetail> lstTop, decimal aiSimilarity, bool IsWeightRegz, List<string> lstRegzResultCheck)
        {
            try
            {
                // First step: collect the ids of candidates whose score is at least aiSimilarity,
                // in lstTop order. A null or empty lstTop gives an empty list.
                List<string> lstRegzResult = new List<string>();
                if (lstTop != null && lstTop.Count > 0)
                {
                    for (int i = 0; i < lstTop.Count; i++)
                    {
                        if (lstTop[i].score >= aiSimilarity)
                        {
                            lstRegzResult.Add(lstTop[i].id);
                        }
                    }
                }
                // Outside weight mode, the filtered list is returned as is. For example, with
                // aiSimilarity 0.5 and scores 0.9, 0.4, 0.6, the first and third ids come back.
                if (IsWeightRegz)
                {
                    // IsRegzOne is cleared on every weight-mode call. Only the repeated-top branch
                    // sets it back to true.
                    AiUtils.GetInstance().IsRegzOne = false;
                    List<string> retList = null;
                    // With no previous result, at most one id is returned. If the filter kept
                    // anything and the first raw score is above 0.06, the first filtered id is
                    // returned and AiOneRegzShow is set. Otherwise, including an empty filter, the
                    // result is null.
                    if (lstRegzResultCheck == null || lstRegzResultCheck.Count == 0)
                    {
                        if (lstRegzResult != null && lstRegzResult.Count > 0)
                        {
                            lstRegzResultCheck = lstRegzResult;
                            if (lstTop != null && lstTop.Count > 0 && TData.DataParse.GetDecimal(lstTop[0].score) > (decimal)0.06)
                            {
                                retList = new List<string> { lstRegzResult[0] };
                                AiUtils.GetInstance().AiOneRegzShow = true;
                            }
                            else
                            {
                                retList = null;
                            }
                        }
                    }
                    else
                    {
                        // With a previous result, both the current filtered list and the previous
                        // list must be non-empty, or retList stays null. The decision rests on
                        // comparing the first id of each list.
                        if (lstRegzResult != null && lstRegzResult.Count > 0 && lstRegzResultCheck != null && lstRegzResultCheck.Count > 0)
                        {
                            string topId = lstRegzResult[0];
                            string lastTopId = lstRegzResultCheck[0];
                            // The top id is unchanged. If it was already shown (AiOneRegzShow),
                            // the result is suppressed: logged, IsRegzOne set, null returned. This
                            // stops the same item being shown again. If it was not shown yet, it
                            // is returned alone when its score is above 0.06.
                            if (topId == lastTopId)
                            {
                                if (AiUtils.GetInstance().AiOneRegzShow)
                                {
                                    lstRegzResultCheck = lstRegzResult;
                                    Log.SaveLogByAi("相同结果，不展示识别结果");
                                    AiUtils.GetInstance().IsRegzOne = true;
                                    retList = null;
                                }
                                else
                                {
                                    if (lstTop != null && lstTop.Count > 0 && TData.DataParse.GetDecimal(lstTop[0].score) > (decimal)0.06)
                                    {
                                        retList = new List<string> { lstRegzResult[0] };
                                    }
                                }
                            }
                            else
                            {
                                if (lstTop != null && lstTop.Count > 0)
                                {
                                    // The top id changed, so a display list is built. Index 0 is
                                    // added when its score is strictly above aiSimilarity. Later
                                    // entries are added only when above aiSimilarity and within
                                    // 0.05 of the top score. Example: threshold 0.5, scores 0.90,
                                    // 0.87, 0.80 gives the first two ids; 0.80 is 0.10 below the
                                    // top, so it is left out.
                                    List<string> display = new List<string>();
                                    decimal TopScore = TData.DataParse.GetDecimal(lstTop[0].score);
                                    for (int i = 0; i < lstTop.Count; i++)//相似的布丁.
                                    {
                                        decimal Score = TData.DataParse.GetDecimal(lstTop[i].score);
                                        if (i == 0)
                                        {
                                            if (Score > aiSimilarity)
                                            {
                                                display.Add(lstRegzResult[i]);
                                            }
                                            else
                                            {
                                                // The top score is not above aiSimilarity but is
                                                // above 0.06: only the first filtered id is
                                                // returned, and the loop stops.
                                                if (Score > (decimal)0.06)
                                                {
                                                    display.Add(lstRegzResult[0]);
                                                    retList = display;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The filter uses >= but this test uses >, so a score
                                            // exactly equal to aiSimilarity passes the filter yet
                                            // is never added here.
                                            if ((Score > aiSimilarity) && (Math.Abs(TopScore - Score) < (decimal)0.05))
                                            {
                                                display.Add(lstRegzResult[i]);
                                            }
                                        }
                                    }
                                    retList = display;
                                }
                            }
                        }
                    }
                    // In weight mode, null is a normal outcome ("show nothing"), so callers must
                    // handle it.
                    return retList;
                }
                else
                {
                    return lstRegzResult;
                }
            }
            catch
            {
            }
            // Any exception in the selection is swallowed, and the caller gets null, the same as
            // having no result.
            return null;
        }

        public ResultModel<AIImgUpload> GetToken()
        {
            ResultModel<AIImgUpload> aIImgUpload = new ResultModel<AIImgUpload>();
            ResultModel<string> resultObjToken = new ResultModel<string>();
            try
            {
                string strURL = APICommonData.GetInstance().HttpURLYunExchange;
                // Without a login token, the method returns null rather than a ResultModel, so
                // callers must null-check before reading Data.
                if (APICommonData.GetInstance().loginToken == null)
                {
                    Log.SaveLogByError("获取AI上传图片Key,GetToken() 获取token失败.");
                    aIImgUpload.ErrorMessage = "请求url为空.";
                    return null;
                }
                // Calls the token endpoint under HttpURLYunExchange with the request authorization
                // header. The JSON body carries the endpoint and temporary credentials that every
                // OssClient below is built from.
                resultObjToken = InvokingAPI.HttpGet($"{strURL}/comm/alioss/getToken", APICommonData.GetInstance().ReqestAuthorization);
                // IsSuccess is copied before any parsing. Data stays null unless a non-empty body
                // is parsed.
                aIImgUpload.IsSuccess = resultObjToken.IsSuccess;
                AIImgUpload aiImg = null;
                if (resultObjToken != null && resultObjToken.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(resultObjToken.Data))
                    {
                        try
                        {
                            JObject jsonObject = JObject.Parse(resultObjToken.Data);
                            if (jsonObject != null)
                            {
                                // Each key is read with the indexer and then ToString. A missing
                                // key gives null and throws, and the inner catch records that as
                                // code "1" with the exception message.
                                aiImg = new AIImgUpload();
                                //security_token
                                aiImg.SecurityToken = jsonObject["SecurityToken"].ToString();
                                aiImg.server = jsonObject["server"].ToString();
                                aiImg.expireMillSeconds = jsonObject["expireMillSeconds"].ToString();
                                aiImg.code = jsonObject["code"].ToString();
                                aiImg.data = jsonObject["data"].ToString();
                                aiImg.AccessKeyId = jsonObject["AccessKeyId"].ToString();
                                aiImg.AccessKeySecret = jsonObject["AccessKeySecret"].ToString();
                                aiImg.Expiration = jsonObject["Expiration"].ToString();
                                aiImg.type = jsonObject["type"].ToString();
                                aiImg.StatusCode = jsonObject["StatusCode"].ToString();
                            }
                        }
                        catch (Exception q)
                        {
                            aiImg.code = "1";
                            aiImg.msg = q.Message;
                        }
                    }
                    else
                    {
                        aiImg.code = "2";
                        aiImg.data = "";
                        aiImg.msg = resultObjToken.ErrorMessage;
                    }
                }
                aIImgUpload.Data = aiImg;
                // The HTTP layer's error text is copied whenever present, even when IsSuccess is
                // true.
                if (!string.IsNullOrEmpty(resultObjToken.ErrorMessage))
                {
                    aIImgUpload.ErrorMessage = resultObjToken.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("获取AI上传图片Key失败:" + ex.Message);
            }
            return aIImgUpload;
        }
        /// <summary>
        /// [Python]上传Ai数据库
        /// </summary>
        public string UploadPythonAiDB(AIImgUpload aiDbUpload, string sysStoreCode)
        {
            try
            {
                string result = string.Empty;
                // Works only when the SQLite folder exists. Otherwise an empty string is returned
                // and nothing is uploaded.
                if (System.IO.Directory.Exists(@"D:\AiLENZ\sqlite\"))
                {
                    string StoreSysCode = sysStoreCode;
                    // The Python, C++ and JC variants all build the object key aidb/AiDB_{store
                    // code}.zip, so an upload by any of them replaces the bucket copy the others
                    // download.
                    string rarName = $"AiDB_{StoreSysCode}";
                    string strPath = @"D:\AiLENZ\sqlite\ailenz_3.db";
                    string zipPath = $@"D:\AiLENZ\sqlite\{rarName}.zip";
                    // An existing zip is sent as is. The sender deletes it only after a successful
                    // upload, so a zip left by a failed attempt is re-sent without re-zipping the
                    // current database.
                    if (System.IO.File.Exists(zipPath))
                    {
                        result = PythonAiYun(aiDbUpload, rarName);
                    }
                    else
                    {
                        // Create mode writes a new file. The database is stored as one root entry
                        // named ailenz_3.db, which the download methods extract back into the same
                        // folder.
                        using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                        {
                            archive.CreateEntryFromFile(strPath, "ailenz_3.db");
                            // The explicit Dispose writes the archive's central directory and
                            // closes the file before the sender reads it. Uploading while the
                            // archive is still open would send an incomplete zip. The using
                            // block's later Dispose has nothing left to do.
                            archive.Dispose();
                            result = PythonAiYun(aiDbUpload, rarName);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("python上传AI数据库:" + ex.Message);
                // Failure text is stored in the shared msg field as well as returned.
                msg = "AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// [Python]Ai上传
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <returns></returns>
        private string PythonAiYun(AIImgUpload aiDbUpload, string rarName)
        {
            string result = string.Empty;
            // Endpoint, key pair and security token all come from GetToken's AIImgUpload. The
            // OssClient below is built from them as temporary credentials.
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string bucketName = "aibaoimage";
            // The object key mirrors the local zip name, so a download method can rebuild it from
            // the store code alone.
            string objectName = $"aidb/{rarName}.zip";
            string objectpath = $@"D:\AiLENZ\sqlite\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                // The local zip is deleted only after PutObject returns. A failed upload leaves it
                // for UploadPythonAiDB to reuse on the next call.
                if (File.Exists(objectpath))
                {
                    File.Delete(objectpath);
                }
                //上传成功
                return "AI数据库上传成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("python上传AI数据库:" + ex.Message);
                return "AI数据库上传失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [Python]下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public string DownPythonAiYun(AIImgUpload aiDbUpload, string storeSysCode)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string bucketName = "aibaoimage";
            // Same object key that UploadPythonAiDB writes; the C++ and JC variants share it.
            string objectName = $"aidb/AiDB_{storeSysCode}.zip";
            string zipPath = $@"D:\AiLENZ\sqlite\AiDB_{storeSysCode}.zip";
            string zipPaths = $@"D:\AiLENZ\sqlite";
            string aiModelpath = $@"D:\AiLENZ\sqlite\ailenz_3.db";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                // The object stream is copied into the local zip. File.Create overwrites any zip
                // already at that path.
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }
                // Before extracting, the current database is copied into aidb_back, which is
                // created on first use, and an older backup there is overwritten. The original is
                // then deleted, because ExtractToDirectory does not overwrite existing files.
                if (System.IO.File.Exists(aiModelpath))
                {
                    string sPath = @"D:\AiLENZ\sqlite\aidb_back";
                    string sPData = @"D:\AiLENZ\sqlite\aidb_back\ailenz_3.db";
                    if (System.IO.Directory.Exists(sPath))
                    {
                        System.IO.File.Copy(aiModelpath, sPData, true);
                        System.IO.File.Delete(aiModelpath);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(sPath);
                        System.IO.File.Copy(aiModelpath, sPData, true);
                        System.IO.File.Delete(aiModelpath);
                    }
                }
                // Extracts into the SQLite folder and then deletes the zip. If extraction throws,
                // the previous database exists only in aidb_back and the zip stays on disk.
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                System.IO.File.Delete(zipPath);
                return "AI数据库下载成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("python下载AI数据库:" + ex.Message);
                return "AI数据库下载失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [C++]上传Ai数据库
        /// </summary>
        public string UploadCAiDB(AIImgUpload aiDbUpload, string sysStoreCode)
        {
            try
            {
                string result = string.Empty;
                // Same flow as UploadPythonAiDB, rooted at the application startup folder's
                // files\sqlite.
                string path = Application.StartupPath;
                if (System.IO.Directory.Exists(path + @"\files\sqlite"))
                {
                    string StoreSysCode = sysStoreCode;
                    string rarName = $"AiDB_{StoreSysCode}";
                    string strPath = path + @"\files\sqlite\ailenz_3.db";
                    string zipPath = path + $@"\files\sqlite\{rarName}.zip";
                    if (System.IO.File.Exists(zipPath))
                    {
                        // Reuses a leftover zip exactly as the Python variant does. CAiYun deletes
                        // the zip after a successful upload.
                        result = CAiYun(aiDbUpload, rarName);
                    }
                    else
                    {
                        using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                        {
                            archive.CreateEntryFromFile(strPath, "ailenz_3.db");
                            archive.Dispose();
                            result = CAiYun(aiDbUpload, rarName);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("C++上传AI数据库:" + ex.Message);
                msg = "AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// []Ai上传
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <returns></returns>
        private string CAiYun(AIImgUpload aiDbUpload, string rarName)
        {
            string result = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = Application.StartupPath;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/{rarName}.zip";
            // Must match the zip path UploadCAiDB built. Both derive it from
            // Application.StartupPath and rarName.
            string objectpath = path + $@"\files\sqlite\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                if (File.Exists(objectpath))
                {
                    File.Delete(objectpath);
                }
                //上传成功
                return "AI数据库上传成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("C++上传AI数据库:" + ex.Message);
                return "AI数据库上传失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [C++]下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public string DownCAiYun(AIImgUpload aiDbUpload, string storeSysCode)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = Application.StartupPath;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/AiDB_{storeSysCode}.zip";
            // The download lands beside the database in files\sqlite under the startup folder.
            string zipPath = path + $@"\files\sqlite\AiDB_{storeSysCode}.zip";
            string zipPaths = path + $@"\files\sqlite";
            string aiModelpath = $@"{path}\files\sqlite\ailenz_3.db";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }
                // Same backup-then-delete step as DownPythonAiYun, so extraction can write
                // ailenz_3.db without a name clash.
                if (System.IO.File.Exists(aiModelpath))
                {
                    string sPath = path + @"\files\sqlite\aidb_back";
                    string sPData = path + @"\files\sqlite\aidb_back\ailenz_3.db";
                    if (System.IO.Directory.Exists(sPath))
                    {
                        System.IO.File.Copy(aiModelpath, sPData, true);
                        System.IO.File.Delete(aiModelpath);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(sPath);
                        System.IO.File.Copy(aiModelpath, sPData, true);
                        System.IO.File.Delete(aiModelpath);
                    }
                }
                // On success the zip is removed. On an exception it stays, and the failure text is
                // returned.
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                System.IO.File.Delete(zipPath);
                return "AI数据库下载成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("C++下载AI数据库:" + ex.Message);
                return "AI数据库下载失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [YY]上传Ai数据库
        /// </summary>
        public string UploadYYAiDB(AIImgUpload aiDbUpload, string sysStoreCode)
        {
            try
            {
                string result = string.Empty;
                // Zips the whole matching folder, not a single file. It uses the AiDBMatching_
                // key, so it does not clash with the AiDB_ objects.
                if (System.IO.Directory.Exists(@"D:\YtSDK\matching"))
                {
                    string StoreSysCode = sysStoreCode;
                    string rarName = $"AiDBMatching_{StoreSysCode}";
                    string strPath = @"D:\YtSDK\matching";
                    string zipPath = $@"D:\YtSDK\{rarName}.zip";
                    if (File.Exists(zipPath))
                    {
                        result = YYAiYun(aiDbUpload, rarName);
                    }
                    else
                    {
                        // CompressDirectoryZip swallows its own errors. If it produces no zip,
                        // YYAiYun's PutObject fails and the failure text is returned.
                        CompressDirectoryZip(strPath, zipPath);
                        result = YYAiYun(aiDbUpload, rarName);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("由由上传AI数据库:" + ex.Message);
                msg = "由由AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// 压缩文件夹为zip文件
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="zipPath"></param>
        private void CompressDirectoryZip(string folderPath, string zipPath)
        {
            try
            {
                // A DirectoryInfo is built from the zip file path, so Parent is the folder that
                // will hold the zip. For example, C:\a\b.zip gives C:\a. That folder is created if
                // missing so CreateFromDirectory can write into it.
                DirectoryInfo di = new DirectoryInfo(zipPath);
                if (di.Parent != null)
                {
                    di = di.Parent;
                }
                if (!di.Exists)
                {
                    di.Create();
                }

                // With includeBaseDirectory false, entries are relative to folderPath, so
                // extracting into a folder recreates its contents without an extra top-level
                // level. CreateFromDirectory throws if zipPath already exists; UploadYYAiDB calls
                // this only when it does not.
                ZipFile.CreateFromDirectory(folderPath, zipPath, CompressionLevel.Optimal, false);
            }
            catch
            {

            }
        }
        //解压zip文件
        private void DecompressZip(string zipPath, string folderPath)
        {
            try
            {
                // Creates the target folder first, because extraction needs it. Any error,
                // including a file that already exists, is swallowed, so the caller cannot detect
                // a failed extraction.
                DirectoryInfo di = new DirectoryInfo(folderPath);
                if (!di.Exists)
                {
                    di.Create();
                }
                ZipFile.ExtractToDirectory(zipPath, folderPath);
            }
            catch
            {

            }
        }
        /// <summary>
        /// []Ai上传
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <returns></returns>
        private string YYAiYun(AIImgUpload aiDbUpload, string rarName)
        {
            string result = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = System.Windows.Forms.Application.StartupPath;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/{rarName}.zip";
            // Reads the zip from the same fixed path that UploadYYAiDB wrote it to.
            string objectpath = $@"D:\YtSDK\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                if (System.IO.File.Exists(objectpath))
                {
                    System.IO.File.Delete(objectpath);
                }
                //上传成功
                string msg = "由由AI数据库上传成功,由于上传数据库需要停止服务,所以请重启软件!";
                // After a successful upload, AiStateSuccess is set to "0" in the INI section POS,
                // and the returned text asks the operator to restart.
                INIFile.GetInstance().IniWriteValue("POS", INIType.AiStateSuccess, "0");
                return msg;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("由由上传AI数据库:" + ex.Message);
                return "由由AI数据库上传失败:" + ex.Message;
            }
        }
        /// <summary>
        /// []下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public string DownYYAiYun(AIImgUpload aiDbUpload, string storeSysCode)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/AiDBMatching_{storeSysCode}.zip";
            string zipPath = $@"D:\YtSDK\AiDBMatching_{storeSysCode}.zip";
            string zipPaths = $@"D:\YtSDK\matching";
            try
            {
                //备份原数据库
                if (System.IO.Directory.Exists(zipPaths))
                {
                    // Backup step: the live matching folder is zipped and then extracted into an
                    // emptied aidb_back, which copies it recursively. The live folder is then
                    // deleted so the download extracts into a fresh folder. Any older backup is
                    // removed first so that extraction cannot collide with it.
                    string aiModelpath = $@"D:\YtSDK\aidb_back";
                    if (System.IO.Directory.Exists(aiModelpath))
                    {
                        System.IO.Directory.Delete(aiModelpath, true);
                        System.IO.Directory.CreateDirectory(aiModelpath);
                        // Uses the same zip path as the download that follows. The zip is deleted
                        // right after the backup extraction so File.Create can reuse that name.
                        ZipFile.CreateFromDirectory(zipPaths, zipPath, CompressionLevel.Optimal, false);
                        ZipFile.ExtractToDirectory(zipPath, aiModelpath);
                        File.Delete(zipPath);
                        System.IO.Directory.Delete(zipPaths, true);
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(aiModelpath);

                        ZipFile.CreateFromDirectory(zipPaths, zipPath, CompressionLevel.Optimal, false);
                        ZipFile.ExtractToDirectory(zipPath, aiModelpath);
                        File.Delete(zipPath);
                        System.IO.Directory.Delete(zipPaths, true);
                    }
                }
                //创建OssClient实例
                OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                // Download as in the other methods. Extracting recreates the matching folder that
                // the backup step deleted.
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }
                //解压到最新位置
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                // Deleting the zip here lets the next backup step create it again without
                // CreateFromDirectory throwing.
                System.IO.File.Delete(zipPath);
                string nsg = "由由AI数据库下载成功,由于下载数据库之前需把服务停止,请重启软件!";
                // Sets the same INI flag as the upload, and the message again asks for a restart.
                INIFile.GetInstance().IniWriteValue("POS", INIType.AiStateSuccess, "0");
                return nsg;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("由由下载AI数据库:" + ex.Message);
                return "由由AI数据库下载失败:" + ex.Message;
            }
        }
        /// <summary>
        /// []上传Ai数据库
        /// </summary>
        public string UploadJCAiDB(AIImgUpload aiDbUpload, string sysStoreCode)
        {
            try
            {
                string result = string.Empty;
                string path = Application.StartupPath;
                string folder = "";//数据库文件夹名称

                // Source folder for the JC database. Everything it directly contains is packed
                // into the archive.
                folder = path + @"\AiModule\aiModel\hjkl";
                if (System.IO.Directory.Exists(folder))
                {
                    string StoreSysCode = sysStoreCode;
                    string rarName = $"AiDB_{StoreSysCode}";
                    string strPath = folder;
                    // The zip sits in the parent aiModel folder, not inside the folder being
                    // zipped, so the archive cannot include itself.
                    string zipPath = path + $@"\AiModule\aiModel\{rarName}.zip";
                    if (System.IO.File.Exists(zipPath))
                    {
                        result = JCAiYun(aiDbUpload, rarName);
                    }
                    else
                    {
                        using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                        {
                            // Only top-level files are added, because GetFiles is not recursive.
                            // Subfolders, including the aidb_back left by DownJCAiYun, are
                            // skipped.
                            string[] wFiles = Directory.GetFiles(strPath);
                            for (int i = 0; i < wFiles.Length; i++)
                            {
                                // The entry name is the last backslash-separated segment. For
                                // example, …\hjkl\model.bin becomes model.bin at the archive root.
                                string[] w = wFiles[i].Split('\\');
                                string entryName = w[w.Length - 1];
                                archive.CreateEntryFromFile(wFiles[i], entryName);
                            }
                            archive.Dispose();
                            result = JCAiYun(aiDbUpload, rarName);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("DrasaRia_JC上传AI数据库:" + ex.Message);
                msg = "AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// []Ai上传
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <returns></returns>
        private string JCAiYun(AIImgUpload aiDbUpload, string rarName)
        {
            string result = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = Application.StartupPath;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/{rarName}.zip";
            string objectpath = path + $@"\AiModule\aiModel\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                if (File.Exists(objectpath))
                {
                    File.Delete(objectpath);
                }
                //上传成功
                return "AI数据库上传成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("DrasaRia_JC上传AI数据库:" + ex.Message);
                return "AI数据库上传失败:" + ex.Message;
            }
        }
        /// <summary>
        /// []下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public string DownJCAiYun(AIImgUpload aiDbUpload, string storeSysCode)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = Application.StartupPath;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/AiDB_{storeSysCode}.zip";
            // The downloaded zip is stored in AiModule, one level above aiModel.
            string zipPath = path + $@"\AiModule\AiDB_{storeSysCode}.zip";
            // The trailing backslash lets zipPaths plus a bare file name form a full path in the
            // loops below.
            string zipPaths = path + $@"\AiModule\aiModel\hjkl\";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }

                // Moves every top-level file into hjkl\aidb_back, which is created on first use;
                // same-named older backups are overwritten. This clears the names so the
                // extraction below does not hit existing files.
                if (System.IO.Directory.Exists(zipPaths))
                {
                    string sPData = path + @"\AiModule\aiModel\hjkl\aidb_back";
                    // The file list is taken before aidb_back is created. GetFiles lists only
                    // files, so the backup folder itself is never moved.
                    string[] wFiles = Directory.GetFiles(zipPaths);
                    if (System.IO.Directory.Exists(sPData))
                    {
                        for (int i = 0; i < wFiles.Length; i++)
                        {
                            string[] w = wFiles[i].Split('\\');
                            string ss = zipPaths + w[w.Length - 1];
                            string dd = sPData + "\\" + w[w.Length - 1];
                            System.IO.File.Copy(ss, dd, true);
                            System.IO.File.Delete(ss);
                        }
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(sPData);
                        for (int i = 0; i < wFiles.Length; i++)
                        {
                            string[] w = wFiles[i].Split('\\');
                            string ss = zipPaths + w[w.Length - 1];
                            string dd = sPData + "\\" + w[w.Length - 1];
                            System.IO.File.Copy(ss, dd, true);
                            System.IO.File.Delete(ss);
                        }
                    }
                }
                // Extracts the downloaded files directly into hjkl, then removes the zip. On an
                // exception the files stay in aidb_back and the failure text is returned.
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                System.IO.File.Delete(zipPath);
                return "AI数据库下载成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("DrasaRia_JC下载AI数据库:" + ex.Message);
                return "AI数据库下载失败:" + ex.Message;
            }
        }

        /// <summary>
        /// [食方]上传Ai数据库
        /// </summary>
        public string UploadSFAiDB(AIImgUpload aiDbUpload, string sysStoreCode, string folderPath, string fileName)
        {
            try
            {
                string result = string.Empty;
                string folder = "";//数据库文件夹名称
                if (!string.IsNullOrEmpty(folderPath))
                {
                    // folderPath is the full path of the database file, and folder is the text
                    // before its last backslash. For example, C:\data\sf\model.db gives
                    // C:\data\sf. A path with no backslash makes Substring throw, and that is
                    // returned as failure text.
                    int i = folderPath.LastIndexOf('\\');
                    folder = folderPath.Substring(0, i);
                }
                // A null or empty folderPath leaves folder empty. Directory.Exists("") is false,
                // so the method returns an empty string.
                if (System.IO.Directory.Exists(folder))
                {
                    string StoreSysCode = sysStoreCode;
                    string rarName = $"SFAiDB_{StoreSysCode}";
                    string strPath = folderPath;
                    string zipPath = folder + $@"\{rarName}.zip";
                    // A leftover zip is re-sent as is. SFAiYun deletes the zip only after a
                    // successful upload.
                    if (System.IO.File.Exists(zipPath))
                    {
                        result = SFAiYun(aiDbUpload, rarName, folder);
                    }
                    else
                    {
                        using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                        {
                            // The entry is named fileName, so the caller decides the name under
                            // which DownSFAiYun later extracts the file.
                            archive.CreateEntryFromFile(strPath, fileName);
                            archive.Dispose();
                            result = SFAiYun(aiDbUpload, rarName, folder);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("食方上传AI数据库:" + ex.Message);
                msg = "食方AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// [傲视]上传Ai数据库
        /// </summary>
        public string UploadASAiDB(AIImgUpload aiDbUpload, string sysStoreCode, string folderPath, string fileName)
        {
            try
            {
                string result = string.Empty;
                string folder = "";//数据库文件夹名称
                if (!string.IsNullOrEmpty(folderPath))
                {
                    // Same path split as UploadSFAiDB: the database file path gives its parent
                    // folder, which holds the zip.
                    int i = folderPath.LastIndexOf('\\');
                    folder = folderPath.Substring(0, i);
                }
                if (System.IO.Directory.Exists(folder))
                {
                    string StoreSysCode = sysStoreCode;
                    // The ASAiDB_ prefix keeps this object separate from the SF and XJ objects in
                    // the same bucket.
                    string rarName = $"ASAiDB_{StoreSysCode}";
                    string strPath = folderPath;
                    string zipPath = folder + $@"\{rarName}.zip";
                    if (System.IO.File.Exists(zipPath))
                    {
                        result = ASAiYun(aiDbUpload, rarName, folder);
                    }
                    else
                    {
                        using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                        {
                            archive.CreateEntryFromFile(strPath, fileName);
                            archive.Dispose();
                            result = ASAiYun(aiDbUpload, rarName, folder);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("傲视上传AI数据库:" + ex.Message);
                msg = "傲视AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// []Ai上传
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string SFAiYun(AIImgUpload aiDbUpload, string rarName, string filePath)
        {
            string result = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/{rarName}.zip";
            // The zip lives in the folder the caller derived, not a fixed path. It must match the
            // path UploadSFAiDB wrote.
            string objectpath = filePath + $@"\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                if (File.Exists(objectpath))
                {
                    File.Delete(objectpath);
                }
                //上传成功
                return "食方AI数据库上传成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("食方上传AI数据库:" + ex.Message);
                return "食方AI数据库上传失败:" + ex.Message;
            }
        }

        /// <summary>
        /// [傲视]上传Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string ASAiYun(AIImgUpload aiDbUpload, string rarName, string filePath)
        {
            string result = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/{rarName}.zip";
            // Same derivation as SFAiYun; filePath is the folder returned by the split in
            // UploadASAiDB.
            string objectpath = filePath + $@"\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                if (File.Exists(objectpath))
                {
                    File.Delete(objectpath);
                }
                //上传成功
                return "傲视AI数据库上传成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("傲视上传AI数据库:" + ex.Message);
                return "傲视AI数据库上传失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [傲视]下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public string DownASAiYun(AIImgUpload aiDbUpload, string storeSysCode, string folderPath)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = folderPath;
            string bucketName = "aibaoimage";
            // Here folderPath is the target folder itself, not a file path as in UploadASAiDB. The
            // key matches the one UploadASAiDB uses.
            string objectName = $"aidb/ASAiDB_{storeSysCode}.zip";
            string zipPath = path + $@"\ASAiDB_{storeSysCode}.zip";
            string zipPaths = path;
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }
                // Nothing is backed up or moved aside first, so extraction throws if a file with
                // an entry's name already exists in the folder. In that case the zip stays and the
                // failure text is returned.
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                System.IO.File.Delete(zipPath);
                return "傲视AI数据库下载成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("傲视下载AI数据库:" + ex.Message);
                return "傲视AI数据库下载失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [食方]下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public string DownSFAiYun(AIImgUpload aiDbUpload, string storeSysCode, string folderPath)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = folderPath;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/SFAiDB_{storeSysCode}.zip";
            // Same flow as DownASAiYun with the SFAiDB_ key. folderPath is again the folder, not
            // the file.
            string zipPath = path + $@"\SFAiDB_{storeSysCode}.zip";
            string zipPaths = path;
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }
                // The same precondition applies: no existing file in the folder may share a name
                // with an archive entry.
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                System.IO.File.Delete(zipPath);
                return "食方AI数据库下载成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("食方下载AI数据库:" + ex.Message);
                return "食方AI数据库下载失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [小鲸]上传Ai数据库
        /// </summary>
        public string UploadXJAiDB(AIImgUpload aiDbUpload, string sysStoreCode, string folderPath, string fileName)
        {
            try
            {
                string result = string.Empty;
                string folder = "";//数据库文件夹名称
                if (!string.IsNullOrEmpty(folderPath))
                {
                    int i = folderPath.LastIndexOf('\\');
                    folder = folderPath.Substring(0, i);
                }
                if (System.IO.Directory.Exists(folder))
                {
                    string StoreSysCode = sysStoreCode;
                    // Same flow as the SF and AS uploads, under the XJAiDB_ prefix.
                    string rarName = $"XJAiDB_{StoreSysCode}";
                    string strPath = folderPath;
                    string zipPath = folder + $@"\{rarName}.zip";
                    if (System.IO.File.Exists(zipPath))
                    {
                        result = XJAiYun(aiDbUpload, rarName, folder);
                    }
                    else
                    {
                        using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                        {
                            archive.CreateEntryFromFile(strPath, fileName);
                            archive.Dispose();
                            result = XJAiYun(aiDbUpload, rarName, folder);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("小鲸上传AI数据库:" + ex.Message);
                msg = "小鲸AI数据库上传失败:" + ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// [小鲸]Ai上传
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="rarName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string XJAiYun(AIImgUpload aiDbUpload, string rarName, string filePath)
        {
            string result = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string bucketName = "aibaoimage";
            string objectName = $"aidb/{rarName}.zip";
            // Must match the zip path UploadXJAiDB built from the same folder and rarName.
            string objectpath = filePath + $@"\{rarName}.zip";
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                //上传Object
                client.PutObject(bucketName, objectName, objectpath);
                if (File.Exists(objectpath))
                {
                    File.Delete(objectpath);
                }
                //上传成功
                return "小鲸AI数据库上传成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("小鲸上传AI数据库:" + ex.Message);
                return "小鲸AI数据库上传失败:" + ex.Message;
            }
        }
        /// <summary>
        /// [小鲸]下载Ai数据库
        /// </summary>
        /// <param name="aiDbUpload"></param>
        /// <param name="storeSysCode"></param>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public string DownXJAiYun(AIImgUpload aiDbUpload, string storeSysCode, string folderPath)
        {
            string msg = string.Empty;
            string serverPoint = aiDbUpload.server;
            string accessKeyId = aiDbUpload.AccessKeyId;
            string accessKeySecret = aiDbUpload.AccessKeySecret;
            string securityTokenId = aiDbUpload.SecurityToken;
            string path = folderPath;
            string bucketName = "aibaoimage";
            // Key written by UploadXJAiDB for the same store code.
            string objectName = $"aidb/XJAiDB_{storeSysCode}.zip";
            string zipPath = path + $@"\XJAiDB_{storeSysCode}.zip";
            string zipPaths = path;
            //创建OssClient实例
            OssClient client = new OssClient(serverPoint, accessKeyId, accessKeySecret, securityTokenId);
            try
            {
                // 下载请求，参数为bucket名称和objectName名称，返回下载对象的Stream
                GetObjectRequest request = new GetObjectRequest(bucketName, objectName);
                using (OssObject ossObject = client.GetObject(request))
                {
                    using (FileStream fs = File.Create(zipPath))
                    {
                        ossObject.Content.CopyTo(fs);
                    }
                }
                // As in the AS and SF downloads, no existing entry name may be present in the
                // folder, or extraction throws.
                ZipFile.ExtractToDirectory(zipPath, zipPaths);
                System.IO.File.Delete(zipPath);
                return "小鲸AI数据库下载成功!";
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("小鲸下载AI数据库:" + ex.Message);
                return "小鲸AI数据库下载失败:" + ex.Message;
            }
        }
        /// <summary>
        /// 执行RAR(CreateRARProcess)
        /// </summary>
        /// <param name="rarFolder"></param>
        /// <param name="rarCmd"></param>
        /// <returns></returns>
        public bool ExecuteRAR(string rarFolder, string rarCmd)
        {
            bool result = false;
            try
            {
                // Gets the executable path from the registry, or the bundled fallback. An empty
                // string means the lookup threw, and starting the process will then fail.
                string exePath = GetExePath();//rar exe路径
                //创建文件夹
                System.IO.Directory.CreateDirectory(rarFolder);
                //创建
                Process process = CreateRARProcess(rarFolder, rarCmd, exePath, false);
                // rarFolder was created above because it is used as the process working directory.
                // rarCmd is passed through unchanged as the argument string.
                process.Start();
                process.WaitForExit();
                // HasExited is always true after WaitForExit, so the result is true whenever the
                // process starts and ends, whatever its exit code. A failure to start throws and
                // leaves false.
                if (process.HasExited)
                {
                    result = true;
                }
                process.Close();
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// App Paths registry subkey under HKEY_LOCAL_MACHINE. Its default value holds the
        /// archiver's full executable path.
        /// </summary>
        private static string WinRARRegeditPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe";
        //读取rar注册表路径
        private string GetExePath()
        {
            try
            {
                // If the key is absent, OpenSubKey returns null; if it has no default value,
                // GetValue returns null. Either way ToString throws and the method returns an
                // empty string.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(WinRARRegeditPath);
                string exePath = rk.GetValue("").ToString();
                rk.Close();
                if (string.IsNullOrEmpty(exePath))
                {
                    // The bundled copy under res is used only when the key exists but its default
                    // value is an empty string.
                    exePath = Application.StartupPath + "\\res\\WinRAR.exe";
                }
                return exePath;
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// 创建RAR进程(process)
        /// </summary>
        /// <param name="workDirectory">工作文件夹</param>
        /// <param name="rarCmd"></param>
        /// <param name="exePath">执行路径</param>
        /// <param name="useShellExecute">设置是否使用操作系统shell启动进程，并且只能是Winfom设置true,DOS设置false</param>
        /// <returns></returns>
        private Process CreateRARProcess(string workDirectory, string rarCmd, string exePath, bool useShellExecute = false)
        {
            try
            {
                ProcessStartInfo myProcess = new ProcessStartInfo();
                myProcess.FileName = exePath;
                myProcess.Arguments = rarCmd;
                // Runs the archiver with no visible window. With UseShellExecute false, the path
                // must point directly at an executable.
                myProcess.WindowStyle = ProcessWindowStyle.Hidden;
                myProcess.WorkingDirectory = workDirectory;//设置工作目录
                myProcess.UseShellExecute = useShellExecute;//设置是否使用操作系统shell启动进程，并且只能是Winfom设置true,DOS设置false
                Process process = new Process();
                process.StartInfo = myProcess;
                return process;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// 复制文件夹及文件
        /// </summary>
        /// <param name="sourceDir">源文件夹</param>
        /// <param name="destinationDir">目的文件夹</param>
        private static void CopyDirectory(string sourceDir, string destinationDir)
        {
            // 选择复制的文件和文件夹
            string[] copiedFiles = Directory.GetFiles(sourceDir);
            // Copies the files with overwrite, then recurses into each subfolder. Neither
            // destinationDir nor any destination subfolder is created here, so they must already
            // exist.
            string[] copiedFolders = Directory.GetDirectories(sourceDir);
            // 复制文件
            foreach (string copiedFile in copiedFiles)
            {
                string fileName = Path.GetFileName(copiedFile);
                string destinationFile = Path.Combine(destinationDir, fileName);
                File.Copy(copiedFile, destinationFile, true);
            }

            // 复制文件夹
            foreach (string copiedFolder in copiedFolders)
            {
                string folderName = Path.GetFileName(copiedFolder);
                string destinationFolder = Path.Combine(destinationDir, folderName);
                CopyDirectory(copiedFolder, destinationFolder);
            }
        }
        /// <summary>
        /// 计算向量并获取AI学习次数
        /// </summary>
        public static List<FeatureMaster> GetAiSqlite()
        {
            try
            {
                // Reads the SQLite file under files\sqlite in the startup folder. If it is
                // missing, the method logs and returns null.
                string aiModelPath = Application.StartupPath + "\\files\\sqlite\\ailenz_3.db";
                if (!System.IO.File.Exists(aiModelPath))
                {
                    Log.SaveLogByAi("AI数据库不存在,无法匹配学习次数!");
                    return null;
                }
                else
                {
                    // AiHelper.AiConnectionString is a shared static. It points at this file only
                    // for the duration of the query and is then reset to empty, so other code does
                    // not keep using this database.
                    AiHelper.AiConnectionString = string.Format("Data Source={0};Version=3;Pooling=true;Integrated Security=True;Cache Size=6000;", aiModelPath);
                    List<FeatureMaster> featureMasterList = AILog.GetInstance().GetAi_feature_listStudyCount();
                    AiHelper.AiConnectionString = string.Empty;
                    return featureMasterList;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("获取AI商品学习次数:" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// 更新客户端AI信息
        /// </summary>
        public static void UpdateClentAiInfo()
        {
            ClientAiCode clientAiCode = new ClientAiCode();
            try
            {
                string ftpInforStr = string.Empty;
                // cdkey.txt is read as UTF-8 when present; otherwise the code text stays empty.
                string path = Application.StartupPath + @"\cdkey.txt";
                if (File.Exists(path))
                {
                    ftpInforStr = File.ReadAllText(path, Encoding.UTF8);
                }
                // AiBrandType codes: "0", "1" and "7" send an empty aiCode, while "3", "4", "5",
                // "6", "8" and "9" send the cdkey.txt text. Any other code leaves aiName empty,
                // and nothing is sent.
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                {
                    clientAiCode.aiName = "C++";
                    clientAiCode.aiCode = "";
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "0")
                {
                    clientAiCode.aiName = "python";
                    clientAiCode.aiCode = "";
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")//由由
                {
                    clientAiCode.aiName = "由由";
                    clientAiCode.aiCode = ftpInforStr;
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")//食方
                {
                    clientAiCode.aiName = "食方";
                    clientAiCode.aiCode = "";
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "6")//由由团餐
                {
                    clientAiCode.aiName = "由由团餐";
                    clientAiCode.aiCode = ftpInforStr;
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")//小鲸
                {
                    clientAiCode.aiName = "小鲸";
                    clientAiCode.aiCode = ftpInforStr;
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "8")//小鲸团餐
                {
                    clientAiCode.aiName = "小鲸团餐";
                    clientAiCode.aiCode = ftpInforStr;
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")//傲视
                {
                    clientAiCode.aiName = "傲视";
                    clientAiCode.aiCode = ftpInforStr;
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")//佰伦斯
                {
                    clientAiCode.aiName = "佰伦斯";
                    clientAiCode.aiCode = ftpInforStr;
                }
                else
                {
                    clientAiCode.aiName = "";
                    clientAiCode.aiCode = "";
                }
                // The pair is serialized to JSON and stored through UpdateAiCode for this POS id,
                // with the current time as text. Any exception is swallowed.
                if (clientAiCode != null && !string.IsNullOrEmpty(clientAiCode.aiName))
                {
                    string clientAiInfo = Newtonsoft.Json.JsonConvert.SerializeObject(clientAiCode);
                    string strTime = Utils.CurrentDateTimeToString;
                    POSClientBLL.GetInstance()
                        .UpdateAiCode(SysConfig.POSId, clientAiInfo, strTime);
                }
            }
            catch
            {

            }
            finally
            {
                // Only clears the local reference; nothing else is released.
                if (clientAiCode != null)
                {
                    clientAiCode = null;
                }
            }
        }
    }
}
