using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Text;

namespace DrasaRia.AiManage.CommonFile
{
    /// <summary>
    /// 佰伦斯人工智能sdksharp版
    /// </summary>
    public class BLSAiSdk
    {

        #region 图片获取

        /// <summary>
        /// 从设备获取图片；用图片办法获取图片像素标定信息
        /// </summary>
        /// <param name="responseData"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        [DllImport("sdm-ai-sdk.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int get_calib(StringBuilder responseData, StringBuilder error);

        /// <summary>
        /// 获取图片接口
        /// </summary>
        /// <param name="responseData"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        [DllImport("sdm-ai-sdk.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int get_image(StringBuilder responseData, StringBuilder error);

        /// <summary>
        /// 设置设备信息：用图片办法设置图片像素标定信息
        /// </summary>
        /// <param name="calibInfo"></param>
        /// <returns></returns>
        [DllImport("sdm-ai-sdk.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int set_calib(string calibInfo, StringBuilder responseData, StringBuilder error);
        #endregion

        #region 识别与学习
        /// <summary>
        /// 识别(只识别)
        /// </summary>        向图片处理云服务端发送识别请求。根据图片获取身份后，进行身份识别。
        /// <param name="responseData"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        [DllImport("sdm-ai-sdk.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int get_result(StringBuilder responseData, StringBuilder error);
        #endregion
        /// <summary>
        /// 结果反馈处理,反馈图片识别结果：将图片识别结果的反馈提交给图片处理云服务端。
        /// 功能：用于将用户交易时图片结果的确认情况反馈给图片识别服务器，帮助提升服务器的识别准确率。(重要)
        /// 注：此接口目前不需要调用
        /// </summary>
        /// <param name="feedBackData">反馈数据json格式, 参考结果采用接口返回值构建。
        /// feedBackData示例: {"FeedbackType":0,"DeviceCode":"B000000000015","Feedback":{"List":[{"FeedbackType":0,"CategoryId":"AlipinCombo-2","CategoryName":"衣服","CategoryConf":43,"ImgPath":"http://www.x.png"}],"BarcodeResult":{"DefineType":0,"ErrList":[],"Data":[{"Type":"EAN13","Data":"8438105002229","Quality":100,"Pixels":[],"Comment":"comment", "Weight":250, "Price":100}]}}}
        /// </param>
        /// <param name="responseData"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        [DllImport("sdm-ai-sdk.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int result_feedback(string feedBackData, StringBuilder responseData, StringBuilder error);
    }
}
