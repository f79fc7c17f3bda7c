/*
 * Sends scan-to-pay, order-status and refund requests to the HNNX gateway and turns its JSON
 * replies into HNNXReturnPayMaster objects. Each public method follows the same path: it takes one
 * DateTime.Now for the sequence id and timestamps, builds a business field dictionary, signs the
 * merged header and business fields, and posts a payload/signature body together with the header
 * dictionary. On success it parses the reply and copies fields out of the nested payload. All
 * settings come from API.APICommonData.GetInstance().HNNXConfig, and the static postUrl is shared
 * by every call. Any exception is logged and becomes a null return.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace DrasaRia.Pay.HNNXBLL
{
    /// <summary>
    /// Holds no state apart from postUrl, which is set once when the type is first used. It takes
    /// the configured drasariaServiceNo if the config exists and that value is non-empty, otherwise
    /// the built-in address, so later config changes do not move it.
    /// </summary>
    public class HNNXPayBLL
    {
         //正式地址
        public static string postUrl =API.APICommonData.GetInstance().HNNXConfig != null  && !string.IsNullOrEmpty(API.APICommonData.GetInstance().HNNXConfig.drasariaServiceNo) ? API.APICommonData.GetInstance().HNNXConfig.drasariaServiceNo : "https://open.hnnx.com:8019/SericeCenter";




     

        /// <summary>
        /// Builds the gateway header fields. Each caller uses the result twice, once merged into
        /// the signed source and once sent as headers, so both calls must get identical arguments
        /// or the signature will not match what is sent. It reads HNNXConfig directly, so a missing
        /// config throws here.
        /// </summary>
        public static Dictionary<string, string> commRequest(string transCode, string sequceId, string timestamp, string deviceId)
        {
            return new Dictionary<string, string>()
            {
                {"appCode",API.APICommonData.GetInstance().HNNXConfig.appid},
                {"version","1.0"},
                {"sequenceId",sequceId},
                {"timestamp",timestamp},
                {"charset","UTF-8"},
                {"algorithm","SHA256withRSA"},
                {"deviceId",deviceId},
                {"channelId","45"},
                {"transCode",transCode},
                {"Content-Type","application/x-www-form-urlencoded"},
                {"branchId",API.APICommonData.GetInstance().HNNXConfig.sysServiceProviderId},
            };
        }

        /// <summary>
        /// 河南农信扫码支付
        /// </summary>
        /// <returns></returns>
        public static HNNXReturnPayMaster HNNXpay(PayMaster payMaster)
        {
            try
            {
              
                var now = DateTime.Now;
                // The id is "45", eight date digits, the appid, then a random number from 10000000
                // to 99999998, because Next excludes its upper bound; with appid "A1" that gives
                // 20 characters.
                var sequenceId = string.Format("45{0}", now.ToString("yyyyMMdd")) + API.APICommonData.GetInstance().HNNXConfig.appid + new Random().Next(10000000, 99999999);
                // Business fields for the payment. TransAmt uses F2, so 12.5 becomes "12.50" under
                // a dot-decimal culture. MerTransDateTime comes from the same now as the header
                // timestamp, so the two agree to the second.
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    //商户编号
                   {"MerNbr",API.APICommonData.GetInstance().HNNXConfig.mchId },
                    //商户订单号  
                   {"MerSeqNbr",payMaster.PayOrdNo },
                    //金额 
                  {"TransAmt",payMaster.PayAmt.ToString("F2")},
                    //交易时间
                  {"MerTransDateTime",now.ToString("yyyyMMddHHmmss")},
                    //C扫B客户的支付码
                  {"QrCodeInfo",payMaster.PayAuthNo},
                    //渠道编号  
                  {"ChannelNbr","03" },
                    //币种代码CNY
                  {"CurrencyCd","CNY" },
                    //交易信息（上送qrCode的随机信息）
                  {"AreaInfo",API.APICommonData.GetInstance().HNNXConfig.signKey },
                    //子商户号  
                  {"SubMerchantId",API.APICommonData.GetInstance().HNNXConfig.payStoreNo },
                    //订单标题，订单备注信息  
                  {"OrderTitle",payMaster.StoreCode+payMaster.DeviceNo },
                    //商户通知地址 
                  {"MerUrl","http" },
                    // 客户端设备ID
                  {"Equipid",API.APICommonData.GetInstance().HNNXConfig.remark1 },
                     // 客户端设备类型
                  {"TerminalType","11" },
                     // 客户端设备经度
                  {"Lgtude",API.APICommonData.GetInstance().HNNXConfig.remark3 },
                     // 客户端设备纬度
                  {"Lttude",API.APICommonData.GetInstance().HNNXConfig.remark4 },
                     // app版本号
                  {"AppVersion","10000000" },
                };
                // The signature covers the header and business fields merged by MergeDictionary
                // and flattened by getParamSrc, and is signed with the remark2 setting. The
                // commRequest call here and the one on the post must get the same trans code,
                // sequenceId, timestamp and device number.
                var signature = HNNXHelper.HNNXSgin(API.APICommonData.GetInstance().HNNXConfig.remark2, HNNXHelper.getParamSrc(HNNXHelper.MergeDictionary(commRequest("hnnx.trade.sandbox.upp.coretoall", sequenceId, now.ToString("yyyyMMddHHmmssfff"), payMaster.DeviceNo), param)));
                // Only the business fields go into payload as JSON, while the header fields travel
                // separately. param must stay unchanged between signing and this serialization, or
                // the payload and signature will disagree.
                var request = new Dictionary<string, string>()
                {
                    {"payload",JsonConvert.SerializeObject(param)},
                    {"signature",signature}
                };
               
                // The request is written to the log only in the form returned by
                // DESHelper.AesEncrypt, while the response below is logged as received.
                Log.SaveLogOnlinePay(string.Format("河南农信扫码支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(JsonConvert.SerializeObject(request)), postUrl));
              
                // Result blocks until the asynchronous post completes, and an exception from it
                // lands in the catch.
                var json= HNNXHelper.httpPostExtend(postUrl, request,commRequest("hnnx.trade.sandbox.upp.coretoall", sequenceId, now.ToString("yyyyMMddHHmmssfff"), payMaster.DeviceNo)).Result;
                Log.SaveLogOnlinePay(string.Format("河南农信扫码支付,返回参数:{0}", json));
                HNNXReturnPayMaster HNNXReturnPayMaster = new JsonFile<HNNXReturnPayMaster>().GetInstanceByStr(json);
                // Only a code equal to HNNXcode000000, ignoring case, counts as success. Any other
                // code is returned unchanged, without TransStatus or InnerFundTransNbr, and a null
                // parse is returned as null.
                if (HNNXReturnPayMaster != null && string.Equals(HNNXReturnPayMaster.code, HNNXCode.HNNXcode000000, StringComparison.OrdinalIgnoreCase))
                {
                    // The payload field is itself a JSON string, so it is parsed a second time to
                    // lift the status and internal serial number onto the outer object.
                    HNNXPayData HNNXPay= new JsonFile<HNNXPayData>().GetInstanceByStr(HNNXReturnPayMaster.payload);
                    HNNXReturnPayMaster.TransStatus = HNNXPay.TransStatus;
                    HNNXReturnPayMaster.InnerFundTransNbr = HNNXPay.InnerFundTransNbr;
                }
                return HNNXReturnPayMaster;
            }
            catch (Exception ex)
            {
                // Every failure, including missing config or a failed post, ends here, so a null
                // return gives the caller no detail; the exception text is only in the log.
                Log.SaveLogOnlinePay(string.Format("河南农信扫码支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 河南农信订单交易状态
        /// </summary>
        /// <returns></returns>
        public static HNNXReturnPayMaster HNNXQuery(QueryPayMaster queryPayMaster)
        {
             try
            {
              
                var now = DateTime.Now;
                var sequenceId = string.Format("45{0}", now.ToString("yyyyMMdd")) + API.APICommonData.GetInstance().HNNXConfig.appid + new Random().Next(10000000, 99999999);
                // Only two fields are sent: the merchant order number taken from PayOrder and the
                // merchant number, so the query finds the payment by the order number it was sent
                // with.
                Dictionary<string, string> param = new Dictionary<string, string>
                {  
                    //渠道商户订单号
                    { "MerSeqNbr",queryPayMaster.PayOrder},
                    //商户编号
                    { "MerNbr",API.APICommonData.GetInstance().HNNXConfig.mchId},
                };
                // Same signing scheme as the payment, with the qryQrOrderStatus trans code in both
                // the signed headers and the posted headers.
                var signature = HNNXHelper.HNNXSgin(API.APICommonData.GetInstance().HNNXConfig.remark2, HNNXHelper.getParamSrc(HNNXHelper.MergeDictionary(commRequest("hnnx.trade.sandbox.upp.qryQrOrderStatus", sequenceId, now.ToString("yyyyMMddHHmmssfff"), queryPayMaster.DeviceNo), param)));
                var request = new Dictionary<string, string>()
                {
                    {"payload",JsonConvert.SerializeObject(param)},
                    {"signature",signature}
                };
          
                Log.SaveLogOnlinePay(string.Format("河南农信订单交易状态,请求参数:{0}", DESHelper.AesEncrypt(JsonConvert.SerializeObject(request))));
                var json = HNNXHelper.httpPostExtend(postUrl, request, commRequest("hnnx.trade.sandbox.upp.qryQrOrderStatus", sequenceId, now.ToString("yyyyMMddHHmmssfff"), queryPayMaster.DeviceNo)).Result;
                Log.SaveLogOnlinePay(string.Format("河南农信订单交易状态,返回参数:{0}", json));
                HNNXReturnPayMaster HNNXReturnPayMaster = new JsonFile<HNNXReturnPayMaster>().GetInstanceByStr(json);
                // Same success rule as the payment: a non-success code or a null parse is returned
                // as it came, with no status copied.
                if (HNNXReturnPayMaster != null && string.Equals(HNNXReturnPayMaster.code, HNNXCode.HNNXcode000000, StringComparison.OrdinalIgnoreCase))
                {
                    HNNXPayData HNNXPay = new JsonFile<HNNXPayData>().GetInstanceByStr(HNNXReturnPayMaster.payload);
                    HNNXReturnPayMaster.TransStatus = HNNXPay.TransStatus;
                    HNNXReturnPayMaster.InnerFundTransNbr = HNNXPay.InnerFundTransNbr;
                }
                return HNNXReturnPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("河南农信订单交易状态失败,错误描述:{0}", ex.ToString()));
                return null;
            }


            
        }
        /// <summary>
        ///河南农信退货
        /// </summary>
        /// <returns></returns>
        public static HNNXReturnPayMaster HNNXReturntrans(RefundApplyMaster refundApply)
        {
            try
            {

                var now = DateTime.Now;
                var sequenceId = string.Format("45{0}", now.ToString("yyyyMMdd")) + API.APICommonData.GetInstance().HNNXConfig.appid + new Random().Next(10000000, 99999999);
                // RefundOrderID fills MerSeqNbr, SubMerSeqNo and OrderNbr, and ThirdOrderID fills
                // both original serial numbers. The original date is the first eight characters of
                // Define3, so a null or shorter Define3 throws and the catch returns null.
                // OrderAmt and RefundAmt are sent as given, without the F2 formatting used for
                // payments.
                Dictionary<string, string> param = new Dictionary<string, string>
                {   //商户订单号
                    {"MerSeqNbr",refundApply.RefundOrderID},
                    //商户号
                    {"MerNbr",API.APICommonData.GetInstance().HNNXConfig.mchId},
                    //商户交易发起的时间
                    {"MerTransDateTime",now.ToString("yyyyMMddHHmmss")},
                     //原交易流水号
                    {"OrigMerSeqNbr",refundApply.ThirdOrderID},
                     //交易日期
                    {"OrigMerDate",refundApply.Define3.Substring(0,8)},
                     //原交易的交易金额	
                    {"OrigTransAmt",refundApply.OrderAmt},
                     //子商户号	
                    {"SubMerchantId",API.APICommonData.GetInstance().HNNXConfig.payStoreNo},
                     //子商户订单流水号	
                    {"SubMerSeqNo",refundApply.RefundOrderID},
                       //子商户订单发起时间	
                    {"SubMerDateTime",now.ToString("yyyyMMddHHmmss")},
                    {"SubTransAmt",refundApply.RefundAmt},
                    {"OrigSubMerSeqNo",refundApply.ThirdOrderID},
                    {"OrigSubMerDate",refundApply.Define3.Substring(0,8)},
                     //保证商户订单信息的唯一性，需要在退款查询接口中使用该字段。
                    {"OrderNbr",refundApply.RefundOrderID},
                  
                                        
                  
                };
                // Signed with the returntrans trans code; the same commRequest arguments are
                // repeated on the post.
                var signature = HNNXHelper.HNNXSgin(API.APICommonData.GetInstance().HNNXConfig.remark2, HNNXHelper.getParamSrc(HNNXHelper.MergeDictionary(commRequest("hnnx.trade.sandbox.upp.returntrans", sequenceId, now.ToString("yyyyMMddHHmmssfff"), refundApply.DeviceNo), param)));
                var request = new Dictionary<string, string>()
                {
                    {"payload",JsonConvert.SerializeObject(param)},
                    {"signature",signature}
                };

           
                Log.SaveLogOnlinePay(string.Format("河南农信退货,请求参数:{0}", DESHelper.AesEncrypt(JsonConvert.SerializeObject(request))));
                var json = HNNXHelper.httpPostExtend(postUrl, request, commRequest("hnnx.trade.sandbox.upp.returntrans", sequenceId, now.ToString("yyyyMMddHHmmssfff"), refundApply.DeviceNo)).Result;
                Log.SaveLogOnlinePay(string.Format("河南农信退货,返回参数:{0}", json));
                HNNXReturnPayMaster HNNXReturnPayMaster = new JsonFile<HNNXReturnPayMaster>().GetInstanceByStr(json);
                // On success only TransStatus is copied for refunds, so InnerFundTransNbr stays
                // unset in the returned object.
                if (HNNXReturnPayMaster != null && string.Equals(HNNXReturnPayMaster.code, HNNXCode.HNNXcode000000, StringComparison.OrdinalIgnoreCase))
                {
                    HNNXPayData HNNXPay = new JsonFile<HNNXPayData>().GetInstanceByStr(HNNXReturnPayMaster.payload);
                    HNNXReturnPayMaster.TransStatus = HNNXPay.TransStatus;
                }
                return HNNXReturnPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("河南农信退货失败,错误描述:{0}", ex.ToString()));
                // As with payment and query, null means the refund call did not complete here, and
                // the reason is only in the log.
                return null;
            }
           

        }
    }
}
