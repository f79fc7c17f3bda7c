using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceSDK
{
    /// <summary>
    /// P/Invoke bindings to the native face-payment SDK library named below.
    /// </summary>
    public class WxpayFaceSDK
    {
        public const string dllName = "WxpayFaceDll.dll";

        /// <summary>
        /// 发送JSON指令;返回0表示成功,response指向SDK所有的结果串
        /// </summary>
        [DllImport(dllName, CharSet = CharSet.Ansi)]
        public static extern int WxpayCallFaceService(string request, int request_len, ref IntPtr response, out int response_len);

        /// <summary>
        /// 释放WxpayCallFaceService返回的结果串
        /// </summary>
        [DllImport(dllName)]
        public static extern void WxpayReleaseResponse(out IntPtr response);
    }
}
