/*
 * Builds and sends the SDD barcode payment, order query and refund requests and returns each reply
 * as a string dictionary. Each operation starts from SameParmer's common header and adds its own
 * fields. It then signs the text from SDDHelper.getParamSrc through SDDHelper.Sign with the
 * caller's store id, and only afterwards adds merchantSign and merchantCert, so neither is part of
 * the signed text. The map is form-posted to Url with SDDHelper.httpPost, and a non-empty reply is
 * split by SDDHelper.ParseToDictionary. An empty reply yields a fixed error pair or an empty
 * dictionary, and any exception yields null.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;


namespace DrasaRia.Pay.SDDBLL
{
    public class SDDPayBLL
    {

        /// <summary>
        /// 构建参数的拼装
        /// </summary>
        /// <param name="service">状态类型</param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string service)
        {
            //字符集
            string characterSet = "02";
            //加密方式
            string signType = "RSA";
            //确定版本号
            string version = "2.0";
            //设置请求号
            string requestId = Guid.NewGuid().ToString().Replace("-", "").Trim();

            // Fields common to every operation; requestId is a new Guid as 32 hex digits without
            // dashes, so each request carries a fresh value.
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("characterSet", characterSet);//收多多分配给商户的字符集 02表示 UTF-8,收多多提供的字符集.
            map.Add("version", version);//版本号 2.0：支持加急结算（先支付后分账） 1.0：原银行网关常规版
            map.Add("signType", signType);//填RSA
            map.Add("service", service);// 填参考详细规范
            map.Add("requestId", requestId);// 请求的流水.
            // A null mchId throws at Trim; SameParmer has no try of its own, so the exception
            // reaches the caller's catch.
            map.Add("merchantId", APICommonData.SDDConfig.mchId.Trim()); // 收多多分配的商户号.


            return map;
        }
        /// <summary>
        /// 扫码支付接口
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SDDpay(PayMaster payMaster)
        {
            try
            {
                //金额转化
                int moneyAmt = Convert.ToInt32(payMaster.PayAmt * 100);
                Dictionary<string, string> map = new Dictionary<string, string>();
                //固定的dictionary 头
                map = SameParmer("BarCodePay");
                // Trim on a null PayAuthNo or PayOrdNo throws and ends in the catch with null.
                map.Add("authCode", payMaster.PayAuthNo.Trim());// 消费者的付款码信息.
                map.Add("orderId", payMaster.PayOrdNo.Trim());//商户的订单号，不允许重复.
                map.Add("orderTime", DateTime.Now.ToString("yyyyMMddHHmmss"));//订单时间
                map.Add("ordFeeDesc", "buyGoods");//订单描述
                map.Add("currency", "CNY");//货币类型 默认人民币(CNY(人民币),)
                // The amount is PayAmt times 100 through Convert.ToInt32, so 8.88 is sent as
                // "888".
                map.Add("totalAmount", moneyAmt.ToString());// 订单的总金额.
                //获取加签文
                string dataSourceText = SDDHelper.getParamSrc(map);
                //获取到签名证书
                SginDataMaster dataSignMaster = SDDHelper.Sign(dataSourceText, payMaster.StoreId);
                // merchantSign 签名文
                map.Add("merchantSign", dataSignMaster.signData);
                //签名证书
                map.Add("merchantCert", dataSignMaster.merchantCert);

                // The JSON string only feeds the log; the request itself goes out form-encoded
                // from map.
                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                Log.SaveLogOnlinePay(string.Format("收多多扫码支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(payParam), Url));

                //发起支付请求
                string result = SDDHelper.httpPost(Url, map);

                Log.SaveLogOnlinePay(string.Format("收多多扫码支付,返回参数:{0}", result));

                Dictionary<string, string> paramMap = new Dictionary<string, string>();
                if (result != null && !string.IsNullOrEmpty(result))
                {
                    paramMap = SDDHelper.ParseToDictionary(result);
                    return paramMap;
                }
                else if (dataSignMaster == null || string.IsNullOrEmpty(dataSignMaster.signData))
                {
                    // Reached only when the post returned null or empty and Sign's object has no
                    // signData, as after an empty reply from the signing service. A null from Sign
                    // instead throws when merchantSign is added and ends in the catch.
                    paramMap.Add("returnCode", "IPS00008");
                    paramMap.Add("returnMessage", "加密失败,请检查支付配置参数");
                    return paramMap;
                }
                // A failed post that had a signature comes back as an empty dictionary, so a
                // missing returnCode means no answer was received.
                return paramMap;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("收多多扫码支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SDDquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                Dictionary<string, string> map = new Dictionary<string, string>();

                //固定的dictionary 头
                map = SameParmer("QryOrd");

                // Only the original order id is added, so the signed text is the header values
                // plus this id in key order.
                map.Add("oOrderId", queryPayMaster.QueryOrder.Trim());//原订单号
                //获取加签文
                string dataSourceText = SDDHelper.getParamSrc(map);
                //获取到签名证书
                SginDataMaster dataSignMaster = SDDHelper.Sign(dataSourceText, queryPayMaster.StoreId);

                //签名文
                map.Add("merchantSign", dataSignMaster.signData);
                //签名证书
                map.Add("merchantCert", dataSignMaster.merchantCert);

                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);

                Log.SaveLogOnlinePay(string.Format("收多多订单查询,请求参数:{0}", DESHelper.AesEncrypt(payParam)));

                string result = SDDHelper.httpPost(Url, map);

                Log.SaveLogOnlinePay(string.Format("收多多订单查询,返回参数:{0}", result));

                Dictionary<string, string> paramMap = new Dictionary<string, string>();

                if (result != null && !string.IsNullOrEmpty(result))
                {
                    paramMap = SDDHelper.ParseToDictionary(result);
                    return paramMap;
                }
                else if (dataSignMaster == null || string.IsNullOrEmpty(dataSignMaster.signData))
                {
                    paramMap.Add("returnCode", "IPS00008");
                    paramMap.Add("returnMessage", "加密失败,请检查支付配置参数");
                    return paramMap;
                }
                return paramMap;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("收多多订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        public static Dictionary<string, string> SDDrefund(RefundApplyMaster refundApply)
        {
            try
            {
                //金额转化
                int moneyAmt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);

                // The refund amount is RefundAmt through Convert.ToDecimal times 100, so "12.5"
                // becomes "1250".
                Dictionary<string, string> map = new Dictionary<string, string>();
                //固定的dictionary 头
                map = SameParmer("OrderRefund");

                map.Add("oOrderId", refundApply.ThirdOrderID.Trim());//原订单号
                map.Add("refundAmount", moneyAmt.ToString());//退款金额
                map.Add("refOrderId", refundApply.RefundOrderID.Trim());//退款请求时的流水号
                //----商户支付密码--商户密码与加签文一起加密
                string password = SDDHelper.SHA256Hex(refundApply.RefundOrderID.Trim() + SDDHelper.SHA256Hex(refundApply.password));

                // payPasswd is the SHA-256 hex of the refund order id followed by the SHA-256 hex
                // of the merchant password. It is added before signing and is therefore part of
                // the signed text.
                map.Add("payPasswd", password.Trim());//商户支付密码
                //获取加签文
                string dataSourceText = SDDHelper.getParamSrc(map);
                //获取到签名证书
                SginDataMaster dataSignMaster = SDDHelper.Sign(dataSourceText, refundApply.StoreId);

                //签名文
                map.Add("merchantSign", dataSignMaster.signData);
                //签名证书
                map.Add("merchantCert", dataSignMaster.merchantCert);

                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);

                Log.SaveLogOnlinePay(string.Format("收多多订单退款,请求参数:{0}", DESHelper.AesEncrypt(payParam)));

                string result = SDDHelper.httpPost(Url, map);



                Log.SaveLogOnlinePay(string.Format("收多多订单退款,返回参数:{0}", result));

                Dictionary<string, string> paramMap = new Dictionary<string, string>();

                if (result != null && !string.IsNullOrEmpty(result))
                {
                    paramMap = SDDHelper.ParseToDictionary(result);
                    return paramMap;
                }
                else if (dataSignMaster == null || string.IsNullOrEmpty(dataSignMaster.signData))
                {
                    paramMap.Add("returnCode", "IPS00008");
                    paramMap.Add("returnMessage", "加密失败,请检查支付配置参数");
                    return paramMap;
                }
                return paramMap;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("收多多订单退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }





        /// <summary>
        /// One address is shared by all three operations; the service field of the header, not the
        /// address, tells them apart.
        /// </summary>
        public static string Url = "https://gz.sdd66.com/mca/mobileCashier";
    }


}
