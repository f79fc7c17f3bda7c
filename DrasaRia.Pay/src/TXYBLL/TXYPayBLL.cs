/*
 * Sends card-scan payments, order queries, refunds and refund queries to the cloud payment
 * endpoint and maps each reply onto a ReturnTXYPayMaster. Each method fills a typed request object
 * with merchant keys from TXYConfig, a client block and a fresh nonce, then serializes it to a
 * JSON string. It signs that exact string with HMAC-SHA256 under TXYConfig.signKey, wraps the
 * string and the signature in a TXYPayMaster envelope, serializes the envelope again and posts it
 * as UTF-8 bytes. Refund and refund query build the refund number the same way, so a refund can be
 * found only by a query built from the same RefundOrderID and token. Failures are logged and
 * returned as null.
 */
using System;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using System.Security.Cryptography;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using static DrasaRia.API.APICommonData;
namespace DrasaRia.Pay.TXYBLL
{
    /// <summary>
    /// 腾讯云支付
    /// </summary>
    public class TXYPayBLL
    {
        #region 成员变量
        /// <summary>
        /// 请求地址
        /// </summary>
        public static string url = "https://pay.qcloud.com/cpay/";
        #endregion

        #region 提交支付（刷卡支付）
        /// <summary>
        /// 腾讯云支付（刷卡支付）
        /// </summary>
        public static ReturnTXYPayMaster TXYmicro_pay(PayMaster payMaster)
        {
            try
            {
              
                // url ends with a slash, so appending the action name gives the full endpoint; all
                // four calls share this base.
                string signApiUrl = string.Format("{0}{1}", url, "micro_pay");
                //金额
                int total_fee = Convert.ToInt32(payMaster.PayAmt * 100);

                // total_fee is in fen: PayAmt 12.34 becomes 1234. Convert.ToInt32 rounds any finer
                // fraction and throws OverflowException past Int32.MaxValue, which the catch turns
                // into null.
                pay_content pay_Content = new pay_content();
                pay_Content.out_trade_no = payMaster.PayOrdNo.Trim(); //商户订单号
                pay_Content.author_code = payMaster.PayAuthNo.Trim(); //扫码者的付款码
                pay_Content.total_fee = total_fee;                    //商户系统订单的总金额，以分为单位
                pay_Content.fee_type = "CNY";                         //标价币种,目前值为CNY,人民币
                pay_Content.body = "商品购买";                         //商品/服务/活动描述

                pay_mch_key pay_MchKey = new pay_mch_key();
                // The same three trimmed TXYConfig values identify merchant, shop and sub-merchant
                // in every call in this class; they are not null-checked, so an unset one throws
                // and the call returns null.
                pay_MchKey.out_mch_id = TXYConfig.mchId.Trim();       //门店对应的微信/QQ钱包商户号或是特约商户号
                pay_MchKey.out_shop_id = TXYConfig.sysServiceProviderId.Trim();    //微信/QQ钱包门店编号，即商圈编号
                pay_MchKey.out_sub_mch_id = TXYConfig.payStoreNo.Trim(); //门店对应的微信/QQ钱包商户号的子商户号
                // PayChannel is converted and sent as-is, so it must already hold the platform
                // number (1 or 2 per the field doc); a value Convert.ToInt32 cannot parse throws
                // and yields null.
                pay_MchKey.pay_platform = Convert.ToInt32(payMaster.PayChannel); //交易类型 1-微信 2-QQ钱包 ,默认微信支付1

                // Only the payment call sets device_id and machine_no; the query and refund
                // clients set just sdk_version, spbill_create_ip and terminal_type.
                Pay_order_client order_client = new Pay_order_client();
                //设备ID，云交办为设备序列号，即调用云交办的appid，必须与pay_mch_key内的设备ID一致
                order_client.device_id = TXYConfig.appid.Trim();
                //云交办：收银机的MAC地址或是设备号等，微信商户平台：终端设备号(门店号或收银设备ID)
                order_client.machine_no = payMaster.DeviceNo.Trim();
                //业务包版本 终端来源标识，只能是1.0
                order_client.sdk_version = "1.0";
                //ip 终端ip，特指该扫码枪接入的终端ip
                order_client.spbill_create_ip = payMaster.PayIP.Trim();
                //终端来源标识,1：android，2：IOS，3:微信服务窗， 4：不限
                order_client.terminal_type = 1;

                //收集参数
                TXYPayMaster txyPayMasterNoSgin = new TXYPayMaster();
                // The property order of this class fixes the key order in the signed JSON. Because
                // the signed string itself is what gets sent, a reordering changes the signature
                // but keeps it matching the content.
                TXYresponse_contentsPayMaster txyPayMasterNoSginReq = new TXYresponse_contentsPayMaster();
                // A Guid without hyphens gives a 32-character nonce that differs on every call, so
                // two identical orders still produce different signed strings.
                txyPayMasterNoSginReq.nonce_str = System.Guid.NewGuid().ToString().Replace("-", "").Trim(); //每次调用都随机产生一个不一样的值
                txyPayMasterNoSginReq.order_client = order_client;
                txyPayMasterNoSginReq.pay_content = pay_Content;
                txyPayMasterNoSginReq.pay_mch_key = pay_MchKey;
                // This one string is both the HMAC input and the request_content sent below;
                // rebuilding it between signing and sending would leave the signature describing
                // different text.
                string request_contentNoSgin = JsonConvert.SerializeObject(txyPayMasterNoSginReq);

                // The result is 64 uppercase hex characters computed from the trimmed signKey.
                string authen_code = TXYPayHelper.HMASHA256(request_contentNoSgin, TXYConfig.signKey.Trim());

                a authen_inHmaSha256 = new a();
                authen_inHmaSha256.authen_code = authen_code.Trim();
                authen_inHmaSha256.authen_type = 1;

                authen_info authenInfoNoSgin = new authen_info();
                authenInfoNoSgin.a = authen_inHmaSha256;


                // request_content is stored as a string, so the outer serialization escapes the
                // inner JSON instead of nesting it as an object, and the receiver sees exactly the
                // characters that were signed.
                txyPayMasterNoSgin.request_content = request_contentNoSgin;
                txyPayMasterNoSgin.authen_info = authenInfoNoSgin;
                string TXYPostData = JsonConvert.SerializeObject(txyPayMasterNoSgin);
                //提交的参数（加密）
                Log.SaveLogOnlinePay(string.Format("调腾讯云支付接口请求参数:{0},请求地址:{1}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(TXYPostData), url));

                //提交的参数转成字节
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(TXYPostData);

                //调接口 
                string returnApiInfo = TXYPayHelper.httpPost(signApiUrl, postData);

                // Unlike the request, the reply is logged without encryption.
                Log.SaveLogOnlinePay(string.Format("调腾讯云支付接口返回参数:{0}", returnApiInfo));
                return new JsonFile<ReturnTXYPayMaster>().GetInstanceByStr(returnApiInfo);

            }
            catch (Exception ex)
            {
                // Exceptions from building, signing or mapping end here as null. HTTP failures are
                // caught inside httpPost and reach GetInstanceByStr as a null reply instead.
                Log.SaveLogOnlinePay(string.Format("调腾讯云支付接口报错,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// 腾讯云支付（订单查询）
        /// </summary>
        public static ReturnTXYPayMaster TXYquery_order(QueryPayMaster querypayMaster)
        {

            
          

            try
            {
             
                // Queries send no amount and no payment code; only the order number, the merchant
                // ids and the client block identify the order.
                string signApiUrl = string.Format("{0}{1}", url, "query_order");

                // No pay_platform is set on the query key, unlike the payment and refund keys.
                Order_mch_key order_mch_key = new Order_mch_key();
                order_mch_key.out_mch_id = TXYConfig.mchId.Trim();       //门店对应的微信/QQ钱包商户号或是特约商户号
                order_mch_key.out_shop_id = TXYConfig.sysServiceProviderId.Trim();    //微信/QQ钱包门店编号，即商圈编号
                order_mch_key.out_sub_mch_id = TXYConfig.payStoreNo.Trim(); //门店对应的微信/QQ钱包商户号的子商户号

                Order_client order_client = new Order_client();
                order_client.sdk_version = "1.0";  //业务包版本 终端来源标识，只能是1.0
                order_client.spbill_create_ip = querypayMaster.PayIP.Trim();
                //终端来源标识,1：android，2：IOS，3:微信服务窗， 4：不限
                order_client.terminal_type = 1;

                //收集参数
                TXYresponse_QueryMaster txylistNoSgin = new TXYresponse_QueryMaster();
                txylistNoSgin.nonce_str = System.Guid.NewGuid().ToString().Replace("-", "").Trim();
                // QueryOrder must equal the out_trade_no the payment sent, which is PayOrdNo after
                // trimming; it is used exactly as given, without Trim.
                txylistNoSgin.out_trade_no = querypayMaster.QueryOrder;
                txylistNoSgin.order_client = order_client;
                txylistNoSgin.pay_mch_key = order_mch_key;

                string request_contentNoSgin = JsonConvert.SerializeObject(txylistNoSgin);

                // The same sign-then-wrap sequence as the payment call: the signature covers
                // exactly this string, which is then sent unchanged inside the envelope.
                string authen_code = TXYPayHelper.HMASHA256(request_contentNoSgin, TXYConfig.signKey.Trim());

                a authen_inHmaSha256 = new a();
                authen_inHmaSha256.authen_code = authen_code.Trim();
                authen_inHmaSha256.authen_type = 1;

                authen_info authenInfoNoSgin = new authen_info();
                authenInfoNoSgin.a = authen_inHmaSha256;

                TXYPayMaster txyPayMasterNoSgin = new TXYPayMaster();
                txyPayMasterNoSgin.request_content = request_contentNoSgin;
                txyPayMasterNoSgin.authen_info = authenInfoNoSgin;
                string TXYPostData = JsonConvert.SerializeObject(txyPayMasterNoSgin);
                //提交的参数（加密）
                Log.SaveLogOnlinePay(string.Format("调腾讯云订单查询接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(TXYPostData)));

                //提交的参数转成字节
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(TXYPostData);

                //调接口 
                string returnApiInfo = TXYPayHelper.httpPost(signApiUrl, postData);

                Log.SaveLogOnlinePay(string.Format("调腾讯云订单查询接口返回参数:{0}", returnApiInfo));
                return new JsonFile<ReturnTXYPayMaster>().GetInstanceByStr(returnApiInfo);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调腾讯云订单查询接口报错,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 退款
        /// <summary>
        /// 微信/QQ钱包退款
        /// </summary>
        public static ReturnTXYPayMaster TXYrefund(RefundApplyMaster refundApply)
        {
            // Define2 decides pay_platform: a case-insensitive match of "微信" gives 1, and anything
            // else, null included, gives 2.
            try
            {
                //腾讯云 退款要传Define2 支付类型  定义
                int pyamentType = string.Compare(refundApply.Define2, "微信", true) == 0 ? 1 : 2;


                #region 统一退款TokenAuth_Code
                // payStoreAuthToken prefixes the refund number, so token T1 with RefundOrderID
                // R100 gives out_refund_no T1R100. TXYrefundQuery builds it in the same way, so
                // both calls must see the same token and id.
                string auth_token = TXYConfig.payStoreAuthToken; //退款管理码 （必填）
                //退款流水号(退款管理码+平台退款订单流水号) 需唯一
                string out_refundNo = string.Format("{0}{1}", auth_token, refundApply.RefundOrderID);
                #endregion

                string signApiUrl = string.Format("{0}{1}", url, "refund");

                #region 退款请求参数
                refund_mch_key refundMchKey = new refund_mch_key();
                refundMchKey.out_mch_id = TXYConfig.mchId.Trim();       //门店对应的微信/QQ钱包商户号或是特约商户号
                refundMchKey.out_shop_id = TXYConfig.sysServiceProviderId.Trim();    //微信/QQ钱包门店编号，即商圈编号
                refundMchKey.out_sub_mch_id = TXYConfig.payStoreNo.Trim(); //门店对应的微信/QQ钱包商户号的子商户号
                // Only the refund sets is_sub_mch_admin, and it always sets it to true; the
                // payment and refund-query keys leave it out.
                refundMchKey.is_sub_mch_admin = true;                   //是否需要以子商户号作为支付交易
                refundMchKey.pay_platform = pyamentType;      //交易类型 1-微信 2-QQ钱包 ,默认微信支付1

                refund_order_client refundOrderClient = new refund_order_client();
                refundOrderClient.sdk_version = "1.0";       //业务包版本 终端来源标识，只能是1.0
                // PayIP is trimmed without a null check, so a refund request lacking PayIP fails
                // before any call is made and returns null.
                refundOrderClient.spbill_create_ip = refundApply.PayIP.Trim();
                refundOrderClient.terminal_type = 1;         //终端来源标识,1：android，2：IOS，3:微信服务窗， 4：不限

                refund_content refundContent = new refund_content();
                // ThirdOrderID must be the out_trade_no of the original payment, the value
                // TXYmicro_pay took from PayOrdNo.
                refundContent.out_trade_no = refundApply.ThirdOrderID;     //原全额支付订单号
                refundContent.out_refund_no = out_refundNo;                //退款流水号
                // Both amounts go through decimal to fen: OrderAmt 100.00 gives total_fee 10000,
                // and RefundAmt 25.5 gives refund_fee 2550.
                int totalfee = Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt) * 100);     //原支付金额 货币最小单位
                refundContent.total_fee = totalfee;
                int refundfee = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);  //退款金额 货币最小单位
                refundContent.refund_fee = refundfee;
                refundContent.refund_fee_type = "CNY";                     //退款币种

                //收集参数
                TXYresponse_RefundMaster txyRefundMasterNoSgin = new TXYresponse_RefundMaster();
                txyRefundMasterNoSgin.nonce_str = System.Guid.NewGuid().ToString().Replace("-", "").Trim();//随机数
                txyRefundMasterNoSgin.order_client = refundOrderClient;
                txyRefundMasterNoSgin.refund_content = refundContent;
                txyRefundMasterNoSgin.pay_mch_key = refundMchKey;
                // Signed and wrapped exactly as in TXYmicro_pay; only the type of the inner object
                // differs.
                string request_contentNoSgin = JsonConvert.SerializeObject(txyRefundMasterNoSgin);

                string authen_code = TXYPayHelper.HMASHA256(request_contentNoSgin, TXYConfig.signKey.Trim());

                a authen_inHmaSha256 = new a();
                authen_inHmaSha256.authen_code = authen_code.Trim();//签名
                authen_inHmaSha256.authen_type = 1;

                authen_info authenInfoNoSgin = new authen_info();
                authenInfoNoSgin.a = authen_inHmaSha256;


                TXYPayMaster txyPayMasterNoSgin = new TXYPayMaster();
                txyPayMasterNoSgin.request_content = request_contentNoSgin;
                txyPayMasterNoSgin.authen_info = authenInfoNoSgin;
                string TXYPostData = JsonConvert.SerializeObject(txyPayMasterNoSgin);
                //提交的参数（加密）
                Log.SaveLogOnlinePay(string.Format("调腾讯云申请退款接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(TXYPostData)));

                //提交的参数转成字节
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(TXYPostData);
                #endregion
                //调接口 
                string returnApiInfo = TXYPayHelper.httpPost(signApiUrl, postData);

                Log.SaveLogOnlinePay(string.Format("调腾讯云申请退款接口返回参数:{0}", returnApiInfo));
                // A null return from this method says nothing about whether the refund happened;
                // TXYrefundQuery with the same RefundApplyMaster values is the way to learn its
                // state.
                return new JsonFile<ReturnTXYPayMaster>().GetInstanceByStr(returnApiInfo);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调腾讯云申请退款接口报错,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 退款查询
        /// <summary>
        /// 退款查询
        /// </summary>
        public static ReturnTXYPayMaster TXYrefundQuery(RefundApplyMaster refundApply)
        {
            // pay_platform follows the same Define2 rule as TXYrefund, so the query needs the same
            // Define2 value as the refund it looks up.
            try
            {
                //腾讯云 退款要传Define2 支付类型  定义
                int pyamentType = string.Compare(refundApply.Define2, "微信", true) == 0 ? 1 : 2;
                #region
                // out_refund_no is rebuilt from payStoreAuthToken and RefundOrderID exactly as in
                // TXYrefund; if the token setting changes between the two calls, the query carries
                // a number the refund never used.
                string auth_token = TXYConfig.payStoreAuthToken; //退款管理码 （必填）
                //退款流水号(退款管理码+平台退款订单流水号) 需唯一
                string out_refundNo = string.Format("{0}{1}", auth_token, refundApply.RefundOrderID);
                #endregion
                string signApiUrl = string.Format("{0}{1}", url, "query_refund_order");

                refundQuery_mch_key refundQueryMchKey = new refundQuery_mch_key();
                refundQueryMchKey.out_mch_id =TXYConfig.mchId.Trim();       //门店对应的微信/QQ钱包商户号或是特约商户号
                refundQueryMchKey.out_shop_id = TXYConfig.sysServiceProviderId.Trim();    //微信/QQ钱包门店编号，即商圈编号
                refundQueryMchKey.out_sub_mch_id = TXYConfig.payStoreNo.Trim(); //门店对应的微信/QQ钱包商户号的子商户号
                refundQueryMchKey.pay_platform = pyamentType;               //交易类型 1-微信 2-QQ钱包 ,默认微信支付1

                refundQuery_order_client refundQueryOrderClient = new refundQuery_order_client();
                refundQueryOrderClient.sdk_version = "1.0";       //业务包版本 终端来源标识，只能是1.0
                refundQueryOrderClient.spbill_create_ip = refundApply.PayIP.Trim();
                refundQueryOrderClient.terminal_type = 1;         //终端来源标识,1：android，2：IOS，3:微信服务窗， 4：不限

                //收集参数
                TXYresponse_RefundQueryMaster txyRefundQueryMasterNoSgin = new TXYresponse_RefundQueryMaster();
                // Both identifiers are passed untrimmed, as in TXYrefund, so the same
                // RefundApplyMaster values give identical identifiers in both requests.
                txyRefundQueryMasterNoSgin.out_trade_no = refundApply.ThirdOrderID;
                txyRefundQueryMasterNoSgin.out_refund_no = out_refundNo;   //退款流水号
                txyRefundQueryMasterNoSgin.nonce_str = System.Guid.NewGuid().ToString().Replace("-", "").Trim();//随机数
                txyRefundQueryMasterNoSgin.order_client = refundQueryOrderClient;
                txyRefundQueryMasterNoSgin.pay_mch_key = refundQueryMchKey;
                string request_contentNoSgin = JsonConvert.SerializeObject(txyRefundQueryMasterNoSgin);

                // The signature is computed over this query's serialized string with the same key
                // as every other call in this class.
                string authen_code = TXYPayHelper.HMASHA256(request_contentNoSgin, TXYConfig.signKey.Trim());

                a authen_inHmaSha256 = new a();
                authen_inHmaSha256.authen_code = authen_code.Trim();//签名
                authen_inHmaSha256.authen_type = 1;

                authen_info authenInfoNoSgin = new authen_info();
                authenInfoNoSgin.a = authen_inHmaSha256;


                TXYPayMaster txyPayMasterNoSgin = new TXYPayMaster();
                txyPayMasterNoSgin.request_content = request_contentNoSgin;
                txyPayMasterNoSgin.authen_info = authenInfoNoSgin;
                string TXYPostData = JsonConvert.SerializeObject(txyPayMasterNoSgin);
                //提交的参数（加密）
                Log.SaveLogOnlinePay(string.Format("调腾讯云查询退款接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(TXYPostData)));

                //提交的参数转成字节
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(TXYPostData);

                //调接口 
                string returnApiInfo = TXYPayHelper.httpPost(signApiUrl, postData);

                Log.SaveLogOnlinePay(string.Format("调腾讯云查询退款接口返回参数:{0}", returnApiInfo));
                return new JsonFile<ReturnTXYPayMaster>().GetInstanceByStr(returnApiInfo);
            }
            catch (Exception ex)
            {
                // As in the other methods, a null here may come from this catch or from a failed
                // post inside httpPost.
                Log.SaveLogOnlinePay(string.Format("调腾讯云查询退款接口报错,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

    }
}
