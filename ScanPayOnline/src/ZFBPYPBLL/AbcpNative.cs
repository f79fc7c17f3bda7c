/*
 * Loads the native API library at runtime with LoadLibrary and calls its exports through delegates
 * built from GetProcAddress. InitAPIDylib must run first: it preloads every DLL in a
 * per-architecture dependency folder, then loads the given library and keeps its handle in
 * mDylibAPI. Each BP* method looks up one export by name, wraps it in the matching Cdecl delegate
 * type and calls it with the seed and callbacks. Failures before or during that call are reported
 * through the finish callback with code 3, sub-code "E69001" and a message, or through the string
 * callback with "{}", instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;


namespace ScanPayOnline.ZFBPYPBLL
{
    public  class AbcpNative
    {
        /// <summary>
        /// Shape of the reply the library sends: the request's seed, a numeric code, a sub-code, a
        /// message and a result, with strings marshaled as ANSI char pointers; Cdecl must match how
        /// the library calls these pointers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackAbcpResponse(int seedId, int code, [MarshalAs(UnmanagedType.LPStr)]string subCode,
            [MarshalAs(UnmanagedType.LPStr)]string subMsg, [MarshalAs(UnmanagedType.LPStr)]string result);
        /// <summary>
        /// Reply shape for the zim id request, which returns only a result string with its seed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackAbcpString(int seedId, [MarshalAs(UnmanagedType.LPStr)]string result);


        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)]string lpLibFileName);	// 返回hModule

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_bp_api_set_isv_lan(int type);

        /// <summary>
        /// The generic export takes a call method name besides the app id and JSON; subscribe and
        /// unsubscribe both go through it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_abcp_call(int seendId, [MarshalAs(UnmanagedType.LPStr)]string appId, [MarshalAs(UnmanagedType.LPStr)]string callMethod,
            [MarshalAs(UnmanagedType.LPStr)]string json, CallbackAbcpResponse process, CallbackAbcpResponse finish);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_abcp_get_meta_info(int seendId, [MarshalAs(UnmanagedType.LPStr)]string appId,
            [MarshalAs(UnmanagedType.LPStr)]string json, CallbackAbcpResponse process, CallbackAbcpResponse finish);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_abcp_init(int seendId, [MarshalAs(UnmanagedType.LPStr)]string appId, [MarshalAs(UnmanagedType.LPStr)]string appVersion,
[MarshalAs(UnmanagedType.LPStr)]string json, CallbackAbcpResponse process, CallbackAbcpResponse finish);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_abcp_start_service(int seendId, [MarshalAs(UnmanagedType.LPStr)]string appId, [MarshalAs(UnmanagedType.LPStr)]string serviceCode,
            [MarshalAs(UnmanagedType.LPStr)]string json, CallbackAbcpResponse process, CallbackAbcpResponse finish);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_abcp_stop_service(int seendId, [MarshalAs(UnmanagedType.LPStr)]string appId, [MarshalAs(UnmanagedType.LPStr)]string serviceCode,
    [MarshalAs(UnmanagedType.LPStr)]string json, CallbackAbcpResponse process, CallbackAbcpResponse finish);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void type_abcp_zimid_init_for_test(int seendId, [MarshalAs(UnmanagedType.LPStr)]string zimmetainfo, [MarshalAs(UnmanagedType.LPStr)]string smileType, [MarshalAs(UnmanagedType.LPStr)]string smileFlag,
    AbcpNative.CallbackAbcpString callback);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)]string lpProcName);               // 返回函数地址

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        static extern bool FreeLibrary(IntPtr hModule);		// Free the loaded DLL

        /// <summary>
        /// Handle of the API library; it stays IntPtr.Zero until InitAPIDylib loads it, and every
        /// BP* method checks it first.
        /// </summary>
        IntPtr mDylibAPI = IntPtr.Zero;

        /// <summary>
        /// Path as passed to InitAPIDylib, used only to build error messages.
        /// </summary>
        string mDylibFile = "";

        private string PathFolderSysDepends()
        {
            string pathFolder = "";
            // Pointer size gives the process bitness: 4 bytes selects the x86 folder and 8 the x64
            // folder, so the dependencies match the process.
            if (System.IntPtr.Size == 4)
            {
                pathFolder = @"C:/opt/sysOSLibs/x86/";
            }
            else if (System.IntPtr.Size == 8)
            {
                pathFolder = @"C:/opt/sysOSLibs/x64/";
            }
            return pathFolder;
        }


        public void InitAPIDylib(string dylib)
        {
            try
            {
                mDylibFile = dylib;
                string pathFolder = PathFolderSysDepends();
                string currentPath = Directory.GetCurrentDirectory();
                // The current directory is switched to the dependency folder while loading,
                // because the current directory is part of the standard Windows DLL search order,
                // so DLLs there can find each other. It is restored after the API library is
                // loaded.
                if (Directory.Exists(pathFolder))
                {
                    Directory.SetCurrentDirectory(pathFolder);
                    // Every DLL in the folder is loaded before the API library, so its
                    // dependencies are already in memory; the returned handles are only checked
                    // for failure, not stored.
                    IEnumerable<string> files = Directory.EnumerateFiles(pathFolder);
                    foreach (var file in files)
                    {
                        // The comparison is case-sensitive, so a file ending in ".DLL" is logged
                        // as not a dylib and skipped.
                        if (Path.GetExtension(file) != ".dll")
                        {
                            OnlinePayLog.onlinePayTlog.SaveLogOnlinePay(string.Format("### NOT dylib file! [{0}]", file));
                            continue;
                        }
                        IntPtr hModule = LoadLibrary(file);
                        if (hModule == IntPtr.Zero)
                        {
                            OnlinePayLog.onlinePayTlog.SaveLogOnlinePay(string.Format("### LoadLibrary failed! [{0}]", file));
                        }
                    }
                }

                // If the file is missing, only a log line is written and mDylibAPI is left as it
                // was; with no earlier load, later calls report "load failed".
                if (File.Exists(dylib))
                {
                    mDylibAPI = LoadLibrary(dylib);
                }
                else
                {
                    OnlinePayLog.onlinePayTlog.SaveLogOnlinePay(string.Format("### ERROR: NO API lib file to load! [{0}]", dylib));
                }

                Directory.SetCurrentDirectory(currentPath);
            }
            catch (Exception e)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Sets the library's language before init, then starts abcp_init with the caller's seed
        /// and callbacks.
        /// </summary>
        public void BPCallInit(int seendId, string appId, string appVersion, string json, CallbackAbcpResponse process, CallbackAbcpResponse finish)
        {
            try
            {
                //有些API需要语言设置， 需要调用
                if (mDylibAPI == IntPtr.Zero)
                {
                    string msg = "[api] load failed! libFile=" + mDylibFile;
                    // This error reply is shaped like a library reply: code 3, sub-code "E69001",
                    // a message and an empty result. ZFBPYPPayBLL counts any code other than 0 or
                    // 1000 as an init failure.
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }
                // The language setter is optional: it is called with 1 only when exported, and any
                // SystemException from this step is swallowed so abcp_init still runs.
                IntPtr lang_ptrFunc = GetProcAddress(mDylibAPI, "bp_api_set_isv_lan");
                if (lang_ptrFunc != IntPtr.Zero)
                {
                    type_bp_api_set_isv_lan bp_api_set_isv_lan = (type_bp_api_set_isv_lan)Marshal.GetDelegateForFunctionPointer(lang_ptrFunc, typeof(type_bp_api_set_isv_lan));
                    bp_api_set_isv_lan(1);
                }
            }
            catch (SystemException e)
            {
                //DO NOTHING
            }

            // Reached only with a loaded library, since the zero-handle case already returned
            // inside the try above.
            IntPtr ptrFunc = GetProcAddress(mDylibAPI, "abcp_init");
            if (ptrFunc == IntPtr.Zero)
            {
                string msg = "[api] abcp_init NOT exist! libFile=" + mDylibFile;
                finish(seendId, 3, "E69001", msg, "");
                return;
            }
            try
            {
                // GetDelegateForFunctionPointer wraps the raw export so it can be called like a
                // managed method; the delegate type must match the export's parameters.
                type_abcp_init abcp_init = (type_abcp_init)Marshal.GetDelegateForFunctionPointer(
                   ptrFunc, typeof(type_abcp_init));
                // process and finish are passed straight to native code, and seendId comes back
                // with every reply so AbcpInvoke can find the request.
                abcp_init(seendId, appId, appVersion, json, process, finish);
            }
            catch (SystemException e)
            {
                // Only SystemException types are caught; the message carries the full exception
                // text.
                string msg = "[api] abcp_init run exception!" + e.ToString();
                finish(seendId, 3, "E69001", msg, "");
            }
        }

        /// <summary>
        /// Same check, lookup, call and error reply as BPCallInit, without the language step.
        /// </summary>
        public void BPGetMetaInfo(int seendId, string appId, string json, CallbackAbcpResponse process, CallbackAbcpResponse finish)
        {
            try
            {
                if (mDylibAPI == IntPtr.Zero)
                {
                    string msg = "[api] load failed! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }
                IntPtr ptrFunc = GetProcAddress(mDylibAPI, "abcp_get_meta_info");
                if (ptrFunc == IntPtr.Zero)
                {
                    string msg = "[api] abcp_get_meta_info NOT exist! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }

                type_abcp_get_meta_info abcp_get_meta_info = (type_abcp_get_meta_info)Marshal.GetDelegateForFunctionPointer(
               ptrFunc, typeof(type_abcp_get_meta_info));
                abcp_get_meta_info(seendId, appId, json, process, finish);
            }
            catch (SystemException e)
            {
                string msg = "[api] abcp_get_meta_info run exception!" + e.ToString();
                finish(seendId, 3, "E69001", msg, "");
            }
        }

        /// <summary>
        /// serviceCode and json pass through unchanged; ZFBPYPPayBLL sends "BPaaSCashier" here.
        /// </summary>
        public void BPStartService(int seendId, string appId, string serviceCode, string json, CallbackAbcpResponse process, CallbackAbcpResponse finish)
        {
            try
            {
                if (mDylibAPI == IntPtr.Zero)
                {
                    string msg = "[api] load failed! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }
                IntPtr proc = GetProcAddress(mDylibAPI, "abcp_start_service");
                if (proc == IntPtr.Zero)
                {
                    string msg = "[api] abcp_start_service NOT exist! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }

                type_abcp_start_service abcp_start_service = (type_abcp_start_service)Marshal.GetDelegateForFunctionPointer(proc, typeof(type_abcp_start_service));
                abcp_start_service(seendId, appId, serviceCode, json, process, finish);
            }
            catch (SystemException e)
            {
                string msg = "[api] abcp_start_service run exception!" + e.ToString();
                finish(seendId, 3, "E69001", msg, "");
            }
        }

        /// <summary>
        /// Mirrors BPStartService with the stop export.
        /// </summary>
        public void BPStopService(int seendId, string appId, string serviceCode, string json, CallbackAbcpResponse process, CallbackAbcpResponse finish)
        {
            try
            {
                if (mDylibAPI == IntPtr.Zero)
                {
                    string msg = "[api] load failed! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }
                IntPtr proc = GetProcAddress(mDylibAPI, "abcp_stop_service");
                if (proc == IntPtr.Zero)
                {
                    string msg = "[api] abcp_stop_service NOT exist! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }

                type_abcp_stop_service abcp_stop_service = (type_abcp_stop_service)Marshal.GetDelegateForFunctionPointer(proc, typeof(type_abcp_stop_service));
                abcp_stop_service(seendId, appId, serviceCode, json, process, finish);
            }
            catch (SystemException e)
            {
                string msg = "[api] abcp_stop_service run exception!" + e.ToString();
                finish(seendId, 3, "E69001", msg, "");
            }
        }

        /// <summary>
        /// Every failure path here (no library, no export or an exception) answers with "{}"
        /// through the same string callback instead of an error code.
        /// </summary>
        public void ZimIdInitTest(int seendId, string zimmetainfo,string smileType,string smileFlag, CallbackAbcpString callback)
        {
            try
            {
                if (mDylibAPI == IntPtr.Zero)
                {
                    callback(seendId,  "{}");
                    return;
                }
                IntPtr ptrFunc = GetProcAddress(mDylibAPI, "abcp_zimid_init_for_test");
                if (ptrFunc == IntPtr.Zero)
                {
                    callback(seendId,  "{}");
                    return;
                }

                type_abcp_zimid_init_for_test abcp_zimid_init_for_test = (type_abcp_zimid_init_for_test)Marshal.GetDelegateForFunctionPointer(
               ptrFunc, typeof(type_abcp_zimid_init_for_test));
                abcp_zimid_init_for_test(seendId, zimmetainfo, smileType, smileFlag, callback);
            }
            catch (SystemException e)
            {
                string msg = "[api] abcp_zimid_init_for_test run exception!" + e.ToString();
                callback(seendId,  "{}");
            }
        }
        /// <summary>
        /// 订阅支付参与方事件
        /// </summary>
        /// <param name="seendId"></param>
        /// <param name="appId"></param>
        /// <param name="json"></param>
        /// <param name="process"></param>
        /// <param name="finish"></param>
        public void BPSubscribeEvent(int seendId, string appId, string json, CallbackAbcpResponse process, CallbackAbcpResponse finish)
        {
            try
            {
                if (mDylibAPI == IntPtr.Zero)
                {
                    string msg = "[api] load failed! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }
                IntPtr ptrFunc = GetProcAddress(mDylibAPI, "abcp_call");
                if (ptrFunc == IntPtr.Zero)
                {
                    string msg = "[api] abcp_call NOT exist! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }

                type_abcp_call abcp_call = (type_abcp_call)Marshal.GetDelegateForFunctionPointer(
               ptrFunc, typeof(type_abcp_call));
                // The generic abcp_call export is told which operation to run by the call method
                // name "SubscribeEvent".
                abcp_call(seendId, appId, "SubscribeEvent", json, process, finish);
            }
            catch (SystemException e)
            {
                string msg = "[api] abcp_call(BPSubscribeEvent) run exception!" + e.ToString();
                finish(seendId, 3, "E69001", msg, "");
            }
        }

        /// <summary>
        /// 取消订阅支付参与方事件
        /// </summary>
        /// <param name="seendId"></param>
        /// <param name="appId"></param>
        /// <param name="json"></param>
        /// <param name="process"></param>
        /// <param name="finish"></param>
        public void BPUnsubscribeEvent(int seendId, string appId, string json, CallbackAbcpResponse process, CallbackAbcpResponse finish)
        {
            try
            {
                if (mDylibAPI == IntPtr.Zero)
                {
                    string msg = "[api] load failed! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }
                IntPtr ptrFunc = GetProcAddress(mDylibAPI, "abcp_call");
                if (ptrFunc == IntPtr.Zero)
                {
                    string msg = "[api] abcp_call NOT exist! libFile=" + mDylibFile;
                    finish(seendId, 3, "E69001", msg, "");
                    return;
                }

                type_abcp_call abcp_call = (type_abcp_call)Marshal.GetDelegateForFunctionPointer(
               ptrFunc, typeof(type_abcp_call));
                // Same generic export as subscribe, told to run "UnsubscribeEvent".
                abcp_call(seendId, appId, "UnsubscribeEvent", json, process, finish);
            }
            catch (SystemException e)
            {
                string msg = "[api] abcp_call(BPUnsubscribeEvent) run exception!" + e.ToString();
                finish(seendId, 3, "E69001", msg, "");
            }
        }
    }
}
