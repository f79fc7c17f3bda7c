using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using DrasaRia.AiManage;
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using OpenCvSharp.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace DrasaRia.AiManage.CommonFile
{
    /// <summary>
    /// Holds no per-call state: each method builds its own HttpClient and request from its
    /// arguments, so the only shared members are the instance field and the static event.
    /// </summary>
    public class ASAiCommon
    {
        /// <summary>
        /// Set on the first GetInstance call and kept for the life of the process; nothing in this
        /// class resets it.
        /// </summary>
        private static ASAiCommon instance;
        /// <summary>
        /// Private so that GetInstance is the only way to obtain an object.
        /// </summary>
        private ASAiCommon() { }
        /// <summary>
        /// 获取唯一实例
        /// </summary>
        /// <returns></returns>
        public static ASAiCommon GetInstance()
        {
            // Lazy creation: the first caller builds the object and every later caller gets that
            // same one.
            if (instance == null)
            {
                instance = new ASAiCommon();
            }
            return instance;
        }

        /// <summary>
        /// 参数为商品集合,识别结果,是否手动操作
        /// </summary>
        public static event ASRefreshAiRecognizeEventHandler ASRefreshAiRecognizeByPromEvent;
        /// <summary>
        /// 获取设备激活状态
        /// </summary>
        public ResultAS Details()
        {
            // Starts as isSuccess false with msg null; the caller sees exactly this if the request
            // or the parse throws.
            ResultAS ResultAS = new ResultAS();
            // A new client for this call alone, released in the finally block once the reply has
            // been read or the call has failed.
            HttpClient http = new HttpClient();
            try
            {
                //激活前先获取设备码
                string getUrl = "http://127.0.0.1:47000/osai/sys/details";
                // GetStringAsync fails on a non-2xx status or an unreachable service; the failure
                // surfaces through Result and lands in the empty catch.
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    // Result blocks this thread until the service answers. The caller gets a value
                    // only after the HTTP round trip finishes.
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        // A reply without a code field makes this line throw, which also ends in
                        // the catch and returns the default result.
                        string code = JsonObj["code"].ToString();
                        // Code 1 means the device is already active and is the only success; each
                        // other listed code gives isSuccess false with a fixed message.
                        if (code == "1")
                        {
                            ResultAS.isSuccess = true;
                            ResultAS.msg = "已激活,不需要重复激活!";
                        }
                        else if (code == "2002")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "设备未激活";                                                                                                
                        }
                        else if (code == "0")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "未知错误";
                        }
                        else if (code == "1001")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "未初始化";
                        }
                        else if (code == "2005")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "已过期";
                        }
                        else if (code == "2007")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "试用期";
                        }
                        else if (code == "2008")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "试用期已结束";
                        }
                        else if (code == "6001")
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "与服务器通讯异常";
                        }
                        // A body that parses returns from here. The return after the finally block
                        // is reached only when the request or the parse throws.
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs both after the early return inside the try and after the fall-through, so
                // the client is released on every path out of the method.
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 设置vid
        /// </summary>
        public ResultAS Setvid()
        {
            // Same default as in Details; it is what the caller gets when the service cannot be
            // reached.
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // The vid value is fixed in the URL rather than taken from an argument, so every
                // call registers the same value.
                string getUrl = "http://127.0.0.1:47000/osai/auth/setvid?vid=YOUR_VID";
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        // Read before the code check, so a reply lacking msg throws and returns
                        // the default result even when code is 1.
                        string msg = JsonObj["msg"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        // The service's own msg is passed through for success and failure alike,
                        // so callers can show it as the reason.
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 激活设备
        /// </summary>
        /// <param name="name"></param>
        /// <param name="contact"></param>
        /// <param name="phone"></param>
        /// <param name="activacode"></param>
        public ResultAS DeviceIsActivated(string activacode, string name, string contact, string phone)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // The query carries code, name, contact and phone in that order, so callers pass
                // activacode first, followed by name, contact and phone.
                string getUrl = "http://127.0.0.1:47000/osai/auth/activate?code=" + activacode + "&name=" + name + "&contact=" + contact + "&phone=" + phone;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        // Only code 1 counts as activated; msg carries the service's reason either
                        // way.
                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 打开相机
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ResultAS OpenCam(string id)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // id selects which camera the service opens; the reply's msg is never read, so the
                // result carries only isSuccess and msg stays null.
                string getUrl = "http://127.0.0.1:47000/osai/cam/open?id=" + id;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 解绑设备
        /// </summary>
        public ResultAS UnBind()
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // Asks the service to release the device binding; the reply shape matches the
                // other wrappers, with code and msg.
                string getUrl = "http://127.0.0.1:47000/osai/auth/unbind";
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other wrappers, a failure here reaches the caller: isSuccess stays
                // false and msg holds the exception text instead of null.
                ResultAS.isSuccess = false;
                ResultAS.msg = ex.Message;
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 参数为BiBao.packz的完整路径
        /// </summary>
        /// <param name="filePath"></param>
        public ResultAS ImPort(string filePath)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // The service restores its gallery from the pack at filePath; the path is sent as
                // given and read by the service, not by this process.
                string getUrl = "http://127.0.0.1:47000/osai/ai/gallery/restore?packpath=" + filePath;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        // Only code 1 is treated as a completed restore; msg passes on the
                        // service's wording in both cases.
                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }

        /// <summary>
        /// 将商品出处到文件
        /// </summary>
        /// <param name="filePath"></param>
        public ResultAS ExPort(string filePath)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // The service writes its gallery to a pack at filePath; this method writes nothing
                // itself and only reports the service's code and msg.
                string getUrl = "http://127.0.0.1:47000/osai/ai/gallery/export?packpath=" + filePath;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }

        /// <summary>
        /// 删除指定商品
        /// </summary>
        /// <param name="itemCode"></param>
        public ResultAS DeleteSku(string itemCode)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // itemCode is sent as sku_id, the same key Learn and OnlyLearn use, so a code
                // learned earlier is the one that removes the item here.
                string getUrl = "http://127.0.0.1:47000/osai/ai/gallery/deletesku?sku_id=" + itemCode;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }

        /// <summary>
        /// 同步所有商品到连接的客户端
        /// </summary>
        /// <param name="ipAdress"></param>
        public ResultAS Syncall(string ipAdress)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // ipAdress is passed as the ip query value; the service performs the sync, and
                // this call only relays its code and msg.
                string getUrl = "http://127.0.0.1:47000/osai/ai/gallery/syncall?ip=" + ipAdress;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 获取在线设备接口
        /// </summary>
        public ResultAS OnlineDevices()
        {
            // Differs from the other wrappers in returning null on failure and in filling
            // lstResult with device IDs.
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                string getUrl = "http://127.0.0.1:47000/osai/sys/onlinedevices";
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        // Stays null when code is not "1" or the devices field is empty. Callers
                        // must therefore handle a null lstResult even on success.
                        List<string> lstResult = null;
                        if (code == "1")
                        {
                            ResultAS.isSuccess = true;
                            // A reply with code 1 but no devices field throws here and, through
                            // the catch, makes the method return null.
                            string devices = JsonObj["devices"].ToString();
                            if (!string.IsNullOrEmpty(devices))
                            {
                                //相机ID序列,主机IP序列码(多个主机IP通过逗号分开),["B000000000015","B000000000020","B000000000010"]
                                devices = devices.Replace("[", "").Replace("]", "").Replace("\r\n", "").Replace(" ", "").Replace("\"", "");
                                // For example, ["A1","A2"] is stripped to A1,A2 and split into two
                                // entries, while ["A1"] becomes A1 and is wrapped as a one-item
                                // list.
                                if (devices.Contains(","))
                                {
                                    string[] devicesArr = devices.Split(',');
                                    if (devicesArr != null && devicesArr.Length > 0)
                                    {
                                        lstResult = devicesArr.ToList();
                                    }
                                }
                                else
                                {
                                    lstResult = new List<string>();
                                    lstResult.Add(devices);
                                }
                            }
                        }
                        else
                        {
                            ResultAS.isSuccess = false;
                            // On failure msg is set but lstResult stays null; on success msg is
                            // left null.
                            ResultAS.msg = msg;
                        }
                        ResultAS.lstResult = lstResult;
                        return ResultAS;
                    }
                }

            }
            catch { }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            // Reached only after an exception; a null here, rather than a ResultAS, means callers
            // must check for null before reading isSuccess.
            return null;
        }

        /// <summary>
        /// 删除所有已学习的商品
        /// </summary>
        public ResultAS ClearAllItem()
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            try
            {
                // Removes every learned item in the service's gallery at once, whereas DeleteSku
                // removes one.
                string getUrl = "http://127.0.0.1:47000/osai/ai/gallery/clear";
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        ResultAS.msg = msg;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 设置识别区域
        /// </summary>
        public ResultAS SetCroparea(int x, int y, int w, int h)
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            string getUrl;
            try
            {
                // The four integers go into the query unchanged as x, y, then width and height;
                // any limits on them are applied by the service, not here.
                getUrl = "http://127.0.0.1:47000/osai/cam/setcroparea?x=" + x + "&y=" + y + "&w=" + w + "&h=" + h;
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();

                        // As with OpenCam, msg is not read, so only isSuccess tells the caller
                        // whether the area was accepted.
                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public ResultAS GetVersion()
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            string getUrl;
            try
            {
                getUrl = "http://127.0.0.1:47000/osai/sys/version";
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();
                        // Read before the code check, so a reply without a version field throws
                        // even when code is 1 and the caller gets the default result.
                        string version = JsonObj["version"].ToString();

                        if (code == "1")
                            ResultAS.isSuccess = true;
                        else
                            ResultAS.isSuccess = false;

                        ResultAS.msg = msg;
                        // version is copied whatever the code, so a failed reply that still
                        // carries a version passes it on.
                        ResultAS.version = version;
                        return ResultAS;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return ResultAS;
        }
        /// <summary>
        /// 自定义事件，在调用AI识别事件时触发，当识别到商品之后，刷新调用者界面
        /// </summary>
        /// <param name="lstItem"></param>
        /// <param name="strTop"></param>
        /// <param name="aiIsManualRegz"></param>
        public static void RefreshAiASRecognizeByProm(List<string> lstItem, string strTop, bool aiIsManualRegz)
        {
            // Subscribers run synchronously on the calling thread; with none attached, the
            // null-conditional call does nothing and the result is dropped.
            ASRefreshAiRecognizeByPromEvent?.Invoke(lstItem, strTop, aiIsManualRegz);
        }
        /// <summary>
        /// 识别商品
        /// </summary>
        public async void Recognition(bool aiIsManualRegz)
        {
            // Frees memory before each recognition, because this runs once per weighing.
            ReleaseMemory.GetInstance().DisposeMemory("傲视识别");
            // A client for this call alone, released in finally after both awaits have finished or
            // failed.
            var client = new HttpClient();
            try
            {
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("http://127.0.0.1:47000/osai/ai/recognition"),
                };
                // SendAsync yields instead of blocking, unlike the wrappers above, so the caller
                // regains control at the first await and learns of the result only through the
                // event.
                using (var response = await client.SendAsync(request))
                {
                    // A non-2xx HTTP status throws here and is logged by the catch below. The JSON
                    // is parsed only for 2xx replies.
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();

                    JObject JsonObj = JObject.Parse(body);
                    if (JsonObj != null)
                    {
                        // A reply missing code or msg throws here and is logged by the catch
                        // below.
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();
                        if (code == "1")
                        {
                            // sku_ids is read only after a code of 1; ToString gives the array as
                            // JSON text, which the following lines flatten.
                            string sku_ids = JsonObj["sku_ids"].ToString();
                            // The raw array text is kept before stripping, so subscribers get both
                            // the parsed list and the original reply.
                            string topStr = sku_ids;
                            if (!string.IsNullOrEmpty(sku_ids))
                            {
                                // Same flattening as OnlineDevices. For example, ["A","B"] becomes
                                // the list A, B, and a single ID becomes a one-item list.
                                sku_ids = sku_ids.Replace("[", "").Replace("]", "").Replace("\r\n", "").Replace(" ", "").Replace("\"", "");
                                // Assigned in both branches below, so it is never null by the time
                                // the event is raised.
                                List<string> lstItem = null;
                                if (sku_ids.Contains(","))
                                {
                                    string[] itemArr = sku_ids.Split(',');
                                    if (itemArr != null && itemArr.Length > 0)
                                    {
                                        lstItem = itemArr.ToList();
                                    }
                                }
                                else
                                {
                                    lstItem = new List<string>();
                                    lstItem.Add(sku_ids);
                                }

                                // The event is raised only when sku_ids is non-empty and code is
                                // "1". In every other case, subscribers get no call at all.
                                RefreshAiASRecognizeByProm(lstItem, topStr, aiIsManualRegz);
                            }
                            else
                            {
                                Log.SaveLogByAi("傲视AI识别商品返回空值!");
                            }
                        }
                        else
                        {
                            Log.SaveLogByAi("傲视AI识别商品操作失败:" + msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network errors, non-2xx statuses and missing fields all end up here and are only
                // logged; async void gives callers no other way to observe them.
                Log.SaveLogByAi("傲视AI识别商品操作失败:" + ex.Message);
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// 参数为商品码,商品名称
        /// </summary>
        public ResultAS LearnStudy(string itemCode, string itemName)
        {
            // Stays isSuccess false with msg null if the recognition reply does not parse to an
            // object.
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            string getUrl;
            try
            {
                // The first request is a recognition whose reply is used only for its code; the
                // SKUs it finds are neither raised nor returned.
                getUrl = "http://127.0.0.1:47000/osai/ai/recognition";
                using (Task<string> response = http.GetStringAsync(getUrl))
                {
                    string resultJson = response.Result;
                    //返回的结果集JObject
                    JObject JsonObj = JObject.Parse(resultJson);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();
                        if (code == "1")
                        {
                            //先识别,再学习商品
                            string getUrl2 = "http://127.0.0.1:47000/osai/ai/gallery/learn?sku_id=" + itemCode;
                            // Reuses the same client for the learn request, which is sent only
                            // after recognition returned code 1.
                            using (Task<string> response2 = http.GetStringAsync(getUrl2))
                            {
                                string resultJson2 = response2.Result;
                                //返回的结果集JObject
                                JObject JsonObj2 = JObject.Parse(resultJson2);
                                if (JsonObj2 != null)
                                {
                                    string code2 = JsonObj2["code"].ToString();
                                    string msg2 = JsonObj2["msg"].ToString();
                                    if (code2 == "1")
                                    {
                                        ResultAS.isSuccess = true;
                                        // For item code 001 and name Apple, msg reads
                                        // 商品'Apple(001')学习成功, built from the literal pieces in
                                        // this order.
                                        ResultAS.msg = @"商品'" + itemName + @"(" + itemCode + @"')学习成功";
                                    }
                                    else
                                    {
                                        ResultAS.isSuccess = false;
                                        // On a learn failure the service's msg is appended, so the
                                        // caller sees the item and the reason together.
                                        ResultAS.msg = @"商品'" + itemName + @"(" + itemCode + @"')学习失败:" + msg2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            ResultAS.isSuccess = false;
                            ResultAS.msg = "傲视AI学习商品操作中的识别商品失败:" + msg;
                        }
                    }
                }
                // Reached with the default result (isSuccess false, msg null) when the first reply
                // does not parse to an object.
                return ResultAS;
            }
            catch (Exception ex)
            {
                // Exceptions go to the error log and the method returns null below, so callers
                // must handle null as well as a failed ResultAS.
                Log.SaveLogByError("傲视AI学习商品操作失败:" + ex);
            }
            finally
            {
                if (http != null)
                {
                    http.Dispose();
                    http = null;
                }
            }
            return null;
        }

        /// <summary>
        /// 参数为商品码,商品名称
        /// </summary>
        public async void Learn(string itemCode, string itemName)
        {
            // Same recognise-then-learn order as LearnStudy, but asynchronous: the outcome goes
            // only to the logs and nothing is returned.
            var client = new HttpClient();
            try
            {
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("http://127.0.0.1:47000/osai/ai/recognition"),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();

                    JObject JsonObj = JObject.Parse(body);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();
                        if (code == "1")
                        {
                            //识别成功后再学习商品
                            var requestR = new HttpRequestMessage
                            {
                                Method = HttpMethod.Get,
                                RequestUri = new Uri("http://127.0.0.1:47000/osai/ai/gallery/learn?sku_id=" + itemCode ?? ""),
                            };
                            // The learn request is sent on the same client; a non-2xx reply to
                            // either request throws and is logged as an error.
                            using (var responseR = await client.SendAsync(requestR))
                            {
                                responseR.EnsureSuccessStatusCode();
                                var bodyR = await responseR.Content.ReadAsStringAsync();

                                JObject JsonObjR = JObject.Parse(bodyR);
                                if (JsonObjR != null)
                                {
                                    string codeR = JsonObjR["code"].ToString();
                                    string msgR = JsonObjR["msg"].ToString();
                                    if (codeR == "1")
                                    {
                                        Log.SaveLogByAi(@"商品'" + itemName + @"(" + itemCode + @"')学习成功");
                                    }
                                    else
                                    {
                                        Log.SaveLogByAi(@"商品'" + itemName + @"(" + itemCode + @"')学习失败:" + msgR);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A failed recognition stops the sequence, so no learn request is sent
                            // for this item.
                            Log.SaveLogByAi("傲视AI学习商品操作中的识别商品失败:" + msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("傲视AI学习商品操作失败:" + ex);
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
        }
        /// <summary>
        /// 仅学习商品
        /// </summary>
        /// <param name="itemCode"></param>
        public async void OnlyLearn(string itemCode, string itemName)
        {
            // Skips the recognition step that Learn performs, so it succeeds only if the service
            // already holds recognition data, such as that produced by Recognition.
            var client = new HttpClient();
            try
            {
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("http://127.0.0.1:47000/osai/ai/gallery/learn?sku_id=" + itemCode ?? ""),
                };
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();


                    JObject JsonObj = JObject.Parse(body);
                    if (JsonObj != null)
                    {
                        string code = JsonObj["code"].ToString();
                        string msg = JsonObj["msg"].ToString();
                        if (code == "1")
                        {
                            // Success is only logged; no event is raised and nothing is returned
                            // to the caller.
                            Log.SaveLogByAi(@"商品'" + itemName + @"(" + itemCode + @"')学习成功");
                        }
                        else
                        {
                            // This exact service message means there was no prior recognition. It
                            // is matched by full string, so any change in the service's wording
                            // falls through to the generic message.
                            if (msg == @"AiLearning fail: Not rec data.")
                                Log.SaveLogByAi(@"商品'" + itemName + @"(" + itemCode + @"')学习失败:学习之前先要识别(检查秤盘重量是否正常,秤通讯正常,放商品到秤盘有重量即会执行识别操作)");
                            else
                                Log.SaveLogByAi(@"商品'" + itemName + @"(" + itemCode + @"')学习失败:" + msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("傲视AI学习商品操作失败:" + ex);
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取摄像头拍的照片
        /// </summary>
        /// <returns></returns>
        public byte[] GetCapture()
        {
            ResultAS ResultAS = new ResultAS();
            HttpClient http = new HttpClient();
            string getUrl;
            try
            {
                // Returns the raw image bytes exactly as the service sends them; decoding them
                // into an image is left to the caller.
                getUrl = "http://127.0.0.1:47000/osai/cam/capture";
                using (Task<byte[]> response = http.GetByteArrayAsync(getUrl))
                {
                    // Blocks until the whole body has arrived.
                    return response.Result;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("傲视算法获取视频画面异常:" + ex.Message);
            }
            // null signals failure, and the reason is recorded only in the AI log.
            return null;
        }

        /// <summary>
        /// 运行傲视OSAIService.exe应用程序
        /// </summary>
        public void OpenASAiCmd()
        {
            try
            {
                // The service location is fixed; if the executable is absent, the method logs the
                // path and returns without throwing.
                string asAiProcessPath = @"D:\OSAIService\OSAIService.exe";
                if (!File.Exists(asAiProcessPath))
                {
                    Log.SaveLogByAi(@"傲视AI启动文件路径'D:\OSAIService\OSAIService.exe'不存在!");
                    return;
                }
                ProcessStartInfo pStartInfo = new ProcessStartInfo();
                pStartInfo.FileName = @"D:\OSAIService\OSAIService.exe";
                // Starts the service without a visible window.
                pStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Process process = new Process();
                process.StartInfo = pStartInfo;
                // The returned Process is not kept. Starting the service twice is not guarded
                // against here.
                process.Start();
            }
            catch (Exception ex)
            {
                // Start failures, such as a file that cannot be run, are written to the error log
                // and not rethrown, so callers cannot tell from this method whether the service
                // came up.
                Log.SaveLogByError(@"傲视OSAIService.exe服务启动失败:" + ex.Message);
            }
        }
    }
    /// <summary>
    /// 返回结果实体
    /// </summary>
    public class ResultAS
    {
        /// <summary>
        /// 执行成功或失败
        /// </summary>
        public bool isSuccess { get; set; }
        /// <summary>
        /// 返回msg
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 返回string集合
        /// </summary>
        public List<string> lstResult { get; set; }
    }
}
