/*
 * Sends three kinds of signed JSON request to one payment gateway: a barcode payment, a status
 * query and a refund. Each method copies the channel fields from ditComm, adds its own fields, and
 * turns them into a sorted key=value string with getParamSrc. It signs that string with
 * XYJHZFSgin, using the trimmed JYEFConfig.remark2 as the private key, and adds the signature. It
 * then serializes the dictionary, posts it through httpPostExtend and deserializes the reply into
 * ReturnXYJHZFPayMaster. APICommonData.JYEFConfig must be loaded before the class is first
 * touched, because the static fields read it once at type initialization.
 */
using System;
using System.Collections.Generic;
using System.Text;

using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.SysManage;

namespace DrasaRia.Pay.XYJHZFBLL
{
    public class XYJHZFPayBLL
    {
        /// <summary>
        /// Read once when the class is first used, so a later change to JYEFConfig is not seen.
        /// Falls back to the built-in base URL when the config or its payStoreAuthToken is null or
        /// empty. Every endpoint below is this value, a slash and a path.
        /// </summary>
        public static string PostUrl = APICommonData.JYEFConfig != null && !string.IsNullOrEmpty(APICommonData.JYEFConfig.payStoreAuthToken) ? APICommonData.JYEFConfig.payStoreAuthToken : "https://union.gsnsh.com";

        /// <summary>
        /// Same once-only evaluation and fallback rule as PostUrl. It is sent as area_info in the
        /// payment request only.
        /// </summary>
        public static string area_info = APICommonData.JYEFConfig != null && !string.IsNullOrEmpty(APICommonData.JYEFConfig.sysServiceProviderId) ? APICommonData.JYEFConfig.sysServiceProviderId : "1564900";

        /// <summary>
        /// Returns a new dictionary on each call, so each request method can copy and extend it
        /// without touching the others. JYEFConfig, mchId and signKey are dereferenced without null
        /// checks. A missing value throws here, and the calling method's catch turns that into a
        /// null result.
        /// </summary>
        public static Dictionary<string, string> ditComm()
        {
            return new Dictionary<string, string>()
                {
                    { "app_id", APICommonData.JYEFConfig.mchId.Trim() }, //渠道商ID
                    { "device_id", APICommonData.JYEFConfig.signKey.Trim() } //渠道设备ID
                };
        }

        public static ReturnXYJHZFPayMaster XYJHZFQrCodePay(PayMaster payMaster)
        {
            try
            {
                string qr_code_url = string.Format("{0}/{1}", PostUrl, "api/pay/v3/qrCodePay");

                //下单公共参数
                var ditQrCodePay = new Dictionary<string, string>(ditComm())
                {
                    { "qr_code", payMaster.PayAuthNo }, //授权条码
                    { "amount", payMaster.PayAmt.ToString() }, //支付金额
                    { "pay_type", payMaster.PayChannel.Trim() }, //支付类型
                    { "title", payMaster.StoreCode+"-"+payMaster.DeviceNo }, //交易摘要
                    { "currency", "CNY" }, //币种
                    { "area_info",area_info }, //商服所属地区
                    { "shop_id",payMaster.StoreCode }, //渠道门店编号
                    { "cashier_id",payMaster.LoginID }, //收银员编号
                    { "trade_no",payMaster.PayOrdNo }, //总部内部交易号
                    { "app_url",""}
                };
                // The keys come from a collection initializer, which calls Add, so a key that
                // ditComm already holds would throw ArgumentException. Everything in the
                // dictionary at this point is signed, including app_url, which appears as
                // "app_url=" in the signed string.
                string paramSrc = XYJHZFPayHelper.getParamSrc(ditQrCodePay);

                //加签
                string signature = XYJHZFPayHelper.XYJHZFSgin(APICommonData.JYEFConfig.remark2.Trim(), paramSrc);
                // The signature is added after signing, so it is not part of the string it covers.
                ditQrCodePay.Add("signature", signature);
                // The three location fields are added after signing, so they are sent in the body
                // but are not covered by the signature.
                ditQrCodePay.Add("lgtude",""); //经度,可为空。
                ditQrCodePay.Add("lttude",""); //纬度,可为空。
                ditQrCodePay.Add("basestion",""); //基站,可为空。

                // The POST below blocks on .Result until HttpPostAsync returns, which can take up
                // to four attempts with a 5-second wait after each failure.
                string postJson = JsonConvert.SerializeObject(ditQrCodePay);

                // The request body is logged only in AES-encrypted form through DESHelper, while
                // the reply is logged as received.
                Log.SaveLogOnlinePay(string.Format("金燕e付支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postJson), qr_code_url));
                //发起POST请求
                string result = XYJHZFPayHelper.httpPostExtend(qr_code_url, Encoding.UTF8.GetBytes(postJson)).Result;
                Log.SaveLogOnlinePay(string.Format("金燕e付支付,返回参数:{0}", result));
                //返回结果
                return new JsonFile<ReturnXYJHZFPayMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付支付失败,错误描述:{0}", ex.ToString()));
                // Null here means an exception was thrown while building, signing, posting or
                // parsing. A post that fails all its retries comes back from HttpPostAsync as an
                // empty string instead, and that string still goes to GetInstanceByStr.
                return null;
            }

        }

        /// <summary>
        /// Builds the smallest request of the three: the two common fields plus orig_trade_no taken
        /// from querypayMaster.PayOrder, all of which are signed.
        /// </summary>
        public static ReturnXYJHZFPayMaster XYJHZFTradeStatus(QueryPayMaster querypayMaster)
        {
            try
            {
                string qr_code_url = string.Format("{0}/{1}", PostUrl, "api/pay/v3/tradeStatus");

                //查询公共参数
                var ditQrCodePay = new Dictionary<string, string>(ditComm())
                {
                    { "orig_trade_no",querypayMaster.PayOrder } //商户订单号
                };
                string paramSrc = XYJHZFPayHelper.getParamSrc(ditQrCodePay);
                //加签
                string signature = XYJHZFPayHelper.XYJHZFSgin(APICommonData.JYEFConfig.remark2.Trim(), paramSrc);
                ditQrCodePay.Add("signature", signature);

                string postJson = JsonConvert.SerializeObject(ditQrCodePay);

                Log.SaveLogOnlinePay(string.Format("金燕e付支付订单查询,请求参数:{0}", DESHelper.AesEncrypt(postJson)));
                //发起POST请求
                string result = XYJHZFPayHelper.httpPostExtend(qr_code_url, Encoding.UTF8.GetBytes(postJson)).Result;
                Log.SaveLogOnlinePay(string.Format("金燕e付支付订单查询,返回参数:{0}", result));
                //返回结果
                return new JsonFile<ReturnXYJHZFPayMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付支付订单查询,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// ThirdOrderID goes in orig_trade_no and RefundOrderID becomes the new trade_no. RefundAmt
        /// is already a string and is sent as given, whereas the payment request formats PayAmt
        /// with ToString().
        /// </summary>
        public static ReturnXYJHZFPayMaster XYJHZFTradeReturn(RefundApplyMaster refundApply)
        {
            try
            {
                string Return_url = string.Format("{0}/{1}", PostUrl, "api/pay/v3/tradeReturn");

                var ditQrCodePay = new Dictionary<string, string>(ditComm())
                {
                    { "orig_trade_no", refundApply.ThirdOrderID }, //发起支付时传递的总部内部交易流水号
                    { "amount",refundApply.RefundAmt }, //退款金额
                    { "shop_id",refundApply.StoreCode }, //渠道门店编号
                    { "cashier_id",refundApply.LogIn }, //收银员编号
                    { "trade_no",refundApply.RefundOrderID } //总部内部交易号
                };
                string paramSrc = XYJHZFPayHelper.getParamSrc(ditQrCodePay);
                //加签
                string signature = XYJHZFPayHelper.XYJHZFSgin(APICommonData.JYEFConfig.remark2.Trim(), paramSrc);
                ditQrCodePay.Add("signature", signature);

                string postJson = JsonConvert.SerializeObject(ditQrCodePay);

                Log.SaveLogOnlinePay(string.Format("金燕e付支付退款,请求参数:{0}", DESHelper.AesEncrypt(postJson)));
                //发起POST请求
                string result = XYJHZFPayHelper.httpPostExtend(Return_url, Encoding.UTF8.GetBytes(postJson)).Result;
                Log.SaveLogOnlinePay(string.Format("金燕e付支付退款,返回参数:{0}", result));
                //返回结果
                return new JsonFile<ReturnXYJHZFPayMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付支付退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
