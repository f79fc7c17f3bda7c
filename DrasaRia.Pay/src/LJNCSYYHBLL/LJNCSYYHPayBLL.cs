/*
 * Sends barcode payment, order status query and refund requests to the bank gateway under postUrl,
 * and turns the replies into ReturnLJNCSYYHPayDataMaster objects. Each public method follows the
 * same path: serialize the business fields to JSON, AES-encrypt them with the configured signKey,
 * and wrap them with commRequest. It then signs the parameter string with open_key temporarily
 * added, posts it as UTF-8, and decrypts the data field of a reply whose errcode is "0". Any
 * exception is logged and turned into a null return.
 */
using static DrasaRia.API.APICommonData;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.LJNCSYYHBLL
{
    public class LJNCSYYHPayBLL
    {
        /// <summary>
        /// 被扫支付地址
        /// </summary>
        public static string postUrl = "https://api.tlinx.com/mct1";

        /// <summary>
        /// 公共信息
        /// </summary>
        public static Dictionary<string,string> commRequest(string requesData)
        {
            // A new dictionary is built on every call, so a caller can add and remove open_key on
            // it without touching any other request. The data value is already the encrypted
            // business JSON; open_id is the configured appid with surrounding whitespace trimmed.
            Dictionary<string, string> reqDic = new Dictionary<string, string>()
            {
                {"open_id",APICommonData.LJNCSYYHConfig.appid.Trim()},
                {"timestamp",LJNCSYYHPayHelper.getTimestamp()},
                {"data",requesData}
            };
            return reqDic;
        }

        /// <summary>
        /// 被扫支付
        /// 被扫下单：为被扫用户创建支付订单，此交易类型接收被扫用户付款码（auth_code）。
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnLJNCSYYHPayDataMaster LJNCSYYHPay(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string posturl = string.Format("{0}/payorder",postUrl);
                // Converts yuan to fen: a PayAmt of 12.34 becomes 1234. If the amount is outside
                // Int32 range the conversion throws, and the catch turns that into a null result.
                // The same figure is sent as both original_amount and trade_amount, so the two
                // always match.
                int amountPay = Convert.ToInt32(payMaster.PayAmt * 100);
                string jsoninfo = JsonConvert.SerializeObject(new Dictionary<string, string>(){
                    {"out_no",payMaster.PayOrdNo},//商户消费订单
                    {"original_amount",amountPay.ToString()},//原费用，单位：分
                    {"trade_amount",amountPay.ToString()},//折扣后费用，单位：分
                    {"auth_code",payMaster.PayAuthNo} //扫描用户付款码
                    });

                // The business JSON travels only in encrypted form, and the same trimmed signKey
                // later decrypts the reply, so both directions depend on that one key.
                string reqParam = LJNCSYYHPayHelper.AesEncrypt(jsoninfo, APICommonData.LJNCSYYHConfig.signKey.Trim());

                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                reqDic = commRequest(reqParam);

                // open_key is present only while the signature is computed: it takes part in the
                // signed string, then is removed before the body is built, so it is never posted.
                // Swapping these steps would either leave the key out of the signature or send it
                // in the body.
                reqDic.Add("open_key", APICommonData.LJNCSYYHConfig.signKey.Trim());
                string signStr = LJNCSYYHPayHelper.shaMd5Sgin(string.Format("{0}", LJNCSYYHPayHelper.getParamSrc(reqDic)));

                reqDic.Remove("open_key");
                // The posted body is the parameter string of open_id, timestamp and data, with
                // sign appended as the last field.
                string reqParamHttp = string.Format("{0}&sign={1}", LJNCSYYHPayHelper.getParamSrc(reqDic), signStr);
                // The request is logged only after DESHelper.AesEncrypt, while the reply below is
                // logged exactly as received.
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行被扫支付请求参数:{0},请求地址:{1}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(reqParamHttp),postUrl));

               
                byte[] posData = Encoding.UTF8.GetBytes(reqParamHttp);
                string returnStr = LJNCSYYHPayHelper.HttpPost(posturl, posData);

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行被扫支付返回参数:{0}", returnStr));
                JsonFile<ReturnLJNCSYYHPayMaster> jsonfile = new JsonFile<ReturnLJNCSYYHPayMaster>();
                ReturnLJNCSYYHPayMaster retLJNCSYYHMod = jsonfile.GetInstanceByStr(returnStr);
                ReturnLJNCSYYHPayDataMaster resourcePayMaster = new ReturnLJNCSYYHPayDataMaster();
                // Only a case-insensitive match on errcode "0" leads to decrypting and parsing
                // data. Any other code returns an object holding just errcode and msg, with every
                // payload field left at its default.
                if (string.Compare(retLJNCSYYHMod.errcode, LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0)
                {
                    string jsonRes = LJNCSYYHPayHelper.AesDecrypt(retLJNCSYYHMod.data, APICommonData.LJNCSYYHConfig.signKey.Trim());
                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行被扫支付解析返回参数:{0}", jsonRes));
                    resourcePayMaster = JsonConvert.DeserializeObject<ReturnLJNCSYYHPayDataMaster>(jsonRes);

                    // errcode and msg are copied from the outer envelope onto the decrypted
                    // object, overwriting any values the payload carried for them. Callers
                    // therefore read status in one place.
                    resourcePayMaster.errcode = retLJNCSYYHMod.errcode;
                    resourcePayMaster.msg = retLJNCSYYHMod.msg;
                }
                else
                {
                    resourcePayMaster.errcode = retLJNCSYYHMod == null ? string.Empty : retLJNCSYYHMod.errcode;
                    resourcePayMaster.msg = retLJNCSYYHMod == null ? string.Empty : retLJNCSYYHMod.msg;

                }

                return resourcePayMaster;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付被扫支付失败,错误描述:{0}", ex.ToString()));

                // Null means the call failed locally (network, decryption, JSON or amount
                // conversion), as opposed to a non-zero errcode from the gateway. Callers must
                // check for null before reading errcode.
                return null;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static ReturnLJNCSYYHPayDataMaster LJNCSYYHQuery(DrasaRia.Pay.CommBLL.QueryPayMaster queryPayMaster)
        {
            try
            {
                string posturl = string.Format("{0}/paystatus",postUrl);
                // The lookup key is out_no, the same field LJNCSYYHPay fills from PayOrdNo, so
                // PayOrder must hold that merchant order number for the order to be found.
                string jsoninfo = JsonConvert.SerializeObject(new Dictionary<string, string>()
                    {
                        {"out_no",queryPayMaster.PayOrder},//消费(对应支付)的消费订单号
                        
                    });

                string reqParam = LJNCSYYHPayHelper.AesEncrypt(jsoninfo, APICommonData.LJNCSYYHConfig.signKey.Trim());

                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                reqDic = commRequest(reqParam);
          
                // This uses the same sign-then-remove order for open_key as the payment call.
                reqDic.Add("open_key", APICommonData.LJNCSYYHConfig.signKey.Trim());
                string signStr = LJNCSYYHPayHelper.shaMd5Sgin(string.Format("{0}", LJNCSYYHPayHelper.getParamSrc(reqDic)));
               
                reqDic.Remove("open_key");
                string reqParamHttp = string.Format("{0}&sign={1}", LJNCSYYHPayHelper.getParamSrc(reqDic), signStr);

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行订单查询请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(reqParamHttp)));

                byte[] posData = Encoding.UTF8.GetBytes(reqParamHttp);
                string returnStr = LJNCSYYHPayHelper.HttpPost(posturl, posData);

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行订单查询返回参数:{0}", returnStr));

                JsonFile<ReturnLJNCSYYHPayMaster> jsonfile = new JsonFile<ReturnLJNCSYYHPayMaster>();
                ReturnLJNCSYYHPayMaster retLJNCSYYHMod = jsonfile.GetInstanceByStr(returnStr);
                ReturnLJNCSYYHPayDataMaster resourcePayMaster = new ReturnLJNCSYYHPayDataMaster();
                // On a non-zero errcode the result carries no order fields; only errcode and msg
                // tell the caller what the gateway reported.
                if (string.Compare(retLJNCSYYHMod.errcode, LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0)
                {

                    string jsonRes = LJNCSYYHPayHelper.AesDecrypt(retLJNCSYYHMod.data, APICommonData.LJNCSYYHConfig.signKey.Trim());

                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行订单查询解析返回参数:{0}", jsonRes));

                    resourcePayMaster = JsonConvert.DeserializeObject<ReturnLJNCSYYHPayDataMaster>(jsonRes);

                    resourcePayMaster.errcode = retLJNCSYYHMod.errcode;
                    resourcePayMaster.msg = retLJNCSYYHMod.msg;
                }
                else
                {
                    resourcePayMaster.errcode = retLJNCSYYHMod == null ? string.Empty : retLJNCSYYHMod.errcode;
                    resourcePayMaster.msg = retLJNCSYYHMod == null ? string.Empty : retLJNCSYYHMod.msg;

                }

                return resourcePayMaster;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付订单查询失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }

        /// <summary>
        /// 订单退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns>
        /// 1:返回码，0：成功
        /// </returns>
        public static ReturnLJNCSYYHPayDataMaster LJNCSYYHRefund(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt goes through Convert.ToDecimal first, which parses text with the
                // current culture, and is then scaled to fen: "8.5" gives 850. An out-of-range
                // value throws and ends in a null return.
                int amountPay = Convert.ToInt32(System.Convert.ToDecimal(refundApply.RefundAmt) * 100);//为‘分’
                string posturl = string.Format("{0}/payrefund",postUrl);
                // Unlike payment and query, the refund names the original order by ord_no, filled
                // from ThirdOrderID rather than the merchant order number. The refund itself is
                // named by refund_out_no. The merchant password is sent only as the lower-cased
                // result of Sha1.
                string jsoninfo = JsonConvert.SerializeObject(new Dictionary<string, string>()
                    {
                        {"ord_no",refundApply.ThirdOrderID},//消费(对应支付)的消费订单号
                        {"refund_out_no",refundApply.RefundOrderID},//退款订单 商户退款的订单
                        {"refund_amount",amountPay.ToString()},//退款金额 单位：分 按照订单情况做退款
                        {"shop_pass",LJNCSYYHPayHelper.Sha1(refundApply.password).ToLower()} //商户密码sha1转化后的值
                    });

                string reqParam = LJNCSYYHPayHelper.AesEncrypt(jsoninfo, APICommonData.LJNCSYYHConfig.signKey.Trim());

                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                reqDic = commRequest(reqParam);
              
                reqDic.Add("open_key", APICommonData.LJNCSYYHConfig.signKey.Trim());
                string signStr = LJNCSYYHPayHelper.shaMd5Sgin(string.Format("{0}", LJNCSYYHPayHelper.getParamSrc(reqDic)));
               
                reqDic.Remove("open_key");
                string reqParamHttp = string.Format("{0}&sign={1}", LJNCSYYHPayHelper.getParamSrc(reqDic), signStr);

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行订单退款请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(reqParamHttp)));
                byte[] posData = Encoding.UTF8.GetBytes(reqParamHttp);
                string returnStr = LJNCSYYHPayHelper.HttpPost(posturl, posData);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行订单退款返回参数:{0}", returnStr));

                JsonFile<ReturnLJNCSYYHPayMaster> jsonfile = new JsonFile<ReturnLJNCSYYHPayMaster>();
                ReturnLJNCSYYHPayMaster retLJNCSYYHMod = jsonfile.GetInstanceByStr(returnStr);
                ReturnLJNCSYYHPayDataMaster resourceRefund = new ReturnLJNCSYYHPayDataMaster();
                if (string.Compare(retLJNCSYYHMod.errcode, LJNCSYYHCode.LJNCSYYHErrcode0, true) == 0)
                {

                    string jsonRes = LJNCSYYHPayHelper.AesDecrypt(retLJNCSYYHMod.data, APICommonData.LJNCSYYHConfig.signKey.Trim());
                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行订单退款解析返回参数:{0}", jsonRes));
                    resourceRefund = JsonConvert.DeserializeObject<ReturnLJNCSYYHPayDataMaster>(jsonRes);

                    resourceRefund.errcode = retLJNCSYYHMod.errcode;
                    resourceRefund.msg = retLJNCSYYHMod.msg;
                }
                else
                {
                    resourceRefund.errcode = retLJNCSYYHMod == null ? string.Empty : retLJNCSYYHMod.errcode;
                    resourceRefund.msg = retLJNCSYYHMod == null ? string.Empty : retLJNCSYYHMod.msg;

                }

                return resourceRefund;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("龙井农村商业银行支付订单退款失败,错误描述:{0}", ex.ToString()));

                // As in the other two methods, null marks a local failure, distinct from a gateway
                // reply with a non-zero errcode.
                return null;
            }
        }
    }
}
