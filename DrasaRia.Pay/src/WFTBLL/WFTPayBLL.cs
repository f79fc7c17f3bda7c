/*
 * Builds, signs and posts the gateway requests for scanned-code payment, order query, refund and
 * refund query, and maps each reply into a return object. Each request method picks a merchant
 * config from its input flag, starts from SameParmer's shared fields, adds its own fields, then
 * signs by MD5 with a key or by RSA with remark2, as the static sign_type decides. The dictionary
 * becomes XML, is logged encrypted, posted as UTF-8 to URL, and the reply goes through
 * WFTPayHelper.getdict and JsonFile. Any exception is logged and becomes a null result, so callers
 * must check for null before reading result_code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.TLog;

namespace DrasaRia.Pay.WFTBLL
{
    /// <summary>
    /// 威付通支付业务层
    /// </summary>
    public class WFTPayBLL
    {
        /// <summary>
        /// 签名方式
        /// </summary>
        public static string sign_type = APICommonData.GetInstance().isCustRechargeIsPBank && (APICommonData.WFTPConfig != null) ? APICommonData.WFTPConfig.signType : ((APICommonData.WFTConfig != null) ? APICommonData.WFTConfig.signType.Trim() : "MD5");

        /// <summary>
        /// 请求URL
        /// </summary>
        public static string URL = getURL();


        #region     请求                          
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        public static string getURL()
        {
            // Runs from the initializer of URL, which C# runs after sign_type's because it is
            // declared later; if URL were moved above sign_type, sign_type would still be null
            // here, string.Compare would order null before "MD5", and the non-MD5 gateway would be
            // chosen. Both fields are fixed once per process from the global flag, so a request's
            // own isCustRechargeIsPBank picks the merchant but not the gateway or signing method.
            string url = string.Empty;           
            // The compare ignores case, so "md5" also selects the first gateway; any other sign
            // type takes the second.
            if (string.Compare(WFTPayBLL.sign_type, "MD5", true) == 0)
            {
                url = "https://pay.hstypay.com/v2/pay/gateway";
            }
            else
            {
                url = "https://pay.swiftpass.cn/pay/gateway";
            }
            return url;
        }

        /// <summary>
        /// 获取相同参数
        /// </summary>
        /// <param name="servicetype"></param>
        /// <param name="mch_id"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string servicetype, string mch_id)
        {
            // A new dictionary on every call lets each request method Add its own keys; adding a
            // key already present throws, and the caller's catch turns that into null. nonce_str
            // is a GUID with its hyphens removed, 32 hex characters, fresh for each request.
            Dictionary<string, string> dictWFT = new Dictionary<string, string>()
            {
                {"service",servicetype},
                {"mch_id",mch_id},
                {"nonce_str",Guid.NewGuid().ToString().Replace("-", "").Trim()}
            };
            return dictWFT;
        }
        #endregion

        #region 微信被扫支付
        /// <summary>
        /// 微信被扫支付
        /// </summary>
        /// <returns></returns>
        public static ReturnWFTPayMaster WFTmicropay(PayMaster payMaster)
        {
            try
            {

                //请选择使用的商户号 参数：isCustRechargeIsPBank 
                string mchId = string.Empty;
                string key = string.Empty;
                string remark2 = string.Empty;
                // The flag chooses between the two merchant configs; if the chosen config is null,
                // the property access throws and the method returns null.
                if (payMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.WFTPConfig.mchId.Trim();
                    key = APICommonData.WFTPConfig.signKey;
                    remark2 = APICommonData.WFTPConfig.remark2;
                }
                else
                {
                    mchId = APICommonData.WFTConfig.mchId.Trim();
                    key = APICommonData.WFTConfig.signKey;
                    remark2 = APICommonData.WFTConfig.remark2;
                }
                // Yuan times 100 gives fen: PayAmt 12.34 becomes 1234. Convert.ToInt32 rounds to
                // the nearest integer, ties to even, rather than truncating.
                int amt = Convert.ToInt32(payMaster.PayAmt * 100);
                //入参
                Dictionary<string, string> dictWFT = new Dictionary<string, string>();
                //公共参数
                dictWFT = SameParmer("unified.trade.micropay", mchId);
                dictWFT.Add("out_trade_no", payMaster.PayOrdNo.Trim());

                dictWFT.Add("body", "商品");
                dictWFT.Add("device_info", "888888");
                dictWFT.Add("total_fee", amt.ToString());
                dictWFT.Add("mch_create_ip", payMaster.PayIP.Trim());
                dictWFT.Add("auth_code", payMaster.PayAuthNo.Trim());
                // 签名
                string sourceSign = string.Empty;
                string paySign = string.Empty;
                // In the MD5 branch the key is only appended as "&key=" to the parameter string
                // and is never put in the dictionary, so it is not sent. sign_agentno and
                // goods_detail are added before signing so the signature covers them, even when
                // goods_detail is empty because there are no items.
                if (string.Compare(WFTPayBLL.sign_type, "MD5", true) == 0)
                {
                    dictWFT.Add("sign_agentno", "");
                    dictWFT.Add("goods_detail", getItemJson(payMaster.lstPayItem));

                    sourceSign = string.Format("{0}&key={1}", WFTPayHelper.getParamSrc(dictWFT), key);
                    paySign = WFTPayHelper.getSignMD5(sourceSign);
                }
                else
                {
                    dictWFT.Add("goods_detail", getItemJson(payMaster.lstPayItem));
                    // sign_type is added before getParamSrc so it is part of the RSA-signed
                    // string; remark2 is what is passed as the signing key.
                    dictWFT.Add("sign_type", "RSA_1_256");
                    sourceSign = string.Format("{0}", WFTPayHelper.getParamSrc(dictWFT));
                    paySign = WFTPayHelper.Sign(remark2, sourceSign);
                }
                // sign is added only after the signature is computed, so it never feeds into its
                // own input.
                dictWFT.Add("sign", paySign);

                string str_XML = WFTPayHelper.ToXml(dictWFT);
                // The request XML is logged only in AES-encrypted form; the response below is
                // logged as received.
                Log.SaveLogOnlinePay(string.Format("调威富通支付接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(str_XML), URL));

                byte[] sendData = Encoding.UTF8.GetBytes(str_XML);
                //微信订单提交
                string responseData = WFTPayHelper.httpPost(URL, sendData);

                Log.SaveLogOnlinePay(string.Format("调威富通支付接口返回参数:{0}", responseData));

                JsonFile<ReturnWFTPayMaster> jsonLog = new JsonFile<ReturnWFTPayMaster>();
                // A reply with a nonzero result_code still yields an object whose err_code and
                // err_msg carry the reason; only an exception anywhere in the method yields null.
                return jsonLog.GetInstanceByStr(WFTPayHelper.getdict(responseData));
            }
            catch (Exception exc)
            {
                Log.SaveLogOnlinePay(String.Format("调威富通支付接口失败,错误码:{0}", exc.ToString()));
                return null;
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// 订单查询
        /// </summary>
        /// <returns></returns>
        public static ReturnWFTPayMaster WFTquery(QueryPayMaster querypayMaster)
        {
            try
            {
                //请选择使用的商户号 参数：isCustRechargeIsPBank 
                string mchId = string.Empty;
                string key = string.Empty;
                string remark2 = string.Empty;
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.WFTPConfig.mchId.Trim();
                    key = APICommonData.WFTPConfig.signKey;
                    remark2 = APICommonData.WFTPConfig.remark2;
                }
                else
                {
                    mchId = APICommonData.WFTConfig.mchId.Trim();
                    key = APICommonData.WFTConfig.signKey;
                    remark2 = APICommonData.WFTConfig.remark2;
                }

                Dictionary<string, string> dictWFT = new Dictionary<string, string>();

                //公共参数
                dictWFT = SameParmer("unified.trade.query", mchId);
                // The order is identified by the merchant's own order number, as in the
                // out_trade_no that WFTmicropay sends. No goods_detail is added here, so the
                // signed set is just the shared fields, out_trade_no and the signing extras.
                dictWFT.Add("out_trade_no", querypayMaster.PayOrder.Trim());

                // 签名
                string sourceSign = string.Empty;
                string paySign = string.Empty;
                if (string.Compare(WFTPayBLL.sign_type, "MD5", true) == 0)
                {
                    dictWFT.Add("sign_agentno", "");

                    sourceSign = string.Format("{0}&key={1}", WFTPayHelper.getParamSrc(dictWFT), key);
                    paySign = WFTPayHelper.getSignMD5(sourceSign);
                }
                else
                {
                    dictWFT.Add("sign_type", "RSA_1_256");
                    sourceSign = string.Format("{0}", WFTPayHelper.getParamSrc(dictWFT));
                    paySign = WFTPayHelper.Sign(remark2, sourceSign);
                }
                dictWFT.Add("sign", paySign);
               
                string str_XML = WFTPayHelper.ToXml(dictWFT);
                Log.SaveLogOnlinePay(String.Format("调威富通查询接口请求参数:{0}", DESHelper.AesEncrypt(str_XML)));

                byte[] sendData = Encoding.UTF8.GetBytes(str_XML);
                string responseData = WFTPayHelper.httpPost(URL, sendData);

                Log.SaveLogOnlinePay(String.Format("调威富通查询接口返回参数:{0}", responseData));

                JsonFile<ReturnWFTPayMaster> jsonLog = new JsonFile<ReturnWFTPayMaster>();
                return jsonLog.GetInstanceByStr(WFTPayHelper.getdict(responseData));
            }
            catch (Exception exc)
            {
                Log.SaveLogOnlinePay(String.Format("调威富通查询接口失败,错误码:{0}", exc.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 威富通退款申请接口
        /// </summary>
        /// <returns></returns>
        public static ReturnWFTPayMaster WFTrefund(RefundApplyMaster refundApply)
        {
            try
            {
                //入参
                Dictionary<string, string> dictWFT = new Dictionary<string, string>();

                // Amounts pass through decimal before scaling: OrderAmt "10.50" gives 1050 and
                // RefundAmt "3.2" gives 320. A value that cannot convert throws, and the method
                // returns null.
                int orderAmt = Convert.ToInt32((Convert.ToDecimal(refundApply.OrderAmt) * 100));
                int refundAmt = Convert.ToInt32((Convert.ToDecimal(refundApply.RefundAmt) * 100));
                // The refund goes under the merchant that took the payment, chosen as in WFTmicropay.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.WFTPConfig : APICommonData.WFTConfig;
                //公共参数
                dictWFT = SameParmer("unified.trade.refund", config.mchId.Trim());
                // transaction_id is the gateway's own order number, not the merchant's
                // out_trade_no used by WFTquery; out_refund_no is this side's refund number and is
                // what WFTrefundquery later sends again.
                dictWFT.Add("transaction_id", refundApply.ThirdOrderID);
                dictWFT.Add("out_refund_no", refundApply.RefundOrderID);
                dictWFT.Add("total_fee", orderAmt.ToString());
                dictWFT.Add("refund_fee", refundAmt.ToString());
                // The operator is set to the merchant number itself.
                dictWFT.Add("op_user_id", config.mchId.Trim());
                // 签名
                string sourceSign = string.Empty;
                string paySign = string.Empty;
                if (string.Compare(WFTPayBLL.sign_type, "MD5", true) == 0)
                {
                    dictWFT.Add("sign_agentno", "");
                    // Unlike WFTmicropay and WFTquery, the MD5 key is trimmed before it is
                    // appended here, so stray whitespace in signKey does not change the signature.
                    sourceSign = string.Format("{0}&key={1}", WFTPayHelper.getParamSrc(dictWFT), config.signKey.Trim());
                    paySign = WFTPayHelper.getSignMD5(sourceSign);
                }
                else
                {
                    dictWFT.Add("sign_type", "RSA_1_256");
                    sourceSign = string.Format("{0}", WFTPayHelper.getParamSrc(dictWFT));
                    paySign = WFTPayHelper.Sign(config.remark2, sourceSign);
                }
                dictWFT.Add("sign", paySign);

                string str_XML = WFTPayHelper.ToXml(dictWFT);
                Log.SaveLogOnlinePay(String.Format("调威富通退款申请接口请求参数:{0}", DESHelper.AesEncrypt(str_XML)));

                byte[] sendData = Encoding.UTF8.GetBytes(str_XML);
                string responseData = WFTPayHelper.httpPost(URL, sendData);

                Log.SaveLogOnlinePay(String.Format("调威富通退款申请接口返回参数:{0}", responseData));

                JsonFile<ReturnWFTPayMaster> jsonLog = new JsonFile<ReturnWFTPayMaster>();
                return jsonLog.GetInstanceByStr(WFTPayHelper.getdict(responseData));
            }
            catch (Exception exc)
            {
                Log.SaveLogOnlinePay(String.Format("调威富通退款申请接口失败,错误码:{0}", exc.ToString()));
                return null;
            }
        }
       

        /// <summary>
        ///威富通退款查询接口
        /// </summary>
        /// <returns></returns>
        public static ReturnWFTrefundQueryMaster WFTrefundquery(RefundApplyMaster refundApply)
        {
            try
            {
                //入参
                Dictionary<string, string> dictWFT = new Dictionary<string, string>();

                // Uses the same flag-based config choice as WFTrefund, so the query must carry the
                // same isCustRechargeIsPBank value as the refund it looks up.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.WFTPConfig : APICommonData.WFTConfig;
                //公共参数
                dictWFT = SameParmer("unified.trade.refundquery", config.mchId.Trim());
                // Both the gateway order number and the refund number are sent and signed, taken
                // straight from the input without trimming.
                dictWFT.Add("transaction_id", refundApply.ThirdOrderID);
                dictWFT.Add("out_refund_no", refundApply.RefundOrderID);
                // 签名
                string sourceSign = string.Empty;
                string paySign = string.Empty;
                if (string.Compare(WFTPayBLL.sign_type, "MD5", true) == 0)
                {
                    dictWFT.Add("sign_agentno", "");
                    sourceSign = string.Format("{0}&key={1}", WFTPayHelper.getParamSrc(dictWFT), config.signKey.Trim());
                    paySign = WFTPayHelper.getSignMD5(sourceSign);
                }
                else
                {
                    dictWFT.Add("sign_type", "RSA_1_256");
                    sourceSign = string.Format("{0}", WFTPayHelper.getParamSrc(dictWFT));
                    paySign = WFTPayHelper.Sign(config.remark2, sourceSign);
                }
                dictWFT.Add("sign", paySign);
               
                string str_XML = WFTPayHelper.ToXml(dictWFT);
                Log.SaveLogOnlinePay(String.Format("调威富通退款查询接口请求参数:{0}", DESHelper.AesEncrypt(str_XML)));


                byte[] sendData = Encoding.UTF8.GetBytes(str_XML);
                string responseData = WFTPayHelper.httpPost(URL, sendData);

                Log.SaveLogOnlinePay(String.Format("调威富通退款查询接口返回参数:{0}", responseData));

                // The reply is mapped onto ReturnWFTrefundQueryMaster instead of
                // ReturnWFTPayMaster, so only its status, message, result and error fields and
                // refund_status_0 are read.
                JsonFile<ReturnWFTrefundQueryMaster> jsonLog = new JsonFile<ReturnWFTrefundQueryMaster>();
                return jsonLog.GetInstanceByStr(WFTPayHelper.getdict(responseData));
            }
            catch (Exception exc)
            {
                Log.SaveLogOnlinePay(String.Format("调威富通退款查询接口失败,错误码:{0}", exc.ToString()));
                return null;
            }
        }


        #endregion


        #region  商品详情
        /// <summary>
        /// 获取商品详情
        /// </summary>
        /// <param name="lstItems"></param>
        /// <returns></returns>
        public static string getItemJson(List<PayItemMaster> lstItems)
        {
            string strJson = string.Empty;
            // A null or empty list returns the empty string, which WFTmicropay still sends as
            // goods_detail.
            if (lstItems != null && lstItems.Count >= 1)
            {
                WFTItemsMaster ItemMaster = new WFTItemsMaster();
                List<WFTGoods> wftGoods = new List<WFTGoods>();

                foreach (PayItemMaster payItemMaster in lstItems)
                {               
                     WFTGoods wXitem = new WFTGoods();
                    wXitem.goods_id = payItemMaster.ItemCode;
                    wXitem.goods_name = payItemMaster.ItemName;
                    // Quantity is converted to a whole number; a value that cannot convert throws
                    // into the caller's catch.
                    wXitem.quantity = Convert.ToInt32(payItemMaster.ItemQty);
                    // Price goes through decimal and times 100 into fen: ItemPrice 3.99 becomes
                    // 399, rounded to the nearest integer.
                    wXitem.price = Convert.ToInt32(Convert.ToDecimal(payItemMaster.ItemPrice) * 100); 
                    wftGoods.Add(wXitem);
                }
                ItemMaster.goods_detail = wftGoods;

                // The JSON wraps the list under a goods_detail property of WFTItemsMaster, one
                // entry per input item in input order.
                strJson = JsonConvert.SerializeObject(ItemMaster);
            }
            return strJson;
        }
        #endregion
    }
}
