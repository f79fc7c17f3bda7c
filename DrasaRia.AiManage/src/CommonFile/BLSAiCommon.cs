/*
 * Runs one recognition through the native SDK and hands the result to the screen. BLSRecognition
 * calls get_result on a thread-pool thread, parses the returned JSON into a list of BLSAiDetail
 * and raises the static BLSRefreshAiRecognizeByPromEvent with that list, the raw JSON, the manual
 * flag and the similarity passed in. A nonzero code or an exception is only logged. The finally
 * block clears the shared lockRegzStudyStatus flag in CAiUtils whether or not recognition
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.AiManage;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using static DrasaRia.AiManage.AiEntity;

namespace DrasaRia.AiManage.CommonFile
{
    public class BLSAiCommon
    {
        /// <summary>
        /// Created by GetInstance on its first call; the private constructor makes GetInstance the
        /// only way to get one.
        /// </summary>
        private static BLSAiCommon instance;
        private BLSAiCommon() { }
        /// <summary>
        /// 获取唯一实例
        /// </summary>
        /// <returns></returns>
        public static BLSAiCommon GetInstance()
        {
            if (instance == null)
            {
                instance = new BLSAiCommon();
            }
            return instance;
        }

        /// <summary>
        /// 佰伦斯刷新AI回调
        /// </summary>
        public static event BLSRefreshAiRecognizeEventHandler BLSRefreshAiRecognizeByPromEvent;

        /// <summary>
        /// 只识别(不学习)
        /// </summary>
        public async void BLSRecognition(bool aiIsManualRegz, decimal aiSimilarity)
        {
            ReleaseMemory.GetInstance().DisposeMemory("佰伦斯识别");
            StringBuilder regzResponseData = null;
            StringBuilder regzErrMsg = null;
            try
            {
                // Capacity sets the size of the buffers the native call writes into: 10000
                // characters for the JSON result and 512 for the error text.
                regzResponseData = new StringBuilder(10000);
                regzErrMsg = new StringBuilder(512);
                // Being async void, this method cannot be awaited by callers, who get control back
                // at this await.
                int code = await Task.Run(() => BLSAiSdk.get_result(regzResponseData, regzErrMsg));
                // Zero is treated as success; any other code is logged together with the SDK's
                // error text.
                if (code == 0)
                {
                    //格式化图像识别的结果
                    JsonFile<List<BLSAiDetail>> JsonFile = new JsonFile<List<BLSAiDetail>>();
                    List<BLSAiDetail> lstTop = JsonFile.GetInstanceByStr(regzResponseData.ToString()).ToList();
                    BLSRefreshAiRecognizeByProm(lstTop, aiIsManualRegz, regzResponseData.ToString(), aiSimilarity);
                }
                else
                {
                    Log.SaveLogByAi("识别状态:" + code + ",错误码:" + regzErrMsg.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("识别:" + ex.Message);
            }
            finally
            {
                if (regzResponseData != null)
                {
                    regzResponseData.Clear();
                    regzResponseData = null;
                }
                if (regzErrMsg != null)
                {
                    regzErrMsg.Clear();
                    regzErrMsg = null;
                }
                // Reached after success, a nonzero code or a caught exception alike.
                CAiUtils.GetInstance().lockRegzStudyStatus = false;
            }
        }
        /// <summary>
        /// 自定义事件，在调用AI识别事件时触发，当识别到商品之后，刷新调用者界面
        /// </summary>
        /// <param name="lstItem"></param>
        /// <param name="aiIsManualRegz"></param>
        /// <param name="strTop"></param>
        /// <param name="aiSimilarity"></param>
        public static void BLSRefreshAiRecognizeByProm(List<BLSAiDetail> lstItem, bool aiIsManualRegz, string strTop, decimal aiSimilarity)
        {
            // With no subscribers the null-conditional call does nothing.
            BLSRefreshAiRecognizeByPromEvent?.Invoke(lstItem, aiIsManualRegz, strTop, aiSimilarity);
        }
    }
}
