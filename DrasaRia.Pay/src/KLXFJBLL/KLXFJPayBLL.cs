/*
 * Builds signed JSON requests to a card-terminal payment API for payment, refund and order query,
 * posts them to the configured base URL plus a path, and decodes the reply into KLXFJReturnMaster.
 * Each request method reads the static config values and the per-terminal ApiKey, and stamps a
 * millisecond timestamp. It then signs the joined parameter string with MD5 after splicing
 * CompanyNo and the timestamp in front of "ddh", and only after that adds sign and timestamp to
 * the body. An empty reply yields a fresh KLXFJReturnMaster whose code and data are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.KLXFJBLL
{
    public class KLXFJMaster
    {
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }
    }

    /// <summary>
    /// Reply envelope filled by DecodeDataContent; its data is a nested KLXFJMaster with its own
    /// code, data and msg.
    /// </summary>
    public class KLXFJReturnMaster
    {
        public string code { get; set; }
        public KLXFJMaster data { get; set; }
    }

    /// <summary>
    /// 刷卡支付
    /// </summary>
    public class KLXFJPayMaster
    {
        public string ddh { get; set; }
        public string wlkh { get; set; }
        public string jqbh { get; set; }
        public int totalfee { get; set; }
        public string sign { get; set; }
        public string shbh { get; set; }
        public int yhje { get; set; }
        public string ljkh { get; set; }
        public long timestamp { get; set; }
    }


    public class KLXFJReturnPayMaster
    {
        public string ddh { get; set; }
        public string jqbh { get; set; }
        public string ljkh { get; set; }

        public string shbh { get; set; }
        public int totalfee { get; set; }
        public string sign { get; set; }

    }

    public class KLXFJQueryMaster
    {
        public string ddh { get; set; }
        public string jqbh { get; set; }
        public string day { get; set; }
    }


    /// <summary>
    /// 刷卡支付
    /// </summary>
    public class KLXFJPayBLL
    {

        /// <summary>
        /// 设备号
        /// </summary>
        public static string ApiKey
        {
            get
            {
                // Reads remark1 as entries "code:key" separated by ';' and returns the key of the
                // first entry whose code equals this terminal's POSId, or "" when remark1 is empty
                // or nothing matches. It is re-parsed on every access, and each request method
                // reads it once for jqbh.
                string remark1 = APICommonData.KLXFJConfig.remark1;

                if (string.IsNullOrEmpty(remark1))
                {
                    return "";
                }

                // Full-width colon and semicolon are normalised first, so "P01：K1；P02:K2" becomes
                // "P01:K1;P02:K2", and with POSId "P02" the loop returns "K2".
                remark1 = remark1.Replace("：", ":");
                remark1 = remark1.Replace("；", ";");

                string[] same = remark1.Split(';');

                for (int i = 0; i < same.Count(); i++)
                {
                    string[] v1 = same[i].Split(':');

                    // Entries without a colon are skipped; with extra colons only the text between
                    // the first and second colon is the key. The code comparison is exact and
                    // case-sensitive.
                    if (v1 != null && v1.Length >= 2)
                    {
                        string factCode = v1[0];
                        string sysServiceProviderKey = v1[1];

                        if (factCode == CommonParam.GetInstance().POSId)
                        {
                            return sysServiceProviderKey;
                        }
                    }
                }

                return "";
            }
        }


        /// <summary>
        /// Static fields are set once, when the type is first used. ApiPostUrl is "" when the
        /// config or sysServiceProviderId is missing, so fullUrl is then just the path, such as
        /// "/pay".
        /// </summary>
        public static string ApiPostUrl = APICommonData.KLXFJConfig != null && !string.IsNullOrEmpty(APICommonData.KLXFJConfig.sysServiceProviderId) ? APICommonData.KLXFJConfig.sysServiceProviderId.Trim() : "";

        /// <summary>
        /// CompanyNo is mixed into every signature source and StoreKey is sent as shbh; neither
        /// changes after the type is initialised.
        /// </summary>
        public static string CompanyNo = APICommonData.KLXFJConfig.appid;

        public static string StoreKey = APICommonData.KLXFJConfig.signKey;


        /// <summary>
        /// Signs a fixed set of secret (CompanyNo), the given timestamp, mc "0" and shbh (StoreKey)
        /// with the same helper join and MD5 as the request methods, but without the "ddh" splice.
        /// </summary>
        public static string RetrunSign(long timestamp)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            dic.Add("secret", CompanyNo);
            dic.Add("timestamp", timestamp + "");
            dic.Add("mc", "0");
            dic.Add("shbh", StoreKey);

            string sign_src = string.Format("{0}", KLXFJPayHelp.getParamSrc(dic));

            return KLXFJPayHelp.MD5Encrypt(sign_src);
        }


        public static KLXFJReturnMaster KLXFJPay(PayMaster payMaster)
        {
            string PATH = "/pay";
            string fullUrl = string.Format("{0}{1}", ApiPostUrl, PATH);


            // Amount in whole cents: PayAmt 12.34 gives 1234.
            int total_fee = Convert.ToInt32(payMaster.PayAmt * 100);
            KLXFJReturnMaster apiPayRetrunInfo = new KLXFJReturnMaster();

            // Ticks count 100 ns units, so dividing by 10000 gives milliseconds between now and
            // the epoch as mapped to local time; the same value is signed and sent.
            DateTime myDateTimeOne = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long timestamp = (DateTime.Now.Ticks - myDateTimeOne.Ticks) / 10000;

            Dictionary<string, string> parms = new Dictionary<string, string>
            {
                { "ddh", payMaster.PayOrdNo },
                { "wlkh", payMaster.PayAuthNo },
                { "jqbh", ApiKey },
                { "totalfee", total_fee + "" },
                { "shbh", StoreKey },
                { "yhje", "0" },
                { "ljkh", "0" }
            };

            // The sign source is built from a copy, so the helper works apart from parms, which
            // becomes the body.
            Dictionary<string, string> parms2 = new Dictionary<string, string>(parms);

            // Each occurrence of "ddh" in the joined string gets CompanyNo and the timestamp put
            // before it: with CompanyNo "C1" and timestamp 123, "ddh" becomes "C1123ddh". A "ddh"
            // inside a value is also changed.
            string sign_src = string.Format("{0}", KLXFJPayHelp.getParamSrc(parms2)).Replace("ddh", CompanyNo + timestamp + "ddh");

            string sign = KLXFJPayHelp.MD5Encrypt(sign_src);

            // sign and timestamp are added only after signing, so neither is part of the signed
            // source.
            parms.Add("sign", sign);
            parms.Add("timestamp", timestamp + "");

            string inputStr = JsonConvert.SerializeObject(parms);

            //Log消费请求报文
            Log.SaveLogOnlinePay(string.Format("卡联消费机 刷卡支付请求参数:{0}", DESHelper.AesEncrypt(string.Format("{0},{1}", inputStr.ToString(), fullUrl))));


            // The request is logged AES-encrypted, but the reply is logged in plain text.
            string retrunStr = KLXFJPayHelp.httpPost(fullUrl, inputStr, "");

            //Log消费请求返回结果
            Log.SaveLogOnlinePay(string.Format("卡联消费机 刷卡支付接口返回参数:{0}", retrunStr));

            // On an empty reply the object made above is returned with code null, so callers must
            // check code, not just the reference.
            if (!string.IsNullOrEmpty(retrunStr))
            {
                apiPayRetrunInfo = KLXFJPayHelp.DecodeDataContent<KLXFJReturnMaster>(retrunStr);
            }

            return apiPayRetrunInfo;
        }


        public static KLXFJReturnMaster tradeRefund(RefundApplyMaster query)
        {

            string PATH = "/refund";

            string fullUrl = string.Format("{0}{1}", ApiPostUrl, PATH);

            // RefundAmt is parsed as a decimal first, so "10.5" gives 1050 cents; there is no try
            // here, so a parse failure reaches the caller.
            int total_fee = Convert.ToInt32(Convert.ToDecimal(query.RefundAmt) * 100);
            KLXFJReturnMaster apiPayRetrunInfo = new KLXFJReturnMaster();

            DateTime myDateTimeOne = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long timestamp = (DateTime.Now.Ticks - myDateTimeOne.Ticks) / 10000;

            // Refund reuses the payment field set: ddh carries ThirdOrderID, wlkh and ljkh are
            // "0", yhje is "0" and dsfjybh is empty.
            Dictionary<string, string> parms = new Dictionary<string, string>
            {
                { "ddh", query.ThirdOrderID },
                { "dsfjybh", "" },
                { "jqbh", ApiKey },
                { "ljkh", "0" },
                { "shbh", StoreKey },
                { "totalfee", total_fee + "" },
                { "wlkh",  "0" },
                { "yhje", "0" }
            };

            Dictionary<string, string> parms2 = new Dictionary<string, string>(parms);

            string sign_src = string.Format("{0}", KLXFJPayHelp.getParamSrc(parms2)).Replace("ddh", CompanyNo + timestamp + "ddh");

            string sign = KLXFJPayHelp.MD5Encrypt(sign_src);

            parms.Add("sign", sign);
            parms.Add("timestamp", timestamp + "");

            string inputStr = JsonConvert.SerializeObject(parms);

            //Log消费请求报文
            Log.SaveLogOnlinePay(string.Format("卡联消费机 退款请求参数:{0}", DESHelper.AesEncrypt(string.Format("{0},{1}", inputStr.ToString(), fullUrl))));


            string retrunStr = KLXFJPayHelp.httpPost(fullUrl, inputStr, "");

            //Log消费请求返回结果
            Log.SaveLogOnlinePay(string.Format("卡联消费机 退款接口返回参数:{0}", retrunStr));

            if (!string.IsNullOrEmpty(retrunStr))
            {
                apiPayRetrunInfo = KLXFJPayHelp.DecodeDataContent<KLXFJReturnMaster>(retrunStr);
            }


            return apiPayRetrunInfo;
        }
        public static KLXFJReturnMaster tradeQuery(QueryPayMaster query)
        {
            string PATH = "/query";

            string fullUrl = string.Format("{0}{1}", ApiPostUrl, PATH);

            KLXFJReturnMaster apiPayRetrunInfo = new KLXFJReturnMaster();
            DateTime myDateTimeOne = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long timestamp = (DateTime.Now.Ticks - myDateTimeOne.Ticks) / 10000;

            Dictionary<string, string> parms = new Dictionary<string, string>
            {
                { "ddh", query.QueryOrder },
                { "jqbh", ApiKey },
                { "day", query.PayDate }
            };

            Dictionary<string, string> parms2 = new Dictionary<string, string>(parms);

            // The query signs with getParamSrcNew instead of getParamSrc, and its request below is
            // logged unencrypted.
            string sign_src = string.Format("{0}", KLXFJPayHelp.getParamSrcNew(parms2)).Replace("ddh", CompanyNo + timestamp + "ddh");

            string sign = KLXFJPayHelp.MD5Encrypt(sign_src);

            parms.Add("sign", sign);
            parms.Add("timestamp", timestamp + "");

            string inputStr = JsonConvert.SerializeObject(parms);

            Log.SaveLogOnlinePay(string.Format("卡联消费机轮询接口调用参数:{0}", inputStr));

            string retrunStr = KLXFJPayHelp.httpPost(fullUrl, inputStr, "");

            Log.SaveLogOnlinePay(string.Format("卡联消费机轮询接口返回参数:{0}", retrunStr));

            if (!string.IsNullOrEmpty(retrunStr))
            {
                apiPayRetrunInfo = KLXFJPayHelp.DecodeDataContent<KLXFJReturnMaster>(retrunStr);
            }


            return apiPayRetrunInfo;

        }
    }



    /// <summary>
    /// 卡联消费机
    /// </summary>
    public class KLXFJPayCode
    {
        public static string KLXFJSUCCESS = "H0000";
    }
}
