/*
 * Turns each call into the native payment library into a numbered request and routes the library's
 * numbered replies back to the caller's delegates. Each Abcp* request method takes the next seed
 * from msSeedId under msLockObj and stores the caller's callbacks under it. It then passes the
 * seed and the shared static native delegates to AbcpNative. When the library answers,
 * OnAbcpProcess, OnAbcpFinish or OnAbcpString look the seed up and call the stored delegate after
 * releasing the lock. The seed counter, both maps and the single AbcpNative instance are static
 * and shared by every caller.
 */
using System;
using System.Collections.Generic;

namespace ScanPayOnline.ZFBPYPBLL
{
    public class AbcpInvoke
    {
        /// <summary>
        /// The entry is removed before it is called, so a second string reply for the same seed
        /// finds nothing and is ignored.
        /// </summary>
        public static void OnAbcpString(int seedId, string result)
        {
            CallbackString h = null;
            lock (msLockObj)
            {
                if (msMapAbcpString.ContainsKey(seedId))
                {
                    h = msMapAbcpString[seedId];
                    msMapAbcpString.Remove(seedId);
                }
            }
            // The handler runs after the lock is released, so user code that starts another
            // request never runs while msLockObj is held.
            if (h != null)
            {
                h(result);
            }

        }
        public static void AbcpZimIdInitTest(string metainfo, string smileType, string smileFlag, CallbackString callback)
        {
            int seedId = 0;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpString[seedId] = callback;
            }
            msAbcpNative.ZimIdInitTest(seedId, metainfo, smileType, smileFlag, msOnNativeAbcpstring);
        }

        public static void OnAbcpProcess(int seedId, int code, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string subCode,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string subMsg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string result)
        {
            // Only process is set before the lookup; for an unknown seed it stays null and nothing
            // is called.
            ABCPCallback c;
            c.process = null;
            lock (msLockObj)
            {
                // The entry is kept here because process replies can come more than once before
                // finish; only OnAbcpFinish removes it.
                if (msMapAbcpCallback.ContainsKey(seedId))
                {
                    c = msMapAbcpCallback[seedId];
                }
            }
            if (c.process != null)
            {
                c.process(code, subCode, subMsg, result);
            }
        }
        public static void OnAbcpFinish(int seedId, int code, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string subCode,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string subMsg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string result)
        {
            ABCPCallback c;
            c.finish = null;
            lock (msLockObj)
            {
                if (msMapAbcpCallback.ContainsKey(seedId))
                {
                    c = msMapAbcpCallback[seedId];
                    // Finish ends the request, and removing the entry means any later reply with
                    // this seed is ignored.
                    msMapAbcpCallback.Remove(seedId);
                }
            }
            if (c.finish != null)
            {
                c.finish(code, subCode, subMsg, result);
            }
        }

        public static void SetAPIPathFile(string file)
        {
            msAbcpNative.InitAPIDylib(file);
        }

        /// <summary>
        /// Registration happens before the native call because AbcpNative may call finish
        /// synchronously, for example when no library is loaded; that reply must already find its
        /// entry.
        /// </summary>
        public static void AbcpInit(string appId, string appVersion, string json, CallbackResponse process, CallbackResponse finish)
        {
            int seedId = 0;
            ABCPCallback c;
            c.process = process;
            c.finish = finish;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpCallback[seedId] = c;
            }
            msAbcpNative.BPCallInit(seedId, appId, appVersion, json, msOnNativeProcess, msOnNativeFinish);
        }
        public static void AbcpGetMetaInfo(string appId, string json, CallbackResponse process, CallbackResponse finish)
        {
            int seedId = 0;
            ABCPCallback c;
            c.process = process;
            c.finish = finish;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpCallback[seedId] = c;
            }
            msAbcpNative.BPGetMetaInfo(seedId, appId, json, msOnNativeProcess, msOnNativeFinish);
        }
        public static void AbcpStartService(string appId, string serviceCode, string json, CallbackResponse process, CallbackResponse finish)
        {
            int seedId = 0;
            ABCPCallback c;
            c.process = process;
            c.finish = finish;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpCallback[seedId] = c;
            }
            msAbcpNative.BPStartService(seedId, appId, serviceCode, json, msOnNativeProcess, msOnNativeFinish);
        }
        public static void AbcpStopService(string appId, string serviceCode, string json, CallbackResponse process, CallbackResponse finish)
        {
            int seedId = 0;
            ABCPCallback c;
            c.process = process;
            c.finish = finish;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpCallback[seedId] = c;
            }
            msAbcpNative.BPStopService(seedId, appId, serviceCode, json, msOnNativeProcess, msOnNativeFinish);
        }
        /// <summary>
        /// Subscribe and unsubscribe follow the same register-then-call pattern; AbcpNative sends
        /// both through the library's generic abcp_call export.
        /// </summary>
        public static void AbcpSubscribeEvent(string appId, string json, CallbackResponse process, CallbackResponse finish)
        {
            int seedId = 0;
            ABCPCallback c;
            c.process = process;
            c.finish = finish;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpCallback[seedId] = c;
            }
            msAbcpNative.BPSubscribeEvent(seedId, appId, json, msOnNativeProcess, msOnNativeFinish);
        }

        public static void AbcpUnsubscribeEvent(string appId, string json, CallbackResponse process, CallbackResponse finish)
        {
            int seedId = 0;
            ABCPCallback c;
            c.process = process;
            c.finish = finish;
            lock (msLockObj)
            {
                seedId = msSeedId++;
                msMapAbcpCallback[seedId] = c;
            }
            msAbcpNative.BPUnsubscribeEvent(seedId, appId, json, msOnNativeProcess, msOnNativeFinish);
        }


        public delegate void CallbackResponse(int code, string subCode, string subMsg, string result);
        public delegate void CallbackString(string result);

        /// <summary>
        /// Seeds start at 256 and rise by one per request, and both maps draw from this one
        /// counter, so a seed is never in both maps at once.
        /// </summary>
        static int msSeedId = 256;
        static System.Object msLockObj = new System.Object();
        static Dictionary<int, CallbackString> msMapAbcpString = new Dictionary<int, CallbackString>();

        static Dictionary<int, ABCPCallback> msMapAbcpCallback = new Dictionary<int, ABCPCallback>();

        /// <summary>
        /// One library handle serves every request; SetAPIPathFile must run first, or each request
        /// fails through finish with a "load failed" message.
        /// </summary>
        static AbcpNative msAbcpNative = new AbcpNative();

        /// <summary>
        /// The marshaled delegates live in static fields so they stay referenced; native code calls
        /// these pointers after the request method has returned, and a collected delegate could no
        /// longer be called.
        /// </summary>
        static AbcpNative.CallbackAbcpResponse msOnNativeProcess = new AbcpNative.CallbackAbcpResponse(OnAbcpProcess);
        static AbcpNative.CallbackAbcpResponse msOnNativeFinish = new AbcpNative.CallbackAbcpResponse(OnAbcpFinish);
        static AbcpNative.CallbackAbcpString msOnNativeAbcpstring = new AbcpNative.CallbackAbcpString(OnAbcpString);

        /// <summary>
        /// The pair of callbacks for one request; as a struct it is copied out of the map, so
        /// changing the copy does not change the stored entry.
        /// </summary>
        struct ABCPCallback
        {
            public CallbackResponse process;
            public CallbackResponse finish;
        }
    }
}
