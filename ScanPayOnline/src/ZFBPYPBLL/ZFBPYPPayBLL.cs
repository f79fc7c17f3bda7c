/*
 * Drives the payment service through AbcpInvoke and checks for attached HID devices.
 * ZFBPYPAbcpInit loads the library and starts initialization. It then blocks until Init_onFinish
 * signals initEvent or seven seconds pass, and returns the msIsinitFinished flag that both init
 * callbacks set. ZFBPYPAbcpStartService builds the nested JSON order request and sends it without
 * waiting; its callbacks only log. FindAlipayDevice probes two vendor/product id pairs in a fixed
 * order.
 */
using System;
using ScanPayOnline.OnlinePayLog;
using HidLibrary;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ScanPayOnline.ZFBPYPBLL
{
    public class ZFBPYPPayBLL
    {

        /// <summary>
        /// initEvent is set only by Init_onFinish; msIsinitFinished is volatile because native
        /// callback threads write it while the init thread reads it after the wait.
        /// </summary>
        static  ManualResetEvent initEvent = new ManualResetEvent(false);
        static object initLock = new object(); // 锁对象
        static volatile bool msIsinitFinished = false;


        /// <summary>
        /// Vendor/product id pairs that FindAlipayDevice passes to HidDevices.Enumerate.
        /// </summary>
        const ushort N5D_TARGET_VID = 0x248A;
        const ushort N5D_TARGET_PID = 0x89D0;
        const ushort N6_TARGET_VID = 0x1782;
        const ushort N6_TARGET_PID = 0x89D1;

        private static void Init_onProcess(int code, string subCode, string subMsg, string result)
        {

            onlinePayTlog.SaveLogOnlinePay(string.Format("init process :code:{0},subCode:{1},subMsg:{2},result:{3}", code, subCode, subMsg, result));

            // Codes 0 and 1000 count as success; a successful process reply sets the flag but does
            // not release the wait.
            if (code == 1000 || code == 0)
            { 
                    msIsinitFinished = true;
            }
        }
        private static void Init_onFinish(int code, string subCode, string subMsg, string result)
        {

            onlinePayTlog.SaveLogOnlinePay(string.Format("init process :code:{0},subCode:{1},subMsg:{2},result:{3}", code, subCode, subMsg, result));

            if (code == 1000 || code == 0)
            {

                msIsinitFinished = true;
                onlinePayTlog.SaveLogOnlinePay("支付宝碰一碰初始化成功");

            }
            // Set on every finish, success or not. Example: if the library is missing, AbcpNative
            // calls finish synchronously with code 3, the event is already set before WaitOne, and
            // init returns false at once.
            initEvent.Set();


        }
        private static void startService_onProcess(int code, string subCode, string subMsg, string result)
        {
            onlinePayTlog.SaveLogOnlinePay(
string.Format("start service process : [{0}:{1}:{2}]{3}", code, subCode, subMsg, result));
        }

        private static void startService_onFinish(int code, string subCode, string subMsg, string result)
        {
            onlinePayTlog.SaveLogOnlinePay(string.Format("start service finish : [{0}:{1}:{2}]{3}", code, subCode, subMsg, result));
        }

        public static bool ZFBPYPAbcpInit(string strFilePath,string strAppid,string strApp_version,string strKey,string sys_ansi= "1")
        {
            try
            {
                // initLock makes init calls run one at a time, so two calls cannot reset the
                // shared flag and event under each other.
                lock (initLock) // 进入临界区，确保线程安全
                {
                    msIsinitFinished = false;
                    initEvent .Reset();
                    AbcpInvoke.SetAPIPathFile(strFilePath);
                    // The key and sys_ansi values are placed as-is between quotes in the JSON
                    // text.
                    string strK = "{\"bpaasSign\": \"" + strKey + "\",\"encode_sys_ansi\": \"" + sys_ansi + "\"}";

          

                    // 开始异步初始化
                   AbcpInvoke.AbcpInit(strAppid, strApp_version, strK,
                        new AbcpInvoke.CallbackResponse(Init_onProcess), new AbcpInvoke.CallbackResponse(Init_onFinish));

                    // 等待初始化完成，最多等待7秒
                    bool finished = initEvent.WaitOne(TimeSpan.FromSeconds(7));
                    // On timeout the flag is still returned, so a success seen earlier in a
                    // process reply still yields true.
                    if (!finished)
                    {
                        // 如果超时，记录日志
                        onlinePayTlog.SaveLogOnlinePay("AbcpInit timed out after 8 seconds.");
                    }

                    return msIsinitFinished; // 返回初始化是否完成
                }       
            }

            catch
            {
                return false;
            }

        }

        public static void ZFBPYPAbcpStartService(string strAppid,string strOperateType,decimal payAmt,string strOrderID,
            string strStoreCode,string strPosId,string strJosnItems=null,string SVersion= "1.0.0.0",bool enableSendHid=true,string cashierType= "customer")
        {
            try
            {
                // ctype joins the store code and POS id with a dash, so "S01" and "03" give
                // "S01-03".
                var jOjserviceCode = JObject.FromObject(new


                {
                    ctype = $"{strStoreCode}-{strPosId}",
                    version = SVersion,
                    ver = "3",
                    orderId = strOrderID,
                    emallId = strAppid

                });

                // The amount is formatted with two decimals, so 12.5 becomes "12.50".
                var JobPramas = new JObject
                {
                    ["amount"] = payAmt.ToString("0.00"),
                    ["enableSendHid"] = enableSendHid,
                    ["tradeNo"] = strOrderID,
                    ["cashierType"] = cashierType,
                    ["saasInfo"] = jOjserviceCode.ToString(Newtonsoft.Json.Formatting.None)

                };
                // Goods are added only when given, and are stored as a string rather than parsed
                // JSON.
                if (!String.IsNullOrEmpty(strJosnItems))
                {
                    JobPramas["goods"] = $"{strJosnItems}";
                }
                // saasInfo is a JSON string inside params, and params is a JSON string inside this
                // object, so the library receives JSON nested as string values.
                var json = new JObject
                {
                    ["bpaasExecutor"] = "nfc",
                    ["page"] = "cashier",
                    ["operateType"] = strOperateType,
                    ["params"] = JobPramas.ToString(Newtonsoft.Json.Formatting.None)
                }.ToString(Newtonsoft.Json.Formatting.None);

                OnlinePayLog.onlinePayTlog.SaveLogOnlinePay("推送商品信息");
                // This call returns before the library answers; the results only reach the log.
                AbcpInvoke.AbcpStartService(strAppid, "BPaaSCashier", json, new AbcpInvoke.CallbackResponse(startService_onProcess), new AbcpInvoke.CallbackResponse(startService_onFinish));


            }
            catch (Exception ey)
            {
                OnlinePayLog.onlinePayTlog.SaveLogOnlinePay("pyp,err:" + ey.ToString());
            }
        }


        /// <summary>
        /// 查找已经连接的设备
        /// </summary>
        /// <param name="vid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        private static bool FindDevice(ushort vid, ushort pid)
        {

            try
            {
                // The first matching device is disposed and true is returned; no match, or any
                // enumeration error, gives false.
                var deviceList = HidDevices.Enumerate(vid, pid);
                foreach (HidDevice device in deviceList)
                {
                    device.Dispose();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// 查找支付宝设备
        /// </summary>
        /// <returns></returns>
        public static int FindAlipayDevice()
        {
            // The first pair is checked first, so with both devices attached the result is 1.
            if (FindDevice(N5D_TARGET_VID, N5D_TARGET_PID))
                return 1;
            else if (FindDevice(N6_TARGET_VID, N6_TARGET_PID))
                return 2;
            else return 0;
        }


    }
}
