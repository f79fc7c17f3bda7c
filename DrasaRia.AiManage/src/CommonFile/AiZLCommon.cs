/*
 * Drives a local recognition service over HTTP on the loopback address. Port 17339 serves the main
 * flows and port 17338 serves only the two _TC methods; two further methods start helper
 * executables. Each method builds its own HttpClient request, reads the reply, and maps JSON
 * bodies with JavaScriptSerializer onto the small classes at the end of the file. Outcomes reach
 * the rest of the program through Log, DrasaRiaMessageBox or the static events, whose raiser
 * methods are the only way results such as recognized product names leave this class. Some calls
 * chain: AiAction runs AiDownConfig, which runs AiDownClassifier, and ZLResetMapping runs
 * ZLSave(true). Most methods are async void, so callers cannot await them and each one handles its
 * own exceptions.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace DrasaRia.AiManage.CommonFile
{
    /// <summary>
    /// AI识别
    /// </summary>
    public class AiZLCommon
    {
        /// <summary>
        /// Lazily created by GetInstance. The class has no instance fields, so this object only
        /// gives callers a shared handle to the methods.
        /// </summary>
        private static AiZLCommon instance;

        /// <summary>
        /// 构造
        /// </summary>
        private AiZLCommon()
        {
        }

        /// <summary>
        /// 单例初始化公共类
        /// </summary>
        /// <returns>MainCommon</returns>
        public static AiZLCommon GetInstance()
        {
            // The object is built on the first call, and every later call returns that same
            // object.
            if (instance == null)
            {
                instance = new AiZLCommon();
            }

            return instance;
        }

        /// <summary>
        /// AI识别回调
        /// </summary>
        public static event ZLRefreshAiRecognizeEventHandler ZLRefreshAiRecognizeByPromEvent;

        /// <summary>
        /// AI识别回调添加
        /// </summary>
        public static event RefreshAiZLAddEventHandler RefreshAiZLAddByPromEvent;

        /// <summary>
        /// AI识别回调删除
        /// </summary>
        public static event RefreshAiZLDeleteEventHandler RefreshAiZLDeleteByPromEvent;

        /// <summary>
        /// AI相机图片回调
        /// </summary>
        public static event RefreshAiCameraImgEventHandler RefreshAiCameraImgByPromEvent;

        /// <summary>
        /// AI相机裁剪回调
        /// </summary>
        public static event RefreshAiImageCropEventHandler RefreshAiImageCropByPromEvent;

        /// <summary>
        /// AI激活码回调
        /// </summary>
        public static event ZLRefreshAiActiveEventHandler ZLRefreshAiActiveByPromEvent;

        /// <summary>
        /// AIAction
        /// </summary>
        /// <param name="strRegister"> 小鲸激活码</param>
        public async void AiAction(string strRegister)
        {
            string msg = string.Empty;
            // A null or empty code ends the method before any request is sent, and no message is
            // shown to the user.
            if (string.IsNullOrEmpty(strRegister))
            {
                msg = "激活码不能为空!";
                return;
            }

            try
            {
                // Sent next to the passphrase in the register body. The 1004 branch further down
                // treats a mismatch between this channel and the code as its own case.
                string strcChannelId = "YOUR_CHANNEL_ID";
                HttpClient client = new HttpClient();
                // The JSON is built by concatenation, so strRegister is placed between quotes
                // exactly as given. It must contain no double quote or backslash, or the body
                // stops being valid JSON.
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/register"),
                    Content = new StringContent("{\r\n    \"passphrase\": \"" + strRegister + "\",\r\n    \"channelId\": \"" + strcChannelId + "\"\r\n}")
                    {
                        Headers =
                        {
                            ContentType = new MediaTypeHeaderValue("application/json")
                        }
                    }
                };
                // This call does not use EnsureSuccessStatusCode. Non-2xx replies are not thrown,
                // so they reach the else branch, which reads the service's error body.
                using (var response = await client.SendAsync(request))
                {
                    var body = await response.Content.ReadAsStringAsync();
                    // Only status 200 counts as activated. Any other code, including 204, is
                    // handled as an error reply.
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        // Success depends only on getting a non-null object back. Fields such as
                        // deviceId or trial are not checked here.
                        ZLSdkReturn zlSdkReturn = js.Deserialize<ZLSdkReturn>(body);
                        if (zlSdkReturn != null)
                        {
                            // Order on success: log, persist the code through AiUtils, release the
                            // request objects, then start the sync chain. AiDownConfig is async
                            // void, so AiAction returns before the config and model downloads
                            // finish.
                            Log.SaveLogByAi("小鲸激活成功,激活码:" + strRegister);
                            //保存激活码
                            AiUtils.GetInstance().WriteCdKey(strRegister);
                            //清空资源
                            client.Dispose();
                            request.Dispose();
                            response.Dispose();

                            //同步模型
                            AiDownConfig();
                        }
                        else
                        {
                            if (zlSdkReturn.errorCode == 1004)
                            {
                                //渠道id和激活码不匹配
                                Log.SaveLogByAi("渠道id和激活码不匹配");
                                DrasaRiaMessageBox.ShowMsg("渠道id和激活码不匹配");
                                return;
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("激活失败!");
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Non-200 bodies are read as ErrerMsg, and its message is shown if it has
                        // one. A body that deserializes to null shows nothing. A body that is not
                        // JSON makes JavaScriptSerializer throw, which ends in the catch below.
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        ErrerMsg errerMsg = js.Deserialize<ErrerMsg>(body);
                        if (errerMsg != null)
                        {
                            if (!string.IsNullOrEmpty(errerMsg.message))
                                DrasaRiaMessageBox.ShowMsg(errerMsg.message);
                            else
                                DrasaRiaMessageBox.ShowMsg("激活失败!");
                        }

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches transport failures such as a refused connection when the service is not
                // running. That is why the text asks the user to check the AI service.
                Log.SaveLogByAi("激活失败,检查是否启动AI服务," + ex.Message);
                DrasaRiaMessageBox.ShowMsg("激活失败,检查是否启动AI服务," + ex.Message);
            }
        }

        /// <summary>
        /// AI 同步菜品配置
        /// </summary>
        public async void AiDownConfig()
        {
            string msg = string.Empty;
            try
            {
                // A POST with no body asks the service to refresh its configuration. It is the
                // first step of the chain that AiAction starts after activation.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/update-config"),
                };
                using (var response = await client.SendAsync(request))
                {
                    // Non-2xx statuses throw here and are only logged by the catch. The user sees
                    // no message and the model sync does not run.
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    // Only 204 No Content moves on to the model sync. A 200 or any other 2xx ends
                    // the chain quietly, without even a log line.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        Log.SaveLogByAi("下载配置成功.");
                        //同步模型
                        AiDownClassifier();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("下载配置失败:" + ex.Message);
            }
        }

        /// <summary>
        /// AI 同步数据模型
        /// </summary>
        public async void AiDownClassifier()
        {
            string msg = string.Empty;
            try
            {
                // Second step of the activation chain, reached only after update-config answered
                // 204.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/update-classifier"),
                };
                using (var response = await client.SendAsync(request))
                {
                    // As in AiDownConfig, an error status throws and is only logged. In that case
                    // the restart prompt is never shown.
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    // The restart prompt appears only when this request returns 204. That makes it
                    // the single user-visible sign that activation, config and model all
                    // succeeded.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        Log.SaveLogByAi("AI(ZL)同步数据模型成功.");
                        DrasaRiaMessageBox.ShowMsg("激活成功,请重启软件.");
                        return;
                    }
                    else
                    {
                        // Reached only for a 2xx status other than 204, because lower and higher
                        // codes already threw above.
                        Log.SaveLogByAi("AI(ZL)同步数据模型失败!");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("AI(ZL)同步数据模型失败:" + ex.Message);
            }
        }

        /// <summary>
        /// AiGetAction
        /// </summary>
        /// <returns> 激活状态</returns>
        public string GetAiAction()
        {
            // Returns exactly "1" when the device is activated. Every other return value is a
            // readable message, so a caller can test for "1" and display anything else.
            string msg = "";
            try
            {
                // This method is synchronous: .Result blocks the calling thread until the service
                // replies or the request fails.
                using (var client = new HttpClient())
                {
                    //调用
                    var response = client.GetAsync("http://127.0.0.1:17339/register").Result;

                    // Non-2xx statuses throw and come back as the catch message with the exception
                    // text. The failure text after the else is reserved for 2xx codes other than
                    // 200.
                    response.EnsureSuccessStatusCode();
                    var body = response.Content.ReadAsStringAsync().Result;
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        ZLSdkReturn zlSdkReturn = js.Deserialize<ZLSdkReturn>(body);
                        if (zlSdkReturn != null)
                        {
                            // The service is asked with GET on the same register path AiAction
                            // posts to. The device counts as activated only when the reply has a
                            // non-empty deviceId.
                            if (!string.IsNullOrEmpty(zlSdkReturn.deviceId))
                            {
                                msg = "1";
                            }
                            else
                            {
                                msg = "设备未激活,请购买激活码激活!";
                            }
                        }
                        else
                        {
                            msg = "AI(ZL)Get请求接口失败!";
                        }
                    }
                    else
                    {
                        msg = "AI(ZL)Get请求接口失败!";
                    }
                }

                return msg;
            }
            catch (Exception ex)
            {
                msg = "AI(ZL)Get请求接口失败:" + ex.Message;
                return msg;
            }
        }

        /// <summary>
        /// AI 学习结果
        /// </summary>
        /// <returns> 激活状态</returns>
        public bool StudyRegzProduct()
        {
            // Checks whether the prediction endpoint answers, blocking the caller the same way
            // GetAiAction does. The body is not examined when the status is 200.
            try
            {
                using (var client = new HttpClient())
                {
                    //调用
                    var response = client.GetAsync("http://127.0.0.1:17339/predict-product-names").Result;

                    response.EnsureSuccessStatusCode();
                    var body = response.Content.ReadAsStringAsync().Result;
                    // A 200 returns true whatever the body contains, including an empty product
                    // list.
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        return true;
                    }
                    else
                    {
                        // Only 2xx codes other than 200 get here. The service's error message, if
                        // any, is logged and false is returned.
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        ErrerMsg errerMsg = js.Deserialize<ErrerMsg>(body);
                        if (errerMsg != null)
                        {
                            if (!string.IsNullOrEmpty(errerMsg.message))
                                Log.SaveLogByAi(errerMsg.message);
                        }

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection failures and error statuses end here as false, with only the
                // exception text logged.
                Log.SaveLogByAi(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// AI 识别商品
        /// </summary>
        /// <param name="aiIsManualRegz">是不是手动称重</param>
        public async void RegzProduct(bool aiIsManualRegz)
        {
            //检查
            ReleaseMemory.GetInstance().DisposeMemory("小鲸识别");
            // Same prediction request as StudyRegzProduct, but non-blocking. The names are handed
            // to subscribers of ZLRefreshAiRecognizeByPromEvent instead of being returned.
            try
            {
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("http://127.0.0.1:17339/predict-product-names"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    // A 2xx status other than 200 takes the else branch. A 200 with an empty body
                    // raises no event at all.
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        if (body != null && !string.IsNullOrEmpty(body))
                        {
                            JavaScriptSerializer js = new JavaScriptSerializer();
                            PredictProduct predictProduct = js.Deserialize<PredictProduct>(body);
                            if (predictProduct != null)
                            {
                                List<string> strItem = predictProduct.products;
                                // A missing or empty list still raises the event, with an empty
                                // strTop, so subscribers hear about every recognition attempt.
                                // They may receive a null list here.
                                if (strItem == null || strItem.Count <= 0)
                                {
                                    //未识别到商品,请先学习商品
                                    Log.SaveLogByAi("未识别到商品,请先学习商品!");
                                    RefreshAiZLRecognizeByProm(strItem, "", aiIsManualRegz);
                                }
                                else
                                {
                                    // Joins every returned name in service order; for example
                                    // ["apple","pear"] becomes "apple, pear". The full list is
                                    // passed alongside the joined text.
                                    string strTop = string.Join(", ", strItem);
                                    RefreshAiZLRecognizeByProm(strItem, strTop, aiIsManualRegz);
                                }
                            }
                        }
                    }
                    else
                    {
                        Log.SaveLogByAi("AI(ZL)识别商品失败!");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and no event is raised, so subscribers get nothing when
                // the request fails.
                Log.SaveLogByAi("AI(ZL)识别商品:" + ex.Message);
            }
        }

        /// <summary>
        /// AI 学习商品
        /// <param name="itemCode">商品Code</param>
        /// <param name="itemName">商品名</param>
        /// <param name="isCallback">是否显示学习提示</param>
        /// </summary>

        public async void StudyProduce(string itemCode, string itemName, bool isCallback)
        {
            try
            {
                // Sends a correction for the current prediction. The feedback field carries
                // itemCode, name carries itemName, and backpropagation is fixed to true. Both
                // values are concatenated into the JSON as they stand.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/prediction-feedback-name"),
                    Content = new StringContent("{\r\n    \"feedback\": \"" + itemCode + "\",\r\n    \"name\": \"" + itemName + "\",\r\n    \"backpropagation\":true\r\n}")
                    {
                        Headers =
                        {
                            ContentType = new MediaTypeHeaderValue("application/json")
                        }
                    }
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    string msg = String.Empty;
                    // The service answers a successful learn with 204; any other 2xx code is
                    // treated as failure.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        msg = "商品'" + itemName + "'学习成功.";
                        // The success message reaches RefreshAiZLAddByPromEvent only when
                        // isCallback is true, but it is always logged. The failure message in the
                        // else branch is raised regardless of isCallback.
                        if (isCallback)
                        {
                            //刷新识别回馈到界面
                            RefreshAiZLAddByProm(msg);
                        }
                        Log.SaveLogByAi(msg);
                    }
                    else
                    {
                        msg = "商品'" + itemName + "'学习失败.";
                        //刷新识别回馈到界面
                        RefreshAiZLAddByProm(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including error statuses from EnsureSuccessStatusCode, are only
                // logged. No add event is raised, so the UI gets no feedback for them.
                Log.SaveLogByAi("商品'" + itemName + "'学习失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 单商品数据删除
        /// </summary>
        /// <param name="itemCode">商品Code</param>
        /// <param name="itemName">商品名</param>
        public async void DeleteOneMapping(string itemCode, string itemName)
        {
            try
            {
                // Removes one learned mapping. The JSON name field is filled with itemCode, and
                // itemName appears only in the messages. prune is sent as false.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/delete-dynamic-mapping"),
                    Content = new StringContent("{\r\n    \"name\":\"" + itemCode + "\",\r\n    \"prune\":false\r\n}")
                    {
                        Headers =
                        {
                            ContentType = new MediaTypeHeaderValue("application/json")
                        }
                    }
                };

                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    string msg = String.Empty;
                    // Both outcomes raise RefreshAiZLDeleteByPromEvent, but only the success is
                    // logged. As elsewhere, a non-204 2xx status counts as failure.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        msg = "商品'" + itemName + "'删除成功.";
                        RefreshAiZLDeleteByProm(msg);
                        Log.SaveLogByAi(msg);
                    }
                    else
                    {
                        msg = "商品'" + itemName + "'删除失败.";
                        RefreshAiZLDeleteByProm(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Transport and status errors are logged with a generic text and raise no delete
                // event.
                Log.SaveLogByAi("删除商品学习记录失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 清空所有学习数据
        /// </summary>
        public async void ResetMapping()
        {
            try
            {
                // Calls the same reset endpoint as ZLResetMapping, but reports the result directly
                // and does not follow up with ZLSave.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/reset-dynamic-mapping"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    // 204 means the learned mappings were cleared. The outcome is both logged and
                    // shown to the user.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        Log.SaveLogByAi("清空所有学习数据成功.");
                        DrasaRiaMessageBox.ShowMsg("清空所有学习数据成功.");
                    }
                    else
                    {
                        Log.SaveLogByAi("清空所有学习数据失败.");
                        DrasaRiaMessageBox.ShowMsg("清空所有学习数据失败.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Error statuses thrown by EnsureSuccessStatusCode land here as well, so the user
                // sees the exception text.
                Log.SaveLogByAi("清空所有学习数据失败:" + ex.Message);
                DrasaRiaMessageBox.ShowMsg("清空所有学习数据失败:" + ex.Message);
            }
        }

        /// <summary>
        /// AI识别回调
        /// </summary>
        /// <param name="lstItem">lstItem</param>
        /// <param name="strTop">strTop</param>
        /// <param name="aiIsManualRegz">aiIsManualRegz</param>
        public static void RefreshAiZLRecognizeByProm(List<string> lstItem, string strTop, bool aiIsManualRegz)
        {
            // The null-conditional Invoke does nothing when nobody has subscribed. Handlers run
            // synchronously on the thread that raised the event, which for the async callers is
            // wherever their await resumed.
            ZLRefreshAiRecognizeByPromEvent?.Invoke(lstItem, strTop, aiIsManualRegz);
        }

        /// <summary>
        /// AI激活码回调
        /// </summary>
        /// <param name="str">回馈信息</param>
        public static void ZLRefreshAiActiveByProm(string str)
        {
            // Like the other raisers, calling this without a subscriber is a no-op.
            ZLRefreshAiActiveByPromEvent?.Invoke(str);
        }


        /// <summary>
        /// AI添加回调
        /// </summary>
        /// <param name="str">回馈信息</param>
        public static void RefreshAiZLAddByProm(string str)
        {
            // Raised by StudyProduce with a ready-made message that already contains the product
            // name.
            RefreshAiZLAddByPromEvent?.Invoke(str);
        }

        /// <summary>
        /// AI删除回调
        /// </summary>
        /// <param name="str">回馈信息</param>
        public static void RefreshAiZLDeleteByProm(string str)
        {
            // Raised by DeleteOneMapping with a ready-made success or failure message.
            RefreshAiZLDeleteByPromEvent?.Invoke(str);
        }

        /// <summary>
        /// AI相机图片回调
        /// </summary>
        /// <param name="bitmap">图片</param>
        public static void RefreshAiCameraImgByProm(Bitmap bitmap)
        {
            // The bitmap given here is the copy made in CameraImages. This class keeps no
            // reference to it after raising the event.
            RefreshAiCameraImgByPromEvent?.Invoke(bitmap);
        }

        /// <summary>
        /// AI相机裁剪回调
        /// </summary>
        /// <param name="imageCrop">图片</param>
        public static void RefreshAiImageCropByProm(ImageCrop imageCrop)
        {
            // imageCrop may be null if the service body deserializes to null; it is passed on
            // unchecked.
            RefreshAiImageCropByPromEvent?.Invoke(imageCrop);
        }

        /// <summary>
        /// ExportData
        /// </summary>
        /// <param name="strFilePath">strFilePath</param>
        /// <returns>成功/失败</returns>
        public bool ExportData(string strFilePath)
        {
            try
            {
                // Synchronous export with HttpWebRequest. GetResponse throws WebException for
                // error statuses, which the catch turns into a message box and false.
                string filePath = strFilePath;
                HttpWebRequest request = null;
                string url = "http://127.0.0.1:17339/dynamic-mappings/export/metadata";
                string path = filePath;
                request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "Get";
                request.ContentType = "application/json;charset=UTF-8";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // FileMode.Create overwrites any existing file at the path, or creates a new one.
                Stream stream = new FileStream(path, FileMode.Create);
                // A 20 MiB buffer (1024*1024*20 = 20,971,520 bytes) is reused for every read. Read
                // may return fewer bytes than requested, so each pass writes exactly size1 bytes.
                // The loop stops when Read returns 0 at the end of the response.
                var bArr = new byte[1024 * 1024 * 20];
                long size = 0;
                var size1 = responseStream.Read(bArr, 0, bArr.Length);
                while (size1 > 0)
                {
                    size = size1 + size;
                    stream.Write(bArr, 0, size1);
                    size1 = responseStream.Read(bArr, 0, bArr.Length);
                }
                stream.Close();
                responseStream.Close();
                // true means the whole response body was written to the file. The content itself
                // is not checked.
                return true;
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("导出数据失败:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ImportData
        /// </summary>
        /// <param name="strFilePath">strFilePath</param>
        public async void ImportData(string strFilePath)
        {
            try
            {
                // Uploads the file as the multipart form field "file", using the file's own name.
                // The local file is deleted afterwards whether the upload succeeds or fails.
                string filePath = strFilePath;
                using (HttpClient client = new HttpClient())
                {
                    using (MultipartFormDataContent formData = new MultipartFormDataContent())
                    {
                        // 创建要上传的文件的 StreamContent 对象
                        FileStream fileStream = File.OpenRead(filePath);
                        StreamContent fileContent = new StreamContent(fileStream);
                        // 添加文件到 MultipartFormDataContent 对象中
                        formData.Add(fileContent, "file", Path.GetFileName(filePath));
                        // PostAsync sends the multipart body. EnsureSuccessStatusCode then sends
                        // any non-2xx reply to the catch, which still deletes the file.
                        var response = await client.PostAsync("http://127.0.0.1:17339/dynamic-mappings/import/metadata", formData);
                        response.EnsureSuccessStatusCode();
                        var responseBody = await response.Content.ReadAsStringAsync();
                        // 关闭文件流
                        fileStream.Close();
                        // The stream is closed just before this point so that File.Delete can
                        // remove the file after the upload.
                        if (File.Exists(strFilePath))
                        {
                            File.Delete(strFilePath);
                        }
                        DrasaRiaMessageBox.ShowMsg("导入成功.");
                    }
                }
            }
            catch (Exception ex)
            {
                // The file is deleted on failure too, so the path given by the caller is consumed
                // on both paths.
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }
                DrasaRiaMessageBox.ShowMsg("导入数据失败:" + ex.Message);
            }
        }

        /// <summary>
        /// CameraImages
        /// </summary>
        public async void CameraImages()
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                // No status check is made. A non-image error body fails when the Bitmap is
                // constructed, and that failure is only logged.
                var response = await httpClient.GetAsync("http://127.0.0.1:17339/camera-images");

                // 获取响应内容
                byte[] imageData = await response.Content.ReadAsByteArrayAsync();

                using (MemoryStream ms = new MemoryStream(imageData))
                {
                    Bitmap image;
                    // A Bitmap loaded from a stream needs that stream to stay open. Copying it
                    // into a new Bitmap lets both source and the MemoryStream be disposed while
                    // the copy stays usable.
                    using (Bitmap source = new Bitmap(ms))
                    {
                        image = new Bitmap(source);
                    }
                    Log.SaveLogByAi("获取相机图片成功.");
                    // The copy goes out through RefreshAiCameraImgByPromEvent, so subscribers
                    // receive the only reference to it.
                    RefreshAiCameraImgByProm(image);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("获取相机图失败:" + ex.Message);
            }
        }


        /// <summary>
        /// 获取裁剪配置
        /// </summary>
        public async void ImageCrop()
        {
            try
            {
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("http://127.0.0.1:17339/config/image-crop"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    // After EnsureSuccessStatusCode, a 2xx status other than 200 logs an error and
                    // raises no event.
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        var body = await response.Content.ReadAsStringAsync();
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        // Maps the body onto ImageCrop, whose points list holds x/y pairs, and
                        // hands the result to RefreshAiImageCropByPromEvent.
                        ImageCrop imageCrop = js.Deserialize<ImageCrop>(body);
                        RefreshAiImageCropByProm(imageCrop);
                    }
                    else
                    {
                        Log.SaveLogByAi("获取裁剪配置出错!");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("获取裁剪配置出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 设置秤盘校准
        /// </summary>
        /// <param name="oneX">oneX</param>
        /// <param name="oneY">oneY</param>
        /// <param name="twoX">twoX</param>
        /// <param name="twoY">twoY</param>
        /// <param name="threeX">threeX</param>
        /// <param name="threeY">threeY</param>
        /// <param name="fourX">fourX</param>
        /// <param name="fourY">fourY</param>
        public async void SetImageCrop(decimal oneX, decimal oneY, decimal twoX, decimal twoY, decimal threeX, decimal threeY,
            decimal fourX, decimal fourY)
        {
            try
            {
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/config/image-crop"),
                    Content = new StringContent("{\r\n    \"points\": [\r\n        {\r\n            \"x\": " + oneX + ",\r\n            \"y\": " + oneY + "\r\n        },\r\n        {\r\n            \"x\": " + twoX + ",\r\n            \"y\": " + twoY + "\r\n        },\r\n        {\r\n            \"x\": " + threeX + ",\r\n            \"y\": " + threeY + "\r\n        },\r\n        {\r\n            \"x\": " + fourX + ",\r\n            \"y\": " + fourY + "\r\n        }\r\n    ]\r\n}")
                    {
                        Headers =
                        {
                            ContentType = new MediaTypeHeaderValue("application/json")
                        }
                    }
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    // 204 means the calibration was stored. Any other 2xx status shows the failure
                    // text.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        DrasaRiaMessageBox.ShowMsg("秤盘校准成功.");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("秤盘校准失败.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here go to the error log, not the AI log, and the user sees no message
                // box.
                Log.SaveLogByError("秤盘校准失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 退出软件,保存数据图片量等
        /// </summary>
        /// <param name="isClear"> 退出不同步数据量</param>
        public async void ZLSave(bool isClear = false)
        {
            try
            {
                // Asks the service to persist its learned data. Unlike most endpoints here,
                // success is 200, not 204.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/save"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        Log.SaveLogByAi("AI(ZL)退出程序保存学习数据成功.");
                        // isClear is true only on the reset path from ZLResetMapping. It adds the
                        // confirmation that the learned data was cleared. On a plain save, success
                        // is only logged.
                        if (isClear)
                        {
                            DrasaRiaMessageBox.ShowMsg("清空学习数据成功.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed save is only logged, so on the reset path the user gets no confirmation
                // and no error.
                Log.SaveLogByAi("AI(ZL)退出程序保存学习数据失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 清空学习数据
        /// </summary>
        public async void ZLResetMapping()
        {
            // A refused connection or a non-2xx status is caught below, logged and shown to the
            // user.
            try
            {
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17339/reset-dynamic-mapping"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    // On 204 the reset is followed by a save, and the "cleared" confirmation comes
                    // from ZLSave. ZLSave is async void, so this method returns before the save
                    // finishes.
                    if (Convert.ToInt32(response.StatusCode) == 204)
                    {
                        //同步数据
                        ZLSave(true);
                    }
                    else
                    {
                        // Only a 2xx status other than 204 gets here, because other statuses
                        // already threw above.
                        DrasaRiaMessageBox.ShowMsg("清空学习数据失败!");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("清空学习数据失败:" + ex.Message);
                DrasaRiaMessageBox.ShowMsg("清空学习数据失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 开启团餐菜品出餐累计切换APP
        /// </summary>
        public void OpenCraftCataCmd()
        {
            try
            {
                // The executable is found under the XJAI folder next to the running application.
                // It starts with a hidden window.
                var rootExe = Application.StartupPath + @"\XJAI\craft_cata_32.exe";
                var psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = rootExe;
                psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                //启动
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo = psi;
                // The Process object is not kept, so nothing waits for the helper or watches when
                // it exits. A missing file throws and is logged below.
                proc.Start();
            }
            catch(Exception ex)
            {
                Log.SaveLogByError("craft_cata_32.exe服务启动失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 开启泰餐菜品出餐累计切换APP
        /// </summary>
        public void OpenCraftCataCmd_TC()
        {
            try
            {
                // Unlike OpenCraftCataCmd, this helper is started from a fixed absolute path
                // rather than from the application folder.
                var rootExe = @"D:\archives\tofu.exe";
                var psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = rootExe;
                psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                //启动
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo = psi;
                proc.Start();
            }
            catch (Exception ex)
            {
                // Start failures, such as a missing file, are logged to the error log only.
                Log.SaveLogByError("tofu.exe服务启动失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 激活小鲸泰餐服务
        /// </summary>
        /// <param name="strRegister">注册码</param>
        public async void AiAction_TC(string strRegister)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(strRegister))
            {
                msg = "激活码不能为空!";
                return;
            }

            try
            {
                // Activates the service on port 17338. The body carries only the passphrase, with
                // no channel id, built by the same concatenation as AiAction.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("http://127.0.0.1:17338/register"),
                    Content = new StringContent("{\r\n    \"passphrase\": \"" + strRegister + "\"\r\n}")
                    {
                        Headers =
                        {
                            ContentType = new MediaTypeHeaderValue("application/json")
                        }
                    }
                };
                using (var response = await client.SendAsync(request))
                {
                    var body = await response.Content.ReadAsStringAsync();
                    // A 200 with a non-null body counts as success. Unlike AiAction, it only
                    // stores the code: no config or model sync follows and no confirmation is
                    // shown.
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        ZLSdkReturn zlSdkReturn = js.Deserialize<ZLSdkReturn>(body);
                        if (zlSdkReturn != null)
                        {
                            Log.SaveLogByAi("小鲸团餐激活成功,激活码:" + strRegister);
                            //保存激活码
                            AiUtils.GetInstance().WriteCdKey(strRegister);
                            //清空资源
                            client.Dispose();
                            request.Dispose();
                            response.Dispose();
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("激活失败!");
                            return;
                        }
                    }
                    else
                    {
                        // Error replies are handled as in AiAction: the service message is shown
                        // if present, otherwise a generic failure.
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        ErrerMsg errerMsg = js.Deserialize<ErrerMsg>(body);
                        if (errerMsg != null)
                        {
                            if (!string.IsNullOrEmpty(errerMsg.message))
                                DrasaRiaMessageBox.ShowMsg(errerMsg.message);
                            else
                                DrasaRiaMessageBox.ShowMsg("激活失败!");
                        }

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached on transport failures, for example when nothing is listening on port
                // 17338.
                Log.SaveLogByAi("激活失败,检查是否启动AI服务," + ex.Message);
                DrasaRiaMessageBox.ShowMsg("激活失败,检查是否启动AI服务," + ex.Message);
            }
        }

        /// <summary>
        /// AI 识别商品
        /// </summary>
        /// <param name="aiIsManualRegz">是不是手动称重</param>
        public async void RegzProduct_TC(bool aiIsManualRegz)
        {
            try
            {
                // Uses the predict endpoint on port 17338 and does not call ReleaseMemory first as
                // RegzProduct does. It raises the same recognition event, so subscribers cannot
                // tell which service answered.
                HttpClient client = new HttpClient();
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("http://127.0.0.1:17338/predict"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    if (Convert.ToInt32(response.StatusCode) == 200)
                    {
                        if (body != null && !string.IsNullOrEmpty(body))
                        {
                            JavaScriptSerializer js = new JavaScriptSerializer();
                            PredictProduct predictProduct = js.Deserialize<PredictProduct>(body);
                            if (predictProduct != null)
                            {
                                List<string> strItem = predictProduct.products;
                                // As in RegzProduct, a null or empty list still raises the event
                                // with an empty strTop.
                                if (strItem == null || strItem.Count <= 0)
                                {
                                    //未识别到商品,请先学习商品
                                    Log.SaveLogByAi("未识别到商品,请先学习商品!");
                                    RefreshAiZLRecognizeByProm(strItem, "", aiIsManualRegz);
                                }
                                else
                                {
                                    // Joins the names with ", ", so ["rice"] gives "rice" and
                                    // ["rice","soup"] gives "rice, soup".
                                    string strTop = string.Join(", ", strItem);
                                    RefreshAiZLRecognizeByProm(strItem, strTop, aiIsManualRegz);
                                }
                            }
                        }
                    }
                    else
                    {
                        Log.SaveLogByAi("AI(ZL)识别商品失败!");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the same text RegzProduct uses, so log lines do not
                // show which port failed.
                Log.SaveLogByAi("AI(ZL)识别商品:" + ex.Message);
            }
        }
    }

    /// <summary>
    /// Ai Sdk返回
    /// </summary>
    public class ZLSdkReturn
    {
        /// <summary>
        /// 设备序列id
        /// </summary>
        public string deviceSerial { get; set; }

        /// <summary>
        /// 设备id
        /// </summary>
        public string deviceId { get; set; }

        /// <summary>
        /// 是否已被远程访问
        /// </summary>
        public bool remoteAccessed { get; set; }

        /// <summary>
        /// 是否通过远程验证
        /// </summary>
        public bool remoteValidation { get; set; }

        /// <summary>
        /// 是否试用
        /// </summary>
        public bool trial { get; set; }

        /// <summary>
        /// 是否有模型
        /// </summary>
        public bool hasModel { get; set; }

        /// <summary>
        /// 设备的地区
        /// </summary>
        public string region { get; set; }

        /// <summary>
        /// 此次请求的密码短语
        /// </summary>
        public string passphrase { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public int errorCode { get; set; }
    }


    /// <summary>
    /// 识别商品
    /// </summary>
    public class PredictProduct
    {
        /// <summary>
        /// 是否有预测
        /// </summary>
        public bool hasPrediction { get; set; }

        /// <summary>
        /// 识别商品结果
        /// </summary>
        public List<string> products { get; set; }

        /// <summary>
        /// 回声
        /// </summary>
        public string echo { get; set; }

        /// <summary>
        /// 试用剩余次数
        /// </summary>
        public int? trialRemaining { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public int? errorCode { get; set; }
    }

    /// <summary>
    /// 图片裁剪
    /// </summary>
    public class ImageCrop
    {
        /// <summary>
        /// 位置列表
        /// </summary>
        public List<ImageLoction> points { get; set; }
    }

    /// <summary>
    /// 图片位置
    /// </summary>
    public class ImageLoction
    {
        /// <summary>
        /// x坐标
        /// </summary>
        public string x { get; set; }

        /// <summary>
        /// y坐标
        /// </summary>
        public string y { get; set; }
    }

    /// <summary>
    /// 错误信息
    /// </summary>
    public class ErrerMsg
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string errorCode { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string timestamp { get; set; }

        /// <summary>
        /// 信息
        /// </summary>
        public string message { get; set; }
    }
}
