/*
 * Client for the older gateway API. Each public method builds a compact JSON body and appends the
 * 32-character lowercase MD5 hex of that body as a signature, with no separator. It posts the
 * result through XAPayHelper.httpPost and, on a non-empty reply, drops the reply's last 32
 * characters before deserializing the rest with JsonFile. The base URL is chosen once, when the
 * type is first used, from APICommonData.XHPayCode. Merchant number and token are read from
 * APICommonData on every call. Thrown exceptions and empty replies both come back as null, so
 * callers must null-check before reading any field.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.XABLL
{
    public class XAPayBLL
    {
        /// <summary>
        /// Evaluated once by the static initializer, so a later change to APICommonData.XHPayCode
        /// does not switch hosts unless this public field is reassigned; the chosen host is logged
        /// at that moment.
        /// </summary>
        public static string PostUrl = getPostUrl(APICommonData.XHPayCode);
        #region 获取访问地址
        public static string getPostUrl(string strPayCode)
        {
            string url = string.Empty;
            // string.Compare with ignoreCase true makes the match case-insensitive, so "xht" also
            // selects the first host; a null code is unequal to all three and falls through to the
            // second host.
            if (string.Compare(strPayCode, "XHT", true) == 0
                || string.Compare(strPayCode, "QHNX", true) == 0
                || string.Compare(strPayCode, "HHYH", true) == 0)
            {
                url = "https://sale.channel-a.example/scss/";
            }
            else
            {
                url = "https://www.channel-b.example/scss/";
            }
            Log.SaveLogOnlinePay(string.Format("当前陕西信合支付通道api地址:{0}", url));
            return url;
        }
        

        #endregion

        #region 基础类
        /// <summary>
        /// 参数下载
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster ParameterDownload(string devSerial)
        {
            try
            {
                // Endpoint is the base URL, then the operation name, then a trailing slash, e.g.
                // PostUrl + "ParameterDownload/".
                string url = string.Format(@"{0}{1}/", PostUrl, "ParameterDownload");//请求地址

                JObject ob = new JObject();
                ob.Add("term_type", "4");//设备类型
                ob.Add("devSerial", devSerial);//P机终端号
                ob.Add("curSoftVer", "1.0");//当前程序版本

                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null);//构造Json请求参数字符串串

                // A non-null result from getSignMD5 is always 32 hex characters, so Substring(0,
                // 32) keeps the whole digest; a null result makes Substring throw, and the catch
                // returns null.
                string hash = XAPayHelper.getSignMD5(strParam).Substring(0, 32);//进行签名加密

                // The request is the JSON text followed directly by its digest, so a body of
                // {"a":1} becomes a 39-character request, 7 characters of JSON plus 32 of hex.
                string strRequ = string.Format("{0}{1}", strParam, hash);
                // The request is written to the log only after passing through
                // DESHelper.AesEncrypt; the reply below is logged as received.
                Log.SaveLogOnlinePay(string.Format("调陕西信合参数下载接口请求参数:{0}", DESHelper.AesEncrypt(strRequ)));

                byte[] data = Encoding.UTF8.GetBytes(strRequ);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                // httpPost returns string.Empty rather than null when a post fails, so this
                // IsNullOrEmpty test is what routes failed posts to the null return.
                if (Result != null && !string.IsNullOrEmpty(Result))
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合参数下载接口返回参数:{0}", Result));
                    // Replies end with a 32-character digest of their own, which is cut off here
                    // and not checked; a reply shorter than 32 characters makes Substring throw,
                    // and the catch returns null.
                    Result = Result.Substring(0, Result.Length - 32);//获取响应结果json字符串
                    JsonFile<ReturnMaster> json = new JsonFile<ReturnMaster>();
                    return json.GetInstanceByStr(Result);
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合参数下载接口失败,无返回信息"));
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调陕西信合参数下载接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 登录验证接口
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster Longin(string userno, string pwd)
        {
            try
            {
                string url = string.Format(@"{0}{1}/", PostUrl, "user_login");//请求地址

                // The password travels as its lowercase MD5 hex, not in clear, and the whole body
                // is then signed again below.
                string pwdmd5 = XAPayHelper.getSignMD5(pwd).Trim();//密码md5加密

                JObject ob = new JObject();
                // Trim on a null userno or merchant number throws, so the method returns null
                // without posting.
                ob.Add("user_no", userno.Trim());//用户编号
                ob.Add("merch_no", APICommonData.XHmerch_no.Trim());//商户号
                ob.Add("user_pwd", pwdmd5.Trim());//密码
                ob.Add("term_type", "4");//终端类型
                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null);//构造Json请求参数字符串串

                string hash = XAPayHelper.getSignMD5(strParam).Substring(0, 32);//进行签名加密

                string strRequ = string.Format("{0}{1}", strParam, hash).Trim();
                Log.SaveLogOnlinePay(string.Format("调陕西信合登录接口请求参数:{0}", DESHelper.AesEncrypt(strRequ)));
                byte[] data = Encoding.UTF8.GetBytes(strRequ);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                if (Result != null && !string.IsNullOrEmpty(Result))
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合登录接口返回参数:{0}", Result));
                    Result = Result.Substring(0, Result.Length - 32);//获取响应结果json字符串
                    JsonFile<ReturnMaster> json = new JsonFile<ReturnMaster>();
                    return json.GetInstanceByStr(Result);
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合登录接口失败,无返回信息"));
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调陕西信合登录接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

        #region 支付

        /// <summary>
        /// Posts a scan-to-pay order for a single line of goods whose price, totals and paid amount
        /// all equal payMaster.PayAmt, with discount and member-pay fields fixed at zero.
        /// </summary>
        public static ReturnPayMaster XAPay(PayMaster payMaster)
        {
            try
            {

                string url = string.Format(@"{0}{1}/", PostUrl, "goodsorder");//请求地址

                #region 构造Json请求body

                // Serialized with JsonConvert, so property names and their order follow the
                // ResquestMaster declaration; the digest is computed over exactly that text, and
                // any change to the class changes the signed body.
                ResquestMaster res = new ResquestMaster
                {
                    merch_no = APICommonData.XHmerch_no.Trim(),//商户编号
                    discountable_amount = "0.00",//自定义字符串格式
                    goods_num = "1",//保持1
                    leaguer_no = "",//保持为空
                    token = APICommonData.XHtoken.Trim(),//令牌
                    pay_amount = payMaster.PayAmt.ToString(),//自定义字符串格式
                    pay_type = "7",//保持“7”直联模式使用
                    regioncode = "",//保持为空
                    term_no = "",//保持为空
                    term_type = "4",//保持“4”手机收银使用
                    total_amount = payMaster.PayAmt.ToString(),//自定义字符串格式消费总金额含本单折扣金额
                    total_bprice = payMaster.PayAmt.ToString(),//自定义字符串格式消费总金额不含折扣金额
                    total_num = "1",//保持1
                    user_no = payMaster.LoginID,//收银员编号在系统中唯一
                    rpay_money = payMaster.PayAmt.ToString(),//自定义字符串格式实收总金额包含本单折扣金额
                    vip_pay = "0.0",//保持零
                    authCode = payMaster.PayAuthNo.Trim(),//付款码 商户扫描客户的付款码即可获取 此参数，扫码付款时必填。
                    term_order_id = payMaster.PayOrdNo.Trim()//订单号
                };

                // Exactly one order line is sent: quantity 1, named 无码商品 (goods without a
                // barcode), priced at the full payment amount, which matches goods_num and
                // total_num of 1.
                List<order_infos> order_infos = new List<order_infos>();
                order_infos order_info = new order_infos();
                order_info.barcode = "";//保持为空
                order_info.buy_price = payMaster.PayAmt.ToString();//商品售价
                order_info.diff_price = "0.00";//保持零
                order_info.discount_price = payMaster.PayAmt.ToString();//商品折后价
                order_info.product_amount = payMaster.PayAmt.ToString();//商品总金额
                order_info.product_name = "无码商品";//商品名称
                order_info.product_num = "1";//商品数量
                order_infos.Add(order_info);
                res.order_info = order_infos;

                string strParam = Newtonsoft.Json.JsonConvert.SerializeObject(res).Trim(); //构造Json请求参数字符串串

                #endregion

                // Logs the base PostUrl rather than the goodsorder endpoint, and the encrypted
                // body without its digest.
                Log.SaveLogOnlinePay(string.Format("调陕西信合支付接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(strParam), PostUrl));

                string hash = XAPayHelper.getSignMD5(strParam.Trim()).Substring(0, 32).Trim();//进行签名加密

                string strRequ = string.Format("{0}{1}", strParam, hash).Trim();
                byte[] data = Encoding.UTF8.GetBytes(strRequ);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                // No log line is written here for an empty reply; when the reply is empty because
                // the post failed, httpPost has already logged the exception.
                if (Result != null && !string.IsNullOrEmpty(Result))
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合支付接口返回参数:{0}", Result));
                    Result = Result.Substring(0, Result.Length - 32);//获取响应结果json字符串
                    JsonFile<ReturnPayMaster> json = new JsonFile<ReturnPayMaster>();
                    return json.GetInstanceByStr(Result);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调陕西信合支付接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        #endregion

        #region  查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public static ReturnPayMaster XAquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string url = string.Format(@"{0}{1}/", PostUrl, "OrderstateQy");//请求地址

                JObject ob = new JObject();
                ob.Add("term_type", "4");//手机端收银要求传4
                // The order is looked up by PayOrder, sent as term_order_id, together with the
                // merchant number and token.
                ob.Add("term_order_id", querypayMaster.PayOrder.Trim());//订单号
                ob.Add("merch_no", APICommonData.XHmerch_no.Trim());//商户编号
                ob.Add("token", APICommonData.XHtoken.Trim());
                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null);//构造Json请求参数字符串串

                string hash = XAPayHelper.getSignMD5(strParam).Substring(0, 32).Trim();//进行签名加密
                // Only the unsigned JSON is logged here, without the appended digest.
                Log.SaveLogOnlinePay(string.Format("调陕西信合查询接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                string strRequ = string.Format("{0}{1}", strParam, hash).Trim();
                byte[] data = Encoding.UTF8.GetBytes(strRequ);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                if (Result != null && !string.IsNullOrEmpty(Result))
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合查询接口返回参数:{0}", Result));
                    Result = Result.Substring(0, Result.Length - 32);//获取响应结果json字符串
                    JsonFile<ReturnPayMaster> json = new JsonFile<ReturnPayMaster>();
                    return json.GetInstanceByStr(Result);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调陕西信合查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        #endregion

        #region  退货
        /// <summary>
        /// 退货
        /// </summary>
        /// <returns></returns>
        public static ReturnPayMaster XArefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format(@"{0}{1}/", PostUrl, "NotifyReturnStatus");//请求地址

                JObject ob = new JObject();
                ob.Add("term_type", "4");//手机端收银要求传4
                ob.Add("token", APICommonData.XHtoken.Trim());
                ob.Add("product_id", "");//保持为空
                ob.Add("barcode", "");//保持为空
                // With return_result fixed at "0" and return_num at "1", each call asks to refund
                // the order named by ThirdOrderID for the amount in RefundAmt.
                ob.Add("return_result", "0");//金额为负 传0   ，金额为正传1
                ob.Add("order_no", refundApply.ThirdOrderID.Trim());//单号来源于 原单号 在系统中查询订单明细中获取
                ob.Add("return_num", "1");//原订单商品退款数量
                ob.Add("merch_no", APICommonData.XHmerch_no.Trim());//商户编号
                // RefundAmt is already a string and is sent trimmed but otherwise unchanged; a
                // null ThirdOrderID or RefundAmt throws on Trim and the method returns null.
                ob.Add("return_money", refundApply.RefundAmt.Trim());//退货金额（退全部）需要传自定义字符表示
                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null);//构造Json请求参数字符串串

                string hash = XAPayHelper.getSignMD5(strParam).Substring(0, 32);//进行签名加密

                string strRequ = string.Format("{0}{1}", strParam, hash).Trim();
                Log.SaveLogOnlinePay(string.Format("调陕西信合退货接口请求参数:{0}", DESHelper.AesEncrypt(strRequ)));
                byte[] data = Encoding.UTF8.GetBytes(strRequ);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                if (Result != null && !string.IsNullOrEmpty(Result))
                {
                    Log.SaveLogOnlinePay(string.Format("调陕西信合退货接口返回参数:{0}", Result));
                    Result = Result.Substring(0, Result.Length - 32);//获取响应结果json字符串
                    JsonFile<ReturnPayMaster> json = new JsonFile<ReturnPayMaster>();
                    return json.GetInstanceByStr(Result);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调陕西信合退货接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        #endregion

    }
}
