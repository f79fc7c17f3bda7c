/*
 * Drives the ZFBPYP device through the library wrapped by ScanPayOnline.ZFBPYPBLL.ZFBPYPPayBLL: it
 * loads that library, pushes or clears order and goods data, and tracks whether the device is
 * online. Every public method except ZFBPYPDeviceOnline first requires CloseZFBPYP to be exactly
 * "0". Online state lives in APICommonData.ZFBPYPBonline, which ZFBPYPDeviceOnline writes and
 * ZFBPYPAbcpStartExtend reads, so a clear request goes out only while that flag is true. Failures
 * are logged and swallowed, so callers get no error back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ScanPayOnline.ZFBPYPBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Configuration;

namespace DrasaRia.Pay.ZFBPYPBLL
{
    /// <summary>
    /// 支付宝碰一碰推送商品
    /// </summary>
    public class ZFBPYPGood
    {
        /// <summary>
        /// Serialized to JSON by property name in ZFBPYPAbcpStart, so renaming these properties
        /// changes the field names the device receives.
        /// </summary>
        public string title { get; set; }
        public string price { get; set; }
        public string outGoodsId { get; set; }
        public string quantity { get; set; }
    }

    public class ZFBPYPPayBLL
    {
        /// <summary>
        /// 支付宝碰一碰初始化
        /// </summary>
        public static string ZFBPYPAppid = !string.IsNullOrEmpty(APICommonData.GetInstance().ZFBPYPAppid) ? APICommonData.GetInstance().ZFBPYPAppid : "YOUR_ZFBPYP_APPID";
        /// <summary>
        /// Like ZFBPYPAppid, falls back to the shown default when APICommonData holds null or
        /// empty; both are read once at type initialization, so later changes in APICommonData are
        /// not seen.
        /// </summary>
        public static string ZFBPYPVersion = !string.IsNullOrEmpty(APICommonData.GetInstance().ZFBPYPVersion) ? APICommonData.GetInstance().ZFBPYPVersion : "1.0.0.0";
        /// <summary>
        /// Read once per process; only the exact string "0" lets the methods that test it do
        /// anything.
        /// </summary>
        public static string CloseZFBPYP = ConfigurationManager.AppSettings["CloseZFBPYP"].ToString();
        /// <summary>
        /// Loads the library only when the file exists at the fixed path; a missing file returns
        /// with nothing loaded and nothing logged.
        /// </summary>
        public static void ZFBPYPInit()
        {
            try
            {
                if (CloseZFBPYP == "0")
                {
                    if (!APICommonData.GetInstance().OpenN7ZFBPYP)
                    {
                        string strdllPath = @"C:/opt/ant-abcp/bpaas_api.dll";
                        string strAppid = ZFBPYPAppid;
                        if (File.Exists(strdllPath))
                        {
                            ScanPayOnline.ZFBPYPBLL.ZFBPYPPayBLL.ZFBPYPAbcpInit(strdllPath, strAppid, ZFBPYPVersion, "YOUR_ZFBPYP_KEY", "1");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付宝碰一碰初始化失败,错误描述:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 支付宝推送接口
        /// </summary>
        /// <param name="lstPayItem">推送商品list</param>
        /// <param name="payAmt">交易金额</param>
        /// <param name="strOrderId">交易订单</param>
        /// <param name="strStoreCode">门店号</param>
        /// <param name="strPosId">设备号</param>
        /// <param name="intFirst">推送状态：1-首次推送 大于1-更新推送 其他-清除</param>
        /// <param name="cashierType">收银台字段："customer"-客户,"merchant"-商家,默认值：customer</param>
        public static void ZFBPYPAbcpStart(List<ZFBPYPGood> lstPayItem, decimal payAmt, string strOrderId, string strStoreCode, string strPosId, int intFirst, string cashierType = "customer")
        {
            try
            {
                // Unlike ZFBPYPAbcpStartExtend, this push checks neither OpenN7ZFBPYP nor the
                // online flag.
                if (CloseZFBPYP == "0")
                {
                    string strGoodId = string.Empty;
                    // A null or empty list leaves strGoodId as an empty string instead of sending
                    // "[]".
                    if (lstPayItem != null && lstPayItem.Count > 0)
                    {
                        strGoodId = JsonConvert.SerializeObject(lstPayItem);
                    }
                    // Maps the push counter to an action: 1 gives "show", any larger value such as
                    // 2 or 5 gives "update", and 0 or a negative value gives "pop".
                    string status = intFirst == 1 ? "show" : (intFirst > 1 ? "update" : "pop");
                    ScanPayOnline.ZFBPYPBLL.ZFBPYPPayBLL.ZFBPYPAbcpStartService(ZFBPYPAppid, status, payAmt, strOrderId, strStoreCode, strPosId, strGoodId, ZFBPYPVersion, true, cashierType);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付宝碰一碰推送失败,错误描述:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 支付宝碰一碰清除接口
        /// </summary>
        /// <param name="payAmt">交易金额</param>
        /// <param name="strOrderId">交易订单</param>
        /// <param name="strStoreCode">门店号</param>
        /// <param name="strPosId">设备号</param>
        /// <param name="intFirst">推送状态</param>
        /// <param name="cashierType">收银台字段："customer"-客户,"merchant"-商家,默认值：customer</param>
        public static void ZFBPYPAbcpStartExtend(decimal payAmt, string strOrderId, string strStoreCode, string strPosId, int intFirst, string cashierType = "customer")
        {
            try
            {
                if (CloseZFBPYP == "0")
                {
                    if (!APICommonData.GetInstance().OpenN7ZFBPYP)
                    {
                        // Sends the clear only while ZFBPYPBonline is true, as last set by
                        // ZFBPYPDeviceOnline.
                        if (APICommonData.GetInstance().ZFBPYPBonline)
                        {
                            // Always sends the "pop" action with an empty goods string.
                            ScanPayOnline.ZFBPYPBLL.ZFBPYPPayBLL.ZFBPYPAbcpStartService(ZFBPYPAppid, "pop", payAmt, strOrderId, strStoreCode, strPosId, string.Empty, ZFBPYPVersion, true, cashierType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付宝碰一碰清除失败,错误描述:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 支付宝碰一碰是否在线
        /// </summary>
        public static void ZFBPYPDeviceOnline()
        {
            try
            {
                int intOnline = ScanPayOnline.ZFBPYPBLL.ZFBPYPPayBLL.FindAlipayDevice();
                // One or more found devices means online; zero or a negative result means offline.
                APICommonData.GetInstance().ZFBPYPBonline = intOnline >= 1 ? true : false;
                Log.SaveLogOnlinePay(string.Format("获取支付宝碰一碰设备是否在线,在线状态:{0}", APICommonData.GetInstance().ZFBPYPBonline));
            }
            catch (Exception ex)
            {
                // A failed lookup counts as offline, so later clear requests are skipped.
                APICommonData.GetInstance().ZFBPYPBonline = false;
                Log.SaveLogOnlinePay(string.Format("获取支付宝碰一碰设备是否在线失败,错误描述:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Tick counter shared by every caller; the handler stops the timer when it reaches exactly
        /// 3.
        /// </summary>
        public static int Count = 0;
        private static System.Timers.Timer _monitorTimer;
        /// <summary>
        /// Does one online check at startup; ZFBPYPDivTest adds the timed rechecks.
        /// </summary>
        public static void ZFBPYPDivInit()
        {
            if (CloseZFBPYP == "0")
            {
                if (!APICommonData.GetInstance().OpenN7ZFBPYP)
                {
                    ZFBPYPDeviceOnline();
                }
            }
        }
        public static void ZFBPYPDivTest()
        {
            if (CloseZFBPYP == "0")
            {
                if (!APICommonData.GetInstance().OpenN7ZFBPYP)
                {
                    // 60 × 5 × 1000 = 300000 ms, five minutes; the timer repeats until the handler
                    // stops it.
                    _monitorTimer = new System.Timers.Timer(60 * 5 * 1000);
                    _monitorTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedZFBPYPDeOnlineEvent);
                    _monitorTimer.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Raised on a thread-pool thread each interval: started at minute 0, it checks at minutes
        /// 5, 10 and 15, then stops and disposes the timer on the third tick.
        /// </summary>
        private static void OnTimedZFBPYPDeOnlineEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            Count += 1;
            ZFBPYPDeviceOnline();
            if (Count == 3)
            {
                _monitorTimer.Stop();
                _monitorTimer.Dispose();
            }
        }
    }
}
