/*
 * Builds and sends the gateway's merchant-link, scan-pay, order-query, refund and refund-query
 * requests. Each method starts from commRequest's shared fields and adds its own. It signs them by
 * sorting with getParamSrc, hashing with SHA256Encrypt and RSA-encrypting the hash with the public
 * key in XYZFConfig.remark1, and adds the result as "sign". The fields are then serialized to
 * JSON, posted synchronously to a path under postUrl and the reply parsed into
 * XYZFReturnPayMaster. Requests are logged after DESHelper.AesEncrypt and replies as received. Any
 * exception is logged and gives a null result, except in XYZFconnectCust, which returns nothing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using DrasaRia.Common;

namespace DrasaRia.Pay.XYZFBLL
{
    public class XYZFPayBLL
    {
        /// <summary>
        /// Computed once when the class is first used: the trimmed drasariaServiceNo setting if
        /// present, otherwise the built-in base address; later config changes are not picked up.
        /// </summary>
        public static string postUrl = APICommonData.GetInstance().XYZFConfig != null && !string.IsNullOrEmpty(APICommonData.GetInstance().XYZFConfig.drasariaServiceNo) ? APICommonData.GetInstance().XYZFConfig.drasariaServiceNo.Trim() : "https://yyfsvxm.postar.cn";

        public static Dictionary<string, string> commRequest()
        {
            // A new dictionary on every call, with timeStamp as 14 local-time digits in
            // yyyyMMddHHmmss; a null XYZFConfig throws here, and each caller's catch turns that
            // into a failure.
            Dictionary<string, string> ditComm = new Dictionary<string, string>
            {
                ["agetId"] = APICommonData.GetInstance().XYZFConfig.appid,
                ["custId"] = APICommonData.GetInstance().XYZFConfig.mchId,
                ["timeStamp"] = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ["version"] = "1.0.0"
            };

            return ditComm;
        }

        /// <summary>
        /// 虚拟机构号关联商户
        /// </summary>
        public static void XYZFconnectCust()
        {
            try
            {
                //请求URL
                string url = string.Format("{0}/yyfsevr/order/connectCust", postUrl);

                // Copying the common map leaves commRequest's result untouched; timeStamp and
                // version are then set again to the same kind of values.
                Dictionary<string, string> paramDit = new Dictionary<string, string>(commRequest());
                paramDit["opType"] = "00";
                paramDit["timeStamp"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                paramDit["version"] = "1.0.0";

                //组装请求参数
                var paramSrc = XYZFHelper.SHA256Encrypt(XYZFHelper.getParamSrc(paramDit));

                // sign is added only after hashing, so it is not part of its own signature; fields
                // with null or empty values are left out of the signature but still appear in the
                // JSON.
                paramDit.Add("sign", XYZFHelper.EncryptByPublicKey(APICommonData.GetInstance().XYZFConfig.remark1, paramSrc));

                var rparam = JsonConvert.SerializeObject(paramDit);

                Log.SaveLogOnlinePay(string.Format("虚拟机构号关联商户,请求参数:{0}",DESHelper.AesEncrypt( rparam)));

                // .Result blocks the calling thread until the post completes, including up to four
                // retries; resqus may be null or empty and is logged as it is.
                var resqus = XYZFHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(rparam)).Result;

                Log.SaveLogOnlinePay(string.Format("拟机构号关联商户,返回参数:{0}", resqus));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("拟机构号关联商户失败,错误描述:{0}", e.ToString()));
            }
        }

        ///<summary>
        ///扫码支付下单
        ///</summary>
        ///<param name="payMaster"></param>
        ///<returns></returns>
        public static XYZFReturnPayMaster XYZFScanByMerchant(PayMaster payMaster)
        {
            try
            {
                //请求URL
                string url = string.Format("{0}/yyfsevr/order/scanByMerchant", postUrl);


                // Converts yuan to fen: 12.34 × 100 = 1234. Convert.ToInt32 rounds half to even,
                // so 0.125 gives 12, and values beyond int range throw and make the method return
                // null.
                int reqAmount = Convert.ToInt32(payMaster.PayAmt * 100);

                Dictionary<string, string> paramDit = new Dictionary<string, string>(commRequest());
                paramDit["orderNo"] = payMaster.PayOrdNo;
                paramDit["txamt"] = reqAmount.ToString();
                paramDit["code"] = payMaster.PayAuthNo;
                paramDit["tradingIp"] = payMaster.InternetIP;
                paramDit["type"] = "C";//交易类型  支付固定为C

                // Store code and device number are joined with no separator, and a null part joins
                // as empty.
                paramDit["driveNo"] = payMaster.StoreCode + payMaster.DeviceNo;
              

                //组装请求参数
                var paramSrc = XYZFHelper.SHA256Encrypt(XYZFHelper.getParamSrc(paramDit));

                paramDit.Add("sign", XYZFHelper.EncryptByPublicKey(APICommonData.GetInstance().XYZFConfig.remark1, paramSrc));

                var rparam = JsonConvert.SerializeObject(paramDit);

                Log.SaveLogOnlinePay(string.Format("星驿付扫码支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(rparam),url));

                var resqus = XYZFHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(rparam)).Result;

                Log.SaveLogOnlinePay(string.Format("星驿付扫码支付,返回参数:{0}", resqus));

                // A null or empty reply from the post helper is passed straight to the parser.
                return new JsonFile<XYZFReturnPayMaster>().GetInstanceByStr(resqus);

            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付扫码支付失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 交易查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static XYZFReturnPayMaster XYZFOrderQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                //请求URL
                string url = string.Format("{0}/yyfsevr/order/orderQuery", postUrl);
             

                Dictionary<string, string> paramDit = new Dictionary<string, string>(commRequest());
                paramDit["orderNo"] = querypayMaster.PayOrder;
                // Takes the first eight characters of PayTime, the date part of a yyyyMMddHHmmss
                // value; a null or shorter PayTime throws and the method returns null.
                paramDit["orderTime"] = querypayMaster.PayTime.Substring(0, 8);

                //组装请求参数
                var paramSrc = XYZFHelper.SHA256Encrypt(XYZFHelper.getParamSrc(paramDit));

                paramDit.Add("sign", XYZFHelper.EncryptByPublicKey(APICommonData.GetInstance().XYZFConfig.remark1, paramSrc));

                var rparam = JsonConvert.SerializeObject(paramDit);

                Log.SaveLogOnlinePay(string.Format("星驿付交易查询,请求参数:{0}", DESHelper.AesEncrypt(rparam)));

                var resqus = XYZFHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(rparam)).Result;

                Log.SaveLogOnlinePay(string.Format("星驿付交易查询,返回参数:{0}", resqus));

                return new JsonFile<XYZFReturnPayMaster>().GetInstanceByStr(resqus);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付交易查询失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }



        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static XYZFReturnPayMaster XYZFRefund(RefundApplyMaster refundApply)
        {
            try
            {
                //请求URL
                string url = string.Format("{0}/yyfsevr/order/refund", postUrl);

                // RefundAmt is a string parsed with the current culture, so "5.5" gives 550 fen,
                // and a null string converts to 0.
                int reqAmount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);

                // Define2 is matched case-insensitively against the two channel labels, and null
                // or any other text falls through to 9.
                string tag = string.Compare(refundApply.Define2, "微信", true) == 0 ? "2" : (string.Compare(refundApply.Define2, "支付宝", true) == 0 ? "1" : "9");

                Dictionary<string, string> paramDit = new Dictionary<string, string>(commRequest());
                paramDit["orderNo"] = refundApply.RefundOrderID;
                // orderNo carries this refund's RefundOrderID and tOrderNo the ThirdOrderID, and
                // both enter the signature.
                paramDit["tOrderNo"] = refundApply.ThirdOrderID;
                paramDit["refundAmount"] = reqAmount.ToString();//退款金额
                paramDit["tag"] = tag;//退款渠道 2-微信 1-支付宝 9-其他

                //组装请求参数
                var paramSrc = XYZFHelper.SHA256Encrypt(XYZFHelper.getParamSrc(paramDit));

                paramDit.Add("sign", XYZFHelper.EncryptByPublicKey(APICommonData.GetInstance().XYZFConfig.remark1, paramSrc));

                var rparam = JsonConvert.SerializeObject(paramDit);

                Log.SaveLogOnlinePay(string.Format("星驿付退款申请,请求参数:{0}", DESHelper.AesEncrypt(rparam)));

                var resqus = XYZFHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(rparam)).Result;

                Log.SaveLogOnlinePay(string.Format("星驿付退款申请,返回参数:{0}", resqus));

                return new JsonFile<XYZFReturnPayMaster>().GetInstanceByStr(resqus);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付退款申请失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static XYZFReturnPayMaster XYZFRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                //请求URL
                string url = string.Format("{0}/yyfsevr/order/refundQuery", postUrl);

                Dictionary<string, string> paramDit = new Dictionary<string, string>(commRequest());
                // The lookup sends only RefundOrderID, the same value sent as orderNo by
                // XYZFRefund, so both calls must use the same refund ID.
                paramDit["orderNo"] = refundApply.RefundOrderID;
                //组装请求参数
                var paramSrc = XYZFHelper.SHA256Encrypt(XYZFHelper.getParamSrc(paramDit));

                paramDit.Add("sign", XYZFHelper.EncryptByPublicKey(APICommonData.GetInstance().XYZFConfig.remark1, paramSrc));

                var rparam = JsonConvert.SerializeObject(paramDit);

                Log.SaveLogOnlinePay(string.Format("星驿付退款查询,请求参数:{0}", DESHelper.AesEncrypt(rparam)));

                var resqus = XYZFHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(rparam)).Result;

                Log.SaveLogOnlinePay(string.Format("星驿付退款查询,返回参数:{0}", resqus));

                return new JsonFile<XYZFReturnPayMaster>().GetInstanceByStr(resqus);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付退款查询失败,错误描述:{0}", e.ToString()));
                return null;
            }
        }

    }

    /// <summary>
    /// 星驿付支付结果实体
    /// </summary>
    public class XYZFReturnPayMaster
    {
        /// <summary>
        /// 	返回码 	
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public XYZFPayData data { get; set; }

    }
    /// <summary>
    /// 星驿付支付结果
    /// </summary>
    public class XYZFPayData
    {
        public string threeOrderNo { get; set; }

        public string torderNo { get; set; }



        /// <summary>
        /// 	订单状态 	
        /// </summary>
        public string orderStatus { get; set; }




    }

}
