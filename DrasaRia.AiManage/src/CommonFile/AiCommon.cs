/*
 * Sends product images and learning requests to an HTTP AI service and reports every outcome
 * through static events instead of return values, because each request method is async void.
 * AiRecognize and AiStudyRecognize post an image, keep the whole JSON reply in recognizeStr and
 * the parsed "top5" pairs in lstTopStr. AiAdd and AiConfirm later reuse the "feature" from that
 * stored reply, so a successful recognition must come first. AiStudyRecognize filters the returned
 * categories by similarity and chains to AiConfirm when the product is already known, or to AiAdd
 * when it is not. All requests share one lazily built HttpClient whose timeout is fixed when it is
 * first created.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace DrasaRia.AiManage.CommonFile
{
    /// <summary>
    /// AI公共.
    /// </summary>
    public class AiCommon
    {
        /// <summary>
        /// Single shared object returned by GetInstance; recognizeStr, lstTopStr and the HttpClient
        /// live on it, so every caller sees the same last recognition.
        /// </summary>
        private static AiCommon instance = null;
        /// <summary>
        /// 全局HttpClient.
        /// </summary>
        private HttpClient _httpClient;
        /// <summary>
        /// 全局AI请求服务器超时时间.
        /// </summary>
        public double AiReqTimeOut { get; set; } = 30;
        /// <summary>
        /// 全局top3.
        /// </summary>
        private List<List<string>> lstTopStr = null;
        /// <summary>
        /// 识别返回Json字符串.
        /// </summary>
        private string recognizeStr = string.Empty;
        /// <summary>
        /// 新增返回Json字符串.
        /// </summary>
        private string topStr = string.Empty;
        /// <summary>
        /// 不允许被初始化.
        /// </summary>
        private AiCommon()
        {
        }
        /// <summary>
        /// 获取当前唯一实例.
        /// </summary>
        /// <returns></returns>
        public static AiCommon GetInstance()
        {
            // The first call creates the object and later calls return the same one, so the state
            // left by one request is visible to the next.
            if (instance == null)
            {
                instance = new AiCommon();
            }

            return instance;
        }
        /// <summary>
        /// 图片名称.
        /// </summary>
        private string fileName { get; set; }
        /// <summary>
        /// 图片全路径.
        /// </summary>
        private string filePath { get; set; }
        /// <summary>
        /// 识别完成后刷新方法.
        /// </summary>
        public static event RefreshAiRecognizeEventHandler RefreshAiRecognizeByPromEvent;
        /// <summary>
        /// 新增完成后刷新方法.
        /// </summary>
        public static event RefreshAiAddEventHandler RefreshAiAddByPromEvent;
        /// <summary>
        /// 加深学习完成后刷新方法.
        /// </summary>
        public static event RefreshAiConfirmEventHandler RefreshAiConfirmByPromEvent;
        /// <summary>
        /// 自主学习完成后刷新方法.
        /// </summary>
        public static event RefreshAiStudyEventHandler RefreshAiStudyByPromEvent;
        /// <summary>
        /// 删除最新一条学习记录完成后刷新方法.
        /// </summary>
        public static event RefreshAiDelLastEventHandler RefreshAiDelLastByPromEvent;
        /// <summary>
        /// 删除指定品类学习的记录完成后刷新方法.
        /// </summary>
        public static event RefreshAiDelEventHandler RefreshAiDelByPromEvent;
        /// <summary>
        /// 全局HttpClient.
        /// </summary>
        public HttpClient G_HttpClient
        {
            get
            {
                // The client is built once on first access, and its headers and timeout are set
                // only here; changing AiReqTimeOut after the first request has no effect on the
                // timeout.
                if (_httpClient == null)
                {
                    _httpClient = new HttpClient();
                    _httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                    _httpClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip,deflate");
                    _httpClient.DefaultRequestHeaders.Add("User-Agent", "python - requests / 2.18.4");
                    _httpClient.DefaultRequestHeaders.Add("Accept", "*/*");
                    _httpClient.DefaultRequestHeaders.ExpectContinue = false;
                    // With the default AiReqTimeOut of 30, a request that has not completed after
                    // 30 seconds fails and goes to the caller's catch block.
                    _httpClient.Timeout = TimeSpan.FromSeconds(AiReqTimeOut);
                }

                return _httpClient;
            }
        }
        /// <summary>
        /// Ai识别.
        /// </summary>
        /// <param name="fileBytes">图片流.</param>
        /// <param name="aiFileName">图片名称.</param>
        /// <param name="regzUrl">AI识别地址.</param>
        /// <param name="aiSimilarity">AI相似度.</param>
        /// <param name="aiRequestTime">AI识别次数超时阈值.</param>
        /// <param name="aiIsManualRegz">AI是否手动识别.</param>
        public async void AiRecognize(byte[] fileBytes, string aiFileName, string regzUrl, decimal aiSimilarity, int aiRequestTime, bool aiIsManualRegz)
        {
            string responseText = string.Empty;
            // An empty URL shows a message box and returns before any request is made, and no
            // recognize event is raised.
            if (string.IsNullOrEmpty(regzUrl))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("识别接口访问服务器地址为空!");
                return;
            }
            // Asks the shared memory-release helper to free memory, tagged with a label, before
            // each recognition.
            DrasaRia.Common.ReleaseMemory.GetInstance().DisposeMemory("python识别");
            // The URL containing the text "11200" decides whether AiUtils is told to use the new
            // recognition URL and given that URL; otherwise the flag is cleared and the stored URL
            // is blanked.
            if (regzUrl.Contains("11200"))
            {
                AiUtils.GetInstance().IsNewRegzUrl = true;
                AiUtils.GetInstance().NewLoadUrl = regzUrl;
            }
            else
            {
                AiUtils.GetInstance().IsNewRegzUrl = false;
                AiUtils.GetInstance().NewLoadUrl = "";
            }
            HttpClient httpClient = G_HttpClient;
            try
            {
                #region 构造一个PostAsync

                using (var multipartFormData = new MultipartFormDataContent())
                {
                    // The image is sent as multipart field "file", with aiFileName as the file
                    // name.
                    multipartFormData.Add(new ByteArrayContent(fileBytes), "file", aiFileName);
                    //发送请求.
                    using (var rep = await httpClient.PostAsync(regzUrl, multipartFormData))
                    {
                        // 确保HTTP成功状态值.
                        rep.EnsureSuccessStatusCode();
                        responseText = await rep.Content.ReadAsStringAsync();
                        JObject intelReturnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(responseText);
                        // State is updated and the event raised only when the reply has both "ctg"
                        // and "top5"; any other successful reply is dropped without raising an
                        // event.
                        if (intelReturnStr.ContainsKey("ctg") && intelReturnStr.ContainsKey("top5"))
                        {
                            string ctgStr = intelReturnStr.GetValue("ctg").ToString();
                            string topStr = intelReturnStr.GetValue("top5").ToString();
                            JavaScriptSerializer js = new JavaScriptSerializer();
                            // "ctg" is read as a list of category strings; "top5" is read as a
                            // list of pairs in which element 0 is a similarity value and element 1
                            // a label whose part before the first '_' is a category (see
                            // GetItemListOther).
                            List<string> list = js.Deserialize<List<string>>(ctgStr);
                            List<List<string>> lstTop = js.Deserialize<List<List<string>>>(topStr);
                            // lstTopStr is replaced only when "top5" parses to a non-null list, so
                            // a null result keeps the previous recognition's pairs for GetTopStr.
                            if (lstTop != null)
                            {
                                lstTopStr = lstTop;
                            }
                            // The full reply is kept so that AiAdd and AiConfirm can take its
                            // "feature" later.
                            recognizeStr = responseText;
                            fileName = string.Empty;
                            filePath = string.Empty;
                            // Handlers get the unfiltered category list, the raw top5 JSON text,
                            // the manual flag and the parsed pairs; unlike AiStudyRecognize, no
                            // similarity filtering happens here.
                            RefreshAiRecognizeByProm(list, topStr, aiIsManualRegz, lstTop);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // On failure no event is raised; SetApacheServer is run for any exception that
                // carries a message.
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    SetApacheServer();
                }
                fileName = string.Empty;
                filePath = string.Empty;
            }
            finally
            {
                // Runs on success and on failure once the try has been entered, releasing the
                // shared recognition lock.
                CAiUtils.GetInstance().lockRegzStudyStatus = false;
            }
        }
        /// <summary>
        /// Ai新增.
        /// </summary>
        /// <param name="itemCode">品类编码.</param>
        /// <param name="itemName">品类名称.</param>
        public async void AiAdd(string itemCode, string addUrl, string itemName)
        {
            string msg = string.Empty;
            // An empty URL is reported through the add event, not a message box, and no request is
            // sent.
            if (string.IsNullOrEmpty(addUrl))
            {
                msg = "新增商品访问服务器地址为空!";
                RefreshAiAddByProm(msg, itemCode, itemName);
                return;
            }
            // The item code must be one or more digits: for example "6901234" passes, while "69A1"
            // or "" are logged, reported through the add event and not sent.
            if (!Regex.IsMatch(itemCode, "^\\d+$"))
            {
                DrasaRia.TLog.Log.SaveLogByAi("python算法学习失败,商品条码只支持数字,条码为:" + itemCode);
                RefreshAiAddByProm("python算法学习失败,商品条码只支持数字,条码为:" + itemCode, itemCode, itemName);
                return;
            }

            HttpClient httpClient = G_HttpClient;
            using (MultipartFormDataContent multipartFormData = new MultipartFormDataContent())
            {
                try
                {
                    //从上一次识别返回的json字符串中获取feature.
                    string recognizeOut = this.recognizeStr;
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    // Reads the reply stored by the last AiRecognize or AiStudyRecognize; only its
                    // "feature" is carried into the request.
                    AiEntity.AIAddProductSKU addSKu = js.Deserialize<AiEntity.AIAddProductSKU>(recognizeOut);
                    //cat集合.
                    addSKu.cat = new System.Collections.Generic.List<string>();
                    // The category list is replaced by this one item code, whatever the
                    // recognition returned.
                    addSKu.cat.Add(itemCode);
                    //sim集合.
                    addSKu.sim = new System.Collections.Generic.List<string>();
                    // A new product is sent with a similarity of "1"; AiConfirm sends the
                    // product's top5 similarity instead.
                    addSKu.sim.Add("1");
                    string feature = addSKu.feature;
                    //构造请求对象.
                    AiEntity.AIAddProductSKUList lstAddSKu = new AiEntity.AIAddProductSKUList();
                    // The request holds three one-element lists: the item code, the similarity and
                    // the stored feature.
                    lstAddSKu.cat = addSKu.cat;
                    lstAddSKu.sim = addSKu.sim;
                    lstAddSKu.feature = new System.Collections.Generic.List<string>();
                    lstAddSKu.feature.Add(feature);
                    //序列化为字符串.
                    string jsonInput = Newtonsoft.Json.JsonConvert.SerializeObject(lstAddSKu);
                    //编码为byte.
                    byte[] fileBytes = System.Text.UTF8Encoding.UTF8.GetBytes(jsonInput);
                    // The JSON is sent as UTF-8 bytes in multipart field "json", with file name
                    // "json", not as a JSON request body.
                    multipartFormData.Add(new ByteArrayContent(fileBytes), "json", "json");
                    using (var rep = await httpClient.PostAsync(addUrl, multipartFormData))
                    {
                        // A non-success status throws here and is reported by the catch block.
                        rep.EnsureSuccessStatusCode();
                        string ret = await rep.Content.ReadAsStringAsync();
                        // The reply is only written to the console; any success status counts as
                        // success.
                        Console.WriteLine(ret);
                        //窗体输出.
                        msg = "商品'" + itemName + "'新增成功.";
                        RefreshAiAddByProm(msg, itemCode, itemName);
                    }
                }
                catch (Exception ex)
                {
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        msg = "AIAdd:" + ex.Message;
                    }
                    // Cancels every request still pending on the shared client, not only this one.
                    httpClient.CancelPendingRequests();
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        // These are the Chinese and English default messages of an aggregate
                        // exception; both are reported as the service still starting, replacing
                        // the "AIAdd:" message built above.
                        if (ex.Message == "发生一个或多个错误。"
                            || ex.Message == "One or more errors have occurred.")
                        {
                            msg = "AI服务正在启动,请稍后(30s左右)...";
                        }
                    }
                    else
                    {
                        // Reached only when the exception message is empty.
                        msg = "AiAdd连接服务器失败";
                    }
                    RefreshAiAddByProm(msg, itemCode, itemName);
                }
            }
        }
        /// <summary>
        /// Ai加深学习.
        /// </summary>
        /// <param name="itemCode">商品条码.</param>
        /// <param name="itemName">商品名称.</param>
        public async void AiConfirm(string itemCode, string confirmUrl, string itemName)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(confirmUrl))
            {
                msg = "深度学习访问服务器地址为空!";
                RefreshAiConfirmByProm(msg, itemCode, itemName);
                return;
            }
            HttpClient httpClient = G_HttpClient;
            using (MultipartFormDataContent multipartFormData = new MultipartFormDataContent())
            {
                try
                {
                    //取最新算法中top5对应关系.
                    this.topStr = GetTopStr(itemCode);
                    string addOut = this.recognizeStr;
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    AiEntity.AIAddProductSKU addSKu = js.Deserialize<AiEntity.AIAddProductSKU>(addOut);
                    //cat集合.
                    addSKu.cat = new System.Collections.Generic.List<string>();
                    addSKu.cat.Add(itemCode);
                    //sim集合.
                    addSKu.sim = new System.Collections.Generic.List<string>();
                    // The similarity from top5 is sent in place of the fixed "1" that AiAdd uses.
                    addSKu.sim.Add(this.topStr);
                    string feature = addSKu.feature;
                    //构造请求对象.
                    AiEntity.AIAddProductSKUList lstAddSKu = new AiEntity.AIAddProductSKUList();
                    lstAddSKu.cat = addSKu.cat;
                    lstAddSKu.sim = addSKu.sim;
                    lstAddSKu.feature = new System.Collections.Generic.List<string>();
                    lstAddSKu.feature.Add(feature);
                    //序列化为字符串.
                    string jsonInput = Newtonsoft.Json.JsonConvert.SerializeObject(lstAddSKu);
                    //编码为byte.
                    byte[] featureBytes = System.Text.UTF8Encoding.UTF8.GetBytes(jsonInput);
                    multipartFormData.Add(new ByteArrayContent(featureBytes), "json", "json");
                    using (var rep = await httpClient.PostAsync(confirmUrl, multipartFormData))
                    {
                        // A non-success status throws here, and the catch block reports it as a
                        // failed connection.
                        rep.EnsureSuccessStatusCode();
                        string ret = await rep.Content.ReadAsStringAsync();
                        //窗体输出.
                        msg = "商品'" + itemName + "'加深学习成功.";
                        RefreshAiConfirmByProm(msg, itemCode, itemName);
                    }
                }
                catch (Exception ex)
                {
                    // Cancels every pending request on the shared client before reporting the
                    // failure.
                    httpClient.CancelPendingRequests();
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        msg = "AiConfirm加深学习失败,连接服务器失败:" + ex.Message;
                    }
                    else
                    {
                        msg = "AiConfirm加深学习失败,连接服务器失败";
                    }
                    RefreshAiConfirmByProm(msg, itemCode, itemName);
                }
            }
        }
        /// <summary>
        /// Ai自主学习识别.
        /// </summary>
        /// <param name="fileBytes">图片流.</param>
        /// <param name="fileName">图片名称</param>
        /// <param name="itemCode">商品条码.</param>
        public async void AiStudyRecognize(byte[] fileBytes, string fileName, string itemCode, string regzUrl, string addUrl, string confirmUrl, decimal aiSimilarity, int aiRequestTime, string itemName)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(regzUrl))
            {
                msg = "自主学习访问服务器地址为空!";
                RefreshAiStudyByProm(msg);
                return;
            }
            // Same URL check as AiRecognize: it sets the AiUtils new-URL flag and stored URL
            // before posting.
            if (regzUrl.Contains("11200"))
            {
                AiUtils.GetInstance().IsNewRegzUrl = true;
                AiUtils.GetInstance().NewLoadUrl = regzUrl;
            }
            else
            {
                AiUtils.GetInstance().IsNewRegzUrl = false;
                AiUtils.GetInstance().NewLoadUrl = "";
            }
            HttpClient httpClient = G_HttpClient;
            using (MultipartFormDataContent multipartFormData = new MultipartFormDataContent())
            {
                try
                {
                    // The image is posted as multipart field "file" under the given file name, the
                    // same form AiRecognize uses.
                    multipartFormData.Add(new ByteArrayContent(fileBytes), "file", fileName);
                    //发送请求.
                    using (var rep = await httpClient.PostAsync(regzUrl, multipartFormData))
                    {
                        //确保HTTP成功状态值.
                        rep.EnsureSuccessStatusCode();
                        string ret = await rep.Content.ReadAsStringAsync();
                        JObject intelReturnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(ret);
                        // There is no ContainsKey check here: a missing "ctg" or "top5" makes
                        // GetValue return null, and ToString then throws into the catch block.
                        string ctgStr = intelReturnStr.GetValue("ctg").ToString();
                        string topStr = intelReturnStr.GetValue("top5").ToString();
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        List<string> list = js.Deserialize<List<string>>(ctgStr);
                        List<List<string>> lstTop = js.Deserialize<List<List<string>>>(topStr);
                        if (lstTop != null)
                        {
                            lstTopStr = lstTop;
                        }
                        // Categories whose top5 similarity is below aiSimilarity are removed
                        // before deciding between add and confirm.
                        list = GetItemListOther(list, lstTop, aiSimilarity);
                        // Stored before chaining, so AiAdd or AiConfirm reads this reply's feature
                        // and top5.
                        recognizeStr = ret;
                        fileName = string.Empty;
                        filePath = string.Empty;
                        if (list != null && list.Count > 0)
                        {
                            // The test is a suffix match: for itemCode "123", a category "00123"
                            // or "9123" counts as a match and leads to AiConfirm; no match, or an
                            // empty list, leads to AiAdd.
                            if (list.Any(p => p.EndsWith(itemCode)))
                            {
                                // AiConfirm and AiAdd are async void and are not awaited, so this
                                // method's finally can clear the lock before they finish.
                                AiConfirm(itemCode, confirmUrl, itemName);
                            }
                            else
                            {
                                AiAdd(itemCode, addUrl, itemName);
                            }
                        }
                        else
                        {
                            AiAdd(itemCode, addUrl, itemName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        // As in AiRecognize, any exception with a message runs SetApacheServer
                        // before the failure text is chosen.
                        SetApacheServer();
                    }
                    httpClient.CancelPendingRequests();
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        if (ex.Message == "发生一个或多个错误。"
                            || ex.Message == "One or more errors have occurred.")
                        {
                            msg = "AiStudyRecognize:AI服务正在启动,请稍后(30s左右)...";
                        }
                        else if (ex.Message == "发送请求时出错。")
                        {
                            // This is the Chinese default message of a failed HTTP send; the user
                            // is told to switch the AI version type in the settings.
                            msg = "AiStudyRecognize:发送请求时出错, 请前往参数设置->基本设置->AI设置,尝试切换AI版本类型.";
                        }
                        else
                        {
                            msg = "AiStudyRecognize:连接服务器失败!";
                        }
                    }
                    else
                    {
                        msg = "AiStudyRecognize:连接服务器失败!";
                    }
                    RefreshAiStudyByProm(msg);
                }
                finally
                {
                    // Clears the shared recognition lock after success or failure, including on
                    // the chained add or confirm path.
                    CAiUtils.GetInstance().lockRegzStudyStatus = false;
                }
            }
        }
        /// <summary>
        /// Ai删除最新一条学习记录.
        /// </summary>
        public async void AiDelLast(string delLastUrl)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(delLastUrl))
            {
                msg = "删除最新一条学习记录访问服务器地址为空!";
                RefreshAiDelLastByProm(msg);
                return;
            }
            HttpClient httpClient = G_HttpClient;
            try
            {
                //发送请求.
                using (var rep = await httpClient.GetAsync(delLastUrl))
                {
                    //确保HTTP成功状态值.
                    rep.EnsureSuccessStatusCode();
                    string ret = await rep.Content.ReadAsStringAsync();
                    // Only the exact reply "Last line deleted" sets the success text; any other
                    // successful reply raises the event with an empty message.
                    if (ret == "Last line deleted")
                    {
                        msg = "删除最新一条学习记录成功.";
                    }
                    RefreshAiDelLastByProm(msg);
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    msg = "delLast:" + ex.Message;
                }
                httpClient.CancelPendingRequests();
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    if (ex.Message == "发生一个或多个错误。"
                        || ex.Message == "One or more errors have occurred.")
                    {
                        msg = "AI服务正在启动,请稍后(30s左右)...";
                    }
                }
                else
                {
                    msg = "delLast连接服务器失败";
                }
                RefreshAiDelLastByProm(msg);
            }
        }
        /// <summary>
        /// Ai删除品类学习记录.
        /// </summary>
        public async void AiDel(string itemCode, string delUrl)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(delUrl))
            {
                msg = "删除品类学习记录访问服务器地址为空!";
                RefreshAiDelByProm(msg);
                return;
            }
            HttpClient httpClient = G_HttpClient;
            try
            {
                // The item code is sent as a plain-text request body.
                StringContent strContent = new StringContent(itemCode);
                //发送请求.
                using (var rep = await httpClient.PostAsync(delUrl, strContent))
                {
                    //确保HTTP成功状态值.
                    rep.EnsureSuccessStatusCode();
                    string ret = await rep.Content.ReadAsStringAsync();
                    // The replies "Deleted" and "Failed" both produce the success text; any other
                    // reply raises the event with an empty message.
                    if (ret == "Deleted" || ret == "Failed")
                    {
                        msg = "删除品类学习记录成功.";
                    }
                    RefreshAiDelByProm(msg);
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    msg = "Del:" + ex.Message;
                }
                httpClient.CancelPendingRequests();
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    if (ex.Message == "发生一个或多个错误。"
                        || ex.Message == "One or more errors have occurred.")
                    {
                        msg = "AI服务正在启动,请稍后(30s左右)...";
                    }
                }
                else
                {
                    msg = "Del连接服务器失败";
                }
                RefreshAiDelByProm(msg);
            }
        }
        #region Bitmap转换为byte[]
        /// <summary>
        /// Image转换为byte[]
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            try
            {
                System.Drawing.Imaging.ImageFormat format = image.RawFormat;
                using (MemoryStream ms = new MemoryStream())
                {
                    //统一转成jpg
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // The buffer is sized to the stream length, and the stream is rewound before
                    // reading, so the whole JPEG encoding is returned whatever the image's
                    // original format.
                    byte[] imgdata = new byte[ms.Length];
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.Read(imgdata, 0, imgdata.Length);
                    return imgdata;
                }
            }
            catch { }
            // Any failure, such as a null image or an encoding error, yields null instead of an
            // exception, so callers must check for null before posting.
            return null;
        }
        #endregion
        /// <summary>
        /// 根据相似度与算法返回值判断品类集合.
        /// </summary>
        /// <param name="list">算法返回值.</param>
        /// <param name="lstTop">top5集合.</param>
        /// <param name="aiSimilarity">AI最小相似度.</param>
        /// <returns></returns>
        public List<string> GetItemListOther(List<string> list, List<List<string>> lstTop, decimal aiSimilarity)
        {
            List<string> lstitem = new List<string>();
            try
            {
                // If the category list or the top5 list is null or empty, the list is returned
                // unchanged.
                if (list != null && list.Count > 0 && lstTop != null && lstTop.Count > 0)
                {
                    // Example: list ["123","456"], lstTop [["0.92","123_a"],["0.40","456_b"]],
                    // aiSimilarity 0.6; "456" matches "456_b" and 0.40 < 0.6, so it is removed and
                    // ["123"] remains; categories with no matching top5 label are kept.
                    for (int i = 0; i < list.Count; i++)
                    {
                        string item = list[i];
                        for (int n = 0; n < lstTop.Count; n++)
                        {
                            List<string> topLst = lstTop[n];
                            decimal xsd = Convert.ToDecimal(topLst[0]);
                            string addTop = topLst[1];
                            if (addTop.Contains("_"))
                            {
                                string lstTopOne = addTop.Split('_')[0];
                                if (lstTopOne == item)
                                {
                                    if (xsd < aiSimilarity)
                                    {
                                        // The caller's list is changed in place; i-- keeps the
                                        // next element from being skipped after the shift, and
                                        // break stops scanning top5 for the removed item.
                                        list.RemoveAt(i);
                                        //因为在循环,下标减1.
                                        i--;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Returns the same list object that was passed in, now filtered, not a copy.
                lstitem = list;
            }
            catch
            {
                // If a top5 entry has fewer than two elements or a non-numeric similarity, the
                // list is returned as filtered up to that point.
                lstitem = list;
            }
            return lstitem;
        }
        /// <summary>
        /// 设置apache服务状态.
        /// </summary>
        private void SetApacheServer()
        {
            bool isRestart = false;
            string msg = "AI服务正在启动,请稍后...";
            // The result of AiUtils.GetServerIsRun("httpd") becomes the restart flag passed to
            // OpenCmd.
            if (AiUtils.GetInstance().GetServerIsRun("httpd"))
            {
                isRestart = true;
                msg = "AI正在尝试执行load接口,请稍后...";
            }
            AiUtils.GetInstance().OpenCmd(isRestart);
        }
        /// <summary>
        /// 可调用load接口的正常数据.
        /// </summary>
        public async void AiLoad(string loadUrl)
        {
            string msg = string.Empty;
            // An empty URL returns silently, without any event.
            if (string.IsNullOrEmpty(loadUrl))
            {
                return;
            }
            HttpClient httpClient = G_HttpClient;
            using (MultipartFormDataContent multipartFormData = new MultipartFormDataContent())
            {
                try
                {
                    //发送请求.
                    using (var rep = await httpClient.GetAsync(loadUrl))
                    {
                        //确保HTTP成功状态值.
                        rep.EnsureSuccessStatusCode();
                        string ret = await rep.Content.ReadAsStringAsync();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// localtop5转为lsttop5模式.
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        private string GetTopStr(string itemName)
        {
            try
            {
                // Scans the pairs stored by the last recognition; for each two-element pair whose
                // label has a '_', the part before the first '_' is compared with the argument,
                // and element 0 is returned; for example [["0.87","6901_x"]] with "6901" gives
                // "0.87".
                if (lstTopStr != null)
                {
                    for (int i = 0; i < lstTopStr.Count; i++)
                    {
                        if (lstTopStr[i].Count == 2)
                        {
                            string val = lstTopStr[i][1];
                            if (!string.IsNullOrEmpty(val) && val.Contains('_'))
                            {
                                string[] arr = val.Split('_');
                                if (arr != null)
                                {
                                    if (arr[0] == itemName)
                                    {
                                        topStr = lstTopStr[i][0];
                                        return topStr;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            // Returned when there is no stored top5, no matching label or an exception.
            return "";
        }
        #region AI自动注册事件.
        /// <summary>
        /// AI识别刷新事件.
        /// </summary>
        /// <param name="lstItem">item集合.</param>
        /// <param name="strTop">top5集合.</param>
        public static void RefreshAiRecognizeByProm(List<string> lstItem, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            // Handlers run synchronously inside the calling request method; when no handler is
            // attached, the result is dropped.
            if (RefreshAiRecognizeByPromEvent != null)
            {
                RefreshAiRecognizeByPromEvent(lstItem, strTop, aiIsManualRegz, lstTop);
            }
        }
        /// <summary>
        /// AI新增刷新.
        /// </summary>
        /// <param name="str">日志消息.</param>
        public static void RefreshAiAddByProm(string str, string itemCode, string itemName)
        {
            // Carries the message text together with the item code and name, so a handler can tell
            // which add request the result belongs to.
            if (RefreshAiAddByPromEvent != null)
            {
                RefreshAiAddByPromEvent(str, itemCode, itemName);
            }
        }
        /// <summary>
        /// AI加深学习.
        /// </summary>
        /// <param name="str">日志消息.</param>
        public static void RefreshAiConfirmByProm(string str, string itemCode, string itemName)
        {
            // Carries the message text together with the item code and name for the confirm
            // request.
            if (RefreshAiConfirmByPromEvent != null)
            {
                RefreshAiConfirmByPromEvent(str, itemCode, itemName);
            }
        }
        /// <summary>
        /// AI自主学习.
        /// </summary>
        /// <param name="str">日志消息.</param>
        public static void RefreshAiStudyByProm(string str)
        {
            // Carries only the message text; it is raised on a missing URL or on a failure, while
            // a successful study run reports through the add or confirm event instead.
            if (RefreshAiStudyByPromEvent != null)
            {
                RefreshAiStudyByPromEvent(str);
            }
        }
        /// <summary>
        /// 删除最新一条学习记录.
        /// </summary>
        /// <param name="str">日志消息.</param>
        public static void RefreshAiDelLastByProm(string str)
        {
            // Raised for an empty URL, for any successful reply (with empty text unless it is the
            // expected one) and for failures.
            if (RefreshAiDelLastByPromEvent != null)
            {
                RefreshAiDelLastByPromEvent(str);
            }
        }
        /// <summary>
        /// 删除指定品类学习记录.
        /// </summary>
        /// <param name="str">日志消息.</param>
        public static void RefreshAiDelByProm(string str)
        {
            // Raised for an empty URL, for any successful reply (with empty text unless it is
            // "Deleted" or "Failed") and for failures.
            if (RefreshAiDelByPromEvent != null)
            {
                RefreshAiDelByPromEvent(str);
            }
        }
        #endregion
    }
}
