/*
 * The singleton passes camera image bytes and product barcodes to a native recognition engine
 * through CAiSdk and turns the engine's string replies into results for the rest of the program.
 * Most engine calls first make sure the shared handle in CAiUtils exists, creating it from the
 * application folder, then call the engine and copy the returned native string into managed text.
 * Recognition stores the returned feature in CAiUtils.cFeatureStr, and CAiAdd and CAiConfirm later
 * wrap that feature with a barcode into an add request, so a recognition has to come before
 * learning. Results go to subscribers through static events, except registration, which returns a
 * message string. Static helpers parse and query the engine's JSON and turn native pixel buffers
 * into bitmaps or JPEG bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenCvSharp.Extensions;

namespace DrasaRia.AiManage
{
    /// <summary>
    /// Singleton wrapping the native engine calls. The engine handle lives in CAiUtils and is
    /// created lazily from the application folder by whichever method runs first.
    /// </summary>
    public class CAiCommon
    {
        /// <summary>
        /// 临时变量
        /// </summary>
        private static CAiCommon instance;

        /// <summary>
        /// 识别结果的top5集合
        /// </summary>
        private List<List<string>> lstTopStr = null;

        /// <summary>
        /// 单例模式
        /// </summary>
        private CAiCommon()
        {
        }

        /// <summary>
        /// 单例模式
        /// </summary>
        public static CAiCommon GetInstance()
        {
            // Not thread-safe; two first calls on different threads can build two instances.
            if (instance == null)
            {
                // Built on first use; the private constructor makes every caller share this one
                // object, including the top5 list kept in lstTopStr.
                instance = new CAiCommon();
            }
            return instance;
        }

        /// <summary>
        /// 文件路径读取
        /// </summary>
         private string fileName { get; set; }

        #region C++算法

        /// <summary>
        /// 驱动器识别委托参数
        /// </summary>
        public static event CRefreshAiRecognizeEventHandler CRefreshAiRecognizeByPromEvent;

        /// <summary>
        /// 算法添加方法委托参数
        /// </summary>
        public static event CRefreshAiAddEventHandler CRefreshAiAddByPromEvent;

        /// <summary>
        /// 算法确认方法委托参数
        /// </summary>
        public static event CRefreshAiConfirmEventHandler CRefreshAiConfirmByPromEvent;
        /// <summary>
        /// 算法删除方法委托参数
        /// </summary>
        public static event CRefreshAiDeleteEventHandler CRefreshAiDeleteByPromEvent;

        /// <summary>
        /// C++识别学习
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool CAiRecognizeStudy(byte[] imgBytes, bool aiIsManualRegz)
        {
            // These are declared before the try so that the catch can log the raw engine reply,
            // when there is one, instead of the exception text.
            JToken strToken = null;
            var strRegzData = string.Empty;
            string strStudy = string.Empty;
            try
            {
                // Create the engine only once; the handle is reused by every later call.
                if (CAiUtils.GetInstance().cIntPtr == IntPtr.Zero)
                {
                    // The engine is created from the application folder, passed with a trailing
                    // backslash.
                    var ptr = Application.StartupPath + "\\";
                    CAiUtils.GetInstance().cIntPtr = CAiSdk.CreateAlz(ptr);
                }

                var pRegzData = IntPtr.Zero;
                // A zero pointer means the engine gave no reply, which leaves strRegzData empty,
                // so the method falls through to return false.
                pRegzData = CAiSdk.recognize(CAiUtils.GetInstance().cIntPtr, imgBytes, imgBytes.Length);
                if (pRegzData != IntPtr.Zero)
                {
                    // This reply is read as an ANSI string, while the add, confirm, delete and
                    // register replies are read as UTF-16 and then re-decoded.
                    strRegzData = Marshal.PtrToStringAnsi(pRegzData);
                }

                if (!string.IsNullOrEmpty(strRegzData))
                {
                    // The native string is freed only when non-empty, after it has been copied
                    // into managed memory.
                    CAiSdk.freeStrMem(pRegzData);
                    // If both parse attempts in ReadJSON fail, strToken is null, and
                    // JSON_SeleteNode then logs the error and returns null, so the stored feature
                    // becomes null and a later CAiAdd refuses to learn.
                    strToken = ReadJSON(strRegzData);
                    // The learned feature is kept for a later CAiAdd or CAiConfirm call.
                    CAiUtils.GetInstance().cFeatureStr = JSON_SeleteNode(strToken, "feature");
                    // Returns true whenever the engine returned any text, even if that text held
                    // no feature node.
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("CAiRecognizeStudy识别:" + ((string.IsNullOrEmpty(strRegzData)) ? ex.Message : strRegzData));
                return false;
            }
            finally
            {
                if (strToken != null)
                {
                    strToken = null;
                }
                // Always releases the shared busy flag, even on failure, so the next recognition
                // can start.
                CAiUtils.GetInstance().lockRegzStudyStatus = false;
            }
            // Reached when the engine returned a zero pointer or empty text.
            return false;
        }

        /// <summary>
        /// C++识别
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public async void CAiRecognize(byte[] imgBytes, bool aiIsManualRegz, bool IsRefreshIntPtr)
        {
            // Because this is async void, callers cannot await it or catch its exceptions; results
            // reach them only through CRefreshAiRecognizeByPromEvent, and failures only through
            // the log.
            JToken strToken = null;
            var ctgStr = string.Empty;
            var topStr = string.Empty;
            var strRegzData = string.Empty;
            // The path is built outside the try so the catch can add it to the log line.
            string dbPath = Application.StartupPath + "\\";
            try
            {
                //释放内存
                ReleaseMemory.GetInstance().DisposeMemory("C++识别");

                // When IsRefreshIntPtr is true, a new engine handle replaces the shared one on
                // every call; otherwise the handle is created only when it is still zero.
                if (IsRefreshIntPtr)
                {
                    // Debug mode builds a fresh engine every call without destroying the previous
                    // handle.
                    CAiUtils.GetInstance().cIntPtr = CAiSdk.CreateAlz(dbPath);
                    Log.SaveLogByAi("调试模式开启:执行IntPtr对象重置操作");
                }
                else
                {
                    if (CAiUtils.GetInstance().cIntPtr == IntPtr.Zero)
                    {
                        CAiUtils.GetInstance().cIntPtr = CAiSdk.CreateAlz(dbPath);
                    }
                }

                var pRegzData = IntPtr.Zero;
                // The native call runs on a worker thread to keep the UI responsive; the
                // continuation returns to the caller's context.
                pRegzData = await Task.Run(() => CAiSdk.recognize(CAiUtils.GetInstance().cIntPtr, imgBytes, imgBytes.Length));
                if (pRegzData != IntPtr.Zero)
                {
                    strRegzData = Marshal.PtrToStringAnsi(pRegzData);
                }
                if (!string.IsNullOrEmpty(strRegzData))
                {
                    CAiSdk.freeStrMem(pRegzData);
                    // ctg has to be a JSON array of strings and top5 an array of string arrays for
                    // the deserializers below, for example top5
                    // [["123_4","0.95"],["456_1","0.30"]].
                    strToken = ReadJSON(strRegzData);
                    CAiUtils.GetInstance().cFeatureStr = JSON_SeleteNode(strToken, "feature");
                    ctgStr = JSON_SeleteNode(strToken, "ctg");
                    topStr = JSON_SeleteNode(strToken, "top5");
                    // The reply is cleared after parsing, so an exception from deserializing logs
                    // its own message rather than the whole reply.
                    strRegzData = string.Empty;
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    List<string> lstItem = new List<string>();
                    lstItem = js.Deserialize<List<string>>(ctgStr);
                    List<List<string>> lstTop = js.Deserialize<List<List<string>>>(topStr);
                    // The last non-null top5 list is kept, so an unparsable top5 leaves the
                    // previous one in place.
                    if (lstTop != null)
                    {
                        lstTopStr = lstTop;
                    }
                    // Subscribers get the parsed item list, the raw top5 text and the parsed
                    // pairs; nothing is raised when the engine's reply is empty.
                    CRefreshAiRecognizeByProm(lstItem, topStr, aiIsManualRegz, lstTop);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("CAiRecognize识别:" + ((string.IsNullOrEmpty(strRegzData)) ? ex.Message : strRegzData) + ";访问路径:" + dbPath);
            }
            finally
            {
                // This runs after the event handlers have returned or after the error was logged.
                CAiUtils.GetInstance().lockRegzStudyStatus = false;
            }
        }

        /// <summary>
        /// 确认服务
        /// </summary>
        public void CAiConfirm(string itemCode, string itemName)
        {
            // Builds the same add request as CAiAdd. Unlike CAiAdd, it calls the engine
            // synchronously on the calling thread and has no try block, so any exception goes to
            // the caller.
            AiEntity.CAIAddSKU cAiAdd = new AiEntity.CAIAddSKU();
            cAiAdd.cat = itemCode;
            // The similarity value is fixed at 0.8 in every request.
            cAiAdd.sim = 0.8M;
            cAiAdd.feature = CAiUtils.GetInstance().cFeatureStr;
            // strOut keeps the feature as it was received, before quote stripping, and goes to
            // subscribers alongside the stripped strEnter.
            string strOut = CAiUtils.GetInstance().cFeatureStr;
            var AddJsonStr = JsonConvert.SerializeObject(cAiAdd);
            // Strip escaped line breaks that the engine's feature text may contain.
            AddJsonStr = AddJsonStr.Replace("\\r\\n  ", "");
            // The indented variant is removed first, because the plain replacement alone would
            // leave its two spaces behind.
            AddJsonStr = AddJsonStr.Replace("\\r\\n", "");
            // Rebuilds the JSON so the feature value loses its quotes: from
            // {"cat":"1","sim":0.8,"feature":"[1,2]"} it yields
            // {"cat":"1","sim":0.8,"feature":[1,2]}. The +8 skips the word and its closing quote.
            // Every quote after "feature" is removed, so the feature text itself must hold none.
            int beforeLastIndex = AddJsonStr.LastIndexOf("feature") + 8;
            string strBefore = AddJsonStr.Substring(0, AddJsonStr.LastIndexOf("feature"));
            // The remainder starts at the colon after the key, so for the example above it is
            // :"[1,2]"} before the quotes are removed and :[1,2]} after.
            string strreplace = AddJsonStr.Substring(beforeLastIndex, AddJsonStr.Length - beforeLastIndex);
            strreplace = strreplace.Replace("\"", "");
            AddJsonStr = strBefore + "feature\"" + strreplace;
            // strEnter is therefore the colon-prefixed feature with the closing brace, for example
            // :[1,2]}, and it is handed to subscribers as the input string.
            string strEnter = strreplace;//输入串
            var cfmBytes = System.Text.Encoding.UTF8.GetBytes(AddJsonStr);
            // The native signature takes sbyte, so the UTF-8 bytes are reinterpreted without
            // changing their bits.
            sbyte[] cfmSBytes = Array.ConvertAll(cfmBytes, b => unchecked((sbyte)b));
            IntPtr pConfirmData = CAiSdk.confirm(CAiUtils.GetInstance().cIntPtr, cfmSBytes);
            // The result is read as UTF-16 and re-decoded as UTF-8, which turns a narrow string
            // back into text; everything after the first embedded NUL is dropped below.
            var confirmData = Encoding.UTF8.GetString(Encoding.Unicode.GetBytes(Marshal.PtrToStringUni(pConfirmData)));

            if (!string.IsNullOrEmpty(confirmData))
            {
                // Keeping only the text before the first NUL lets the reply match codes such as
                // "1" exactly in CAiMsg.
                if (confirmData.Contains("\0"))
                {
                    confirmData = confirmData.Split('\0')[0];
                }
            }
            // Confirm reports under "add" and raises the add event, not the confirm event.
            CAiMsg(confirmData, itemCode, "add");
            CRefreshAiAddByProm(confirmData, strEnter, strOut, itemCode, itemName);
            // The native string is freed last, once its managed copy has been logged and sent to
            // subscribers.
            CAiSdk.freeStrMem(pConfirmData);
        }

        /// <summary>
        /// 添加服务
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public async void CAiAdd(string itemCode, string itemName)
        {
            // Declared before the try so the catch can log the engine reply instead of the
            // exception when a reply was received.
            string addData = string.Empty;
            try
            {
                // No feature from a prior recognition means nothing to learn; "[]" is an empty
                // feature array.
                if (string.IsNullOrEmpty(CAiUtils.GetInstance().cFeatureStr) || CAiUtils.GetInstance().cFeatureStr == "[]")
                {
                    Log.SaveLogByAi("feature对象为空,学习失败!");
                    // The return still passes through the finally block, which clears the flag a
                    // second time.
                    CAiUtils.GetInstance().lockRegzStudyStatus = false;
                    return;
                }
                //CAIAdd实体结构
                /*
                 {
                    "cat":"商品条码",
                    "sim":"默认0.8即可",
                    "feature":"识别或确认接口返回的特征值的字符串"                   
                }
                 
                 */

                //校验条码是否是纯数字
                Regex reg = new Regex(@"^\d+$");
                // The engine accepts digit-only barcodes; "999" is sent to subscribers as the
                // rejection code.
                if (!reg.IsMatch(itemCode))
                {
                    Log.SaveLogByAi("C++算法学习失败,商品条码只支持数字,条码为:" + itemCode);
                    // The event carries empty input, output, barcode and name, so subscribers can
                    // tell this rejection only by the first argument.
                    CRefreshAiAddByProm("999", "", "", "", "");
                    return;
                }
                // The handle is created only after both checks pass, so a rejected request never
                // starts the engine.
                if (CAiUtils.GetInstance().cIntPtr == IntPtr.Zero)
                {
                    var dbPath = Application.StartupPath + "\\";
                    CAiUtils.GetInstance().cIntPtr = CAiSdk.CreateAlz(dbPath);
                }
                AiEntity.CAIAddSKU cAiAdd = new AiEntity.CAIAddSKU();
                cAiAdd.cat = itemCode;
                cAiAdd.sim = 0.8M;
                cAiAdd.feature = CAiUtils.GetInstance().cFeatureStr;
                string strOut = CAiUtils.GetInstance().cFeatureStr;
                var AddJsonStr = JsonConvert.SerializeObject(cAiAdd);
                // This is the same unquoting as in CAiConfirm: the feature value loses its quotes,
                // so the engine receives it as a JSON array rather than a string.
                AddJsonStr = AddJsonStr.Replace("\\r\\n  ", "").Replace("\\r\\n", "");
                int beforeLastIndex = AddJsonStr.LastIndexOf("feature") + 8;
                string strBefore = AddJsonStr.Substring(0, AddJsonStr.LastIndexOf("feature"));
                string strreplace = AddJsonStr.Substring(beforeLastIndex, AddJsonStr.Length - beforeLastIndex);
                strreplace = strreplace.Replace("\"", "");
                AddJsonStr = $"{strBefore}feature\"{strreplace}";
                string strEnter = strreplace;//输入串
                var cfmBytes = Encoding.UTF8.GetBytes(AddJsonStr);
                sbyte[] cfmSBytes = Array.ConvertAll(cfmBytes, b => unchecked((sbyte)b));
                // As with recognize, the native add runs on a worker thread, and the decoding,
                // logging and event below run after the await.
                IntPtr pAddData = await Task.Run(() => CAiSdk.add(CAiUtils.GetInstance().cIntPtr, cfmSBytes));
                addData = Encoding.UTF8.GetString(Encoding.Unicode.GetBytes(Marshal.PtrToStringUni(pAddData)));
                if (!string.IsNullOrEmpty(addData))
                {
                    if (addData.Contains("\0")) { addData = addData.Split('\0')[0]; }
                }
                // The reply "1" is logged as success; 101, 102 and 103 are logged as load or
                // licence errors; any other or empty reply is logged as a learning failure.
                CAiMsg(addData, itemCode, "add");
                CRefreshAiAddByProm(addData, strEnter, strOut, itemCode, itemName);
                // The native result is freed only after both the log and the event have used the
                // copied string.
                CAiSdk.freeStrMem(pAddData);
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("CAiAdd学习:" + (string.IsNullOrEmpty(addData) ? ex.Message : addData));
            }
            finally
            {
                // Cleared on success, on failure and after the early return for a non-numeric
                // barcode.
                CAiUtils.GetInstance().lockRegzStudyStatus = false;
            }
        }

        /// <summary>
        /// 商品删除方法
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void CAiDelete(string itemCode)
        {
            string deleteData = string.Empty;
            try
            {
                if (CAiUtils.GetInstance().cIntPtr == IntPtr.Zero)
                {
                    var dbPath = Application.StartupPath + "\\";
                    CAiUtils.GetInstance().cIntPtr = CAiSdk.CreateAlz(dbPath);
                }

                // The barcode is passed as it stands; unlike in CAiAdd, it is not checked for
                // digits.
                IntPtr pDeleteData = CAiSdk.deleteSku(CAiUtils.GetInstance().cIntPtr, itemCode);
                deleteData = Encoding.UTF8.GetString(Encoding.Unicode.GetBytes(Marshal.PtrToStringUni(pDeleteData)));
                if (!string.IsNullOrEmpty(deleteData))
                {
                    if (deleteData.Contains("\0")) { deleteData = deleteData.Split('\0')[0]; }
                }
                CAiMsg(deleteData, itemCode, "delete");
                // The raw reply code goes to subscribers unchanged, for example "1" on success as
                // CAiMsg reads it.
                CRefreshAiDeleteByProm(deleteData);
                CAiSdk.freeStrMem(pDeleteData);
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("CAiDelete删除:" + (string.IsNullOrEmpty(deleteData) ? ex.Message : deleteData));
            }
        }

        /// <summary>
        /// 消息出来
        /// </summary>
        private void CAiMsg(string addData, string itemCode, string type)
        {
            // Maps the engine's reply code to a log line. Type "add" selects the learning wording
            // and any other type the deletion wording, and any exception here is swallowed, so
            // logging can never break the caller.
            try
            {
                string sysMsg = string.Empty;
                if (!string.IsNullOrEmpty(addData))
                {
                    // Codes are compared as exact strings, so a reply such as " 1" or "1 " counts
                    // as a failure.
                    if (addData == "103")
                    {
                        sysMsg = "许可读取或验证失败";
                        Log.SaveLogByAi("CRefreshAiAddByProm:(103)" + sysMsg);
                    }
                    else if (addData == "102")
                    {
                        sysMsg = "模型加载失败";
                        Log.SaveLogByAi("CRefreshAiAddByProm:(102)" + sysMsg);
                    }
                    else if (addData == "101")
                    {
                        sysMsg = "数据库加载失败";
                        Log.SaveLogByAi("CRefreshAiAddByProm:(101)" + sysMsg);
                    }
                    else if (addData == "1")
                    {
                        if (type == "add")
                            Log.SaveLogByAi("商品:" + itemCode + ",学习成功.");
                        else
                            Log.SaveLogByAi("商品:" + itemCode + ",删除成功.");
                    }
                    else
                    {
                        if (type == "add")
                            sysMsg = "学习失败!";
                        else
                            sysMsg = "删除失败!";
                        Log.SaveLogByAi("CRefreshAiAddByProm:" + sysMsg);
                    }
                }
                else
                {
                    if (type == "add")
                        sysMsg = "学习失败!";
                    else
                        sysMsg = "删除失败!";
                    Log.SaveLogByAi("CRefreshAiAddByProm:" + sysMsg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 注册服务
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public string CAiRegister(string registerStr)
        {
            // Returns a message for display in every path: a translated text for the known
            // replies, the engine's own text for other replies, and an empty string after an
            // exception.
            string msg = "";
            try
            {
                if (CAiUtils.GetInstance().cIntPtr == IntPtr.Zero)
                {
                    var dbPath = Application.StartupPath + "\\";
                    CAiUtils.GetInstance().cIntPtr = CAiSdk.CreateAlz(dbPath);
                }
                //上报参数组成:公司id,注册码
                string companyId = "YOUR_COMPANY_ID";
                // The request is a JSON object with company_id and license fields; para.ToString()
                // produces indented JSON text, which is sent to the engine as it is.
                JObject para = new JObject();
                para.Add("company_id", companyId);
                para.Add("license", registerStr);
                string inpStr = para.ToString();
                IntPtr pRegisterData = CAiSdk.registration(CAiUtils.GetInstance().cIntPtr, inpStr);
                // Decoded in the same way as the add and delete replies; unlike those, this reply
                // string is not passed to freeStrMem.
                var registerData = Encoding.UTF8.GetString(Encoding.Unicode.GetBytes(Marshal.PtrToStringUni(pRegisterData)));

                if (!string.IsNullOrEmpty(registerData))
                {
                    if (registerData.Contains("\0")) { registerData = registerData.Split('\0')[0]; }
                    // Any reply containing "Success" counts as activated; the two known error
                    // texts are matched exactly and other replies are passed through unchanged.
                    if (registerData.Contains("Success"))
                    {
                        Log.SaveLogByAi("C++激活成功");
                        msg = "激活成功,请重新启动应用程序!";
                    }
                    else if (registerData == "License incorrect, please check license.")
                    {
                        msg = "许可证不正确，请检查许可证!";
                    }
                    else if (registerData == "License has been used")
                    {
                        msg = "许可证已被使用!";
                    }
                    else
                    {
                        msg = registerData;
                    }
                }
                else
                {
                    // A zero-length reply is reported as an activation failure.
                    msg = "激活失败!";
                }
                return msg;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and an empty string is returned instead of a
                // message.
                DrasaRiaMessageBox.ShowMsg("C++激活CAiRegister:" + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 驱动器识别结果
        /// </summary>
        public static void CRefreshAiRecognizeByProm(List<string> lstItem, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            // The events are static, so handlers attached through any caller are shared by all of
            // them, and with no handler the result is dropped.
            if (CRefreshAiRecognizeByPromEvent != null)
            {
                CRefreshAiRecognizeByPromEvent(lstItem, strTop, aiIsManualRegz, lstTop);
            }
        }

        /// <summary>
        /// 驱动器添加结果
        /// </summary>
        public static void CRefreshAiAddByProm(string str, string strEnter, string strOut, string itemCode, string itemName)
        {
            // Carries the reply code, the unquoted feature, the original feature, the barcode and
            // the name.
            if (CRefreshAiAddByPromEvent != null)
            {
                CRefreshAiAddByPromEvent(str, strEnter, strOut, itemCode, itemName);
            }
        }

        /// <summary>
        /// 驱动器确认结果
        /// </summary>
        public static void CRefreshAiConfirmByProm(string str)
        {
            // Raises the confirm event with a single result string when a handler is attached.
            if (CRefreshAiConfirmByPromEvent != null)
            {
                CRefreshAiConfirmByPromEvent(str);
            }
        }

        /// <summary>
        /// 驱动器删除结果
        /// </summary>
        public static void CRefreshAiDeleteByProm(string str)
        {
            // Carries only the delete reply code, not the barcode that was deleted.
            if (CRefreshAiDeleteByPromEvent != null)
            {
                CRefreshAiDeleteByPromEvent(str);
            }
        }

        /// <summary>
        /// 过滤非指定相似度信息
        /// </summary>
        public List<string> GetItemListOther(List<string> list, List<List<string>> lstTop, decimal aiSimilarity)
        {
            // Removes from the list each item whose top5 pair has a similarity below aiSimilarity,
            // matching items on the pair's code before its first underscore. With aiSimilarity
            // 0.9, item "123" and pair ["123_4","0.85"], 123 is removed, while a pair
            // ["123","0.5"] with no underscore never matches. The caller's list is changed in
            // place and returned.
            List<string> strList = new List<string>();
            try
            {
                if (list != null && list.Count > 0 && lstTop != null && lstTop.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        var itemCode = list[i];
                        for (int j = 0; j < lstTop.Count; j++)
                        {
                            var itemTop = lstTop[j];
                            // Convert.ToDecimal parses with the current culture; an unparsable
                            // rate or a pair with fewer than two entries throws, and the catch
                            // returns the list filtered only up to that point.
                            var rateStr = Convert.ToDecimal(itemTop[1]);
                            var ctgCode = itemTop[0];
                            if (ctgCode.Contains("_"))
                            {
                                // Only the part before the first underscore is compared, so
                                // "123_4_9" matches item "123".
                                var ctgStr = ctgCode.Split('_')[0];
                                if (ctgStr == itemCode)
                                {
                                    if (rateStr < aiSimilarity)
                                    {
                                        // Step back after removing so the next item is not
                                        // skipped.
                                        list.RemoveAt(i);
                                        i--;
                                        // Stops checking the remaining pairs for an item once it
                                        // has been removed.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                strList = list;
            }
            catch
            {
                strList = list;
            }
            return strList;
        }

        /// <summary>
        /// 解析某节点的值
        /// </summary>
        public static JToken ReadJSON(string jsonStr)
        {
            try
            {
                // Empty or null text yields null without logging.
                if (string.IsNullOrEmpty(jsonStr)) return null;
                // Replaces mis-decoded character runs in the engine output before parsing.
                if (jsonStr.Contains("灏"))
                {
                    jsonStr = jsonStr.Replace("灏忕背妞", "88888").Replace("?", "\"").Replace("抇", "_").Trim();
                }
                return JObject.Parse(jsonStr);
            }
            catch
            {
                try
                {
                    // Fallback: parse only up to the first closing brace, which fits only a flat
                    // object.
                    string[] lines = jsonStr.Split('}');
                    // For trailing text such as {"ctg":1}xyz, the part before the first brace plus
                    // a new brace parses as {"ctg":1}; nested objects are cut short, fail, are
                    // logged, and give null.
                    string firstPart = lines[0];
                    return JObject.Parse(firstPart + "}");
                }
                catch (Exception ex)
                {
                    Log.SaveLogByAi("C++ReadJSON:" + ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// image转为bytes数组
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            try
            {
                ImageFormat format = image.RawFormat;
                using (MemoryStream ms = new MemoryStream())
                {
                    // Always re-encodes as JPEG whatever the source format.
                    image.Save(ms, ImageFormat.Jpeg);
                    // The buffer is sized from the stream length after encoding, so it holds
                    // exactly the JPEG bytes.
                    byte[] buffer = new byte[ms.Length];
                    //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
            catch
            {
            }
            // Null is returned on any failure, including a null image.
            return null;
        }

        /// <summary>
        /// 过滤节点
        /// </summary>
        public static string JSON_SeleteNode(JToken json, string ReName)
        {
            try
            {
                string value = "";
                // The "$.." path searches at any depth; if more than one node has the name,
                // SelectToken throws, and the catch logs the error and returns null.
                JToken token = json.SelectToken("$.." + ReName);
                if (token != null)
                {
                    // Numbers and strings come back as their text, arrays as their JSON text
                    // (which CAiRecognize then deserializes), and boolean, object or null nodes as
                    // an empty string.
                    if (token.Type == JTokenType.Integer || token.Type == JTokenType.Float || token.Type == JTokenType.String)
                    {
                        value = token.Value<object>().ToString();
                    }
                    else if (token.Type == JTokenType.Array)
                    {
                        value = token.Value<object>().ToString();
                    }
                }
                // A missing node gives an empty string, while a failure gives null, so callers can
                // tell the two apart.
                return value;
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("C++JSON_SeleteNode:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// C+++Ptr转成BitMap
        /// </summary>
        public static Bitmap PtrToBitMap(IntPtr intPtr, int width, int height, int channel)
        {
            try
            {
                //读取整个内存的大小，并存入一个byte数组里做备份
                //这里长度是width*height*channel，这是算法要求的
                var size = width * height * channel;
                byte[] managedArr = new byte[size];
                Marshal.Copy(intPtr, managedArr, 0, size);
                //图片是8bit三通道的，所以type设为CV_8UC3
                using (OpenCvSharp.Mat mat = new OpenCvSharp.Mat(height, width, OpenCvSharp.MatType.CV_8UC3))
                {
                    System.Runtime.InteropServices.Marshal.Copy(managedArr, 0, mat.Data, size);
                    // ToBitmap copies the pixels into a new Bitmap, so the returned image stays
                    // valid after the Mat is disposed.
                    return mat.ToBitmap();
                }
            }
            catch
            {
            }
            // Null is returned when the copy or the conversion fails.
            return null;
        }

        /// <summary>
        /// C++Ptr转成Byte[]
        /// </summary>
        public static byte[] PtrToByte(IntPtr intPtr, int width, int height, int channel)
        {
            try
            {
                // If PtrToBitMap returns null, the using block accepts it, and ImageToBytes fails
                // inside its own try and returns null.
                using (var bit = PtrToBitMap(intPtr, width, height, channel))
                {
                    return ImageToBytes(bit);
                }
            }
            catch
            {
            }
            return null;
        }

        #endregion C++算法
    }
}
