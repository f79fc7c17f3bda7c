/*
 * Declares the entry points of the native library named in the DllImport attributes, loaded from a
 * fixed path, and wraps the three that return native memory or text. Callers pass cdecl delegates
 * of the three declared types. Those delegate objects must stay referenced on the managed side
 * while native code may still call them, or the garbage collector can reclaim them.
 * SD_API_GetRegCmpPalmInfo and SD_API_GetFtCmpPalmInfo copy a native buffer into a new byte array
 * and free it, and SD_API_GetErrMsg turns an error code into text.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;



namespace DrasaRia.Pay.SDSZBLL
{
    public class SDSZSDK
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void MyDeg(IntPtr error);

        /// <summary>
        /// When native code calls back, the marshaller builds image as an array of 257078 bytes and
        /// image_roi_rect as 8 integers, whatever value imageSize holds.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ExtractFeatureCallbackMsg(Int32 error, [MarshalAs(UnmanagedType.LPArray, SizeConst = 257078)] byte[] image, Int32 imageSize, [MarshalAs(UnmanagedType.LPArray, SizeConst = 8)] Int32[] image_roi_rect);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void RegisterCallbackMsg(Int32 error, Int32 stage, [MarshalAs(UnmanagedType.LPArray, SizeConst = 257078)] byte[] image, Int32 imageSize, [MarshalAs(UnmanagedType.LPArray, SizeConst = 8)] Int32[] image_roi_rect);

        //nt检测
        //输出参数：
        //piPalmFeatureSize	#出参，返回单个掌静脉特征大小（字节数）
        //piPalmTmplSize	#出参，返回两个掌静脉特征拼接到一起的模板大小（字节数）
        //piPalmImageSize	#出参，返回设备捕捉到的掌静脉图像大小（像素数，以320*240灰度图为例，像素数为320*240）
        //piPalmRegTimes	#出参，返回SD_API_PalmAndPalmPrintRegister接口使用掌静脉注册时成功录入的次数 目前DLL是手掌手印融合识别，两个都要注册，所以拿这个参数可以不用
        //piPalmPrintFeatureSize	#出参，返回单个掌静脉手印特征大小（字节数）
        //piPalmPrintTmplSize		#出参，返回两个掌静脉手印特征拼接到一起的模板大小（字节数）
        //piPalmPrintImageSize		#出参，返回设备捕捉到的掌静脉手印图像大小（像素数，以320*240灰度图为例，像素数为320*240）
        //piPalmPrintImageRoiSize	#出参，返回设备捕捉到的掌静脉手印图像中有效部分的大小（像素数，以320*240灰度图为例，像素数为320*240）
        //piPalmPrintRegTimes		#出参，返回SD_API_PalmAndPalmPrintRegister接口使用掌静脉注册时成功录入的次数 目前DLL是手掌手印融合识别，两个都要注册，所以拿这个参数可以不用
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SD_API_GetBufferSize(ref Int32 piPalmFeatureSize, ref Int32 piPalmTmplSize, ref Int32 piPalmImageSize, ref Int32 piPalmRegTimes, ref Int32 piPalmPrintFeatureSize, ref Int32 piPalmPrintTmplSize, ref Int32 piPalmPrintImageSize, ref Int32 piPalmPrintImageRoiSize, ref Int32 piPalmPrintRegTimes);

        /// <summary>
        /// licensePath is marshalled with the default ANSI character set, and the pushMsg delegate
        /// must stay alive for as long as the library may call it.
        /// </summary>
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SD_API_Init(MyDeg pushMsg, string licensePath, Int32 EnApiAutoUpdTmplenAuto, Int32 enWriteLog);//初始化

        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SD_API_Uninit();

        /// <summary>
        /// Byte arrays are blittable and passed pinned, so anything native code writes into fw and
        /// sn is visible after the call; the caller allocates them.
        /// </summary>
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SD_API_OpenDev(byte[] fw, byte[] sn);//打开设备

        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SD_API_CloseDev();//关闭设备

        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SD_API_GetDevStatus();//获取设备状态

        /// <summary>
        /// The caller allocates every buffer; SD_API_GetBufferSize reports feature, template and
        /// image sizes, and palmPrintScore is written back through ref.
        /// </summary>
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SD_API_ExtractPalmAndPalmPrintFeature(
            byte[] pucFeature,
            byte[] pucImage,
            byte[] palmPrintFeature,
            byte[] palmPrintImage, 
            ref Int32 palmPrintScore,
            Int32 masked,
            ExtractFeatureCallbackMsg CallbackMsg,
            Int32 timeOut);


        //nt 注册
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SD_API_PalmAndPalmPrintRegister(
            byte[] pucTmpl,
            byte[] pucImages,
            byte[] pucPriTmpl,
            byte[] pucPriImages,
            Int32 masked,
            RegisterCallbackMsg callbackMsg,
            Int32 timeOut);


        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SD_API_Cancel();


        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SD_API_PlayVoice(Int32 voice);

        //nt处放置以底层掌静脉注册信息为基础的具体业务功能（例如：识别、合成新特征/模板）
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", EntryPoint = "SD_API_GetRegCmpPalmInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 SD_GetRegCmpPalmInfo(ref IntPtr cmpPalmInfo, ref Int32 cmpPalmInfoSize, Int32 palmInfoType, RegisterCallbackMsg callbackMsg, Int32 timeOut);
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", EntryPoint = "SD_API_GetFtCmpPalmInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 SD_GetFtCmpPalmInfo(ref IntPtr cmpPalmInfo, ref Int32 cmpPalmInfoSize, Int32 palmInfoType, ExtractFeatureCallbackMsg callbackMsg, Int32 timeOut);
        [DllImport("/ComDll/SDSZDll/SDPVD330GTAPI.dll", EntryPoint = "SD_API_GetErrMsg", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr SD_GetErrMsg(Int32 enError);


        /// <summary>
        /// On a zero return the size written by native code sets the length of a new array, the
        /// bytes are copied out and the native block is released with Marshal.FreeHGlobal. On any
        /// other code nothing is copied or freed, cmpPalmInfo keeps its previous value and only the
        /// code comes back.
        /// </summary>
        public static Int32 SD_API_GetRegCmpPalmInfo(ref byte[] cmpPalmInfo, ref Int32 cmpPalmInfoSize, Int32 palmInfoType, RegisterCallbackMsg callbackMsg, Int32 timeOut)
        {
            IntPtr pref = IntPtr.Zero;
            Int32 rnt = SD_GetRegCmpPalmInfo(ref pref, ref cmpPalmInfoSize, palmInfoType, callbackMsg, timeOut);
            if (rnt == 0)
            {
                cmpPalmInfo = new byte[cmpPalmInfoSize];
                System.Runtime.InteropServices.Marshal.Copy(pref, cmpPalmInfo, 0, cmpPalmInfoSize);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pref);
                pref = IntPtr.Zero;
            }
            return rnt;
        }

        /// <summary>
        /// Same copy-and-free steps as SD_API_GetRegCmpPalmInfo, with the feature-extraction
        /// callback type.
        /// </summary>
        public static Int32 SD_API_GetFtCmpPalmInfo(ref byte[] cmpPalmInfo, ref Int32 cmpPalmInfoSize, Int32 palmInfoType, ExtractFeatureCallbackMsg callbackMsg, Int32 timeOut)
        {
            IntPtr pref = IntPtr.Zero;
            Int32 rnt = SD_GetFtCmpPalmInfo(ref pref, ref cmpPalmInfoSize, palmInfoType, callbackMsg, timeOut);
            if (rnt == 0)
            {
                cmpPalmInfo = new byte[cmpPalmInfoSize];
                System.Runtime.InteropServices.Marshal.Copy(pref, cmpPalmInfo, 0, cmpPalmInfoSize);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pref);
                pref = IntPtr.Zero;
            }
            return rnt;
        }

        public static String SD_API_GetErrMsg(Int32 enError)
        {
            // PtrToStringUni reads a zero-terminated UTF-16 string; a zero pointer gives null,
            // which then makes GetBytes throw.
            IntPtr pref = SD_GetErrMsg(enError);
            byte[] b = Encoding.Unicode.GetBytes(System.Runtime.InteropServices.Marshal.PtrToStringUni(pref));
            // The UTF-16 bytes are decoded again as UTF-8 and control characters are dropped. For
            // ASCII text "OK", the bytes 4F 00 4B 00 decode to O, NUL, K, NUL, and removing the
            // NUL characters leaves "OK".
            return new string(Encoding.UTF8.GetString(b).ToCharArray().Where(c => !char.IsControl(c)).ToArray());
        }
    }
}
