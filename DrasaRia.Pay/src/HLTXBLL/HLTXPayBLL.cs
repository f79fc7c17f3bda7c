/*
 * Performs barcode payment, order query and refund against a second gateway that takes one flat
 * JSON object of string fields. SameParmer supplies the shared fields from
 * APICommonData.HLTXConfig with a fresh reqMsgId and timestamp. Each operation adds its own
 * fields, builds the signing source with HLTXHelper.getParamSrc, signs it with
 * HLTXHelper.getSignParamByPrivateKey using remark2, and only then adds signature. The dictionary
 * is serialized, posted with HLTXHelper.HttpPost to PostUrl plus a path, and the reply is read
 * into ReturnHLTXPayMaster; any exception is logged and gives null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.Pay.HLMBLL;
using Newtonsoft.Json;
using DrasaRia.Pay.CCBBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.Pay.HLTXBLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.HLTXBLL
{
    /// <summary>
    /// 葫芦天下扫码支付
    /// </summary>
    public class HLTXPayBLL
    {
        /// <summary>
        /// 公共参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer()
        {
            // Built new on each call: reqMsgId is a dash-free GUID and timestamp is the local time
            // as yyyyMMddHHmmss, so each request gets its own id and a current time. Only
            // HLTXConfig is used; this gateway has no second credential set.
            Dictionary<string, string> Parmer = new Dictionary<string, string>
            {
                { "isvId", APICommonData.HLTXConfig.appid.Trim() },
                { "reqMsgId",Guid.NewGuid().ToString().Replace("-","").Trim() },
                { "version", "1.0.0" },
                { "charset", "UTF-8" },
                { "signType", "RSA" },
                { "format", "JSON" },
                { "timestamp",DateTime.Now.ToString("yyyyMMddHHmmss")},
                { "accessType", "0" },
                { "merNo", APICommonData.HLTXConfig.mchId.Trim() }
            };

            return Parmer;
        }

        /// <summary>
        /// 葫芦支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnHLTXPayMaster HLTXpay(PayMaster payMaster)
        {
            try
            {
                // The amount is sent as an integer number of cents: PayAmt times 100, rounded by
                // Convert.ToInt32 to the nearest integer with ties to even. For example, 12.34
                // becomes 1234.
                int intAmount= Convert.ToInt32(payMaster.PayAmt* 100);

                // The path is joined with a slash, so a configured base URL that already ends in a
                // slash produces a double slash.
                string strPostUrl = string.Format("{0}/{1}", PostUrl,"gateway/isv/trade/pay");

                Dictionary<string, string> dicRequest = new Dictionary<string, string>();
                Dictionary<string, string> dicPayRequest = SameParmer();
                dicPayRequest.Add("amount", intAmount.ToString());
                dicPayRequest.Add("paymentCode", payMaster.PayAuthNo);
                dicPayRequest.Add("orderNo", payMaster.PayOrdNo.Trim());
                dicPayRequest.Add("orderInfo", "shopping");
                dicPayRequest.Add("deviceNo", payMaster.DeviceNo);
                dicPayRequest.Add("deviceIp", payMaster.PayIP);
                termInfo termInfoMaster = new termInfo();
                // location carries HLTXConfig.signKey when it is set and an empty string
                // otherwise. termType "08" is the POS value listed on the field. termInfo is
                // serialized to a string before it is added, so it appears escaped in the request.
                if (!String.IsNullOrEmpty(APICommonData.HLTXConfig.signKey))
                {
                    termInfoMaster.location = APICommonData.HLTXConfig.signKey.Trim();
                }
                else
                {
                    termInfoMaster.location = "";
                }
                termInfoMaster.termType = "08";

                string strtermInfoMaster = JsonConvert.SerializeObject(termInfoMaster);
                dicPayRequest.Add("termInfo", strtermInfoMaster);
                // Every field to be signed must be in the dictionary before getParamSrc runs.
                // signature is added afterwards so it is not part of its own source, and anything
                // added after this line goes out unsigned.
                string paramSrc = HLTXHelper.getParamSrc(dicPayRequest);
                string strSign = HLTXHelper.getSignParamByPrivateKey(APICommonData.HLTXConfig.remark2.Trim(), paramSrc);
                dicPayRequest.Add("signature", strSign);

                string strReqJson = JsonConvert.SerializeObject(dicPayRequest);

                // Only the payment logs its URL in clear. The query and refund pass request and
                // URL together through DESHelper.AesEncrypt.
                Log.SaveLogOnlinePay(string.Format("葫芦支付被扫支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(strReqJson), strPostUrl));
                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strReqJson);
                string responseCZJson = HLTXHelper.HttpPost(strPostUrl, btpainData1);
                Log.SaveLogOnlinePay(string.Format("葫芦支付被扫支付,返回参数:{0}", responseCZJson));
                ReturnHLTXPayMaster returnPay = new ReturnHLTXPayMaster();
                JsonFile<ReturnHLTXPayMaster> jsonFile = new JsonFile<ReturnHLTXPayMaster>();
                // The result of GetInstanceByStr is returned as is; code and tradeStatus are not
                // examined here.
                return jsonFile.GetInstanceByStr(responseCZJson);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("葫芦支付被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnHLTXPayMaster HLTXqueryOrder(QueryPayMaster querypayMaster)
        {
            try
            {
                string strPostUrl = string.Format("{0}/{1}", PostUrl, "gateway/isv/trade/queryOrder");

                Dictionary<string, string> dicRequest = new Dictionary<string, string>();
                Dictionary<string, string> dicPayRequest = SameParmer();
                // A query is keyed only by the merchant orderNo, the field the payment filled from
                // PayOrdNo; both sides trim it.
                dicPayRequest.Add("orderNo", querypayMaster.PayOrder.Trim());
                string paramSrc = HLTXHelper.getParamSrc(dicPayRequest);
                string strSign = HLTXHelper.getSignParamByPrivateKey(APICommonData.HLTXConfig.remark2.Trim(), paramSrc);
                dicPayRequest.Add("signature", strSign);

                string strReqJson = JsonConvert.SerializeObject(dicPayRequest);

                Log.SaveLogOnlinePay(string.Format("葫芦支付订单查询,请求参数:{0}", DESHelper.AesEncrypt(strReqJson + "," + strPostUrl)));
                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strReqJson);
                string responseCZJson = HLTXHelper.HttpPost(strPostUrl, btpainData1);
                Log.SaveLogOnlinePay(string.Format("葫芦支付订单查询,返回参数:{0}", responseCZJson));
                ReturnHLTXPayMaster returnPay = new ReturnHLTXPayMaster();
                JsonFile<ReturnHLTXPayMaster> jsonFile = new JsonFile<ReturnHLTXPayMaster>();
                return jsonFile.GetInstanceByStr(responseCZJson);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("葫芦支付订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 订单退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnHLTXPayMaster HLTXrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // The refund amount follows the same cents rule, with RefundAmt converted to
                // decimal first: for example, 5.5 gives 550.
                int intAmount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);

                string strPostUrl = string.Format("{0}/{1}", PostUrl, "gateway/isv/trade/refundPay");

                Dictionary<string, string> dicRequest = new Dictionary<string, string>();
                Dictionary<string, string> dicPayRequest = SameParmer();
                dicPayRequest.Add("amount", intAmount.ToString());
                // orderNo is the new refund number, and oriOrderNo is the ThirdOrderID of the
                // original payment. Unlike the payment, no deviceNo or termInfo is sent.
                dicPayRequest.Add("orderNo", refundApply.RefundOrderID);
                dicPayRequest.Add("oriOrderNo", refundApply.ThirdOrderID.Trim());
                dicPayRequest.Add("orderInfo", "shopping");
                dicPayRequest.Add("deviceIp", refundApply.PayIP);
                string paramSrc = HLTXHelper.getParamSrc(dicPayRequest);
                string strSign = HLTXHelper.getSignParamByPrivateKey(APICommonData.HLTXConfig.remark2.Trim(), paramSrc);
                dicPayRequest.Add("signature", strSign);

                string strReqJson = JsonConvert.SerializeObject(dicPayRequest);

                Log.SaveLogOnlinePay(string.Format("葫芦支付订单退款,请求参数:{0}", DESHelper.AesEncrypt(strReqJson + "," + strPostUrl)));
                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strReqJson);
                string responseCZJson = HLTXHelper.HttpPost(strPostUrl, btpainData1);
                Log.SaveLogOnlinePay(string.Format("葫芦支付订单退款,返回参数:{0}", responseCZJson));
                ReturnHLTXPayMaster returnPay = new ReturnHLTXPayMaster();
                JsonFile<ReturnHLTXPayMaster> jsonFile = new JsonFile<ReturnHLTXPayMaster>();
                return jsonFile.GetInstanceByStr(responseCZJson);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("葫芦支付订单退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }



        /// <summary>
        /// A static initializer, evaluated once on first use of HLTXPayBLL.
        /// HLTXConfig.payStoreAuthToken serves as the base URL when it is non-empty, and the
        /// built-in default is used otherwise.
        /// </summary>
        public static string PostUrl = APICommonData.HLTXConfig.payStoreAuthToken != "" && !String.IsNullOrEmpty(APICommonData.HLTXConfig.payStoreAuthToken) ? APICommonData.HLTXConfig.payStoreAuthToken : "https://api.hulupos.com/isv";
    }



    /// <summary>
    /// 葫芦统一返回参数
    /// </summary>
    public class ReturnHLTXPayMaster
    {
        /// <summary>
        /// 错误码 具体请参考接口错误码列表
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 错误描述信息
        /// </summary>
        public string message { get; set; }

        public string tradeStatus { get; set; }

        /// <summary>
        /// 全局唯一的交易流水号，可用于后续的交易处理、对账、冲正等操作。建议纯数字
        /// </summary>
        public string thirdOrderNo { get; set; }

        /// <summary>
        /// 收款机构订单号
        /// </summary>
        public string orderNo { get; set; }
    }


    /// <summary>
    /// 终端参数
    /// </summary>
    public class termInfo
    {
        /// <summary>
        /// 地理位置  用葫芦后台密钥
        /// </summary>
        public string location { get; set; }

        /// <summary>
        /// POS：08  默认POS
        /// </summary>
        public string termType { get; set; }
    }
}
