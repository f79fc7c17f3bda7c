/*
 * Turns a store's encrypted payment-channel settings into live settings for this till. OpenPayNew
 * and OpenThirdPayExtend download the store's channel list over HTTP, remap its fields channel by
 * channel, apply per-till report data through getPayReportExtend, and replace every
 * wp_store_payconfigExtend row except CustFace ones in one transaction.
 * PayParmerConfigurationExtendNew reads those rows back through GetDecodePayNew, which decrypts
 * each field, keeps the result in listpayconfig, starts otherFun on a background thread and copies
 * each channel's active row into its APICommonData slot. Many slots are narrowed to this till by
 * helpers such as GetFYTerminalId, which parse comma lists of "till:value" entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.Pay.XYZFBLL;
using DrasaRia.Pay.HRTBLL;
using DrasaRia.Pay.XABLL;
using DrasaRia.Pay.SocketYKTPay;
using DrasaRia.Pay.NSBoxBLL;
using DrasaRia.Pay.YHFBLL;
using DrasaRia.Pay.NSBLL;
using DrasaRia.Pay.KGBLL;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.ABYXFJ;
using DrasaRia.Pay.JFYKTBLL;
using DrasaRia.Pay.ZFBPYPBLL;
using DrasaRia.Pay.WFTZFBLL;
using DrasaRia.Pay.NXYJHZF;
using DrasaRia.Pay.SDSZBLL;
using DrasaRia.Pay.HFZFBLL;
using Log = DrasaRia.TLog.Log;
namespace DrasaRia
{
    /// <summary>
    /// Every member is static, so the class is a set of entry points over shared process state:
    /// listpayconfig here, plus the APICommonData and SysConfig singletons and statics it fills. No
    /// locks are taken in this class. The loader writes that state both from the calling thread and
    /// from the background thread it starts, so new readers must allow for both writers.
    /// </summary>
    public class PayConfiguration
    {
        /// <summary>
        /// 支付配置(法拉利模式)
        /// </summary>
        public static List<wp_store_payconfigMaster> listpayconfig = new List<wp_store_payconfigMaster>();

        /// <summary>
        /// Retry counter used only by SetNSSgin. It is incremented on each failed sign-in, and a
        /// retry happens only while it is at most 1 after the increment. Nothing in this class
        /// resets it, so across the life of the process the NS sign-in is retried at most once in
        /// total, not once per call.
        /// </summary>
        public static int count = 0;

        /// <summary>
        /// 支付配置(法拉利模式)
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="POSId"></param>
        /// <param name="isGet"></param>
        public static void PayParmerConfigurationExtend(string storeId, string POSId, bool isGet)
        {
            // Thin entry point that passes all three arguments through unchanged. OpenPayNew calls
            // it with isGet set to true right after the new configuration rows have been
            // committed.
            PayParmerConfigurationExtendNew(storeId,POSId,isGet);
        }

        /// <summary>
        /// Loads the stored channel rows and publishes them. Each row's payType selects a case that
        /// copies the active row of that channel into APICommonData, sometimes first narrowing a
        /// per-till value with POSId. isGet is passed to the steps that can either fetch fresh
        /// material or reuse what is cached: GetWXCerExcend and GetESXFPfxExcend, the KG session
        /// key in GetKey, and the XYZF connect call.
        /// </summary>
        public static void PayParmerConfigurationExtendNew(string storeId, string POSId, bool isGet)
        {
            // One try covers the whole load. An exception in any case stops the loop, skips every
            // later channel and all the trailing regions (HRT key, JFYKT serial, SXF, consumption
            // machine, XXF device, grade list), and is only written to the online-pay log.
            try
            {
                // GetDecodePayNew returns an empty list rather than null when nothing is stored,
                // and its result replaces the previous list wholesale. APICommonData slots filled
                // by an earlier load are not cleared here unless their case runs again.
                listpayconfig = GetDecodePayNew(storeId);
                // The thread starts only after listpayconfig has been replaced, because the
                // helpers in otherFun (SetSYKT, getJFYKTToken, SetNSSgin, ABYXFJLogin,
                // SetXXHLogin) search that list. It runs alongside the switch below, and
                // IsBackground lets the process exit without waiting for it.
                new Thread(new ThreadStart(otherFun)) { IsBackground = true }.Start();

                // listpayconfig is never null at this point. The count test sends an empty store
                // to the log line in the else branch, and the trailing regions still run
                // afterwards.
                if (listpayconfig != null && listpayconfig.Count > 0)
                {
                    // Each stored row triggers its own case, so a store with two rows of the same
                    // payType runs that case twice. getPayConfig returns the first active match
                    // both times, so the second pass works on the object the first pass already
                    // changed.
                    foreach (wp_store_payconfigMaster lspayconfig in listpayconfig)
                    {
                        // The switch key is the row's own payType, but each case then looks the
                        // row up through getPayConfig, which also requires status "1". A row whose
                        // status is not "1" still enters its case, and unless another active row
                        // of the same type exists, the lookup returns null and the slot is set to
                        // null. Types with no case are skipped here; some are read after the loop
                        // by SetSXF and GetJFYKTSN straight from listpayconfig.
                        switch (lspayconfig.payType)
                        {
                            case "HMQ":
                                // The plainest pattern: look up, assign, derive nothing, log
                                // nothing. Most later cases add only a log line with the row id
                                // when the lookup succeeds.
                                APICommonData.HMQConfig = getPayConfig(listpayconfig, SysConfig.HMQPayCode);
                                break;
                            case "WX":
                            case "ABWX":
                                // Both WX and ABWX rows first look for a row whose payType is
                                // literally "ABWX". OpenPayNew and OpenThirdPayExtend store ABWX
                                // entries under a WX code, so this lookup only succeeds for rows
                                // that kept "ABWX"; otherwise the fallback below runs.
                                APICommonData.WXConfig = getPayConfig(listpayconfig, "ABWX");
                                if (APICommonData.WXConfig != null)
                                {
                                    // In WX rows, remark2 holds drasariaPrivateKeyUrl, which both
                                    // save methods put there in place of the usual remark2.
                                    // GetWXCerExcend receives that value together with isGet.
                                    HttpPostBLL.GetWXCerExcend(APICommonData.WXConfig.remark2, isGet);
                                    string strId = APICommonData.WXConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取小微商户支付配置信息,信息ID:[{0}]", strId));
                                }
                                else
                                {
                                    // Fallback when no active ABWX row exists. The slot is looked
                                    // up again by SysConfig.WXPayCode and, if found, gets the same
                                    // GetWXCerExcend call; the two log texts tell the two sources
                                    // apart.
                                    APICommonData.WXConfig = getPayConfig(listpayconfig, SysConfig.WXPayCode);
                                    if (APICommonData.WXConfig != null)
                                    {
                                        HttpPostBLL.GetWXCerExcend(APICommonData.WXConfig.remark2, isGet);
                                        string strId = APICommonData.WXConfig.id;
                                        Log.SaveLogOnlinePay(string.Format("获取微信官方支付配置信息,信息ID:[{0}]", strId));
                                    }
                                }
                                break;
                            case "ZFB":
                                // ZFB has no fallback code and derives nothing, so a missing
                                // active row leaves ZFBConfig null.
                                APICommonData.ZFBConfig = getPayConfig(listpayconfig, SysConfig.ZFBPayCode);
                                if (APICommonData.ZFBConfig != null)
                                {
                                    string strId = APICommonData.ZFBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取支付宝官方支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HD":
                                // HD is handed to GetHDPay with true, which narrows
                                // payStoreAuthToken to this till and sets OpenN7ZFBPYP. GetHDPay
                                // narrows with SysConfig.POSId rather than the POSId argument of
                                // this method.
                                GetHDPay(true);
                                break;
                            case "LFT":
                                APICommonData.LFTConfig = getPayConfig(listpayconfig, SysConfig.LFTPayCode);
                                if (APICommonData.LFTConfig != null)
                                {
                                    // mchId holds either a plain merchant number or an
                                    // "M="-prefixed list of till entries, and Setmerchant picks
                                    // this till's number. "M=01:1001,02:1002" with POSId "02"
                                    // gives "1002". A plain "1001" stays "1001". A prefixed list
                                    // without this till gives an empty string.
                                    string mechId = Setmerchant(POSId, APICommonData.LFTConfig.mchId.Trim());
                                    // getPayConfig returns the list's own element, so this write
                                    // also changes the row inside listpayconfig. The narrowed
                                    // merchant number is what every later reader of either one
                                    // sees.
                                    APICommonData.LFTConfig.mchId = mechId;
                                    string strId = APICommonData.LFTConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取联富通支付配置信息,信息ID:[{0}],商户号:[{1}]", strId, mechId));
                                }
                                break;
                            case "SQB":
                                // Nothing is derived here. An SQB row's remark3 and remark4 may
                                // already hold this till's terminal serial and key, or the "00"
                                // defaults, placed by getPayReportExtend when the rows were saved.
                                APICommonData.SQBConfig = getPayConfig(listpayconfig, SysConfig.SQBPayCode);
                                if (APICommonData.SQBConfig != null)
                                {
                                    string strId = APICommonData.SQBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取收钱吧支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "FY":
                                APICommonData.FYConfig = getPayConfig(listpayconfig, SysConfig.FYPayCode);
                                if (APICommonData.FYConfig != null)
                                {
                                    string terminalId;
                                    // An FY row's signKey holds a comma list of "till:terminal"
                                    // entries or one bare terminal id, and GetFYTerminalId picks
                                    // the entry for POSId. "01:T1,02:T2" with POSId "02" yields
                                    // "T2". "T9" yields "T9" for every till. A list lacking this
                                    // till yields an empty string.
                                    GetFYTerminalId(POSId, APICommonData.FYConfig.signKey, out terminalId);
                                    // The picked terminal replaces the list in signKey, so FY code
                                    // that reads signKey afterwards gets a single id; the log
                                    // records the same value.
                                    APICommonData.FYConfig.signKey = terminalId;
                                    string strId = APICommonData.FYConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取富友支付配置信息,信息ID:[{0}],终端号:{1}", strId, terminalId));
                                }
                                break;
                            case "YHF":

                                // YHF and the other lookup-and-log cases below follow the same
                                // three steps: look up by the SysConfig code, assign the slot, log
                                // the id.
                                APICommonData.YHFConfig = getPayConfig(listpayconfig, SysConfig.YHFPayCode);
                                if (APICommonData.YHFConfig != null)
                                {
                                    string strId = APICommonData.YHFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取邮惠付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "LF":
                                APICommonData.LFConfig = getPayConfig(listpayconfig, SysConfig.LFPayCode);
                                if (APICommonData.LFConfig != null)
                                {
                                    string strId = APICommonData.LFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取乐付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "XDL":
                                APICommonData.XDLConfig = getPayConfig(listpayconfig, SysConfig.XDLPayCode);
                                if (APICommonData.XDLConfig != null)
                                {
                                    string strId = APICommonData.XDLConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取新大陆配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SB":
                                APICommonData.SBConfig = getPayConfig(listpayconfig, SysConfig.SBPayCode);
                                if (APICommonData.SBConfig != null)
                                {
                                    string strZStore_id;
                                    string strWStore_id;
                                    // An SB row's payStoreAuthToken carries store ids tagged by
                                    // letter. "Z:123,W:456" gives Zstore_id "123" and Wstore_id
                                    // "456", while "W:456" alone gives only Wstore_id.
                                    // getSQstore_id reads the string's Length first, so a null
                                    // token throws and ends the load through the outer catch.
                                    getSQstore_id(APICommonData.SBConfig.payStoreAuthToken, out strZStore_id, out strWStore_id);
                                    // Zstore_id and Wstore_id are process-wide statics, not fields
                                    // of SBConfig. Each is set to an empty string when the token
                                    // lacks its letter, and getZongParentPay clears both when it
                                    // finds a head-office SB row.
                                    APICommonData.Zstore_id = strZStore_id;
                                    APICommonData.Wstore_id = strWStore_id;
                                    string strId = APICommonData.SBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取扫呗配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HJ":
                                APICommonData.HJConfig = getPayConfig(listpayconfig, SysConfig.HJPayCode);
                                if (APICommonData.HJConfig != null)
                                {
                                    string strId = APICommonData.HJConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取汇聚配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "LS":
                                APICommonData.LSConfig = getPayConfig(listpayconfig, SysConfig.LSPayCode);
                                if (APICommonData.LSConfig != null)
                                {
                                    string strWXFaceAppid;
                                    string strWXFaceSubmch_id;
                                    // The LS token is expected as "W:appid,submch", and
                                    // GetLSWXFaceValue splits it into two values. Any other shape
                                    // gives two empty strings, which still overwrite appid and
                                    // payStoreNo below.
                                    GetLSWXFaceValue(APICommonData.LSConfig.payStoreAuthToken, out strWXFaceAppid,
                                        out strWXFaceSubmch_id);
                                    // From here on, the LS row's appid and payStoreNo hold the
                                    // W-tagged pair instead of what the server sent in those
                                    // fields.
                                    APICommonData.LSConfig.appid = strWXFaceAppid;
                                    APICommonData.LSConfig.payStoreNo = strWXFaceSubmch_id;
                                    string strId = APICommonData.LSConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取乐刷配置信息,信息ID:[{0}],微信刷脸公众号:{1}", strId, strWXFaceAppid));
                                }
                                break;
                            case "JL":
                                APICommonData.JLConfig = getPayConfig(listpayconfig, SysConfig.JLPayCode);
                                if (APICommonData.JLConfig != null)
                                {
                                    string strId = APICommonData.JLConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取嘉联配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "ZG":
                                APICommonData.ZGConfig = getPayConfig(listpayconfig, SysConfig.ZGPayCode);
                                if (APICommonData.ZGConfig != null)
                                {
                                    string strId = APICommonData.ZGConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取掌柜配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YZF":
                                APICommonData.YZFConfig = getPayConfig(listpayconfig, SysConfig.YZFPayCode);
                                if (APICommonData.YZFConfig != null)
                                {
                                    string strId = APICommonData.YZFConfig.id;
                                    string strPayId;
                                    // YZF reuses GetHYQBdeviceId, the same "till:value" picker, on
                                    // payStoreAuthToken. The picked store id replaces the token,
                                    // and an unmatched list leaves it empty.
                                    GetHYQBdeviceId(POSId, APICommonData.YZFConfig.payStoreAuthToken, out strPayId);
                                    APICommonData.YZFConfig.payStoreAuthToken = strPayId;
                                    Log.SaveLogOnlinePay(string.Format("获取云支付配置信息,信息ID:[{0}],门店ID:{1}", strId, strPayId));
                                }
                                break;
                            case "JQB":
                            case "YHFZF":
                                //进钱吧。优慧付
                                APICommonData.JQBConfig = getPayConfig(listpayconfig, SysConfig.JQBPayCode);
                                if (APICommonData.JQBConfig != null && APICommonData.JQBConfig.appid != "" && !string.IsNullOrEmpty(APICommonData.JQBConfig.appid))
                                {
                                    string strId = APICommonData.JQBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取进钱吧支付配置信息,信息ID:[{0}]", strId));
                                }
                                else
                                {
                                    // If the YHFZF row is also missing or has no appid, JQBConfig
                                    // keeps whatever this second lookup returned, which may be
                                    // null or a row with an empty appid. Only the log line depends
                                    // on the appid test.
                                    APICommonData.JQBConfig = getPayConfig(listpayconfig, SysConfig.YHFZFPayCode);
                                    if (APICommonData.JQBConfig != null && APICommonData.JQBConfig.appid != "" && !string.IsNullOrEmpty(APICommonData.JQBConfig.appid))
                                    {
                                        string strId = APICommonData.JQBConfig.id;
                                        Log.SaveLogOnlinePay(string.Format("获取优慧付支付配置信息,信息ID:[{0}]", strId));
                                    }
                                }
                                break;
                             case "XYYHGF":
                                APICommonData.XYYHConfig = getPayConfig(listpayconfig, SysConfig.XYYHPayCode);
                                if (APICommonData.XYYHConfig != null)
                                {
                                    string strId = APICommonData.XYYHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取兴业银行支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SBZF":
                                //收呗
                                APICommonData.SBZFConfig = getPayConfig(listpayconfig, SysConfig.SBZFPayCode);
                                if (APICommonData.SBZFConfig != null)
                                {
                                    string shop_no;
                                    // An SBZF row's remark1 lists shops per till. GetSBZFShop_no
                                    // has no whole-string fallback, so null, empty or unmatched
                                    // input leaves remark1 as an empty string.
                                    GetSBZFShop_no(POSId, APICommonData.SBZFConfig.remark1, out shop_no);
                                    APICommonData.SBZFConfig.remark1 = shop_no;
                                    string strId = APICommonData.SBZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取收呗支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "WFT":
                                APICommonData.WFTConfig = getPayConfig(listpayconfig, SysConfig.WFTPayCode);
                                if (APICommonData.WFTConfig != null)
                                {
                                    string strId = APICommonData.WFTConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取威富通配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            //必城付获取信息
                            case "BCF":
                                APICommonData.BCFConfig = getPayConfig(listpayconfig, SysConfig.BCFPayCode);
                                if (APICommonData.BCFConfig != null)
                                {
                                    string strId = APICommonData.BCFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取必城付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YZ":
                                APICommonData.YZConfig = getPayConfig(listpayconfig, SysConfig.YZPayCode);
                                if (APICommonData.YZConfig != null)
                                {
                                    string strId = APICommonData.YZConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取云纵配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "CJ":
                                APICommonData.CJConfig = getPayConfig(listpayconfig, SysConfig.CJPayCode);
                                if (APICommonData.CJConfig != null)
                                {
                                    string strId = APICommonData.CJConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取创匠聚合支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "CCB":
                                APICommonData.CCBConfig = getPayConfig(listpayconfig, SysConfig.CCBPayCode);
                                if (APICommonData.CCBConfig != null)
                                {
                                    string strId = APICommonData.CCBConfig.id;
                                    // GetCCBeCNY runs before appid is narrowed. When signKey is
                                    // empty, it copies appid, mchId and payStoreNo as they stand
                                    // at this moment. Moving this call after the narrowing would
                                    // change the e-CNY POS id it records in that case.
                                    GetCCBeCNY(APICommonData.CCBConfig.signKey);
                                    string strCCBPOSID;
                                    // A CCB row's appid may list counter numbers per till.
                                    // GetCCBPOSID picks this till's number, returns null or empty
                                    // input unchanged, and returns an empty string when no entry
                                    // matches.
                                    GetCCBPOSID(APICommonData.CCBConfig.appid, POSId, out strCCBPOSID);
                                    APICommonData.CCBConfig.appid = strCCBPOSID;
                                    Log.SaveLogOnlinePay(string.Format("获取建设银行龙支付配置信息,信息ID:[{0}],当前柜台号:[{1}]", strId, strCCBPOSID));
                                }
                                break;
                            case "EMF":
                                APICommonData.EMFConfig = getPayConfig(listpayconfig, SysConfig.EMFPayCode);
                                if (APICommonData.EMFConfig != null)
                                {
                                    // EMF passes the store id and the trimmed
                                    // APICommonData.JSEMFPwd to GetEMFPfx. This class never sets
                                    // JSEMFPwd, and a null value makes Trim throw into the outer
                                    // catch.
                                    HttpPostBLL.GetEMFPfx(storeId, APICommonData.JSEMFPwd.Trim());
                                    string strId = APICommonData.EMFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取江苏银行EMF支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "TL":
                                APICommonData.TLPConfig = getPayConfig(listpayconfig, SysConfig.TLPayCode);
                                if (APICommonData.TLPConfig != null)
                                {
                                    string store_sn;
                                    // A TL row's signKey may already be a single terminal id taken
                                    // from the report data at save time. GetSQBPOSStore_sn narrows
                                    // any till list still there and returns a bare value as it is.
                                    GetSQBPOSStore_sn(APICommonData.TLPConfig.signKey, POSId, out store_sn);
                                    string strId = APICommonData.TLPConfig.id;
                                    APICommonData.TLPConfig.signKey = store_sn;
                                    Log.SaveLogOnlinePay(string.Format("获取通联支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YLJH":
                                APICommonData.YLJHPConfig = getPayConfig(listpayconfig, SysConfig.YLJHPayCode);
                                if (APICommonData.YLJHPConfig != null)
                                {
                                    string strId = APICommonData.YLJHPConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取银联聚合支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "TXY":
                                APICommonData.TXYConfig = getPayConfig(listpayconfig, SysConfig.TXYPayCode);
                                if (APICommonData.TXYConfig != null)
                                {
                                    string strId = APICommonData.TXYConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取腾讯云支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JDJH":
                                APICommonData.JDJHConfig = getPayConfig(listpayconfig, SysConfig.JDJHPayCode);
                                if (APICommonData.JDJHConfig != null)
                                {
                                    string strId = APICommonData.JDJHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取京东聚合支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JLJH":
                                APICommonData.JLJHConfig = getPayConfig(listpayconfig, SysConfig.JLJHPayCode);
                                if (APICommonData.JLJHConfig != null)
                                {
                                    string strId = APICommonData.JLJHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取巨龙聚合支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "KDB":
                                APICommonData.KDBConfig = getPayConfig(listpayconfig, SysConfig.KDBPayCode);
                                if (APICommonData.KDBConfig != null)
                                {
                                    string strId = APICommonData.KDBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取开店宝支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "NLKL":
                                APICommonData.NLKLConfig = getPayConfig(listpayconfig, SysConfig.NLKLPayCode);
                                if (APICommonData.NLKLConfig != null)
                                {
                                    string strId = APICommonData.NLKLConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取新拉卡拉支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JFZF":
                                APICommonData.JFZFConfig = getPayConfig(listpayconfig, SysConfig.JFZFPayCode);
                                if (APICommonData.JFZFConfig != null)
                                {
                                    string strJFSnModel;
                                    // A JFZF row's mchId may be a per-till serial list. GetJFSn
                                    // picks this till's serial, which replaces mchId and is logged
                                    // as the current serial.
                                    GetJFSn(APICommonData.JFZFConfig.mchId, POSId, out strJFSnModel);

                                    string strId = APICommonData.JFZFConfig.id;
                                    APICommonData.JFZFConfig.mchId = strJFSnModel;
                                    Log.SaveLogOnlinePay(string.Format("获取捷付支付配置信息,信息ID:[{0}],当前序列号:[{1}]", strId, strJFSnModel));
                                }
                                break;
                            case "YKT":
                                APICommonData.YKTConfig = getPayConfig(listpayconfig, SysConfig.YKTPayCode);
                                if (APICommonData.YKTConfig != null)
                                {
                                    // YKT's appid is not taken from the row at all. It becomes the
                                    // store system code followed by the till id, trimmed: "S001"
                                    // and "02" give "S00102". A null G_StoreInfo throws into the
                                    // outer catch.
                                    APICommonData.YKTConfig.appid = (SysConfig.GetInstance().G_StoreInfo.StoreSysCode + POSId).Trim();
                                    string strId = APICommonData.YKTConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取一卡通支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "NYYH":
                                APICommonData.NYYHConfig = getPayConfig(listpayconfig, SysConfig.NYYHPayCode);
                                if (APICommonData.NYYHConfig != null)
                                {
                                    string strId = APICommonData.NYYHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取农业银行支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SDD":
                                APICommonData.SDDConfig = getPayConfig(listpayconfig, SysConfig.SDDPayCode);
                                if (APICommonData.SDDConfig != null)
                                {
                                    string strId = APICommonData.SDDConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取收多多支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "FB":
                                APICommonData.FBConfig = getPayConfig(listpayconfig, SysConfig.FBPayCode);
                                if (APICommonData.FBConfig != null)
                                {
                                    string strId = APICommonData.FBConfig.id;
                                    string amt;
                                    string cashier_id;
                                    // An FB row's remark1 lists "till:store:cashier" entries.
                                    // GetFBValue returns the store id (held in amt here) and the
                                    // cashier id, which go to remark3 and remark4. For
                                    // "01:S1:C1,02:S2" and POSId "02" that gives "S2" and an empty
                                    // cashier.
                                    GetFBValue(POSId, APICommonData.FBConfig.remark1, out amt, out cashier_id);
                                    APICommonData.FBConfig.remark3 = amt;
                                    APICommonData.FBConfig.remark4 = cashier_id;
                                    Log.SaveLogOnlinePay(string.Format("获取付呗支付配置信息,信息ID:[{0}],门店ID:{1}", strId, amt));
                                }
                                break;
                            case "KDLQ":
                                APICommonData.KDLQConfig = getPayConfig(listpayconfig, SysConfig.KDLQPayCode);
                                if (APICommonData.KDLQConfig != null)
                                {
                                    string strId = APICommonData.KDLQConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取口袋零钱支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YS":
                                APICommonData.YSConfig = getPayConfig(listpayconfig, SysConfig.YSPayCode);
                                if (APICommonData.YSConfig != null)
                                {

                                    string strWXFaceAppid;
                                    string strWXFaceSubmch_id;
                                    // YS keeps its face-pay pair in remark7, which both save
                                    // methods fill from wxFaceAppid. Unlike LS, the parsed values
                                    // go to APICommonData instance fields and the row itself is
                                    // left as stored.
                                    GetLSWXFaceValue(APICommonData.YSConfig.remark7, out strWXFaceAppid,
                                        out strWXFaceSubmch_id);
                                    APICommonData.GetInstance().YSWXFaceAppid = strWXFaceAppid;
                                    APICommonData.GetInstance().YSWXFaceSubMchId = strWXFaceSubmch_id;
                                    string strId = APICommonData.YSConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取银盛支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "TG":
                                APICommonData.TGConfig = getPayConfig(listpayconfig, SysConfig.TGPayCode);
                                if (APICommonData.TGConfig != null)
                                {
                                    string strId = APICommonData.TGConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取通莞支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HLM":
                                APICommonData.HLMConfig = getPayConfig(listpayconfig, SysConfig.HLMPayCode);
                                if (APICommonData.HLMConfig != null)
                                {
                                    string strId = APICommonData.HLMConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取汇来米支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YZZF":
                                APICommonData.YZZFConfig = getPayConfig(listpayconfig, SysConfig.YZZFPayCode);
                                if (APICommonData.YZZFConfig != null)
                                {
                                    string strId = APICommonData.YZZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取云众支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "ICBC":
                                APICommonData.ICBCConfig = getPayConfig(listpayconfig, SysConfig.ICBCPayCode);
                                if (APICommonData.ICBCConfig != null)
                                {
                                    string strId = APICommonData.ICBCConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取工行支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "KG":
                                APICommonData.KGConfig = getPayConfig(listpayconfig, SysConfig.KGPayCode);
                                if (APICommonData.KGConfig != null)
                                {
                                    string strId = APICommonData.KGConfig.id;
                                    string terminalID;
                                    string session_key;
                                    // GetKey picks this till's internal terminal id from remark1
                                    // and obtains the session key. With isGet it requests a new
                                    // key and caches it in the INI file; without isGet it reads
                                    // the cached key. Both results land in remark3 and remark4
                                    // here.
                                    GetKey(POSId, APICommonData.KGConfig.remark1, isGet, out terminalID, out session_key);
                                    APICommonData.KGConfig.remark3 = terminalID;
                                    APICommonData.KGConfig.remark4 = session_key;
                                    Log.SaveLogOnlinePay(string.Format("获取卡购支付配置信息,信息ID:[{0}],终端号:[{1}]", strId, terminalID));
                                }
                                break;
                            case "HYQB":
                                APICommonData.HYQBConfig = getPayConfig(listpayconfig, SysConfig.HYQBPayCode);
                                // HYQB also needs a non-empty id. A row without one leaves
                                // HYQBConfig assigned but otherwise untouched.
                                if (APICommonData.HYQBConfig != null && !string.IsNullOrEmpty(APICommonData.HYQBConfig.id))
                                {
                                    string strId = APICommonData.HYQBConfig.id;
                                    string strhydeviceId;
                                    // remark1 becomes this till's value from the "till:value"
                                    // list, and the same value is logged.
                                    GetHYQBdeviceId(POSId, APICommonData.HYQBConfig.remark1, out strhydeviceId);
                                    APICommonData.HYQBConfig.remark1 = strhydeviceId;
                                    // An empty or null sysServiceProviderId is replaced by "02". A
                                    // value already present is kept, so running the load again
                                    // does not change it.
                                    APICommonData.HYQBConfig.sysServiceProviderId = APICommonData.HYQBConfig.sysServiceProviderId != null && !string.IsNullOrEmpty(APICommonData.HYQBConfig.sysServiceProviderId) ? APICommonData.HYQBConfig.sysServiceProviderId : "02";
                                    Log.SaveLogOnlinePay(string.Format("获取会员钱包支付配置信息,信息ID:[{0}],会员钱包收银员编号:[{1}]", strId, strhydeviceId));
                                }
                                break;
                            case "HLTX":
                                APICommonData.HLTXConfig = getPayConfig(listpayconfig, SysConfig.HLTXPayCode);
                                if (APICommonData.HLTXConfig != null)
                                {
                                    string strId = APICommonData.HLTXConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取葫芦天下支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JHF":
                                APICommonData.JHFConfig = getPayConfig(listpayconfig, SysConfig.JHFPayCode);
                                if (APICommonData.JHFConfig != null)
                                {
                                    string strId = APICommonData.JHFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取聚好付支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YLPOS":
                                APICommonData.YLPOSConfig = getPayConfig(listpayconfig, SysConfig.YLPOSPayCode);
                                if (APICommonData.YLPOSConfig != null)
                                {
                                    string strTerminalId;
                                    // YLPOS keeps its per-till terminal list in remark1. The
                                    // picked terminal replaces that list and is logged.
                                    GetHYQBdeviceId(POSId, APICommonData.YLPOSConfig.remark1, out strTerminalId);
                                    APICommonData.YLPOSConfig.remark1 = strTerminalId;
                                    string strId = APICommonData.YLPOSConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取银联POS支付配置信息,信息ID:[{0}],终端号:[{1}]", strId, strTerminalId));
                                }
                                break;
                            case "NYYHNEW":
                                APICommonData.NYYHNEWConfig = getPayConfig(listpayconfig, SysConfig.NYYHNEWPayCode);
                                if (APICommonData.NYYHNEWConfig != null)
                                {
                                    string strId = APICommonData.NYYHNEWConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取德宏农行支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YNNX":
                                APICommonData.YNNXConfig = getPayConfig(listpayconfig, SysConfig.YNNXPayCode);
                                if (APICommonData.YNNXConfig != null)
                                {
                                    string strId = APICommonData.YNNXConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取云南农信支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SMBMP":
                                APICommonData.SMBMPConfig = getPayConfig(listpayconfig, SysConfig.SMBMPPayCode);
                                if (APICommonData.SMBMPConfig != null)
                                {
                                    string strId = APICommonData.SMBMPConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取三明BMP支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JC":
                                APICommonData.JCConfig = getPayConfig(listpayconfig, SysConfig.JCPayCode);
                                if (APICommonData.JCConfig != null)
                                {
                                    string strId = APICommonData.JCConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取桔橙支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "LKL":
                                APICommonData.LKLConfig = getPayConfig(listpayconfig, SysConfig.LKLPayCode);
                                if (APICommonData.LKLConfig != null)
                                {
                                    string strId = APICommonData.LKLConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取拉卡拉支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YCF":
                                APICommonData.YCFConfig = getPayConfig(listpayconfig, SysConfig.YCFPayCode);
                                if (APICommonData.YCFConfig != null)
                                {
                                    string strId = APICommonData.YCFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取邮储付支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "NXYJH":
                                //农信银聚合
                                APICommonData.NXYJHConfig = getPayConfig(listpayconfig, SysConfig.NXYJHPayCode);
                                // NXYJH also needs a non-empty appid. Without one, the slot still
                                // holds the row, but no ids are split out and nothing is logged.
                                if (APICommonData.NXYJHConfig != null && !string.IsNullOrEmpty(APICommonData.NXYJHConfig.appid))
                                {
                                    // An NXYJH row's remark3 is expected as "device,terminal", the
                                    // form getPayReportExtend builds from the report JSON. "D1,T1"
                                    // sets NXYJHDevice_Id to "D1" and NXYJHTerm_ID to "T1". A
                                    // single value sets only the device id, and the terminal id
                                    // keeps its earlier value.
                                    string strTerminal = APICommonData.NXYJHConfig.remark3;
                                    if (strTerminal != "" && !string.IsNullOrEmpty(strTerminal))
                                    {
                                        string[] arrTerminal = strTerminal.Split(',');
                                        if (arrTerminal.Length > 1)
                                            APICommonData.NXYJHTerm_ID = arrTerminal[1];
                                        APICommonData.NXYJHDevice_Id = arrTerminal[0];
                                    }
                                    // remark3 has to be read above before it is reused here. A
                                    // payStoreAuthToken of "K1,K2" becomes remark3 "K1" and
                                    // remark4 "K2". Swapping the two blocks would lose the device
                                    // and terminal ids.
                                    string strToken = APICommonData.NXYJHConfig.payStoreAuthToken;
                                    if (strToken != "" && !string.IsNullOrEmpty(strToken))
                                    {
                                        string[] arrToken = strToken.Split(',');
                                        APICommonData.NXYJHConfig.remark3 = arrToken[0];
                                        if (arrToken.Length > 1)
                                            APICommonData.NXYJHConfig.remark4 = arrToken[1];
                                    }
                                    string strId = APICommonData.NXYJHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取农信银聚合支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HFZF":
                                // The HFZF, HFTX, XYZF, HNNX and JSNS slots live on the
                                // APICommonData instance and their codes on the SysConfig
                                // instance, not on the statics most earlier cases use.
                                APICommonData.GetInstance().HFZFConfig = getPayConfig(listpayconfig, SysConfig.GetInstance().HFZFPayCode);
                                if (APICommonData.GetInstance().HFZFConfig != null)
                                {
                                    // A network call keyed by the store system code fetches device
                                    // info. Its consumptionValueRatio goes into remark3 only when
                                    // the call returns data and the expected code.
                                    var deviceInfo = HFZFPayBLL.HFZFGetDeviceinfo(SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                                    if (deviceInfo != null && deviceInfo.data != null && deviceInfo.code.Equals(HFZFCode.HFZFCoode))
                                    {
                                        string consumptionValueRatio = deviceInfo.data.consumptionValueRatio;
                                        // Both branches give remark3 a value: the returned ratio
                                        // when it is non-empty, otherwise "3".
                                        APICommonData.GetInstance().HFZFConfig.remark3 = !string.IsNullOrEmpty(consumptionValueRatio) ? consumptionValueRatio : "3";
                                    }
                                    else
                                    {
                                        APICommonData.GetInstance().HFZFConfig.remark3 = "3";
                                    }
                                    string strId = APICommonData.GetInstance().HFZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取碰合支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HFTX":
                                APICommonData.GetInstance().HFTXConfig = getPayConfig(listpayconfig, SysConfig.GetInstance().HFTXPayCode);
                                if (APICommonData.GetInstance().HFTXConfig != null)
                                {
                                    string strId = APICommonData.GetInstance().HFTXConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取汇付天下支付配置信息,信息ID:{0}", strId));
                                }
                                break;
                            case "XYZF":
                                APICommonData.GetInstance().XYZFConfig = getPayConfig(listpayconfig, SysConfig.GetInstance().XYZFPayCode);
                                if (APICommonData.GetInstance().XYZFConfig != null)
                                {
                                    // The XYZF connect call is made only when isGet is true, as it
                                    // is when OpenPayNew triggers the load. Other loads just
                                    // publish the row.
                                    if (isGet)
                                    {
                                        XYZFPayBLL.XYZFconnectCust();
                                    }
                                    string strId = APICommonData.GetInstance().XYZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取星驿付支付配置信息,信息ID:{0}", strId));
                                }
                                break;
                            case "HNNX":
                                APICommonData.GetInstance().HNNXConfig = getPayConfig(listpayconfig, SysConfig.GetInstance().HNNXPayCode);
                                if (APICommonData.GetInstance().HNNXConfig != null)
                                {
                                    string strId = APICommonData.GetInstance().HNNXConfig.id;

                                    if (!string.IsNullOrEmpty(APICommonData.GetInstance().HNNXConfig.payStoreAuthToken))
                                    {
                                        // An HNNX row's payStoreAuthToken may hold two values
                                        // joined by "/". "A/B" sets remark3 to "A" and remark4 to
                                        // "B". With no "/", both remarks keep what the save step
                                        // put there.
                                        string[] arrs = APICommonData.GetInstance().HNNXConfig.payStoreAuthToken.Split('/');
                                        if (arrs != null && arrs.Count() > 1)
                                        {
                                            APICommonData.GetInstance().HNNXConfig.remark3 = arrs[0];
                                            APICommonData.GetInstance().HNNXConfig.remark4 = arrs[1];
                                        }
                                    }
                                    Log.SaveLogOnlinePay(string.Format("获取河南农信支付配置信息,信息ID:{0}", strId));
                                }
                                break;
                            case "JSNS":
                                //江苏农商
                                APICommonData.GetInstance().JSNSConfig = getPayConfig(listpayconfig, SysConfig.GetInstance().JSNSPayCode);
                                if (APICommonData.GetInstance().JSNSConfig != null)
                                {
                                    string strId = APICommonData.GetInstance().JSNSConfig.id;
                                    // The same "/" split as HNNX, guarded by a null test instead
                                    // of IsNullOrEmpty. "A/B/C" still uses only the first two
                                    // parts.
                                    string[] arrs = APICommonData.GetInstance().JSNSConfig.payStoreAuthToken != null ? APICommonData.GetInstance().JSNSConfig.payStoreAuthToken.Split('/') : default(string[]);
                                    if (arrs != null && arrs.Count() > 1)
                                    {
                                        APICommonData.GetInstance().JSNSConfig.remark3 = arrs[0];
                                        APICommonData.GetInstance().JSNSConfig.remark4 = arrs[1];
                                    }
                                    Log.SaveLogOnlinePay(string.Format("获取江苏农商支付配置信息,信息ID:{0}", strId));
                                }
                                break;
                            case "ABF":
                                //爱宝付支付
                                SetABFPayMent(listpayconfig);
                                break;
                            case "ESXF":
                                //恩施兴福
                                APICommonData.ESXFConfig = getPayConfig(listpayconfig, SysConfig.ESXFPayCode);
                                if (APICommonData.ESXFConfig != null)
                                {
                                    // ESXF follows the WX certificate pattern: remark2 and isGet
                                    // go to GetESXFPfxExcend before the id is logged.
                                    HttpPostBLL.GetESXFPfxExcend(APICommonData.ESXFConfig.remark2, isGet);
                                    string strId = APICommonData.ESXFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取恩施兴福支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HKMQ":
                                //海科码钱
                                APICommonData.HKMQConfig = getPayConfig(listpayconfig, SysConfig.HKMQPayCode);
                                if (APICommonData.HKMQConfig != null)
                                {
                                    string strId = APICommonData.HKMQConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取海科码钱支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "LDYS":
                                //联动优势
                                APICommonData.LDYSConfig = getPayConfig(listpayconfig, SysConfig.LDYSPayCode);
                                if (APICommonData.LDYSConfig != null)
                                {
                                    string strId = APICommonData.LDYSConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取联动优势支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "LJNCSYYH":
                                //龙井农村商业银行
                                APICommonData.LJNCSYYHConfig = getPayConfig(listpayconfig, SysConfig.LJNCSYYHPayCode);
                                if (APICommonData.LJNCSYYHConfig != null)
                                {
                                    string strId = APICommonData.LJNCSYYHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取龙井农村商业银行支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HSB":
                                //恒收宝
                                APICommonData.HSBConfig = getPayConfig(listpayconfig, SysConfig.HSBPayCode);
                                if (APICommonData.HSBConfig != null)
                                {
                                    string strId = APICommonData.HSBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取恒收宝支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HLB":
                                //合利宝
                                APICommonData.HLBConfig = getPayConfig(listpayconfig, SysConfig.HLBPayCode);
                                if (APICommonData.HLBConfig != null)
                                {
                                    string strId = APICommonData.HLBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取合利宝支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YSZF":
                                //易生
                                APICommonData.YSZFConfig = getPayConfig(listpayconfig, SysConfig.YSZFPayCode);
                                if (APICommonData.YSZFConfig != null)
                                {
                                    string strId = APICommonData.YSZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取易生支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YB":
                                //易宝
                                APICommonData.YBConfig = getPayConfig(listpayconfig, SysConfig.YBPayCode);
                                if (APICommonData.YBConfig != null)
                                {
                                    string strId = APICommonData.YBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取易宝支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "KLZF":
                                //卡联
                                APICommonData.KLZFConfig = getPayConfig(listpayconfig, SysConfig.KLZFPayCode);
                                if (APICommonData.KLZFConfig != null)
                                {
                                    string strId = APICommonData.KLZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取卡联支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "TYZF":
                                APICommonData.TYZFConfig = getPayConfig(listpayconfig, SysConfig.TYZFPayCode);
                                if (APICommonData.TYZFConfig != null)
                                {
                                    //创识农付
                                    string strId = APICommonData.TYZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取创识农付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SYF":
                                APICommonData.SYFConfig = getPayConfig(listpayconfig, SysConfig.SYFPayCode);
                                if (APICommonData.SYFConfig != null)
                                {
                                    //数亿付
                                    string strPayId;
                                    // SYF's payStoreAuthToken is a "till:value" list narrowed to
                                    // this till. Null or empty input passes through unchanged, and
                                    // an unmatched list becomes empty.
                                    GetSQBPOSStore_sn(APICommonData.SYFConfig.payStoreAuthToken, POSId, out strPayId);
                                    APICommonData.SYFConfig.payStoreAuthToken = strPayId;
                                    string strId = APICommonData.SYFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取数亿付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "XKXFJ":
                                APICommonData.XKXFJConfig = getPayConfig(listpayconfig, SysConfig.XKXFJPayCode);
                                if (APICommonData.XKXFJConfig != null)
                                {
                                    //鑫考消费机
                                    string strNetworkId;
                                    string strPriceName;
                                    // Two fields of the XKXFJ row are narrowed separately with the
                                    // same picker. signKey and remark1 each hold their own
                                    // per-till list, so the two lists need not share an order.
                                    GetSQBPOSStore_sn(APICommonData.XKXFJConfig.signKey, POSId, out strNetworkId);
                                    GetSQBPOSStore_sn(APICommonData.XKXFJConfig.remark1, POSId, out strPriceName);
                                    APICommonData.XKXFJConfig.signKey = strNetworkId;
                                    APICommonData.XKXFJConfig.remark1 = strPriceName;
                                    string strId = APICommonData.XKXFJConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取鑫考消费机配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JYEF":
                                APICommonData.JYEFConfig = getPayConfig(listpayconfig, SysConfig.JYEFPayCode);
                                if (APICommonData.JYEFConfig != null)
                                {
                                    //金燕e付
                                    string strPayId;
                                    GetSQBPOSStore_sn(APICommonData.JYEFConfig.signKey, POSId, out strPayId);
                                    APICommonData.JYEFConfig.signKey = strPayId;
                                    string strId = APICommonData.JYEFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取金燕e付支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SFT":
                                APICommonData.SFTConfig = getPayConfig(listpayconfig, SysConfig.SFTPayCode);
                                if (APICommonData.SFTConfig != null)
                                {
                                    //盛付通
                                    string strId = APICommonData.SFTConfig.id;
                                    // remark4 arrives as the source isLedger value set at save
                                    // time. It is rewritten as the text "TRUE" for "1" and "FALSE"
                                    // for anything else, empty included.
                                    APICommonData.SFTConfig.remark4 = !string.IsNullOrEmpty(APICommonData.SFTConfig.remark4) && APICommonData.SFTConfig.remark4 == "1" ? "TRUE" : "FALSE";
                                    Log.SaveLogOnlinePay(string.Format("获取盛付通支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "WYF":
                                APICommonData.WYFConfig = getPayConfig(listpayconfig, SysConfig.WYFPayCode);
                                if (APICommonData.WYFConfig != null)
                                {
                                    //微邮付
                                    string strPayId;
                                    GetSQBPOSStore_sn(APICommonData.WYFConfig.payStoreAuthToken, POSId, out strPayId);
                                    // WYF falls back to the till id itself when the list yields
                                    // nothing, so payStoreAuthToken is non-empty whenever POSId
                                    // is.
                                    APICommonData.WYFConfig.payStoreAuthToken = !string.IsNullOrEmpty(strPayId) ? strPayId : POSId;
                                    string strId = APICommonData.WYFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取微邮付支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "HSM":
                                APICommonData.HSMConfig = getPayConfig(listpayconfig, SysConfig.HSMPayCode);
                                if (APICommonData.HSMConfig != null)
                                {
                                    string strId = APICommonData.HSMConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取惠收米支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "JBK":
                                APICommonData.JBKConfig = getPayConfig(listpayconfig, SysConfig.JBKPayCode);
                                if (APICommonData.JBKConfig != null)
                                {
                                    string strId = APICommonData.JBKConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取聚宝客支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YGZXFJ":
                                APICommonData.YGZXFJConfig = getPayConfig(listpayconfig, SysConfig.YGZXFJPayCode);
                                if (APICommonData.YGZXFJConfig != null)
                                {
                                    //戈子消费机
                                    string strId = APICommonData.YGZXFJConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取戈子消费机(云)支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "SQBPOS":
                                APICommonData.SQBPOSConfig = getPayConfig(listpayconfig, SysConfig.SQBPOSPayCode);

                                if (APICommonData.SQBPOSConfig != null)
                                {
                                    //收钱吧轻POS
                                    string strStore_sn;
                                    // SQBPOS narrows payStoreAuthToken but stores the result in
                                    // APICommonData.SQBPOSStore_sn, so the row's token keeps the
                                    // full list.
                                    GetSQBPOSStore_sn(APICommonData.SQBPOSConfig.payStoreAuthToken, POSId, out strStore_sn);
                                    string strId = APICommonData.SQBPOSConfig.id;
                                    APICommonData.SQBPOSStore_sn = strStore_sn;
                                    Log.SaveLogOnlinePay(string.Format("获取收钱吧轻POS支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "WFTZF":
                                APICommonData.WFTZFConfig = getPayConfig(listpayconfig, SysConfig.WFTZFPayCode);
                                if (APICommonData.WFTZFConfig != null)
                                {
                                    // GetWFTZFPayment may call the network and then write mchId,
                                    // sysServiceProviderId and payStoreNo on
                                    // APICommonData.WFTZFConfig, so the slot must be assigned
                                    // first.
                                    GetWFTZFPayment(APICommonData.WFTZFConfig);
                                    //皖付通
                                    string strId = APICommonData.WFTZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取皖付通支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "LSY":
                                //乐收赢
                                APICommonData.LSYConfig = getPayConfig(listpayconfig, SysConfig.LSYPayCode);
                                if (APICommonData.LSYConfig != null)
                                {
                                    string strShop_no;
                                    // LSY replaces payStoreAuthToken with this till's shop number.
                                    // An empty or null token is left unchanged.
                                    GetLSYshop_no(APICommonData.LSYConfig.payStoreAuthToken, POSId, out strShop_no);
                                    APICommonData.LSYConfig.payStoreAuthToken = strShop_no;
                                    string strId = APICommonData.LSYConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取乐收赢支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "KLXFJ":
                                //卡联消费机
                                APICommonData.KLXFJConfig = getPayConfig(listpayconfig, SysConfig.KLXFJPayCode);
                                if (APICommonData.KLXFJConfig != null)
                                {
                                    string strId = APICommonData.KLXFJConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取卡联消费机支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "FHB":
                                //付惠吧
                                APICommonData.FHBConfig = getPayConfig(listpayconfig, SysConfig.FHBPayCode);
                                if (APICommonData.FHBConfig != null)
                                {
                                    string strId = APICommonData.FHBConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取付惠吧支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "ZFNH":
                                //智付农行
                                APICommonData.ZFNHConfig = getPayConfig(listpayconfig, SysConfig.ZFNHPayCode);
                                if (APICommonData.ZFNHConfig != null)
                                {
                                    string strValue;
                                    // ZFNH narrows payStoreAuthToken to this till's terminal id.
                                    // GetZFNHTerminal_id also trims the picked value, which most
                                    // other pickers do not.
                                    GetZFNHTerminal_id(APICommonData.ZFNHConfig.payStoreAuthToken, POSId, out strValue);
                                    APICommonData.ZFNHConfig.payStoreAuthToken = strValue;
                                    //智付农行
                                    string strId = APICommonData.ZFNHConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取智付农行支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "GTJX":
                                //国铁吉讯
                                APICommonData.GTJXConfig = getPayConfig(listpayconfig, SysConfig.GTJXPayCode);
                                if (APICommonData.GTJXConfig != null)
                                {
                                    string strId = APICommonData.GTJXConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取国铁吉讯支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "WGJ":
                                //旺管家
                                APICommonData.WGJConfig = getPayConfig(listpayconfig, SysConfig.WGJPayCode);
                                if (APICommonData.WGJConfig != null)
                                {
                                    string strId = APICommonData.WGJConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取旺管家支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                            case "YXZF":
                                //壹新支付
                                APICommonData.YXZFConfig = getPayConfig(listpayconfig, SysConfig.YXZFPayCode);
                                if (APICommonData.YXZFConfig != null)
                                {
                                    string strId = APICommonData.YXZFConfig.id;
                                    Log.SaveLogOnlinePay(string.Format("获取壹新支付配置信息,信息ID:[{0}]", strId));
                                }
                                break;
                        }

                    }

                }
                else
                {
                    // Only the message is logged. No slot is cleared, so slots filled by an
                    // earlier load keep their values.
                    Log.SaveLogOnlinePay(string.Format("未获取到支付配置信息"));
                }

                #region 和融通支付密钥

                // The regions below run whether or not any row was found. The HRT,
                // consumption-machine and XXF steps depend on the enabled payment list in
                // SysConfig.G_LstPayment, while GetJFYKTSN and SetSXF read listpayconfig directly.
                GetHRTPayKey(POSId);

                #endregion

                #region 捷付一卡通签名

                // GetJFYKTSN finds its row without the status test, so an inactive JFYKT row is
                // still published and narrowed.
                GetJFYKTSN(POSId);

                #endregion

                #region 设置随行付默认数据

                // When no row of its code exists, SetSXF clears SXFNewConfig. The switch cases
                // never clear a slot for a channel that has no rows at all.
                SetSXF(POSId);
                #endregion

                #region 消费机参数

                // GetXFJParm takes its values from local settings, not from listpayconfig.
                GetXFJParm();

                #endregion

                #region 鑫鑫付终端号

                // The XXF device number is derived from the store system code, not from any stored
                // channel row.
                SetXXFdevice_no(POSId);

                #endregion

                #region 获取会员等级
                // Grades are loaded only when LFTConfig is an "LFT" row whose payStoreAuthToken is
                // exactly "1". The LFT case does not narrow that field, so it still holds the
                // stored text.
                if (APICommonData.LFTConfig != null && !string.IsNullOrEmpty(APICommonData.LFTConfig.payType) && APICommonData.LFTConfig.payType.Equals("LFT") && !string.IsNullOrEmpty(APICommonData.LFTConfig.payStoreAuthToken) && APICommonData.LFTConfig.payStoreAuthToken.Equals("1"))
                {
                    // Grades are fetched only while SysConfig holds none, so once a fetch has
                    // succeeded, later loads skip the network call.
                    if (SysConfig.GetInstance().G_GradeList == null || SysConfig.GetInstance().G_GradeList.Count == 0)
                    {
                        // Uses the Id of G_StoreInfo, not the storeId argument of this method.
                        ResultModel<CustReturnData> result = CustomerBLL.GetInstance().PosCustGrade(null, null,
                            SysConfig.GetInstance().G_StoreInfo.Id, 1000, 1, HttpOperate.GET, null);
                        // Success needs both the call's success flag and a code of "0". The data
                        // string is then parsed as a list of CustGradeMaster.
                        if (result.IsSuccess && result.Data.code.Equals("0"))
                        {
                            JsonFile<List<CustGradeMaster>> jsonGrade = new JsonFile<List<CustGradeMaster>>();
                            SysConfig.GetInstance().G_GradeList = jsonGrade.GetInstanceByStr(result.Data.data);
                        }
                    }
                }

                #endregion



            }
            catch (Exception ex)
            {
                // ex.ToString() keeps the stack trace in the log. Nothing is rethrown, so this log
                // line is the only trace of a failed load.
                Log.SaveLogOnlinePay(string.Format("获取支付参数报错,错误描述:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 好哒支付
        /// </summary>
        /// <param name="isZFBPYP">ZFBPYP使用</param>
        public static void GetHDPay(bool isZFBPYP)
        {
            // Reads listpayconfig, so before any load it finds nothing. With isZFBPYP, the token,
            // a "till:value" list, is narrowed with SysConfig.POSId and the id is logged. Without
            // it, the token is left as stored.
            APICommonData.HDConfig = getPayConfig(listpayconfig, SysConfig.HDPayCode);
            if (APICommonData.HDConfig != null)
            {
                string strId = APICommonData.HDConfig.id;
                if (isZFBPYP)
                {
                    string terminalId;
                    GetFYTerminalId(SysConfig.POSId, APICommonData.HDConfig.payStoreAuthToken, out terminalId);
                    APICommonData.HDConfig.payStoreAuthToken = terminalId;
                    Log.SaveLogOnlinePay(string.Format("获取好哒支付配置信息,信息ID:[{0}]", strId));
                }
                // OpenN7ZFBPYP is set on every call that finds a row. It is true exactly when
                // payStoreAuthToken has non-whitespace text after any narrowing, so a till missing
                // from the list turns it off.
                APICommonData.GetInstance().OpenN7ZFBPYP = !string.IsNullOrWhiteSpace(APICommonData.HDConfig.payStoreAuthToken) ? true : false;
            }
        }
        /// <summary>
        /// 取单个支付配置
        /// </summary>
        /// <param name="lstPayconfig"></param>
        /// <param name="strPayCode"></param>
        /// <returns></returns>
        public static wp_store_payconfigMaster getPayConfig(List<wp_store_payconfigMaster> lstPayconfig, string strPayCode)
        {
            // Returns the first row whose payType equals the code and whose status is exactly "1",
            // or null when there is none. The list must not be null, since FirstOrDefault throws
            // on a null source. The object returned is the list's own element, not a copy.
            wp_store_payconfigMaster lspayconfig = lstPayconfig.FirstOrDefault(p => p.payType == strPayCode && p.status == "1");
            if (lspayconfig != null)
                return lspayconfig;
            return null;
        }

        /// <summary>
        /// wap端支付
        /// </summary>
        /// <param name="lstPayConfig"></param>
        public static void SetABFPayMent(List<wp_store_payconfigMaster> lstPayConfig)
        {
            // Only an active ABF row with a channel name in remark3 is routed. Both save methods
            // set an ABF row's remark3 from factPayChannel.
            wp_store_payconfigMaster lspayconfig = getPayConfig(lstPayConfig, SysConfig.ABFPayCode);
            if (lspayconfig != null && !string.IsNullOrEmpty(lspayconfig.remark3))
            {
                // ABFPayChannel is set before routing, so it keeps the channel name even when
                // getABFPayMent has no case for it.
                APICommonData.GetInstance().ABFPayChannel = lspayconfig.remark3;
                getABFPayMent(lspayconfig, APICommonData.GetInstance().ABFPayChannel);
            }
        }

        /// <summary>
        /// 爱宝付配置
        /// </summary>
        /// <param name="wp_Store_Payconfig"></param>
        /// <param name="strABFPayChannel"></param>
        public static void getABFPayMent(wp_store_payconfigMaster wp_Store_Payconfig, string strABFPayChannel)
        {
            // The channel name decides which APICommonData slot receives the ABF row itself, so
            // that channel's code then runs with ABF's keys. A name with no case leaves every slot
            // untouched. Each case mirrors the matching case in PayParmerConfigurationExtendNew's
            // switch.
            switch (strABFPayChannel)
            {
                case "YS":
                    APICommonData.YSConfig = wp_Store_Payconfig;
                    string strWXFaceAppid;
                    string strWXFaceSubmch_id;
                    // As in the YS switch case, remark7 is parsed into the instance face-pay
                    // fields, and the ABF row's remark7 comes from wxFaceAppid like any other
                    // row's.
                    GetLSWXFaceValue(APICommonData.YSConfig.remark7, out strWXFaceAppid,
                        out strWXFaceSubmch_id);
                    APICommonData.GetInstance().YSWXFaceAppid = strWXFaceAppid;
                    APICommonData.GetInstance().YSWXFaceSubMchId = strWXFaceSubmch_id;
                    Log.SaveLogOnlinePay(string.Format("获取爱宝付支付配置信息,信息ID:[{0}],支付通道:{1}", APICommonData.YSConfig.id, APICommonData.GetInstance().ABFPayChannel));
                    break;
                case "LS":
                    APICommonData.LSConfig = wp_Store_Payconfig;
                    string strWXFaceAppid_Ls;
                    string strWXFaceSubmch_id_Ls;
                    // As in the LS switch case, the W-tagged pair from payStoreAuthToken
                    // overwrites appid and payStoreNo of the ABF row, which is now also LSConfig.
                    GetLSWXFaceValue(APICommonData.LSConfig.payStoreAuthToken, out strWXFaceAppid_Ls, out strWXFaceSubmch_id_Ls);
                    APICommonData.LSConfig.appid = strWXFaceAppid_Ls;
                    APICommonData.LSConfig.payStoreNo = strWXFaceSubmch_id_Ls;
                    string strId = APICommonData.LSConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取爱宝付支付配置信息,信息ID:[{0}],支付通道:{1},微信刷脸公众号:{2}", strId, APICommonData.GetInstance().ABFPayChannel, strWXFaceAppid_Ls));
                    break;
                case "HKMQ":
                    APICommonData.HKMQConfig = wp_Store_Payconfig;
                    string _id = APICommonData.HKMQConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取爱宝付支付配置信息,信息ID:[{0}],支付通道:{1}", _id, APICommonData.GetInstance().ABFPayChannel));
                    break;
                case "FY":
                    APICommonData.FYConfig = wp_Store_Payconfig;
                    string terminalIdFy;
                    // FY narrowing here uses SysConfig.POSId because this method receives no till
                    // argument.
                    GetFYTerminalId(SysConfig.POSId, APICommonData.FYConfig.signKey, out terminalIdFy);
                    APICommonData.FYConfig.signKey = terminalIdFy;
                    string strId__ = APICommonData.FYConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取爱宝付支付配置信息,信息ID:[{0}],终端号:{1},支付通道:{2}", strId__, terminalIdFy, APICommonData.GetInstance().ABFPayChannel));
                    break;
                case "HFTX"://汇付天下支付
                    // HFTX only assigns and logs; nothing is derived.
                    APICommonData.GetInstance().HFTXConfig = wp_Store_Payconfig;
                    string strId_Common = APICommonData.GetInstance().HFTXConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取爱宝付支付配置信息,信息ID:[{0}],支付通道:{1}", strId_Common, APICommonData.GetInstance().ABFPayChannel));
                    break;
                case "HD":
                    APICommonData.HDConfig = wp_Store_Payconfig;
                    string strId_HD = APICommonData.HDConfig.id;
                    string store_id;
                    // Repeats GetHDPay's work on the ABF row: the token is narrowed, then
                    // OpenN7ZFBPYP is set from whether the token is blank.
                    GetFYTerminalId(SysConfig.POSId, APICommonData.HDConfig.payStoreAuthToken, out store_id);
                    APICommonData.HDConfig.payStoreAuthToken = store_id;
                    APICommonData.GetInstance().OpenN7ZFBPYP = !string.IsNullOrWhiteSpace(APICommonData.HDConfig.payStoreAuthToken) ? true : false;
                    Log.SaveLogOnlinePay(string.Format("获取爱宝付支付配置信息,信息ID:[{0}],支付通道:{1}", strId_HD, APICommonData.GetInstance().ABFPayChannel)); break;
            }
        }

        /// <summary>
        /// 获取和融通支付密钥
        /// </summary>
        /// <param name="posId">POS号</param>
        public static void GetHRTPayKey(string posId)
        {

            // A session key is built only when the HRT payment is enabled. Otherwise the method
            // returns with the HRT statics unchanged.
            string session_key = string.Empty;
            // Without a payment list it cannot tell whether HRT is enabled, so nothing is
            // attempted.
            if (SysConfig.GetInstance().G_LstPayment == null)
                return;
            // Entries with a null PayCode are skipped rather than throwing inside Equals.
            PaymentMaster lspayment = SysConfig.GetInstance().G_LstPayment.FirstOrDefault(p => p.PayCode != null && p.PayCode.Equals(SysConfig.HRTPayCode));
            // Disabled is compared to "0" ignoring case. The store system code must be present
            // because it forms the session key.
            if (lspayment != null && string.Compare(lspayment.Disabled, "0", true) == 0
                && SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.StoreSysCode != null &&
                !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // The key is the store system code followed by the till id, trimmed: "S001" and
                // "02" give "S00102". The same value becomes HRTdevice_no.
                session_key = (SysConfig.GetInstance().G_StoreInfo.StoreSysCode + posId).Trim();
                ReturnHRTKeyMaster hrGetkey = HRTPayBLL.HRTGetkey(session_key);
                // Only a status equal to HRTCode.HRTCode0, ignoring case, publishes the key,
                // device number and mid. Any other response leaves earlier values in place and
                // writes no log.
                if (hrGetkey != null && string.Compare(hrGetkey.status, HRTCode.HRTCode0, true) == 0)
                {
                    APICommonData.HRTsignKey = hrGetkey.key;
                    APICommonData.HRTdevice_no = session_key.Trim();
                    APICommonData.HRTmid = hrGetkey.mid;
                    Log.SaveLogOnlinePay(string.Format("获取和融通(立码富)支付密钥成功,设备ID：{0}", APICommonData.HRTdevice_no));
                }
            }
        }
        /// <summary>
        /// 消费获取消费机参数
        /// </summary>
        public static void GetXFJParm()
        {
            // Without the enabled payment list nothing is read, so G_ParmConfig keeps its
            // consumption-machine values.
            if (SysConfig.GetInstance().G_LstPayment == null)
                return;
            PaymentMaster lspayment = SysConfig.GetInstance().G_LstPayment.FirstOrDefault(p => p.PayCode != null && p.PayCode.Equals(SysConfig.XFJPayCode));

            // The settings path is created and the settings read only when the XFJ payment is
            // enabled.
            if (lspayment != null && string.Compare(lspayment.Disabled, "0", true) == 0)
            {
                // Runs before GetXFJSettingModel, the same order GetXFJNew uses.
                ParamDAL.CreateXFJPath();
                ParmMaster XFJSettingModel = ParamBLL.GetInstance().GetXFJSettingModel();
                // Settings count only when XFJName is non-empty. Each field then overwrites
                // G_ParmConfig only if it has text, so blank fields keep what G_ParmConfig already
                // held.
                if (XFJSettingModel != null && XFJSettingModel.XFJName != null && !string.IsNullOrEmpty(XFJSettingModel.XFJName))
                {
                    if (XFJSettingModel.XFJPort != null && !string.IsNullOrEmpty(XFJSettingModel.XFJPort))
                    {
                        APICommonData.G_ParmConfig.XFJPort = XFJSettingModel.XFJPort;
                    }
                    if (XFJSettingModel.XFJBaudRate != null && !string.IsNullOrEmpty(XFJSettingModel.XFJBaudRate))
                    {
                        APICommonData.G_ParmConfig.XFJBaudRate = XFJSettingModel.XFJBaudRate;
                    }
                    if (XFJSettingModel.XFJName != null && !string.IsNullOrEmpty(XFJSettingModel.XFJName))
                    {
                        APICommonData.G_ParmConfig.XFJName = XFJSettingModel.XFJName;
                    }
                    if (XFJSettingModel.XFJPostMethod != null && !string.IsNullOrEmpty(XFJSettingModel.XFJPostMethod))
                    {
                        APICommonData.G_ParmConfig.XFJPostMethod = XFJSettingModel.XFJPostMethod;
                    }
                    // The log shows the values read from settings, which can differ from
                    // G_ParmConfig when a field was blank.
                    Log.SaveLogOnlinePay(string.Format("获取消费机配置信息,端口:[{0}],波特率:[{1}]", XFJSettingModel.XFJPort, XFJSettingModel.XFJBaudRate));
                }
            }
        }

        /// <summary>
        /// Sets the face-recognition keys. A stored CustFace row is preferred. Only when none
        /// exists and FaceRecognition in the INI data is "1" is the server asked, and its answer is
        /// also passed to addCustFace to be stored as a CustFace row. The Trim calls expect every
        /// field they touch to be non-null, and nothing here catches errors.
        /// </summary>
        public static void SetCustFace()
        {
            //人脸识别配置
            string strStoreId = SysConfig.GetInstance().G_StoreConfig.StoreId;
            // The query is by payType "CustFace", the type addCustFace writes and the DELETE
            // statements in the save methods leave in place.
            List<wp_store_payconfigMaster> custFaceModel = wp_store_payconfigBLL.GetInstance().GetCustFaceModel("CustFace");
            // When several rows come back, only the first is used.
            wp_store_payconfigMaster lspayment = custFaceModel != null && custFaceModel.Count > 0 ? custFaceModel[0] : null;
            string strId = string.Empty;
            if (lspayment != null)
            {
                strId = lspayment.id;
                // In stored rows, payStoreAuthToken maps to the secret id, signKey to the secret
                // key, remark1 to the add-group id and remark2 to the query-group id. addCustFace
                // writes server data back in the same layout.
                APICommonData.FaceSecretId = lspayment.payStoreAuthToken.Trim();
                APICommonData.FaceSecretKey = lspayment.signKey.Trim();
                APICommonData.FaceAddGroupId = lspayment.remark1.Trim();
                APICommonData.FaceQueryGroupId = lspayment.remark2.Trim();
                Log.SaveLogCustFace(string.Format("获取会员人脸识别配置信息,信息ID:[{0}]", strId));
            }
            else
            {
                //remark1:添加人脸所在库ID remark2:查询人脸所在库ID
                if (string.Compare(SysConfig.GetInstance().SysINIData.FaceRecognition, "1", true) == 0)
                {
                    // The fallback needs FaceRecognition equal to "1", compared ignoring case.
                    // Otherwise the face fields keep their previous values.
                    ResultModel<ResultComDataBinDing> result = CustomerBLL.GetInstance().GetCustFace(strStoreId);
                    if (result.IsSuccess && result.Data.code.Equals("0"))
                    {
                        Log.SaveLogCustFace(string.Format("重新调用接口获取会员人脸识别配置信息,{0}", result.Data.data));
                        JsonFile<custFaceMaster> jsonCustFace = new JsonFile<custFaceMaster>();
                        // The response data is a JSON string, parsed into custFaceMaster.
                        custFaceMaster custFace = jsonCustFace.GetInstanceByStr(result.Data.data);
                        if (custFace != null)
                        {
                            strId = custFace.id;
                            APICommonData.FaceSecretId = custFace.signId.Trim();
                            APICommonData.FaceSecretKey = custFace.signKey.Trim();
                            // addDbCode and qryDbCode are copied untrimmed, unlike the id and key
                            // above.
                            APICommonData.FaceAddGroupId = custFace.addDbCode;
                            APICommonData.FaceQueryGroupId = custFace.qryDbCode;
                            Log.SaveLogCustFace(string.Format("获取会员人脸识别配置信息,信息ID:[{0}]", strId));
                            // The store id passed on is G_StoreConfig.StoreId, read at the top of
                            // this method.
                            addCustFace(custFace, strStoreId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one server face configuration as a CustFace row in the payconfigExtend table. Any
        /// exception, whether from building the command or from running it, is swallowed, so
        /// callers never see a failed save.
        /// </summary>
        public static void addCustFace(custFaceMaster custFace, string strStoreId)
        {
            try
            {
                List<DBSQLCommand> lstSQLCommand = new List<DBSQLCommand>();
                wp_store_payconfigExtendDAL da = new wp_store_payconfigExtendDAL();
                wp_store_payconfigExtendMaster lspayment = new wp_store_payconfigExtendMaster();
                lspayment.id = custFace.id;
                lspayment.storeId = strStoreId;
                // The fixed payType "CustFace" is what the DELETE in OpenPayNew and
                // OpenThirdPayExtend excludes, so this row survives a payment configuration
                // refresh.
                lspayment.payType = "CustFace";
                lspayment.payStoreAuthToken = custFace.signId;
                // signType is fixed to "MD5" and signKey is trimmed, while signId is stored as
                // received.
                lspayment.signType = "MD5";
                lspayment.signKey = custFace.signKey.Trim();
                lspayment.status = custFace.status;
                lspayment.remark1 = custFace.addDbCode;
                lspayment.remark2 = custFace.qryDbCode;
                // Addwp turns the model into a command, so the list holds just that one command.
                lstSQLCommand.Add(da.Addwp(lspayment));
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLCommand);
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLCommand);
            }
            catch
            { }
        }

        /// <summary>
        /// 设置随行付配置
        /// </summary>
        public static void SetSXF(string PosID)
        {
            // Returns at once if the list is null. An empty list clears SXFNewConfig below,
            // because FindAll is skipped and the result is null.
            if (listpayconfig == null)
                return;
            // Any failure, such as a too-short entry in signKey, is swallowed and leaves whatever
            // was assigned before it.
            try
            {
                // Rows are matched on SysConfig.RSAPayCode without the status test getPayConfig
                // uses, and only the first match is used.
                List<wp_store_payconfigMaster> lstWp_store_payconfigMaster = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.FindAll(p => p.payType == SysConfig.RSAPayCode) : null;
                if (lstWp_store_payconfigMaster != null && lstWp_store_payconfigMaster.Count > 0)
                {
                    APICommonData.SXFNewConfig = lstWp_store_payconfigMaster[0];
                    // An appid equal, ignoring case, to the first constant is replaced with the
                    // second. Any other appid, null included, passes through. The same rule is
                    // applied again for DrasariaSxfOrgid below and in SetSXFZong.
                    APICommonData.SXFNewConfig.appid = string.Compare(lstWp_store_payconfigMaster[0].appid, "SXF_LEGACY_ORGID_PLACEHOLDER", true) == 0 ? "SXF_ORGID_PLACEHOLDER" : lstWp_store_payconfigMaster[0].appid;
                    string strId = lstWp_store_payconfigMaster[0].id;
                    string deviceNo;
                    // signKey holds the device list. SXFdeviceNo picks this till's device number,
                    // or the part after ":" when there is a single entry.
                    SXFdeviceNo(PosID, lstWp_store_payconfigMaster[0].signKey, out deviceNo);
                    APICommonData.deviceNo = deviceNo;
                    // SXFConfig is rebuilt from a new object on each call, so it never carries
                    // values from an earlier row. payStoreNo, the mapped appid, remark2 and
                    // remark1 fill its four fields in that order.
                    APICommonData.SXFConfig = new SXFConfigMaster();
                    APICommonData.SXFConfig.DrasariaSxfMno = lstWp_store_payconfigMaster[0].payStoreNo;
                    APICommonData.SXFConfig.DrasariaSxfOrgid = string.Compare(lstWp_store_payconfigMaster[0].appid, "SXF_LEGACY_ORGID_PLACEHOLDER", true) == 0 ? "SXF_ORGID_PLACEHOLDER" : lstWp_store_payconfigMaster[0].appid;
                    APICommonData.SXFConfig.DrasariaSxfPrikey = lstWp_store_payconfigMaster[0].remark2;
                    APICommonData.SXFConfig.SxfPublicKey = lstWp_store_payconfigMaster[0].remark1;
                    Log.SaveLogOnlinePay(string.Format("获取随行付支付配置信息,信息ID:[{0}]", strId));
                }
                else
                {
                    // Only SXFNewConfig is cleared; SXFConfig and deviceNo from any earlier load
                    // stay in place.
                    APICommonData.SXFNewConfig = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 开通三方支付(法拉利模式)
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static bool OpenThirdPay(string storeId)
        {
            // Forwards to OpenThirdPayExtend and returns its result, which is true only when the
            // downloaded rows were committed.
            return OpenThirdPayExtend(storeId);
        }

        /// <summary>
        /// 祥付获取银行代码
        /// </summary>
        public static void SetXH()
        {
            PaymentMaster lsPaymentMaster = new PaymentMaster();
            // The XH setup runs only when GetModeXAPayCode finds an entry and the store system
            // code is non-empty.
            lsPaymentMaster = PaymentBLL.GetInstance().GetModeXAPayCode();
            if (lsPaymentMaster != null && SysConfig.GetInstance().G_StoreInfo!=null && SysConfig.GetInstance().G_StoreInfo.StoreSysCode != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // XHPayCode is recorded before any network call, so it is set even when the
                // download or the login fails.
                APICommonData.XHPayCode = lsPaymentMaster.PayCode;
                // A return_code of "00", ignoring case, counts as success. The merchant number is
                // trimmed before it is stored.
                ReturnMaster rsMaster = XAPayBLL.ParameterDownload(SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                if (rsMaster != null && string.Compare(rsMaster.return_code, "00", true) == 0)
                {
                    APICommonData.XHmerch_no = rsMaster.merch_no.Trim();
                    // Longin receives the logged-in staff code twice, once for each argument, so
                    // G_LoginStaff must be set before this runs.
                    ReturnMaster rsLogin = XAPayBLL.Longin(SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim(),
                        SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim());
                    if (rsLogin != null && string.Compare(rsLogin.return_code, "00", true) == 0)
                    {
                        // Only a successful login replaces XHtoken; a failed one leaves any
                        // earlier token.
                        APICommonData.XHtoken = rsLogin.token.Trim();
                    }
                    else
                        return;
                }
                else
                {
                    // A failed first download is retried once, straight away, with the same store
                    // code and followed by the same login. A second failure ends the method
                    // silently.
                    ReturnMaster rsMaster1 = XAPayBLL.ParameterDownload(SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                    if (rsMaster1 != null && string.Compare(rsMaster1.return_code, "00", true) == 0)
                    {
                        APICommonData.XHmerch_no = rsMaster1.merch_no.Trim();
                        ReturnMaster rsLogin = XAPayBLL.Longin(SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim(),
                            SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim());
                        if (rsLogin != null && string.Compare(rsLogin.return_code, "00", true) == 0)
                        {
                            APICommonData.XHtoken = rsLogin.token.Trim();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置商银卡通配置
        /// </summary>
        public static void SetSYKT()
        {
            // Only an active SYKT row is used. Without one, SYKTConfig becomes null and nothing is
            // started.
            APICommonData.SYKTConfig = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.Find(p => p.payType == SysConfig.SYKTPayCode && p.status == "1") : null;
            // With a row, CreateServe is called with the local IP and "4001" before the terminal
            // number is derived. The row's appid holds the per-till terminal list.
            if (APICommonData.SYKTConfig != null)
            {
                //启动本地服务
                SKYKTPayBLL.CreateServe(SysConfig.GetLocalIP(), "4001");
                string terNo;
                // The till id comes from SysConfig.POSId because this method takes no argument.
                SYKTterNo(SysConfig.POSId.ToString(), APICommonData.SYKTConfig.appid, out terNo);
                // appid is replaced by the picked terminal number; SYKTterNo describes what
                // happens with a single entry.
                APICommonData.SYKTConfig.appid = terNo;
            }
        }

        /// <summary>
        /// 初始化盒子.
        /// </summary>
        public static void SetNSBoxInit()
        {
            // FT_Init is called only when the NSBox payment exists and is enabled and the store
            // system code is set.
            PaymentMaster lspayment = PaymentBLL.GetInstance().GetModelPayCode(SysConfig.NSBoxPayCode);
            if (lspayment != null && string.Compare(lspayment.Disabled, "0", true) == 0
                && SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.StoreSysCode != null &&
                !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                try
                {
                    // The init result code is only logged; nothing here depends on its value.
                    int initRes = NSBoxPayBLL.FT_Init();
                    Log.SaveLogOnlinePay(string.Format("初始化盒子支付接口,初始化接口状态:{0}", initRes));
                }
                catch (Exception ex)
                {
                    // Errors, including any raised by FT_Init, go to the error log with their
                    // message only and do not reach the caller.
                    Log.SaveLogByError("云南农行支付盒子：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 截取商银卡通终端号
        /// </summary>
        /// <param name="POSid">"POS柜台"</param>
        /// <param name="strTerNo">终端号</param>
        /// <param name="terNo">结果</param>
        public static void SYKTterNo(string POSid, string strTerNo, out string terNo)
        {
            // terNo starts empty, so every exit, including the swallowed-exception path, leaves
            // the out parameter assigned.
            terNo = string.Empty;
            try
            {
                // Null or empty input gives no array and then an empty result.
                string[] MerchantStr = strTerNo != null && !string.IsNullOrEmpty(strTerNo) ? strTerNo.Split(',') : null;
                // The till lookup runs only when there are two or more comma entries. Each entry
                // is read as a two-character till id, one separator character, then the value:
                // "01:T100,02:T200" with POSid "02" gives "T200". When nothing matches, the result
                // stays empty.
                if (MerchantStr != null && MerchantStr.Count() >= 2)
                {
                    for (int i = 0; i < MerchantStr.Count(); i++)
                    {
                        // An entry shorter than two characters makes Substring throw. The catch
                        // then leaves terNo empty.
                        string Merchant_Mid = MerchantStr[i].Substring(0, 2);
                        if (Merchant_Mid != null && string.Compare(Merchant_Mid, POSid, true) == 0)
                        {
                            // Substring(3) skips the two-character till id and the single
                            // separator character, whatever that character is.
                            terNo = MerchantStr[i].Substring(3);
                            break;
                        }
                    }
                }
                else
                {
                    // A single entry is returned whole, with no till prefix removed: "01:T100" on
                    // its own stays "01:T100".
                    terNo = MerchantStr != null ? MerchantStr[0] : string.Empty;
                }
            }

            catch
            {
            }
        }
        /// <summary>
        /// 截取设备号
        /// </summary>
        /// <param name="POSid">"POS柜台"</param>
        /// <param name="strdeviceNo">终端号</param>
        /// <param name="deviceNo">结果</param>
        public static void SXFdeviceNo(string POSid, string strdeviceNo, out string deviceNo)
        {
            // deviceNo starts empty, so the swallowed-exception path still returns an assigned
            // value.
            deviceNo = string.Empty;
            try
            {
                // Uses the same two-or-more-entries rule as SYKTterNo: "01:D1,02:D2" with POSid
                // "01" gives "D1".
                string[] MerchantStr = strdeviceNo != null && !string.IsNullOrEmpty(strdeviceNo) ? strdeviceNo.Split(',') : null;
                if (MerchantStr != null && MerchantStr.Count() >= 2)
                {
                    for (int i = 0; i < MerchantStr.Count(); i++)
                    {
                        string Merchant_Mid = MerchantStr[i].Substring(0, 2);
                        if (Merchant_Mid != null && string.Compare(Merchant_Mid, POSid, true) == 0)
                        {
                            deviceNo = MerchantStr[i].Substring(3);
                            break;
                        }
                    }
                }
                else
                {
                    // With one entry, the value is split on ":" and the part after it is kept.
                    // "01:D1" and "D1" both give "D1" whatever the till, and "a:b:c" gives "b".
                    deviceNo = MerchantStr != null ? MerchantStr[0] : string.Empty;
                    if (deviceNo != "" && !string.IsNullOrEmpty(deviceNo))
                    {
                        string[] deviceNoParts = deviceNo.Split(':');
                        if (deviceNoParts.Count() > 1)
                        {
                            deviceNo = deviceNoParts[1];
                        }
                        else
                        {
                            deviceNo = deviceNoParts[0];
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 新陕西信合 登录
        /// </summary>
        public static void SetXXHLogin()
        {

            // Everything, including JSON parsing and the staff fields, runs under a catch that
            // swallows errors, so a failed sign-in leaves only the log lines written before it.
            try
            {
                // The XXH row is found without a status test, so an inactive row still triggers
                // the sign-in.
                APICommonData.XXHConfig = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.Find(p => p.payType == SysConfig.XXHPayCode) : null;
                if (APICommonData.XXHConfig != null)
                {
                    string strId = APICommonData.XXHConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取新陕西信合支付配置信息,信息ID:[{0}]", strId));
                    // The first sign-in uses the logged-in staff code and password, both trimmed,
                    // so G_LoginStaff and its password must be non-null.
                    string strJson = XAPayNewBLLL.XXALongin(SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim(), SysConfig.GetInstance().G_LoginStaff.Password.Trim());
                    // A null or empty reply skips all handling; only a reply with content is
                    // parsed.
                    if (strJson != null && strJson != "")
                    {
                        JToken jsonStr = YHFPayHelper.ReadJSON(strJson);
                        string code = YHFPayHelper.JSON_SeleteNode(jsonStr, "code");
                        string data = YHFPayHelper.JSON_SeleteNode(jsonStr, "data");
                        // A code equal to XACode.XAPay200, ignoring case, means success, and
                        // userId is read from the same JSON. Otherwise the "data" node names the
                        // failure, and two kinds of failure each get one repair step followed by a
                        // second sign-in.
                        if (code != null && string.Compare(code, DrasaRia.Pay.XABLL.XACode.XAPay200, true) == 0)
                        {
                            APICommonData.XXHuserid = YHFPayHelper.JSON_SeleteNode(jsonStr, "userId");
                            Log.SaveLogOnlinePay(string.Format("调新陕西信合签到接口签到成功"));
                        }
                        else
                        {
                            //operatorNoFailure  user info not exist
                            //passwordFailure user password not match
                            if (data != null && string.Compare(data, XACode.XAPayoperatorNoFailure, true) == 0)
                            {
                                //调用注册用户接口
                                ReturnCreateUserMaster returnCreate =
                                    XAPayNewBLLL.XXAcreateUser(SysConfig.GetInstance().G_LoginStaff);
                                // For XACode.XAPayoperatorNoFailure the staff member is first
                                // created on the server. Only a create reply of XAPay200 leads to
                                // the second sign-in.
                                if (returnCreate != null && string.Compare(returnCreate.code, XACode.XAPay200, true) == 0)
                                {
                                    //调用登陆接口
                                    JToken jsonStr1 =
                                        YHFPayHelper.ReadJSON(
                                            XAPayNewBLLL.XXALongin(SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim(),
                                                SysConfig.GetInstance().G_LoginStaff.Password.Trim()));
                                    // The retry reads only the code and userId. If it fails,
                                    // nothing further is tried, so each call makes at most one
                                    // retry.
                                    string code1 = YHFPayHelper.JSON_SeleteNode(jsonStr1, "code");
                                    if (code1 != null && string.Compare(code1, DrasaRia.Pay.XABLL.XACode.XAPay200, true) == 0)
                                    {
                                        APICommonData.XXHuserid = YHFPayHelper.JSON_SeleteNode(jsonStr1, "userId");
                                        Log.SaveLogOnlinePay(string.Format("调新陕西信合签到接口签到成功"));
                                    }
                                }
                            }
                            else if (data != null && string.Compare(data, XACode.XAPaypasswordFailure, true) == 0)
                            {
                                //调用更新用户密码接口
                                ReturnCreateUserMaster returnCreate =
                                    XAPayNewBLLL.XXAupdateUser(SysConfig.GetInstance().G_LoginStaff);
                                // For XACode.XAPaypasswordFailure the staff record is updated
                                // instead, followed by the same single sign-in retry. Any other
                                // failure value ends without a retry.
                                if (returnCreate != null && string.Compare(returnCreate.code, XACode.XAPay200, true) == 0)
                                {
                                    //调用登陆接口
                                    JToken jsonStr1 =
                                        YHFPayHelper.ReadJSON(
                                            XAPayNewBLLL.XXALongin(SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim(),
                                                SysConfig.GetInstance().G_LoginStaff.Password.Trim()));
                                    string code1 = YHFPayHelper.JSON_SeleteNode(jsonStr1, "code");
                                    if (code1 != null && string.Compare(code1, XACode.XAPay200, true) == 0)
                                    {
                                        APICommonData.XXHuserid = YHFPayHelper.JSON_SeleteNode(jsonStr1, "userId");
                                        Log.SaveLogOnlinePay(string.Format("调新陕西信合签到接口签到成功"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 农商银行签到
        /// </summary>
        public static void SetNSSgin()
        {
            try
            {
                // Only an active NS row starts the sign-in. Without one, NSConfig becomes null and
                // nothing else changes.
                APICommonData.NSConfig = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.Find(p => p.payType == SysConfig.NSPayCode && p.status == "1") : null;
                if (APICommonData.NSConfig != null)
                {
                    string terminalNo;
                    // remark1 holds the per-till terminal list. When remark1 is empty,
                    // GetGetNSterminalNo falls back to the NSterno value in the POS section of the
                    // INI file.
                    GetGetNSterminalNo(SysConfig.POSId, APICommonData.NSConfig.remark1, out terminalNo);
                    APICommonData.NSterminalNo = terminalNo;
                    string strID = APICommonData.NSConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取农商银行支付配置信息,信息ID:[{0}],支付终端号:[{1}]", strID,
                        APICommonData.NSterminalNo));
                    // Sign-in needs a terminal number. An empty one, for example a till missing
                    // from the list, skips it.
                    if (APICommonData.NSterminalNo != null && !string.IsNullOrEmpty(APICommonData.NSterminalNo))
                    {
                        // NSConfig and NSterminalNo are both assigned before NSsignIn, which takes
                        // no arguments, is called.
                        ReturnNSMaster RsMaster = NSPayBLL.NSsignIn();
                        if (RsMaster != null && string.Compare(RsMaster.resultCode, NSCode.NSresult00, true) == 0)
                        {
                            // A result code equal to NSCode.NSresult00, ignoring case, stores the
                            // returned batch number in NSbathNo.
                            APICommonData.NSbathNo = RsMaster.batchNo;
                            Log.SaveLogOnlinePay(string.Format("调农商银行签到接口签到成功"));
                        }
                        else
                        {
                            string resultCode = (RsMaster != null) ? RsMaster.resultCode : string.Empty;
                            string strMesg = (RsMaster != null) ? RsMaster.resultMessage : string.Empty;
                            Log.SaveLogOnlinePay(string.Format("调农商银行签到接口签到失败,错误码:{0},错误描述:{1}", resultCode, strMesg));
                            // A failure increments the shared count before testing it. The first
                            // failure (count 1) waits one second and calls SetNSSgin again; any
                            // later failure, even on a later call, does not retry.
                            count++;
                            if (count <= 1)
                            {
                                // The wait blocks the calling thread. When called from otherFun,
                                // that is the background thread, so the main load is not held up.
                                Thread.Sleep(1 * 1000);
                                SetNSSgin();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 鑫鑫付获取机器ID
        /// </summary>
        public static void SetXXFdevice_no(string POSId)
        {
            // Any error is swallowed, so this step cannot stop the load that calls it.
            try
            {
                if (SysConfig.GetInstance().G_LstPayment == null)
                    return;
                PaymentMaster lspayment = SysConfig.GetInstance().G_LstPayment.FirstOrDefault(p => p.PayCode != null && p.PayCode.Equals(SysConfig.XXFPayCode));
                // Needs the XXF payment enabled and a store system code. The device number is then
                // the store system code plus the till id, trimmed, the same form as the HRT key.
                if (lspayment != null && string.Compare(lspayment.Disabled, "0", true) == 0 && SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.StoreSysCode != null &&
                    !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    APICommonData.XXF_Deviceno = (SysConfig.GetInstance().G_StoreInfo.StoreSysCode + POSId).Trim();
                    Log.SaveLogOnlinePay(string.Format("获取鑫新付机器号:[{0}]", APICommonData.XXF_Deviceno));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 多商家号时获取
        /// </summary>
        /// <param name="POSId">柜台号</param>
        /// <param name="strmerchNo">"柜台号":"商家号"</param>
        /// <returns></returns>
        public static string Setmerchant(string POSId, string strmerchNo)
        {
            // Null or empty input returns an empty string.
            string strMechNo = string.Empty;
            if (strmerchNo != null && !string.IsNullOrEmpty(strmerchNo))
            {
                //判断柜台与商家号权限
                if (string.Compare(strmerchNo.Substring(0, 2), "M=", true) == 0)
                {
                    // After the "M=" prefix, checked ignoring case, the rest is split on commas.
                    // The till lookup needs at least two entries, so "M=01:1001" alone gives an
                    // empty result. Input shorter than two characters makes Substring throw, and
                    // since there is no catch here, the exception reaches the caller.
                    string[] MerchantStr = strmerchNo.Substring(2).Split(',');
                    if (MerchantStr != null && MerchantStr.Count() >= 2)
                    {
                        for (int i = 0; i < MerchantStr.Count(); i++)
                        {
                            // Each entry is two characters of till id, one separator, then the
                            // merchant number; till matching ignores case.
                            string Merchant_Mid = MerchantStr[i].Substring(0, 2);
                            if (Merchant_Mid != null && string.Compare(Merchant_Mid, POSId, true) == 0)
                            {
                                // The first matching entry wins, and later entries for the same
                                // till are ignored.
                                strMechNo = MerchantStr[i].Substring(3);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without the prefix, the whole value is the merchant number for every till.
                    strMechNo = strmerchNo;
                }
            }

            return strMechNo;
        }

        /// <summary>
        /// 截取收钱吧门店ID及银商门店ID
        /// </summary>
        /// <param name="strStoreId">门店id</param>
        /// <param name="strZstore_id">支付宝店铺ID</param>
        /// <param name="strWstore_id">微信店铺Id</param>
        public static void getSQstore_id(string strStoreId, out string strZstore_id, out string strWstore_id)
        {
            // Both results start empty, so a letter missing from the input yields an empty id for
            // that letter.
            string str_Z_id = string.Empty;
            string str_W_id = string.Empty;
            // The Length test throws on null. Both save methods store an empty string rather than
            // null when the server sends no payStoreAuthToken.
            if (strStoreId.Length > 0)
            {
                string[] strShop = strStoreId.Split(',');
                // One entry or exactly two are handled; three or more leave both ids empty.
                // Letters are case-sensitive, so only "Z" and "W" count, and an entry without ":"
                // is ignored.
                if (strShop != null && strShop.Count() == 1)
                {
                    string[] _store_idStr = strShop[0].Split(':');
                    if (_store_idStr != null && _store_idStr.Count() > 1)
                    {
                        string strPayCode = _store_idStr[0].ToString();
                        string storeId = _store_idStr[1].ToString();
                        switch (strPayCode)
                        {
                            case "Z":
                                str_Z_id = storeId;
                                break;
                            case "W":
                                str_W_id = storeId;
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (strShop != null && strShop.Count() == 2)
                {
                    // With two entries, a repeated letter lets the later entry win: "Z:1,Z:2"
                    // gives Zstore_id "2".
                    foreach (string st in strShop)
                    {
                        string[] _store_idStr = st.Split(':');
                        if (_store_idStr != null && _store_idStr.Count() > 1)
                        {
                            string strPayCode = _store_idStr[0].ToString();
                            string storeId = _store_idStr[1].ToString();
                            switch (strPayCode)
                            {
                                case "Z":
                                    str_Z_id = storeId;
                                    break;
                                case "W":
                                    str_W_id = storeId;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            strZstore_id = str_Z_id;
            strWstore_id = str_W_id;
        }

        /// <summary>
        /// 判断是多微信门店
        /// </summary>
        /// <param name="strmerchNo">商家号参数</param>
        /// <returns></returns>
        public static string[] Getmerchant(string strmerchNo)
        {
            // Splits on commas only. Null or empty input gives null, which every picker treats as
            // having no list. Split never returns an empty array, so a non-null result has at
            // least one entry.
            try
            {
                string[] ArryStr = null;
                if (strmerchNo != "" && !string.IsNullOrEmpty(strmerchNo))
                {
                    ArryStr = strmerchNo.Split(',');
                }
                return ArryStr;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 截取柜台号及收银员号(付呗)
        /// </summary>
        /// <param name="postId"></param>
        /// <param name="strmerchNo">门店号与收银员号</param>
        /// <param name="objstore_id">门店号</param>
        /// <param name="objcashier_id">收银员号</param>
        public static void GetFBValue(string postId, string strmerchNo, out string objstore_id, out string objcashier_id)
        {
            // Both outputs start empty and are assigned on the normal path and in the catch, so
            // callers get strings on every path.
            string store_id = string.Empty;
            string cashier_id = string.Empty;
            try
            {
                // Entries are comma-separated, and each is split on ":". A bare entry sets the
                // store id for every till and stops the scan, even if a later entry names this
                // till.
                string[] ArryStr = Getmerchant(strmerchNo);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            store_id = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(postId) : false)
                        {
                            // Contains checks every part of the entry, not just the first, so a
                            // store or cashier id equal to the till id also matches. The matching
                            // entry's part 1 becomes the store id.
                            store_id = merchantParts[1];
                            // The cashier id is the third part when there is one, otherwise empty:
                            // "02:S2:C2" gives "C2" and "02:S2" gives "".
                            cashier_id = merchantParts.Count() >= 3 ? merchantParts[2] : string.Empty;
                            break;
                        }
                    }
                }
                objstore_id = store_id;
                objcashier_id = cashier_id;
            }
            catch
            {
                objstore_id = store_id;
                objcashier_id = cashier_id;
            }
        }


        /// <summary>
        /// 截取柜台号(卡购钱包)
        /// </summary>
        /// <param name="postId"></param>
        /// <param name="strmerchNo">柜台号:内部终端号</param>
        /// <param name="isGet"></param>
        /// <param name="objterminalID">内部终端号</param>
        /// <param name="objsession_key">会话加密密钥</param>
        public static void GetKey(string postId, string strmerchNo, bool isGet, out string objterminalID, out string objsession_key)
        {
            // Parsing follows GetFYTerminalId: a bare entry applies to every till; otherwise the
            // entry containing postId supplies part 1 as the terminal id.
            string terminalID = string.Empty;
            string session_key = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strmerchNo);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            terminalID = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(postId) : false)
                        {
                            terminalID = merchantParts[1];
                            break;
                        }
                    }
                }
                // With isGet and a terminal id, a fresh session key is requested. Without isGet, a
                // terminal id is enough to read the cached key. With no terminal id there is no
                // key at all.
                if (isGet && !string.IsNullOrEmpty(terminalID))
                {
                    // KGConfig.remark3 is set to the terminal id before GetKGkey is called.
                    // KGConfig must already be assigned, which the KG case ensures.
                    APICommonData.KGConfig.remark3 = terminalID;
                    // A responseCode of KGPayCode.KGCode00, ignoring case, means a key came back.
                    // Any other answer leaves session_key empty and the INI file unchanged.
                    ReturnKGKeyMaster rsKGKeyMaster = KGPayBLL.GetKGkey();
                    if (rsKGKeyMaster != null && string.Compare(rsKGKeyMaster.responseCode, KGPayCode.KGCode00, true) == 0)
                    {
                        string cryptogram = string.Empty;
                        if (rsKGKeyMaster.cryptogram != null && !string.IsNullOrEmpty(rsKGKeyMaster.cryptogram))
                        {
                            // GetDecodeKey decodes the cryptogram, the result is read as JSON, and
                            // its "data" node becomes the key. An empty cryptogram gives an empty
                            // key, which is still written.
                            cryptogram = YHFPayHelper.JSON_SeleteNode(YHFPayHelper.ReadJSON(KGPayBLL.GetDecodeKey(rsKGKeyMaster.cryptogram)), "data");
                        }

                        session_key = cryptogram;
                        // Caching under INIType.KGsession_key in the POS section lets a later load
                        // without isGet reuse the key.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.KGsession_key, cryptogram);
                    }
                }
                else if (!isGet && !string.IsNullOrEmpty(terminalID))
                {
                    // Without isGet, the key is read from the INI file, and it is empty if no
                    // earlier fetch stored one.
                    session_key = INIFile.GetInstance().IniReadValue("POS", INIType.KGsession_key.ToString());
                }
                objterminalID = terminalID;
                objsession_key = session_key;
            }
            catch (Exception)
            {
                objterminalID = terminalID;
                objsession_key = session_key;
            }
        }

        /// <summary>
        /// 截取富友终端号
        /// </summary>
        /// <param name="postId"></param>
        /// <param name="strTerminalId"></param>
        /// <param name="objterminalID"></param>
        public static void GetFYTerminalId(string postId, string strTerminalId, out string objterminalID)
        {
            // Shared picking rule, repeated in GetHYQBdeviceId, GetSBZFShop_no and the other
            // pickers. The input is a comma list. The first entry without ":" applies to every
            // till; otherwise the first entry that has postId as any ":"-part supplies part 1.
            // "01:T1,02:T2" with "02" gives "T2", "T9,02:T2" gives "T9" for every till, and no
            // match gives an empty string.
            string terminalId = string.Empty;
            try
            {
                // Null or empty input gives no array, so the result stays empty.
                string[] ArryStr = Getmerchant(strTerminalId);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        // A bare entry stops the scan at once, so its position in the list decides
                        // whether it overrides the till-specific entries after it.
                        if (merchantParts.Count() == 1)
                        {
                            terminalId = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(postId) : false)
                        {
                            terminalId = merchantParts[1];
                            break;
                        }
                    }
                }

                // The catch assigns the same out value, so an exception still returns whatever was
                // picked before it.
                objterminalID = terminalId;
            }
            catch (Exception)
            {
                objterminalID = terminalId;
            }
        }

        /// <summary>
        /// 截取会员钱包终端号
        /// </summary>
        /// <param name="postId"></param>
        /// <param name="strdeviceNo"></param>
        /// <param name="objdeviceId"></param>
        public static void GetHYQBdeviceId(string postId, string strdeviceNo, out string objdeviceId)
        {
            // Same rule and results as GetFYTerminalId. It is used for the HYQB, YZF and YLPOS
            // values.
            string deviceId = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strdeviceNo);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            deviceId = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(postId) : false)
                        {
                            deviceId = merchantParts[1];
                            break;
                        }
                    }
                }

                objdeviceId = deviceId;
            }
            catch (Exception)
            {
                objdeviceId = deviceId;
            }
        }
        /// <summary>
        /// 截取农商银行终端号
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="strNSterminalNo"></param>
        /// <param name="terminalNo"></param>
        public static void GetGetNSterminalNo(string posId, string strNSterminalNo, out string terminalNo)
        {
            // Same rule as GetFYTerminalId, with one difference: null or empty input falls back to
            // the NSterno value in the POS section of the INI file instead of an empty string.
            string Nsterno = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strNSterminalNo);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            Nsterno = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            Nsterno = merchantParts[1];
                            break;
                        }
                    }

                }
                else
                {
                    // The INI value is used as stored, with no trimming or till matching.
                    Nsterno = INIFile.GetInstance().IniReadValue("POS", INIType.NSterno.ToString());
                }
                terminalNo = Nsterno;
            }
            catch (Exception)
            {
                terminalNo = Nsterno;
            }
        }
        /// <summary>
        /// 截取建行SNCODE号
        /// </summary>
        /// <param name="strCCBPOSID"></param>
        /// <param name="posId"></param>
        /// <param name="CCBPosID"></param>
        public static void GetCCBPOSID(string strCCBPOSID, string posId, out string CCBPosID)
        {
            // Same rule as GetFYTerminalId. The else and catch paths return the input itself. On
            // the else path that input can only be null or empty, since any non-empty input splits
            // into at least one entry.
            string CCBPOSID = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strCCBPOSID);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            CCBPOSID = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            CCBPOSID = merchantParts[1];
                            break;
                        }
                    }
                }
                else
                {
                    CCBPOSID = strCCBPOSID;
                }
            }
            catch
            {
                // If parsing throws, the caller gets the whole unparsed list rather than an empty
                // value.
                CCBPOSID = strCCBPOSID;
            }
            CCBPosID = CCBPOSID;
        }
        /// <summary>
        /// 凯特捷付
        /// </summary>
        /// <param name="strJFSn"></param>
        /// <param name="posId"></param>
        /// <param name="JFSN"></param>
        public static void GetJFSn(string strJFSn, string posId, out string JFSN)
        {
            // Same behaviour as GetCCBPOSID. A bare entry applies to all tills and a till entry is
            // found by contained id. The input comes back when it is null or empty or when parsing
            // throws, and the result is empty when nothing matches.
            string Sn = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strJFSn);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            Sn = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            Sn = merchantParts[1];
                            break;
                        }
                    }
                }
                else
                {
                    Sn = strJFSn;
                }
            }
            catch
            {
                Sn = strJFSn;
            }
            JFSN = Sn;
        }

        /// <summary>
        /// 截取收钱吧POS的门店号
        /// </summary>
        /// <param name="strStore_sn"></param>
        /// <param name="posId"></param>
        /// <param name="Store_sn"></param>
        public static void GetSQBPOSStore_sn(string strStore_sn, string posId, out string Store_sn)
        {
            // The same rule again, used for the TL, SYF, XKXFJ, JYEF, WYF and SQBPOS values. An
            // unmatched list returns an empty string; the WYF case replaces that with the till id.
            string Sn = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strStore_sn);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            Sn = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            Sn = merchantParts[1];
                            break;
                        }
                    }
                }
                else
                {
                    Sn = strStore_sn;
                }
            }
            catch
            {
                Sn = strStore_sn;
            }
            Store_sn = Sn;
        }

        /// <summary>
        /// 乐收赢截取门店号
        /// </summary>
        /// <param name="strShop"></param>
        /// <param name="posId"></param>
        /// <param name="Shop"></param>
        public static void GetLSYshop_no(string strShop, string posId, out string Shop)
        {
            // The same rule, used for LSY and for the ABYXFJ store id.
            string Sn = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strShop);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            Sn = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            Sn = merchantParts[1];
                            break;
                        }
                    }
                }
                else
                {
                    Sn = strShop;
                }
            }
            catch
            {
                Sn = strShop;
            }
            Shop = Sn;
        }

        /// <summary>
        /// 智付农行终端号
        /// </summary>
        /// <param name="strTerminal_id"></param>
        /// <param name="posId"></param>
        /// <param name="CurrentTermin_id"></param>
        public static void GetZFNHTerminal_id(string strTerminal_id, string posId, out string CurrentTermin_id)
        {
            // The same rule, except that picked values are trimmed. On the fallback paths the
            // input comes back untrimmed.
            string termId = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strTerminal_id);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            termId = merchantParts[0].Trim();
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            termId = merchantParts[1].Trim();
                            break;
                        }
                    }
                }
                else
                {
                    termId = strTerminal_id;
                }
            }
            catch
            {
                termId = strTerminal_id;
            }
            CurrentTermin_id = termId;
        }
        /// <summary>
        /// 截取捷付一卡通序列号
        /// </summary>
        /// <param name="posId"></param>
        public static void GetJFYKTSN(string posId)
        {
            // Finds the JFYKT row without a status test and narrows its remark1 in place, so
            // listpayconfig must be loaded.
            APICommonData.JFYKTConfig = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.Find(p => p.payType == SysConfig.JFYKTPayCode) : null;
            if (APICommonData.JFYKTConfig != null)
            {
                // remark1 is trimmed before the try, so it must be non-null; a null remark1 throws
                // out of this method to its caller.
                string remark1 = APICommonData.JFYKTConfig.remark1.Trim();
                //获取序列号
                string Sn = string.Empty;
                try
                {
                    // Same picking rule as GetFYTerminalId; an empty remark1 takes the else branch
                    // below.
                    string[] ArryStr = Getmerchant(remark1);
                    if (ArryStr != null && ArryStr.Count() >= 1)
                    {
                        for (int i = 0; i < ArryStr.Count(); i++)
                        {
                            string[] merchantParts = ArryStr[i].Split(':');
                            if (merchantParts.Count() == 1)
                            {
                                Sn = merchantParts[0];
                                break;
                            }
                            else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                            {
                                Sn = merchantParts[1];
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without a list, the serial is the store system code plus the till id,
                        // trimmed, the same form used for HRT and XXF. A parse error falls back to
                        // this value too.
                        Sn = (SysConfig.GetInstance().G_StoreInfo.StoreSysCode + posId).Trim();
                    }
                }
                catch
                {
                    Sn = (SysConfig.GetInstance().G_StoreInfo.StoreSysCode + posId).Trim();
                }
                // The picked serial replaces remark1 in the shared row, so the list form is gone
                // until the next load.
                APICommonData.JFYKTConfig.remark1 = Sn;
            }
        }

        /// <summary>
        /// 兼容之前建行龙支付设置
        /// </summary>
        /// <param name="strCCBeCNY"></param>
        public static void GetCCBeCNY(string strCCBeCNY)
        {
            // signKey may be "pos,merchant" or "pos,merchant,branch". "P1,M1,B1" sets all three;
            // "P1,M1" takes the branch from CCBConfig.payStoreNo, trimmed. A single value sets
            // nothing and keeps the earlier values.
            if (strCCBeCNY != "" && !string.IsNullOrEmpty(strCCBeCNY))
            {
                string[] ccbeCnyParts = strCCBeCNY.Split(',');
                if (ccbeCnyParts != null && ccbeCnyParts.Count() >= 2)
                {
                    APICommonData.CCBeCNYPosID = ccbeCnyParts[0];
                    APICommonData.CCBeCNYMERCHANTID = ccbeCnyParts[1];
                    // Only the branch taken from the third part is trimmed; the first two parts
                    // are stored as written.
                    APICommonData.CCBeCNYBRANCHID = ccbeCnyParts.Count() > 2 ? ccbeCnyParts[2].Trim() : APICommonData.CCBConfig.payStoreNo.Trim();
                }
            }
            else
            {
                // An empty signKey reuses CCBConfig's appid, mchId and payStoreNo, all trimmed, so
                // CCBConfig must be assigned and those fields non-null.
                APICommonData.CCBeCNYPosID = APICommonData.CCBConfig.appid.Trim();
                APICommonData.CCBeCNYMERCHANTID = APICommonData.CCBConfig.mchId.Trim();
                APICommonData.CCBeCNYBRANCHID = APICommonData.CCBConfig.payStoreNo.Trim();
            }
        }

        /// <summary>
        /// 爱宝云消费机登录验证，合作商家
        /// </summary>
        public static void ABYXFJLogin()
        {
            // Only an active ABYXFJ row starts the login; otherwise the slot becomes null and
            // nothing else happens.
            APICommonData.ABYXFJConfig = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.Find(p => p.payType == SysConfig.ABYXFJPayCode && p.status == "1") : null;
            if (APICommonData.ABYXFJConfig != null)
            {
                // code is preset to "0" and replaced only when the login fails, so later readers
                // of ABYXFJConfig can see the outcome there.
                APICommonData.ABYXFJConfig.code = "0";
                ABYXFJLoginMaster logMaster = new ABYXFJLoginMaster();
                logMaster.posId = SysConfig.POSId;
                logMaster.version = Common.Utils.GetPOSVersion();
                logMaster.posMac = SysConfig.GetMacAddress();
                logMaster.posName = System.Environment.MachineName;
                // A null appid is passed on as null and logged as a business warning; a non-null
                // one is trimmed.
                if (APICommonData.ABYXFJConfig.appid != null)
                {
                    logMaster.userName = APICommonData.ABYXFJConfig.appid.Trim();
                }
                else
                {
                    logMaster.userName = APICommonData.ABYXFJConfig.appid;
                    Log.SaveLogByBusiness("爱宝云消费机appid为空!");
                }
                // The password field carries signKey, and storedId carries the trimmed remark1,
                // which must be non-null.
                logMaster.password = APICommonData.ABYXFJConfig.signKey;
                logMaster.account = APICommonData.GetInstance().userId;
                logMaster.logInName = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                logMaster.storedId = APICommonData.ABYXFJConfig.remark1.Trim();
                // posIp comes from strPayIp. In otherFun, GetPayIP runs earlier and sets it.
                logMaster.posIp = SysConfig.GetInstance().strPayIp;
                logMaster.storedCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                logMaster.storedName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                ReturnABYXFJLogMaster resultMaster = ABYXFJPayBLL.ABYXFJLogin(logMaster);
                string store_id;
                // The store id is narrowed after the login call and does not depend on its result.
                // payStoreAuthToken then holds only this till's store id.
                GetLSYshop_no(APICommonData.ABYXFJConfig.payStoreAuthToken, SysConfig.POSId, out store_id);
                APICommonData.ABYXFJConfig.payStoreAuthToken = store_id;
                // Success needs code "0", ignoring case; the returned data is kept in
                // ABYXFJLogConfig.
                if (resultMaster != null && string.Compare(resultMaster.code, "0", true) == 0)
                {
                    APICommonData.ABYXFJLogConfig = resultMaster.data;
                    Log.SaveLogOnlinePay(string.Format("爱宝云消费机登录验证成功"));
                }
                else
                {
                    string strCode = (resultMaster != null) ? resultMaster.code : string.Empty;
                    string strMsg = (resultMaster != null) ? resultMaster.msg : string.Empty;
                    // On failure, the code and message are stored in the row itself, as empty
                    // strings when there was no reply.
                    APICommonData.ABYXFJConfig.code = strCode;
                    APICommonData.ABYXFJConfig.mesg = strMsg;
                    Log.SaveLogOnlinePay(string.Format("爱宝云消费机登录验证失败,错误码:{0},错误描述:{1}", strCode, strMsg));
                }
                // GetXFJNew runs after either outcome and refreshes the port and baud rate from
                // local settings.
                GetXFJNew();
            }
        }

        /// <summary>
        /// 获取捷付一卡通支付令牌
        /// </summary>
        public static void getJFYKTToken()
        {
            // This lookup requires status "1", whereas GetJFYKTSN does not.
            APICommonData.JFYKTConfig = listpayconfig != null && listpayconfig.Count > 0 ? listpayconfig.Find(p => p.payType == SysConfig.JFYKTPayCode && p.status == "1") : null;
            if (APICommonData.JFYKTConfig != null)
            {
                returnTokenMaster resultModel = JFYKTPayBLL.getJFYKTToken();
                // A type of "1", ignoring case, means success, and the trimmed resultdata becomes
                // JFYKTToken. Anything else logs the type and message, empty when there was no
                // reply.
                if (resultModel != null && string.Compare(resultModel.type, "1", true) == 0)
                {
                    APICommonData.JFYKTToken = resultModel.resultdata.Trim();
                    Log.SaveLogOnlinePay(string.Format("获取捷付一卡通支付令牌成功"));
                }
                else
                {
                    string strType = (resultModel != null) ? resultModel.type : string.Empty;
                    string strMesg = (resultModel != null) ? resultModel.message : string.Empty;
                    Log.SaveLogOnlinePay(string.Format("获取捷付一卡通支付令牌失败,错误码:{0},错误描述:{1}", strType, strMesg));
                }
            }
        }

        /// <summary>
        /// 更新消费机配置信息【精伦消费机】
        /// </summary>
        public static void GetXFJNew()
        {
            // Unlike GetXFJParm, there is no payment-enabled check, and the key field is the port:
            // without a port, nothing is copied.
            ParamDAL.CreateXFJPath();
            ParmMaster XFJSettingModel = ParamBLL.GetInstance().GetXFJSettingModel();
            if (XFJSettingModel != null && XFJSettingModel.XFJPort != null && !string.IsNullOrEmpty(XFJSettingModel.XFJPort))
            {
                if (XFJSettingModel.XFJPort != null && !string.IsNullOrEmpty(XFJSettingModel.XFJPort))
                {
                    APICommonData.G_ParmConfig.XFJPort = XFJSettingModel.XFJPort;
                }
                if (XFJSettingModel.XFJBaudRate != null && !string.IsNullOrEmpty(XFJSettingModel.XFJBaudRate))
                {
                    APICommonData.G_ParmConfig.XFJBaudRate = XFJSettingModel.XFJBaudRate;
                }
                // The log shows the values read from settings, even when the baud rate was blank
                // and G_ParmConfig kept its own.
                Log.SaveLogOnlinePay(string.Format("获取云消费机配置信息,端口:[{0}],波特率:[{1}]", XFJSettingModel.XFJPort, XFJSettingModel.XFJBaudRate));
            }
        }

        #region 获取IP，MAC
        /// <summary>
        /// Caches the local IP for later requests, such as the ABYXFJ login.
        /// </summary>
        public static void GetPayIP()
        {
            SysConfig.GetInstance().strPayIp = SysConfig.GetLocalIP();
        }

        public static void GetMac()
        {
            // The MAC address is stored as NSTerminalNo in the INI data with its colons removed:
            // "AA:BB:CC" becomes "AABBCC".
            SysConfig.GetInstance().SysINIData.NSTerminalNo = SysConfig.GetMacAddress().Replace(":", "");
        }

        public static void GetInternet()
        {
            // Stored in strPayInternetIp, separate from the local IP kept in strPayIp.
            SysConfig.GetInstance().strPayInternetIp = SysConfig.GetIP();
        }

        /// <summary>
        /// Builds a fixed list of nine pay codes and replaces lstPayScan with it. HD, SB, LFT, JQB
        /// and LS get isPayment true; ZFB, FY, SQB and YZF get false. The list does not depend on
        /// the store's configuration.
        /// </summary>
        public static void GetOnlinePayScan()
        {
            List<OnlinePayScan> lstOnlinePay = new List<OnlinePayScan>();
            OnlinePayScan lsOnlinePay = new OnlinePayScan();
            lsOnlinePay.PayCode = SysConfig.ZFBPayCode;
            lsOnlinePay.isPayment = false;
            lstOnlinePay.Add(lsOnlinePay);
            OnlinePayScan lsOnlinePay1 = new OnlinePayScan();
            lsOnlinePay1.PayCode = SysConfig.HDPayCode;
            lsOnlinePay1.isPayment = true;
            lstOnlinePay.Add(lsOnlinePay1);
            OnlinePayScan lsOnlinePay2 = new OnlinePayScan();
            lsOnlinePay2.PayCode = SysConfig.FYPayCode;
            lsOnlinePay2.isPayment = false;
            lstOnlinePay.Add(lsOnlinePay2);
            OnlinePayScan lsOnlinePay3 = new OnlinePayScan();
            lsOnlinePay3.PayCode = SysConfig.SQBPayCode;
            lsOnlinePay3.isPayment = false;
            lstOnlinePay.Add(lsOnlinePay3);
            OnlinePayScan lsOnlinePay4 = new OnlinePayScan();
            lsOnlinePay4.PayCode = SysConfig.SBPayCode;
            lsOnlinePay4.isPayment = true;
            lstOnlinePay.Add(lsOnlinePay4);
            OnlinePayScan lsOnlinePay5 = new OnlinePayScan();
            lsOnlinePay5.PayCode = SysConfig.LFTPayCode;
            lsOnlinePay5.isPayment = true;
            lstOnlinePay.Add(lsOnlinePay5);
            OnlinePayScan lsOnlinePay6 = new OnlinePayScan();
            lsOnlinePay6.PayCode = SysConfig.YZFPayCode;
            lsOnlinePay6.isPayment = false;
            lstOnlinePay.Add(lsOnlinePay6);
            OnlinePayScan lsOnlinePay7 = new OnlinePayScan();
            lsOnlinePay7.PayCode = SysConfig.JQBPayCode;
            lsOnlinePay7.isPayment = true;
            lstOnlinePay.Add(lsOnlinePay7);
            OnlinePayScan lsOnlinePay8 = new OnlinePayScan();
            lsOnlinePay8.PayCode = SysConfig.LSPayCode;
            lsOnlinePay8.isPayment = true;
            lstOnlinePay.Add(lsOnlinePay8);
            SysConfig.GetInstance().lstPayScan = lstOnlinePay;
        }

        #endregion

        /// <summary>
        /// 截取收呗支付
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="strlstSBZFShopNo"></param>
        /// <param name="strSBZFShop_no"></param>
        public static void GetSBZFShop_no(string posId, string strlstSBZFShopNo, out string strSBZFShop_no)
        {
            // Same picking rule as GetFYTerminalId with no input fallback: null, empty or
            // unmatched input all give an empty string.
            string Sn = string.Empty;
            try
            {
                string[] ArryStr = Getmerchant(strlstSBZFShopNo);
                if (ArryStr != null && ArryStr.Count() >= 1)
                {
                    for (int i = 0; i < ArryStr.Count(); i++)
                    {
                        string[] merchantParts = ArryStr[i].Split(':');
                        if (merchantParts.Count() == 1)
                        {
                            Sn = merchantParts[0];
                            break;
                        }
                        else if (merchantParts != null && merchantParts.Count() > 0 ? merchantParts.Contains(posId) : false)
                        {
                            Sn = merchantParts[1];
                            break;
                        }
                    }
                }
                strSBZFShop_no = Sn;
            }
            catch (Exception)
            {
                strSBZFShop_no = Sn;
            }
        }
        /// <summary>
        /// Parses "W:appid,submch" into two trimmed values: "W:A1 , S1" gives "A1" and "S1". The
        /// leading tag must be "W", ignoring case, and the part after it needs at least two comma
        /// pieces; anything else gives two empty strings.
        /// </summary>
        public static void GetLSWXFaceValue(string strWXFaceValue, out string strWXFaceAppid,
            out string strWXFaceSubmch_id)
        {
            string wxFaceAppid = string.Empty;
            string wxFaceSubmch_id = string.Empty;
            try
            {
                string strLSWXFace = strWXFaceValue;
                if (strLSWXFace != "" && !string.IsNullOrEmpty(strLSWXFace))
                {
                    // Only the first ":" part is checked and only part 1 is used, so text after a
                    // second ":" is dropped.
                    string[] LSWXFace = strLSWXFace.Split(':');
                    if (LSWXFace != null && LSWXFace.Count() > 0 && string.Compare(LSWXFace[0], "W", true) == 0)
                    {
                        // Input "W" with no ":" has no part 1. The resulting exception is caught
                        // and both outputs stay empty.
                        string strLSDetail = LSWXFace[1];

                        if (strLSDetail != "" && !string.IsNullOrEmpty(strLSDetail))
                        {

                            // Comma pieces after the second are ignored.
                            string[] Submch_id = strLSDetail.Split(',');
                            if (Submch_id != null && Submch_id.Count() > 1)
                            {
                                wxFaceAppid = Submch_id[0].Trim();
                                wxFaceSubmch_id = Submch_id[1].Trim();
                            }
                        }
                    }
                }

                strWXFaceAppid = wxFaceAppid;
                strWXFaceSubmch_id = wxFaceSubmch_id;
            }
            catch (Exception)
            {
                strWXFaceAppid = wxFaceAppid;
                strWXFaceSubmch_id = wxFaceSubmch_id;
            }
        }

        /// <summary>
        /// 获取总支付接口支付配置
        /// </summary>
        public static void getZongParentPay(string StoreId)
        {
            // Head-office configuration: the store id passed in and an empty second argument go to
            // GetPayConfig. The mapped rows stay in a local list and the separate head-office
            // slots; nothing is written to the database.
            ReturnPayConfigMaster resultPayConfigModel = HttpPostBLL.GetPayConfig(StoreId, String.Empty).Data;
            // Without data, the method returns silently and every head-office slot keeps its
            // value.
            if (resultPayConfigModel != null && resultPayConfigModel.data != null && resultPayConfigModel.data.Count > 0)
            {
                List<wp_store_payconfigMaster> lstPayconfig = new List<wp_store_payconfigMaster>();
                foreach (var lPaymentMaster in resultPayConfigModel.data)
                {
                    // Only rows with status "1" are mapped, so the Find lookups below need no
                    // status test.
                    if (lPaymentMaster.status == "1")
                    {
                        wp_store_payconfigMaster model = new wp_store_payconfigMaster();
                        model.id = lPaymentMaster.id;
                        // drasariaServiceNo falls back to apiUrl when it is empty.
                        model.drasariaServiceNo = (lPaymentMaster.drasariaServiceNo != null && !string.IsNullOrEmpty(lPaymentMaster.drasariaServiceNo) ? lPaymentMaster.drasariaServiceNo
                            : lPaymentMaster.apiUrl);
                        model.payType = lPaymentMaster.payType;
                        model.appid = lPaymentMaster.appid;
                        model.mchId = lPaymentMaster.mchId;
                        model.sysServiceProviderId = lPaymentMaster.sysServiceProviderId != null ? lPaymentMaster.sysServiceProviderId : String.Empty;
                        model.payStoreNo = lPaymentMaster.payStoreNo;
                        model.payStoreAuthToken = lPaymentMaster.payStoreAuthToken != null ? lPaymentMaster.payStoreAuthToken : String.Empty;
                        model.signType = lPaymentMaster.signType;
                        model.signKey = lPaymentMaster.signKey;
                        model.remark1 = lPaymentMaster.remark1;
                        // For LKL and YCF rows, remark2 starts as drasariaPrivateKey. The later
                        // LKL block prefers remark2, so LKL ends with remark2 when it is
                        // non-empty, while YCF keeps drasariaPrivateKey. Each later block
                        // overrides what came before for its own types.
                        model.remark2 = lPaymentMaster.payType == SysConfig.LKLPayCode || lPaymentMaster.payType == SysConfig.YCFPayCode ? lPaymentMaster.drasariaPrivateKey : (lPaymentMaster.remark2 != null ? lPaymentMaster.remark2 : String.Empty);
                        model.remark3 = lPaymentMaster.remark3;
                        model.remark4 = lPaymentMaster.remark4;
                        model.payUrl = lPaymentMaster.payUrl;
                        model.payQueryUrl = lPaymentMaster.payQueryUrl;
                        model.returnUrl = lPaymentMaster.returnUrl;
                        model.returnQueryUrl = lPaymentMaster.returnQueryUrl;

                        // SQBPOS rows take appid from commAppid, and take remark1 and remark2 from
                        // commPublicKey and commPrivateKey when their own fields are empty.
                        if (lPaymentMaster.payType == SysConfig.SQBPOSPayCode)
                        {
                            model.appid = lPaymentMaster.commAppid;
                            model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1) ? lPaymentMaster.remark1 : lPaymentMaster.commPublicKey;
                            model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2) ? lPaymentMaster.remark2 : lPaymentMaster.commPrivateKey;
                        }
                        if (lPaymentMaster.payType == SysConfig.LSYPayCode)
                        {
                            model.appid = lPaymentMaster.appid != "" && !string.IsNullOrEmpty(lPaymentMaster.appid) ? lPaymentMaster.appid : lPaymentMaster.commAppid;
                            model.signKey = (lPaymentMaster.signKey != "" && !string.IsNullOrEmpty(lPaymentMaster.signKey) ? lPaymentMaster.signKey : lPaymentMaster.commSignKey);
                        }
                        // WX rows prefer payMchId and paySignKey and carry drasariaPrivateKeyUrl
                        // in remark2, the same layout the save methods use.
                        if ((lPaymentMaster.payType == "ABWX") || (lPaymentMaster.payType == SysConfig.WXPayCode))
                        {
                            model.mchId = lPaymentMaster.payMchId != "" && !string.IsNullOrEmpty(lPaymentMaster.payMchId) ? lPaymentMaster.payMchId : lPaymentMaster.mchId;
                            model.signKey = lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey) ? lPaymentMaster.paySignKey : lPaymentMaster.signKey;
                            model.remark2 = lPaymentMaster.drasariaPrivateKeyUrl;
                        }
                        if (lPaymentMaster.payType == SysConfig.WGJPayCode)
                        {
                            model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1) ? lPaymentMaster.remark1 : lPaymentMaster.payPublicKey;
                            model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2) ? lPaymentMaster.remark2 : lPaymentMaster.drasariaPrivateKey;
                        }
                        if (lPaymentMaster.payType == SysConfig.LDYSPayCode)
                        {
                            model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1) ? lPaymentMaster.remark1 : lPaymentMaster.payPublicKey;
                            model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2) ? lPaymentMaster.remark2 : lPaymentMaster.drasariaPrivateKey;
                            model.signKey = (lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey) ? lPaymentMaster.paySignKey : lPaymentMaster.signKey);
                        }
                        if (lPaymentMaster.payType == SysConfig.HDPayCode)
                        {
                            model.appid = lPaymentMaster.appid != "" && !string.IsNullOrEmpty(lPaymentMaster.appid) ? lPaymentMaster.appid : lPaymentMaster.commAppid;
                            model.signKey = lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey) ? lPaymentMaster.paySignKey : lPaymentMaster.signKey;
                        }
                        // Here YS and ABF rows both get the payStoreNo and token fallbacks and
                        // remark4 from drasariaPrivateKey; the save methods apply the payStoreNo
                        // and token fallbacks to YS only.
                        if (lPaymentMaster.payType==SysConfig.YSPayCode || lPaymentMaster.payType == SysConfig.ABFPayCode)
                        {
                            model.payStoreNo = lPaymentMaster.payStoreNo != "" && !string.IsNullOrEmpty(lPaymentMaster.payStoreNo) ? lPaymentMaster.payStoreNo : lPaymentMaster.payMchId;
                            model.payStoreAuthToken = lPaymentMaster.payStoreAuthToken != "" && !string.IsNullOrEmpty(lPaymentMaster.payStoreAuthToken) ? lPaymentMaster.payStoreAuthToken : lPaymentMaster.paySignKey;
                            model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2) ? lPaymentMaster.remark2 : lPaymentMaster.drasariaPrivateKey;
                            model.remark4 = lPaymentMaster.drasariaPrivateKey;
                        }
                        if (lPaymentMaster.payType == SysConfig.HLMPayCode)
                        {
                            model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2) ? lPaymentMaster.remark2 : lPaymentMaster.drasariaPrivateKey;
                        }
                        if (lPaymentMaster.payType == SysConfig.LKLPayCode || lPaymentMaster.payType == SysConfig.JLPayCode)
                        {
                            model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2) ? lPaymentMaster.remark2 : lPaymentMaster.drasariaPrivateKey;
                        }
                        if (lPaymentMaster.payType == SysConfig.CJPayCode)
                        {
                            model.signKey = (lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey) ? lPaymentMaster.paySignKey : lPaymentMaster.signKey);
                        }
                        // getPayReport applies this till's report entries last, so report values
                        // win over the mapping above.
                        getPayReport(model, lPaymentMaster, SysConfig.POSId);
                        lstPayconfig.Add(model);
                    }
                }
                // Each slot gets the first row of its type, or null. The same Find is repeated to
                // get the value.
                APICommonData.WXPConfig = lstPayconfig.Find(p => p.payType == SysConfig.WXPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.WXPayCode) : null;
                if (APICommonData.WXPConfig != null)
                {
                    string strId = APICommonData.WXPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店微信官方支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.ZFBPConfig = lstPayconfig.Find(p => p.payType == SysConfig.ZFBPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.ZFBPayCode) : null;
                if (APICommonData.ZFBPConfig != null)
                {
                    string strId = APICommonData.ZFBPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店支付宝官方支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.SBPConfig = lstPayconfig.Find(p => p.payType == SysConfig.SBPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.SBPayCode) : null;
                if (APICommonData.SBPConfig != null)
                {
                    // A head-office SB row clears Zstore_id and Wstore_id, which the branch SB
                    // case fills from its own token.
                    APICommonData.Zstore_id = string.Empty;
                    APICommonData.Wstore_id = string.Empty;
                    string strId = APICommonData.SBPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店扫呗配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.LSPConfig = lstPayconfig.Find(p => p.payType == SysConfig.LSPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.LSPayCode) : null;
                if (APICommonData.LSPConfig != null)
                {
                    string strId = APICommonData.LSPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店乐刷配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.JLPConfig = lstPayconfig.Find(p => p.payType == SysConfig.JLPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.JLPayCode) : null;
                if (APICommonData.JLPConfig != null)
                {
                    string strId = APICommonData.JLPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店嘉联配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.ZGPConfig = lstPayconfig.Find(p => p.payType == SysConfig.ZGPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.ZGPayCode) : null;
                if (APICommonData.ZGPConfig != null)
                {
                    string strId = APICommonData.ZGPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店掌柜配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.WFTPConfig = lstPayconfig.Find(p => p.payType == SysConfig.WFTPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.WFTPayCode) : null;
                if (APICommonData.WFTPConfig != null)
                {
                    string strId = APICommonData.WFTPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店威富通配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.YZPConfig = lstPayconfig.Find(p => p.payType == SysConfig.YZPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.YZPayCode) : null;
                if (APICommonData.YZPConfig != null)
                {
                    string strId = APICommonData.YZPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店云纵配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.CJPConfig = lstPayconfig.Find(p => p.payType == SysConfig.CJPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.CJPayCode) : null;
                if (APICommonData.CJPConfig != null)
                {
                    string strId = APICommonData.CJPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店创匠聚合支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.HDPConfig = lstPayconfig.Find(p => p.payType == SysConfig.HDPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.HDPayCode) : null;
                if (APICommonData.HDPConfig != null)
                {
                    string strId = APICommonData.HDPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店好哒支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.XDLPConfig = lstPayconfig.Find(p => p.payType == SysConfig.XDLPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.XDLPayCode) : null;
                if (APICommonData.XDLPConfig != null)
                {
                    string strId = APICommonData.XDLPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店新大陆配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.LFPConfig = lstPayconfig.Find(p => p.payType == SysConfig.LFPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.LFPayCode) : null;
                if (APICommonData.LFPConfig != null)
                {
                    string strId = APICommonData.LFPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店乐付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.SQBPConfig = lstPayconfig.Find(p => p.payType == SysConfig.SQBPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.SQBPayCode) : null;
                if (APICommonData.SQBPConfig != null)
                {
                    string strId = APICommonData.SQBPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店收钱吧支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.LFTPConfig = lstPayconfig.Find(p => p.payType == SysConfig.LFTPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.LFTPayCode) : null;
                if (APICommonData.LFTPConfig != null)
                {
                    string strId = APICommonData.LFTPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店联富通支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.FYPConfig = lstPayconfig.Find(p => p.payType == SysConfig.FYPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.FYPayCode) : null;
                if (APICommonData.FYPConfig != null)
                {
                    // The FY head-office token is replaced by a fixed address string, whatever the
                    // server sent.
                    APICommonData.FYPConfig.payStoreAuthToken = "https://spay-xs.fuioupay.com/";
                    string strId = APICommonData.FYPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店富友支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.TLPPConfig = lstPayconfig.Find(p => p.payType == SysConfig.TLPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.TLPayCode) : null;
                if (APICommonData.TLPPConfig != null)
                {
                    string strId = APICommonData.TLPPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店通联支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.ICBCPConfig = lstPayconfig.Find(p => p.payType == SysConfig.ICBCPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.ICBCPayCode) : null;
                if (APICommonData.ICBCPConfig != null)
                {
                    string strId = APICommonData.ICBCPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店工行支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.HLMPConfig = lstPayconfig.Find(p => p.payType == SysConfig.HLMPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.HLMPayCode) : null;
                if (APICommonData.HLMPConfig != null)
                {
                    string strId = APICommonData.HLMPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店汇来米支付配置信息,信息ID:[{0}]", strId));
                }
                APICommonData.YZFPConfig = lstPayconfig.Find(p => p.payType == SysConfig.YZFPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.YZFPayCode) : null;
                if (APICommonData.YZFPConfig != null)
                {
                    string strId = APICommonData.YZFPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店云支付配置信息,信息ID:[{0}]", strId));
                }
                // SetSXFZong picks the head-office SXF row from the same list before the YS
                // lookup.
                SetSXFZong(lstPayconfig);
                // The existence test matches ABF or YS, and the value lookup then takes the first
                // row of either type in list order.
                APICommonData.YSPConfig = lstPayconfig.Find(p => p.payType == SysConfig.ABFPayCode || p.payType==SysConfig.YSPayCode) != null ? lstPayconfig.Find(p => p.payType == SysConfig.YSPayCode || p.payType == SysConfig.ABFPayCode) : null;
                if (APICommonData.YSPConfig != null)
                {
                    string strId = APICommonData.YSPConfig.id;
                    Log.SaveLogOnlinePay(string.Format("获取总店银盛支付配置信息,信息ID:[{0}]", strId));
                }
            }
        }

        /// <summary>
        /// 总店随行付配置信息获取
        /// </summary>
        public static void SetSXFZong(List<wp_store_payconfigMaster> lstPay)
        {
            try
            {
                // Same first-row and appid mapping as SetSXF, but only SXFNewPConfig is set: no
                // device number and no SXFConfig. A null list, an empty list or no matching row
                // clears the slot.
                List<wp_store_payconfigMaster> lstWp_store_payconfigMaster = lstPay != null && lstPay.Count > 0 ? lstPay.FindAll(p => p.payType == SysConfig.RSAPayCode) : null;
                if (lstWp_store_payconfigMaster != null && lstWp_store_payconfigMaster.Count > 0)
                {
                    APICommonData.SXFNewPConfig = lstWp_store_payconfigMaster[0];
                    APICommonData.SXFNewPConfig.appid = string.Compare(lstWp_store_payconfigMaster[0].appid, "SXF_LEGACY_ORGID_PLACEHOLDER", true) == 0 ? "SXF_ORGID_PLACEHOLDER" : lstWp_store_payconfigMaster[0].appid;
                    string strId = lstWp_store_payconfigMaster[0].id;
                    Log.SaveLogOnlinePay(string.Format("获取随行付总店支付配置信息,信息ID:[{0}]", strId));
                }
                else
                {
                    APICommonData.SXFNewPConfig = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取总触值商户
        /// </summary>
        public static void getZongPay()
        {
            // Runs only when isCustRechargeIsPBank is set; otherwise G_LstZongPayment is left
            // alone.
            if (APICommonData.GetInstance().isCustRechargeIsPBank)
            {
                // The parent store id is used when there is one, so a branch reads its head
                // office's payment list. A store without a parent uses its own id.
                string storeId = SysConfig.GetInstance().G_StoreInfo.ParentId != null ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id;
                ReturnPaymentMaster resultPaymentModel = HttpPostBLL.GetPayment(1, 80, storeId, String.Empty).Data;
                List<PaymentMaster> lstPayment = new List<PaymentMaster>();
                if (resultPaymentModel != null && resultPaymentModel.records != null && resultPaymentModel.records.Count > 0)
                {
                    // Kept entries are online ("1"), allow recharge (anything but "0"), are not
                    // deleted (isDelete other than 1) and do not have the "YHJ" code.
                    List<DrasaRia.API.Resord> resOrd = resultPaymentModel.records.FindAll(p => p.onlinePay == "1" && p.allowRecharge != "0" && p.isDelete != 1 && p.payCode != "YHJ");
                    if (resOrd != null && resOrd.Count > 0)
                    {
                        foreach (var lPaymentMaster in resOrd)
                        {
                            PaymentMaster model = new PaymentMaster();
                            model.Id = lPaymentMaster.id;
                            // The copies get fixed flags (online, AllowChange 0, recharge allowed)
                            // whatever the server sent.
                            model.OnlinePay = "1";
                            model.AllowChange = 0;
                            model.allowRecharge = "1";
                            model.PayCode = lPaymentMaster.payCode;
                            model.PayName = lPaymentMaster.payName;
                            model.PayIcon = lPaymentMaster.payIcon;
                            model.SortNo = lPaymentMaster.sortNo;
                            model.StoreId = lPaymentMaster.storeId;
                            lstPayment.Add(model);
                        }
                    }
                }
                // The list is replaced even when nothing matched, so an empty response leaves an
                // empty recharge list rather than the old one.
                SysConfig.GetInstance().G_LstZongPayment = lstPayment;
            }
        }
        /// <summary>
        /// 获取优惠卷
        /// </summary>
        public static void getActivity()
        {
            // Needs the DJQ payment enabled; coupon activities are then fetched for the store in
            // G_StoreConfig.
            PaymentMaster lspayment = PaymentBLL.GetInstance().GetModelPayCode(SysConfig.DJQPayCode);
            if (lspayment != null && string.Compare(lspayment.Disabled, "0", true) == 0)
            {
                ResultModel<ReturnCouponhActiveMaster> result = HttpPostBLL.GetcouponhActive(SysConfig.GetInstance().G_StoreConfig.StoreId, String.Empty);
                // Only a non-empty activity list replaces activeMaster and reloads the categories;
                // an empty answer keeps the previous ones.
                if (result != null && result.Data != null && result.Data.records != null && result.Data.records.Count > 0)
                {
                    SysConfig.GetInstance().lstCates = ItemManage.BLL.CategoryBLL.getInstance().GetCateListExtend();
                    APICommonData.GetInstance().activeMaster = result.Data;
                }
            }
        }

        /// <summary>
        /// 皖付通支付方式
        /// </summary>
        /// <param name="wp_Store_Payconfig"></param>
        public static void GetWFTZFPayment(wp_store_payconfigMaster wp_Store_Payconfig)
        {
            // Errors are swallowed, and the row keeps its stored values when the call fails.
            try
            {
                // A non-empty appid is required; it is the only input to the parameter call.
                if (wp_Store_Payconfig.appid != "" && !string.IsNullOrEmpty(wp_Store_Payconfig.appid))
                {
                    ReturnWFTZFPayParmMaster rsParm = WFTZFPayBLL.WFTZFGetPaymentParnt(wp_Store_Payconfig.appid);
                    // status "1" means the answer is used: store_id goes to mchId, merchant_id to
                    // sysServiceProviderId and device_type to payStoreNo.
                    if (rsParm != null && rsParm.status == "1")
                    {
                        // These writes go to APICommonData.WFTZFConfig, not to the parameter. The
                        // WFTZF case passes that same object, so there the two are one.
                        APICommonData.WFTZFConfig.mchId = rsParm.store_id;
                        APICommonData.WFTZFConfig.sysServiceProviderId = rsParm.merchant_id;
                        APICommonData.WFTZFConfig.payStoreNo = rsParm.device_type;

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 报备信息
        /// </summary>
        /// <param name="wp_Store_Payconfig"></param>
        public static void getPayReport(wp_store_payconfigMaster wp_Store_Payconfig, PayConfigData payConfig, string PosID)
        {
            // Applies per-till report data for a few payTypes, matched by the literal labels
            // below. Each case prefers the report whose tillId equals PosID and falls back to
            // tillId "00". Each writes a different field, and without a report list the field
            // keeps its mapped value.
            switch (wp_Store_Payconfig.payType)
            {
                case "TL":
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        // Find returns the first report for a tillId, so any further entries for
                        // the same till are ignored.
                        LstreportsData lstTLModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstTLDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        // The till's own report counts only if its payDeviceId is non-empty;
                        // otherwise the "00" report is tried. If neither has one, signKey keeps
                        // its mapped value.
                        if (lstTLModel != null && !string.IsNullOrEmpty(lstTLModel.payDeviceId))
                        {
                            wp_Store_Payconfig.signKey = lstTLModel.payDeviceId;
                        }
                        else if (lstTLDefaultModel != null && !string.IsNullOrEmpty(lstTLDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.signKey = lstTLDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取通联报备信息,终端ID:[{0}]", wp_Store_Payconfig.signKey));
                    }
                    break;
                case "LS":
                    //乐刷
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstLSModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstLSDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstLSModel != null && !string.IsNullOrEmpty(lstLSModel.payDeviceId))
                        {
                            // LS puts the device id in remark1.
                            wp_Store_Payconfig.remark1 = lstLSModel.payDeviceId;
                        }
                        else if (lstLSDefaultModel != null && !string.IsNullOrEmpty(lstLSDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.remark1 = lstLSDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取乐刷报备信息,终端ID:[{0}]", wp_Store_Payconfig.remark1));
                    }
                    break;
                case "YCF":
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstYCFModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstYCFDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstYCFModel != null && !string.IsNullOrEmpty(lstYCFModel.payDeviceId))
                        {
                            // YCF puts the device id in remark3.
                            wp_Store_Payconfig.remark3 = lstYCFModel.payDeviceId;
                        }
                        else if (lstYCFDefaultModel != null && !string.IsNullOrEmpty(lstYCFDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.remark3 = lstYCFDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取邮储付报备信息,终端ID:[{0}]", wp_Store_Payconfig.remark3));
                    }
                    break;
                case "NXYJH":
                    //农信银
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstNXYJHModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstNXYJHDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        // For NXYJH, the till's report holds JSON in payReportInfo. Its device_id
                        // and terminal_id are joined as "device,terminal" in remark3, the form the
                        // NXYJH load case later splits. An empty payReportInfo leaves remark3
                        // unchanged.
                        if (lstNXYJHModel != null && !string.IsNullOrEmpty(lstNXYJHModel.payDeviceId))
                        {
                            if (lstNXYJHModel.payReportInfo != "" && !string.IsNullOrEmpty(lstNXYJHModel.payReportInfo))
                            {
                                JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>> jsonAttribute = new JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>>();
                                NXYJHReturnPayMaster<NXYJHTerminalInData> lsNXYJH = jsonAttribute.GetInstanceByStr(lstNXYJHModel.payReportInfo);
                                wp_Store_Payconfig.remark3 = string.Format("{0},{1}", lsNXYJH.data.device_id, lsNXYJH.data.terminal_id);
                            }
                        }
                        else if (lstNXYJHDefaultModel != null && !string.IsNullOrEmpty(lstNXYJHDefaultModel.payDeviceId) && lstNXYJHDefaultModel.payReportInfo != "" && !string.IsNullOrEmpty(lstNXYJHDefaultModel.payReportInfo))
                        {
                            // For the "00" fallback, payReportInfo is copied as it is, so it must
                            // already be in "device,terminal" form.
                            string[] strNXYJH = lstNXYJHDefaultModel.payReportInfo.Split(',');
                            if (strNXYJH != null && strNXYJH.Count() >= 1)
                            {
                                wp_Store_Payconfig.remark3 = lstNXYJHDefaultModel.payReportInfo;
                            }
                            else
                            {
                                JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>> jsonAttribute = new JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>>();
                                NXYJHReturnPayMaster<NXYJHTerminalInData> lsNXYJH = jsonAttribute.GetInstanceByStr(lstNXYJHDefaultModel.payReportInfo);
                                wp_Store_Payconfig.remark3 = string.Format("{0},{1}", lsNXYJH.data.device_id, lsNXYJH.data.terminal_id);
                            }
                        }
                        Log.SaveLogOnlinePay(string.Format("获取农信银报备信息,终端ID:[{0}]", wp_Store_Payconfig.remark3));
                    }
                    break;
                case "SQB":
                    //收钱吧直连收钱吧
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstSQBModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstSQBDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        // SQB is keyed on terminalKey instead of payDeviceId, and fills remark3
                        // with the terminal serial and remark4 with the key.
                        if (lstSQBModel != null && !string.IsNullOrEmpty(lstSQBModel.terminalKey))
                        {
                            wp_Store_Payconfig.remark3 = lstSQBModel.terminalSn;
                            wp_Store_Payconfig.remark4 = lstSQBModel.terminalKey;
                        }
                        else if (lstSQBDefaultModel != null && !string.IsNullOrEmpty(lstSQBDefaultModel.terminalKey))
                        {
                            wp_Store_Payconfig.remark3 = lstSQBDefaultModel.terminalSn;
                            wp_Store_Payconfig.remark4 = lstSQBDefaultModel.terminalKey;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取收钱吧激活,激活Sn:[{0}]", wp_Store_Payconfig.remark3));
                    }
                    break;
                case "JL":
                    //嘉联
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lsJLModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lsJLDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lsJLModel != null && !string.IsNullOrEmpty(lsJLModel.payDeviceId))
                        {
                            wp_Store_Payconfig.payStoreAuthToken = lsJLModel.payDeviceId;
                        }
                        else if (lsJLDefaultModel != null && !string.IsNullOrEmpty(lsJLDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.payStoreAuthToken = lsJLDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取嘉联支付报备信息:[{0}]", wp_Store_Payconfig.payStoreAuthToken));
                    }
                    // Unlike the other cases, this line runs even without reports: remark2 becomes
                    // payConfig.remark2 when non-empty, otherwise drasariaPrivateKey.
                    wp_Store_Payconfig.remark2 = payConfig.remark2 != "" && !string.IsNullOrEmpty(payConfig.remark2) ? payConfig.remark2 : payConfig.drasariaPrivateKey;
                    break;
            }
        }
        /// <summary>
        /// 报备信息
        /// </summary>
        /// <param name="wp_Store_Payconfig"></param>
        public static void getPayReportExtend(wp_store_payconfigExtendMaster wp_Store_Payconfig, PayConfigData payConfig, string PosID)
        {
            // Same rules as getPayReport, applied to the row type the save methods write. There
            // are two differences: the till-specific NXYJH JSON is checked for a null body before
            // use, and an SQB row without reports copies remark3 and remark4 straight from
            // payConfig.
            switch (wp_Store_Payconfig.payType)
            {
                case "TL":
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstTLModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstTLDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstTLModel != null && !string.IsNullOrEmpty(lstTLModel.payDeviceId))
                        {
                            wp_Store_Payconfig.signKey = lstTLModel.payDeviceId;
                        }
                        else if (lstTLDefaultModel != null && !string.IsNullOrEmpty(lstTLDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.signKey = lstTLDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取通联报备信息,终端ID:[{0}]", wp_Store_Payconfig.signKey));
                    }
                    break;
                case "LS":
                    //乐刷
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstLSModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstLSDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstLSModel != null && !string.IsNullOrEmpty(lstLSModel.payDeviceId))
                        {
                            wp_Store_Payconfig.remark1 = lstLSModel.payDeviceId;
                        }
                        else if (lstLSDefaultModel != null && !string.IsNullOrEmpty(lstLSDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.remark1 = lstLSDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取乐刷报备信息,终端ID:[{0}]", wp_Store_Payconfig.remark1));
                    }
                    break;
                case "YCF":
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstYCFModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstYCFDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstYCFModel != null && !string.IsNullOrEmpty(lstYCFModel.payDeviceId))
                        {
                            wp_Store_Payconfig.remark3 = lstYCFModel.payDeviceId;
                        }
                        else if (lstYCFDefaultModel != null && !string.IsNullOrEmpty(lstYCFDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.remark3 = lstYCFDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取邮储付报备信息,终端ID:[{0}]", wp_Store_Payconfig.remark3));
                    }
                    break;
                case "NXYJH":
                    //农信银
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstNXYJHModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstNXYJHDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstNXYJHModel != null && !string.IsNullOrEmpty(lstNXYJHModel.payDeviceId))
                        {
                            if (lstNXYJHModel.payReportInfo != "" && !string.IsNullOrEmpty(lstNXYJHModel.payReportInfo))
                            {
                                JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>> jsonAttribute = new JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>>();
                                NXYJHReturnPayMaster<NXYJHTerminalInData> lsNXYJH = jsonAttribute.GetInstanceByStr(lstNXYJHModel.payReportInfo);
                                if (lsNXYJH != null && lsNXYJH.data != null)
                                {
                                    // A null device or terminal id becomes an empty string, so a
                                    // value like "D1," is possible.
                                    wp_Store_Payconfig.remark3 = string.Format("{0},{1}", (lsNXYJH.data.device_id ?? ""), (lsNXYJH.data.terminal_id ?? ""));
                                }
                            }
                        }
                        else if (lstNXYJHDefaultModel != null && !string.IsNullOrEmpty(lstNXYJHDefaultModel.payDeviceId) && lstNXYJHDefaultModel.payReportInfo != "" && !string.IsNullOrEmpty(lstNXYJHDefaultModel.payReportInfo))
                        {
                            string[] strNXYJH = lstNXYJHDefaultModel.payReportInfo.Split(',');
                            if (strNXYJH != null && strNXYJH.Count() >= 1)
                            {
                                wp_Store_Payconfig.remark3 = lstNXYJHDefaultModel.payReportInfo;
                            }
                            else
                            {
                                JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>> jsonAttribute = new JsonFile<NXYJHReturnPayMaster<NXYJHTerminalInData>>();
                                NXYJHReturnPayMaster<NXYJHTerminalInData> lsNXYJH = jsonAttribute.GetInstanceByStr(lstNXYJHDefaultModel.payReportInfo);
                                wp_Store_Payconfig.remark3 = string.Format("{0},{1}", lsNXYJH.data.device_id, lsNXYJH.data.terminal_id);
                            }
                        }
                        Log.SaveLogOnlinePay(string.Format("获取农信银报备信息,终端ID:[{0}]", wp_Store_Payconfig.remark3));
                    }
                    break;
                case "SQB":
                    //收钱吧直连收钱吧
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lstSQBModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lstSQBDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lstSQBModel != null && !string.IsNullOrEmpty(lstSQBModel.terminalKey))
                        {
                            wp_Store_Payconfig.remark3 = lstSQBModel.terminalSn;
                            wp_Store_Payconfig.remark4 = lstSQBModel.terminalKey;
                        }
                        else if (lstSQBDefaultModel != null && !string.IsNullOrEmpty(lstSQBDefaultModel.terminalKey))
                        {
                            wp_Store_Payconfig.remark3 = lstSQBDefaultModel.terminalSn;
                            wp_Store_Payconfig.remark4 = lstSQBDefaultModel.terminalKey;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取收钱吧激活,激活Sn:[{0}]", wp_Store_Payconfig.remark3));
                    }
                    else
                    {
                        // Without reports, SQB keeps the server's remark3 and remark4, or empty
                        // strings when payConfig is null.
                        wp_Store_Payconfig.remark3 = payConfig != null ? payConfig.remark3 : string.Empty;
                        wp_Store_Payconfig.remark4 = payConfig != null ? payConfig.remark4 : string.Empty;
                    }
                    break;
                case "JL":
                    //嘉联
                    if (payConfig != null && payConfig.reports != null && payConfig.reports.Count > 0)
                    {
                        LstreportsData lsJLModel = payConfig.reports.Find(p => p.tillId == PosID);
                        LstreportsData lsJLDefaultModel = payConfig.reports.Find(p => p.tillId == "00");
                        if (lsJLModel != null && !string.IsNullOrEmpty(lsJLModel.payDeviceId))
                        {
                            wp_Store_Payconfig.payStoreAuthToken = lsJLModel.payDeviceId;
                        }
                        else if (lsJLDefaultModel != null && !string.IsNullOrEmpty(lsJLDefaultModel.payDeviceId))
                        {
                            wp_Store_Payconfig.payStoreAuthToken = lsJLDefaultModel.payDeviceId;
                        }
                        Log.SaveLogOnlinePay(string.Format("获取嘉联支付报备信息:[{0}]", wp_Store_Payconfig.payStoreAuthToken));
                    }
                    // JL's remark2 is set on every call, reports or not, preferring the server's
                    // remark2.
                    wp_Store_Payconfig.remark2 = payConfig.remark2 != "" && !string.IsNullOrEmpty(payConfig.remark2) ? payConfig.remark2 : payConfig.drasariaPrivateKey;
                    break;
            }
        }


        /// <summary>
        /// 获取嗨停车一体机参数
        /// </summary>
        public static void getSDSZInterNew()
        {
            // Errors, including any from the SDK init, are swallowed, and bInit then stays false.
            try
            {
                List<PaymentMaster> payMasterLst = PaymentBLL.GetInstance().GetModelListEnable();
                if (payMasterLst != null && payMasterLst.Count > 0)
                {
                    if (payMasterLst.FindAll(p => p.PayCode == SysConfig.SDSZPayCode) != null)
                    {
                        string licFile = "license.dat";
                        // bInit is reset first, so an init that throws leaves it false instead of
                        // keeping an earlier true.
                        APICommonData.bInit = false;
                        // The init counts as successful only when it returns 0; "license.dat" is
                        // passed along with the other fixed arguments.
                        APICommonData.bInit = SDSZSDK.SD_API_Init(null, licFile, 0, 1) == 0;
                    }
                }

                // Log.compress runs after the init attempt, whether or not the payment list was
                // empty.
                Log.compress();
            }
            catch
            {
            }
        }
        /// <summary>
        ///  Uninitialize after done
        /// </summary>
        public static void Uninit()
        {
            // The SDK is released only when getSDSZInterNew set bInit; bInit is not cleared here.
            if (APICommonData.bInit)
                SDSZSDK.SD_API_Uninit();
        }
        #region 后台加载其他支付配置

        /// <summary>
        /// 后台加载其他支付相关配置
        /// </summary>
        private static void otherFun()
        {
            #region 个性化配置

            // Runs on the background thread started by PayParmerConfigurationExtendNew, in a fixed
            // order. Several steps read listpayconfig, which was assigned before the thread
            // started.
            GetInternet();
            ZFBPYPPayBLL.ZFBPYPDivInit(); //支付宝预配置
            ZFBPYPPayBLL.ZFBPYPInit(); //支付宝预配置
            getActivity();
            // GetPayIP runs before ABYXFJLogin, which sends strPayIp as posIp.
            GetPayIP();
            GetOnlinePayScan();
            getZongPay();
            GetMac();
            SetCustFace();
            SetSYKT();
            getJFYKTToken();
            // SetNSSgin can sleep one second and retry; running it here keeps that wait off the
            // thread doing the main load.
            SetNSSgin();
            SetXH();
            // ABYXFJLogin also calls GetXFJNew, so consumption-machine settings may be refreshed
            // again here after GetXFJParm on the main thread.
            ABYXFJLogin();
            SetXXHLogin();
            ZFBPYPPayBLL.ZFBPYPDivTest();

            #endregion
        }

        #endregion
        #region 法拉利模式配置

        /// <summary>
        /// 开通三方支付(法拉利模式)
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static bool OpenThirdPayExtend(string storeId)
        {
            // Starts false and changes only if the commit runs, so a rejected or empty response
            // returns false without touching the table.
            bool booResult = false;
            wp_store_payconfigExtendDAL da = new wp_store_payconfigExtendDAL();
            // The response must have errorCode "0", ignoring case, and at least one encrypted
            // entry.
            ReturnPayConfigExtendMaster resultModel = HttpPostBLL.GetPayConfigExend(storeId).Data;
            if (resultModel != null && string.Compare(resultModel.errorCode, "0", true) == 0 &&
                resultModel.data != null && resultModel.data.encryptData != null && resultModel.data.encryptData.Count > 0)
            {
                // All inserts are collected so they commit or fail together with the DELETE that
                // is placed first.
                List<DBSQLCommand> lstSQLCommand = new List<DBSQLCommand>();
                foreach (PayConfigData lPaymentMaster in resultModel.data.encryptData)
                {
                    wp_store_payconfigExtendMaster model = new wp_store_payconfigExtendMaster();
                    model.id = lPaymentMaster.id;
                    model.storeId = storeId;
                    // drasariaServiceNo falls back to apiUrl when it is blank or whitespace.
                    model.drasariaServiceNo = !string.IsNullOrWhiteSpace(lPaymentMaster.drasariaServiceNo)
                        ? lPaymentMaster.drasariaServiceNo
                        : lPaymentMaster.apiUrl;
                    // An "ABWX" type, ignoring case, is stored as "WX". The checks below still
                    // test the original type.
                    model.payType = string.Compare(lPaymentMaster.payType, "ABWX", true) == 0
                        ? "WX"
                        : lPaymentMaster.payType;
                    model.appid = lPaymentMaster.appid;
                    model.mchId = lPaymentMaster.mchId;
                    model.sysServiceProviderId = lPaymentMaster.sysServiceProviderId != null
                        ? lPaymentMaster.sysServiceProviderId
                        : string.Empty;
                    model.payStoreNo = lPaymentMaster.payStoreNo != null ? lPaymentMaster.payStoreNo : string.Empty;
                    model.payStoreAuthToken = lPaymentMaster.payStoreAuthToken != null
                        ? lPaymentMaster.payStoreAuthToken
                        : string.Empty;
                    model.signType = lPaymentMaster.signType != null ? lPaymentMaster.signType : string.Empty;
                    model.signKey = lPaymentMaster.signKey != null ? lPaymentMaster.signKey : string.Empty;
                    model.isUploadItem = lPaymentMaster.isUploadItem;
                    model.remark1 = lPaymentMaster.remark1 != null ? lPaymentMaster.remark1 : string.Empty;
                    // This first remark2 prefers drasariaPrivateKey, trimmed. The if/else below
                    // sets remark1 and remark2 again for every row, and later blocks may replace
                    // them once more, so the last matching assignment wins.
                    model.remark2 = !string.IsNullOrWhiteSpace(lPaymentMaster.drasariaPrivateKey)
                        ? lPaymentMaster.drasariaPrivateKey.Trim()
                        : (lPaymentMaster.remark2 != null ? lPaymentMaster.remark2 : string.Empty);
                    model.remark3 = lPaymentMaster.remark3;
                    model.remark4 = lPaymentMaster.remark4;
                    // SQBPOS rows take appid from commAppid and fall back to the comm public and
                    // private keys for remark1 and remark2.
                    if (lPaymentMaster.payType == SysConfig.SQBPOSPayCode)
                    {
                        model.appid = lPaymentMaster.commAppid;
                        model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1)
                            ? lPaymentMaster.remark1
                            : lPaymentMaster.commPublicKey;
                        model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2)
                            ? lPaymentMaster.remark2
                            : lPaymentMaster.commPrivateKey;
                    }
                    else
                    {
                        model.appid = lPaymentMaster.appid;
                        model.remark1 = lPaymentMaster.remark1 != null ? lPaymentMaster.remark1 : string.Empty;
                        model.remark2 = lPaymentMaster.drasariaPrivateKey != ""
                                                && !string.IsNullOrEmpty(lPaymentMaster.drasariaPrivateKey)
                            ? lPaymentMaster.drasariaPrivateKey.Trim()
                            : (lPaymentMaster.remark2 != null ? lPaymentMaster.remark2 : string.Empty);
                    }
                    // For LSY, appid and signKey fall back to the comm values; every other type
                    // has appid and signKey reassigned straight from the source.
                    if (lPaymentMaster.payType == SysConfig.LSYPayCode)
                    {
                        model.appid = lPaymentMaster.appid != "" && !string.IsNullOrEmpty(lPaymentMaster.appid)
                            ? lPaymentMaster.appid
                            : lPaymentMaster.commAppid;
                        model.signKey =
                            (lPaymentMaster.signKey != "" && !string.IsNullOrEmpty(lPaymentMaster.signKey)
                                ? lPaymentMaster.signKey
                                : lPaymentMaster.commSignKey);
                    }
                    else
                    {
                        model.appid = lPaymentMaster.payType == SysConfig.SQBPOSPayCode ?
                            lPaymentMaster.commAppid : lPaymentMaster.appid;
                        model.signKey = (lPaymentMaster.signKey);
                    }
                    // WX rows, tested against the original type so that ABWX entries count, prefer
                    // payMchId and paySignKey and keep drasariaPrivateKeyUrl in remark2.
                    if ((lPaymentMaster.payType == "ABWX") ||
                        (lPaymentMaster.payType == SysConfig.WXPayCode))
                    {
                        model.mchId = lPaymentMaster.payMchId != "" && !string.IsNullOrEmpty(lPaymentMaster.payMchId)
                            ? lPaymentMaster.payMchId
                            : lPaymentMaster.mchId;
                        model.signKey =
                            (lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey)
                                ? lPaymentMaster.paySignKey
                                : lPaymentMaster.signKey);
                        model.remark2 = lPaymentMaster.drasariaPrivateKeyUrl;
                    }
                    // WGJ and HFTX prefer their own remark1 and remark2 and fall back to
                    // payPublicKey and drasariaPrivateKey.
                    if (lPaymentMaster.payType == SysConfig.WGJPayCode
                        || lPaymentMaster.payType == SysConfig.GetInstance().HFTXPayCode)
                    {
                        model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1)
                            ? lPaymentMaster.remark1
                            : lPaymentMaster.payPublicKey;
                        model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2)
                            ? lPaymentMaster.remark2
                            : lPaymentMaster.drasariaPrivateKey;
                    }
                    if (lPaymentMaster.payType == SysConfig.LDYSPayCode)
                    {
                        model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1)
                            ? lPaymentMaster.remark1
                            : lPaymentMaster.payPublicKey;
                        model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2)
                            ? lPaymentMaster.remark2
                            : lPaymentMaster.drasariaPrivateKey;
                        model.signKey =
                            (lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey)
                                ? lPaymentMaster.paySignKey
                                : lPaymentMaster.signKey);
                    }
                    if (lPaymentMaster.payType == SysConfig.HDPayCode)
                    {
                        model.appid = lPaymentMaster.appid != "" && !string.IsNullOrEmpty(lPaymentMaster.appid)
                            ? lPaymentMaster.appid
                            : lPaymentMaster.commAppid;
                        model.signKey = lPaymentMaster.paySignKey != "" &&
                                        !string.IsNullOrEmpty(lPaymentMaster.paySignKey)
                            ? lPaymentMaster.paySignKey
                            : lPaymentMaster.signKey;
                    }
                    if (lPaymentMaster.payType == SysConfig.YSPayCode)
                    {
                        model.payStoreNo = lPaymentMaster.payStoreNo != "" &&
                                           !string.IsNullOrEmpty(lPaymentMaster.payStoreNo)
                            ? lPaymentMaster.payStoreNo
                            : lPaymentMaster.payMchId;
                        model.payStoreAuthToken = lPaymentMaster.payStoreAuthToken != "" &&
                                                  !string.IsNullOrEmpty(lPaymentMaster.payStoreAuthToken)
                            ? lPaymentMaster.payStoreAuthToken
                            : lPaymentMaster.paySignKey;

                    }
                    if (lPaymentMaster.payType == SysConfig.HLMPayCode)
                    {
                        model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2)
                            ? lPaymentMaster.remark2
                            : lPaymentMaster.drasariaPrivateKey;
                    }
                    if (lPaymentMaster.payType == SysConfig.LKLPayCode || lPaymentMaster.payType == SysConfig.JLPayCode
                        || lPaymentMaster.payType == SysConfig.YSZFPayCode)
                    {
                        model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2)
                            ? lPaymentMaster.remark2
                            : lPaymentMaster.drasariaPrivateKey;
                    }
                    if (lPaymentMaster.payType == SysConfig.CJPayCode)
                    {
                        model.signKey =
                            (lPaymentMaster.paySignKey != "" && !string.IsNullOrEmpty(lPaymentMaster.paySignKey)
                                ? lPaymentMaster.paySignKey
                                : lPaymentMaster.signKey);
                    }
                    // ABF's remark3 is factPayChannel, the channel name SetABFPayMent routes on.
                    // ABF and YS rows keep drasariaPrivateKey in remark4.
                    if (lPaymentMaster.payType == SysConfig.ABFPayCode)
                    {
                        model.remark3 = lPaymentMaster.factPayChannel;
                    }
                    if (lPaymentMaster.payType == SysConfig.ABFPayCode || lPaymentMaster.payType == SysConfig.YSPayCode)
                    {
                        model.remark4 = lPaymentMaster.drasariaPrivateKey;
                    }

                    // SFT stores isLedger in remark4; the SFT load case turns "1" into "TRUE" and
                    // anything else into "FALSE".
                    if (lPaymentMaster.payType == SysConfig.SFTPayCode)
                    {
                        model.remark4 = lPaymentMaster.isLedger;
                    }
                    if (lPaymentMaster.payType == SysConfig.GetInstance().XYZFPayCode)
                    {
                        model.remark1 = lPaymentMaster.remark1 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark1)
                            ? lPaymentMaster.remark1
                            : lPaymentMaster.payPublicKey;
                    }
                    if (lPaymentMaster.payType == SysConfig.GetInstance().HNNXPayCode)
                    {
                        model.remark2 = lPaymentMaster.remark2 != "" && !string.IsNullOrEmpty(lPaymentMaster.remark2)
                            ? lPaymentMaster.remark2
                            : lPaymentMaster.payPublicKey;
                    }

                    // getPayReportExtend runs after the field mapping, so its report values
                    // replace mapped ones for the types it handles.
                    getPayReportExtend(model, lPaymentMaster, SysConfig.POSId);

                    model.status = lPaymentMaster.status != null ? lPaymentMaster.status : string.Empty;
                    model.createdTime = lPaymentMaster.createdTime != null ? lPaymentMaster.createdTime : string.Empty;
                    model.createdBy = lPaymentMaster.createdBy != null ? lPaymentMaster.createdBy : string.Empty;
                    model.payUrl = lPaymentMaster.payUrl;
                    model.payQueryUrl = lPaymentMaster.payQueryUrl;
                    model.returnUrl = lPaymentMaster.returnUrl;
                    model.returnQueryUrl = lPaymentMaster.returnQueryUrl;
                    // remark5 gets the response's random value for every row.
                    model.remark5 = resultModel.data.random;
                    model.remark6 = lPaymentMaster.custWXAppid;
                    model.remark7 = lPaymentMaster.wxFaceAppid;
                    lstSQLCommand.Add(da.Addwp(model));
                }
                DBSQLCommand dbs = new DBSQLCommand();
                dbs.Sql = "DELETE FROM wp_store_payconfigExtend WHERE PayType!='CustFace';";
                // Inserting the DELETE at index 0 makes it run before the inserts within one
                // transaction. CustFace rows are kept, so face settings survive.
                lstSQLCommand.Insert(0, dbs);
                // Returns whatever ExecuteSqlTran reports. Unlike OpenPayNew, this method does not
                // reload the configuration afterwards.
                booResult = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLCommand);
            }
            return booResult;
        }





        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static List<wp_store_payconfigMaster> GetDecodePayNew(string storeId)
        {
            // Returns a new list that is empty when no rows are stored, never null.
            List<wp_store_payconfigMaster> lstpayConfig = new List<wp_store_payconfigMaster>();
            string strData = string.Empty;
            // GetPayDecode returns the stored rows and, through strData, the value from which the
            // field key is derived.
            List<wp_store_payconfigExtendMaster> lstpayConfigExtend =
                wp_store_payconfigExtendBLL.GetInstance().GetPayDecode(storeId, out strData);
            if (lstpayConfigExtend != null && lstpayConfigExtend.Count > 0)
            {
                // The key is strData decrypted with the store id, cut to its first 24 characters
                // when longer. It is derived only when rows exist.
                string strKey = PayDecryptMaster.DecryptECB(strData, storeId.Length > 24 ? storeId.Substring(0, 24) : storeId);
                foreach (wp_store_payconfigExtendMaster lsData in lstpayConfigExtend)
                {
                    // Each property of the stored row is copied by name into a new
                    // wp_store_payconfigMaster. Properties the target lacks are skipped, and
                    // properties only the target has keep their defaults.
                    PropertyInfo[] propLstpayConfigExtend = lsData.GetType().GetProperties();
                    wp_store_payconfigMaster lspayModel = new wp_store_payconfigMaster();
                    foreach (PropertyInfo p in propLstpayConfigExtend)
                    {
                        PropertyInfo prop = lspayModel.GetType().GetProperty(p.Name);
                        if (prop != null)
                        {
                            // getDecodeValue decides from the property name whether to decrypt.
                            prop.SetValue(lspayModel, getDecodeValue(p.GetValue(lsData, null), strKey, p.Name), null);
                        }
                    }
                    lstpayConfig.Add(lspayModel);
                }
            }
            return lstpayConfig;
        }
        /// <summary>
        /// 解密赋值
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static object getDecodeValue(object strData, string strKey, string strValue = null)
        {
            // Returns the decrypted text when there is non-empty input, a key and a non-empty
            // decryption result; otherwise it returns the input itself, null included.
            object strResult = string.Empty;
            // storeId, payType and ObjectState are passed through untouched; payType is compared
            // as plain text by the load switch and by getPayConfig.
            if (strValue == "storeId" || strValue == "payType" || strValue == "ObjectState")
                strResult = strData;
            else if (strData != null && strData.ToString() != "" && !string.IsNullOrEmpty(strKey))
            {
                // ToString makes non-string values go through decryption as their text form.
                string strDecrypt = PayDecryptMaster.decryptData(strData.ToString(), strKey, "UTF-8");
                // An empty result counts as failure, and the stored value is kept.
                if (strDecrypt != "" && !string.IsNullOrEmpty(strDecrypt))
                    strResult = strDecrypt;
                else
                    strResult = strData;
            }
            else
                strResult = strData;
            return strResult;
        }
        /// <summary>
        /// 开通三方支付(法拉利模式)
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static bool OpenPayNew(string storeId, out string msg)
        {
            // Fetches both the encrypted channel list and the store's payment list up front. The
            // out message explains each failure to the user.
            wp_store_payconfigExtendDAL da = new wp_store_payconfigExtendDAL();
            ReturnPayConfigExtendMaster resultModel = HttpPostBLL.GetPayConfigExend(storeId).Data;
            // The payment list is used only to upsert POS_Payment rows for channels that match a
            // payment code; a null answer just skips those upserts.
            ReturnPaymentMaster resultPaymentModel = HttpPostBLL.GetPayment(1, 100, storeId, String.Empty).Data;
            // errorCode "99999" together with code "1" is reported as maintenance. Code "1" with
            // any other errorCode is reported as a store that has not opened payment. Both
            // comparisons ignore case.
            if (resultModel != null && string.Compare(resultModel.errorCode, "99999", true) == 0
                && string.Compare(resultModel.code, "1", true) == 0)
            {
                msg = "系统维护中，请稍后再试";
                return false;
            }
            else if (resultModel != null && string.Compare(resultModel.code, "1", true) == 0)
            {
                msg = "该店铺未开通支付,请先去云后台填写资料";
                return false;
            }
            else if (resultModel != null && string.Compare(resultModel.errorCode, "0", true) == 0 &&
                     resultModel.data != null && resultModel.data.encryptData != null && resultModel.data.encryptData.Count > 0)
            {
                // Only errorCode "0" with at least one entry reaches this save; any other response
                // returns the update-failure message.
                List<DBSQLCommand> lstSQLCommand = new List<DBSQLCommand>();
                foreach (PayConfigData item in resultModel.data.encryptData)
                {

                    wp_store_payconfigExtendMaster model = new wp_store_payconfigExtendMaster();
                    model.id = item.id;
                    model.storeId = storeId;
                    model.drasariaServiceNo = (item.drasariaServiceNo != null && !string.IsNullOrEmpty(item.drasariaServiceNo) ? item.drasariaServiceNo : item.apiUrl);
                    // ABWX becomes SysConfig.WXPayCode here, while OpenThirdPayExtend writes the
                    // literal "WX".
                    model.payType = string.Compare(item.payType, "ABWX", true) == 0 ? SysConfig.WXPayCode : item.payType;
                    model.appid = item.appid;
                    model.mchId = item.mchId;
                    model.sysServiceProviderId = item.sysServiceProviderId != null ? item.sysServiceProviderId : string.Empty;
                    model.payStoreNo = item.payStoreNo != null ? item.payStoreNo : string.Empty;
                    model.payStoreAuthToken = item.payStoreAuthToken != null ? item.payStoreAuthToken : string.Empty;
                    model.signType = item.signType != null ? item.signType : string.Empty;
                    model.signKey = item.signKey != null ? item.signKey : string.Empty;
                    model.isUploadItem = item.isUploadItem;
                    model.remark1 = item.remark1 != null ? item.remark1 : string.Empty;
                    // This first remark2 prefers remark2 over drasariaPrivateKey, but the if/else
                    // below reassigns remark2 for every row, so for non-SQBPOS types
                    // drasariaPrivateKey wins when it is non-empty.
                    model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2
                                    : (item.drasariaPrivateKey != null ? item.drasariaPrivateKey : string.Empty);
                    model.remark3 = item.remark3;
                    model.remark4 = item.remark4;
                    if (item.payType == SysConfig.SQBPOSPayCode)
                    {
                        model.appid = item.commAppid;
                        model.remark1 = item.remark1 != "" && !string.IsNullOrEmpty(item.remark1) ? item.remark1 : item.commPublicKey;
                        model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2 : item.commPrivateKey;
                    }
                    else
                    {
                        model.appid = item.appid;
                        model.remark1 = item.remark1 != null ? item.remark1 : string.Empty;
                        model.remark2 = item.drasariaPrivateKey != "" && !string.IsNullOrEmpty(item.drasariaPrivateKey) ? item.drasariaPrivateKey.Trim()
                                        : (item.remark2 != null ? item.remark2 : string.Empty);
                    }

                    // Same LSY rule as OpenThirdPayExtend; every other type has signKey reassigned
                    // from the source.
                    if (item.payType == SysConfig.LSYPayCode)
                    {
                        model.appid = item.appid != "" && !string.IsNullOrEmpty(item.appid) ? item.appid : item.commAppid;
                        model.signKey = (item.signKey != "" && !string.IsNullOrEmpty(item.signKey) ? item.signKey : item.commSignKey);
                    }
                    else
                    {
                        model.appid = item.payType == SysConfig.SQBPOSPayCode ? item.commAppid : item.appid;
                        model.signKey = item.signKey;
                    }

                    if ((item.payType == "ABWX") || (item.payType == SysConfig.WXPayCode))
                    {
                        model.mchId = item.payMchId != "" && !string.IsNullOrEmpty(item.payMchId) ? item.payMchId : item.mchId;
                        model.signKey = (item.paySignKey != "" && !string.IsNullOrEmpty(item.paySignKey) ? item.paySignKey : item.signKey);
                        model.remark2 = item.drasariaPrivateKeyUrl;
                    }
                    if (item.payType == SysConfig.WGJPayCode
                        || item.payType == SysConfig.GetInstance().HFTXPayCode)
                    {
                        model.remark1 = item.remark1 != "" && !string.IsNullOrEmpty(item.remark1) ? item.remark1 : item.payPublicKey;
                        model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2 : item.drasariaPrivateKey;
                    }
                    if (item.payType == SysConfig.LDYSPayCode)
                    {
                        model.remark1 = item.remark1 != "" && !string.IsNullOrEmpty(item.remark1) ? item.remark1 : item.payPublicKey;
                        model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2 : item.drasariaPrivateKey;
                        model.signKey = (item.paySignKey != "" && !string.IsNullOrEmpty(item.paySignKey) ? item.paySignKey : item.signKey);
                    }
                    if (item.payType == SysConfig.HDPayCode)
                    {
                        model.appid = item.appid != "" && !string.IsNullOrEmpty(item.appid) ? item.appid : item.commAppid;
                        model.signKey = item.paySignKey != "" && !string.IsNullOrEmpty(item.paySignKey) ? item.paySignKey : item.signKey;
                    }
                    if (item.payType == SysConfig.YSPayCode)
                    {
                        model.payStoreNo = item.payStoreNo != "" && !string.IsNullOrEmpty(item.payStoreNo) ? item.payStoreNo : item.payMchId;
                        model.payStoreAuthToken = item.payStoreAuthToken != "" && !string.IsNullOrEmpty(item.payStoreAuthToken) ? item.payStoreAuthToken : item.paySignKey;
                    }
                    if (item.payType == SysConfig.HLMPayCode)
                    {
                        model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2 : item.drasariaPrivateKey;
                    }
                    if (item.payType == SysConfig.LKLPayCode || item.payType == SysConfig.JLPayCode
                        || item.payType == SysConfig.YSZFPayCode)
                    {
                        model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2 : item.drasariaPrivateKey;
                    }
                    if (item.payType == SysConfig.CJPayCode)
                    {
                        model.signKey = (item.paySignKey != "" && !string.IsNullOrEmpty(item.paySignKey) ? item.paySignKey : item.signKey);
                    }

                    if (item.payType == SysConfig.ABFPayCode)
                    {
                        model.remark3 = item.factPayChannel;
                    }
                    if (item.payType == SysConfig.ABFPayCode || item.payType == SysConfig.YSPayCode)
                    {
                        model.remark4 = item.drasariaPrivateKey;
                    }

                    // The report step runs before the ABF, SFT, XYZF and HNNX assignments below,
                    // so reports cannot override those fields.
                    getPayReportExtend(model, item, SysConfig.POSId);

                    model.status = item.status != null ? item.status : string.Empty;
                    model.createdTime = item.createdTime != null ? item.createdTime : string.Empty;
                    model.createdBy = item.createdBy != null ? item.createdBy : string.Empty;
                    model.payUrl = item.payUrl;
                    model.payQueryUrl = item.payQueryUrl;
                    model.returnUrl = item.returnUrl;
                    model.returnQueryUrl = item.returnQueryUrl;
                    model.remark5 = resultModel.data.random;
                    model.remark6 = item.custWXAppid;
                    model.remark7 = item.wxFaceAppid;
                    // ABF's remark3 is set again after the report step, to the same
                    // factPayChannel.
                    if (item.payType == SysConfig.ABFPayCode)
                    {
                        model.remark3 = item.factPayChannel;
                    }

                    if (item.payType == SysConfig.SFTPayCode)
                    {
                        model.remark4 = item.isLedger;
                    }
                    if (item.payType == SysConfig.GetInstance().XYZFPayCode)
                    {
                        model.remark1 = item.remark1 != "" && !string.IsNullOrEmpty(item.remark1) ? item.remark1 : item.payPublicKey;
                    }
                    if (item.payType == SysConfig.GetInstance().HNNXPayCode)
                    {
                        model.remark2 = item.remark2 != "" && !string.IsNullOrEmpty(item.remark2) ? item.remark2 : item.payPublicKey;
                    }

                    lstSQLCommand.Add(da.Addwp(model));

                    // strOnlinePay becomes the OnlinePay column of the upserted POS_Payment row.
                    string strOnlinePay = string.Empty;
                    ePayWay pay;
                    // A payType that parses as an ePayWay member counts as online, except "KLXFJ".
                    // Enum.TryParse also accepts numeric text, so a purely numeric type parses as
                    // well.
                    if (Enum.TryParse<ePayWay>(item.payType, out pay) && item.payType != "KLXFJ")
                    {
                        strOnlinePay = "1";
                    }
                    if (resultPaymentModel != null && resultPaymentModel.records != null &&
                        resultPaymentModel.records.Count > 0)
                    {
                        // Only server records whose payCode equals the payType are used, and only
                        // the first of them.
                        List<DrasaRia.API.Resord> resord = resultPaymentModel.records.FindAll(p => p.payCode == item.payType);
                        if (resord != null && resord.Count > 0)
                        {
                            // The enum result wins; otherwise the server's onlinePay for that
                            // record is used.
                            strOnlinePay = !string.IsNullOrEmpty(strOnlinePay) ? strOnlinePay : resord[0].onlinePay;
                            // REPLACE INTO upserts the POS_Payment row with fixed flags: enabled,
                            // system, not deleted, not hidden, AllowReturn '0'. Server text is
                            // passed as parameters rather than pasted into the SQL string.
                            string strSql = "REPLACE INTO POS_Payment(Id,StoreId,PayCode,PayName,Disabled,AllowChange,AllowOverPay,SortNo,IsSys,IsDelete,IsUpload,AllowReturn,IsHidden,OnlinePay) " +
                                            " VALUES (@Id, @StoreId, @PayCode, @PayName,  0, 0, 0,@SortNo, 1, 0, 0,'0',0,@OnlinePay);";
                            SQLiteParameter[] parameters =
                            {
                                new SQLiteParameter("@Id", resord[0].id ?? string.Empty),
                                new SQLiteParameter("@StoreId", storeId ?? string.Empty),
                                new SQLiteParameter("@PayCode", resord[0].payCode ?? string.Empty),
                                new SQLiteParameter("@PayName", resord[0].payName ?? string.Empty),
                                new SQLiteParameter("@SortNo", resord[0].sortNo),
                                new SQLiteParameter("@OnlinePay", strOnlinePay ?? string.Empty)
                            };
                            // Each upsert runs immediately, outside the transaction used for the
                            // configuration rows, so it remains even if that transaction fails.
                            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, parameters);
                        }

                    }
                }
                DBSQLCommand dbs = new DBSQLCommand();
                dbs.Sql = "DELETE FROM wp_store_payconfigExtend WHERE PayType!='CustFace';";
                // The DELETE goes first in the transaction, so the table ends up with exactly the
                // new rows plus any CustFace rows.
                lstSQLCommand.Insert(0, dbs);
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLCommand))
                {
                    // After the commit, G_LstPayment is reloaded with hidden entries excluded.
                    // This happens before the load below, which checks that list for the HRT,
                    // consumption-machine and XXF settings.
                    SysConfig.GetInstance().G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable("IsHidden=0");
                    // The full load runs with isGet true, so certificates, the KG key and the XYZF
                    // connect are fetched again for the new settings.
                    PayParmerConfigurationExtend(storeId, SysConfig.POSId, true);
                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("开通支付成功"));
                    msg = string.Empty;
                    return true;
                }
                else
                {
                    msg = "开通支付失败";
                    return false;
                }
            }
            else
            {
                msg = "更新支付信息失败，请稍后再试(确认是否在云后台提交了相关资料)";
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 保存SaveSWAutoMicropay白名单
        /// </summary>
        public static void SaveSWwhiltelist()
        {
            // Replaces the local process-name list with the server's; an empty or missing answer
            // leaves the table as it is.
            ReturnSWwhiltelistMaster resultModel = HttpPostBLL.GetSWwhitelist().Data;
            if (resultModel != null && resultModel.data != null && resultModel.data.Count > 0)
            {
                List<DBSQLCommand> lstSQLCommand = new List<DBSQLCommand>();
                foreach (DrasaRia.API.ReturnSWwhiltelist model in resultModel.data)
                {
                    DBSQLCommand dbs = new DBSQLCommand();
                    // Single quotes are doubled so a name such as "o'x" stays inside the SQL
                    // literal, and a null name is stored as empty.
                    dbs.Sql = (string.Format("REPLACE INTO wp_SWwhiteList(processname) VALUES('{0}'); ", (model.processname ?? string.Empty).Replace("'", "''")));
                    lstSQLCommand.Add(dbs);
                }
                DBSQLCommand dbs1 = new DBSQLCommand();
                // The DELETE is placed at the head of the list so it runs before the inserts in
                // the same transaction.
                dbs1.Sql = "DELETE FROM wp_SWwhiteList;";
                lstSQLCommand.Insert(0, dbs1);
                // The transaction's result is not checked.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLCommand);
            }
        }


        /// <summary>
        /// 获取白名单
        /// </summary>
        public static void getSWwhitelist()
        {
            // Loads the stored list into SysConfig.lstSWwhiteList, replacing what was there.
            SysConfig.GetInstance().lstSWwhiteList = wp_store_payconfigBLL.GetInstance().GetSWwhiteList();
        }
    }
}
