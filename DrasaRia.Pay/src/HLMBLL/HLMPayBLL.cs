/*
 * Performs four operations against the gateway, all along one path: barcode payment, trade query,
 * refund and refund query. Each operation picks a credential set from APICommonData.HLMPConfig or
 * HLMConfig by isCustRechargeIsPBank. It serializes its business fields to a JSON string, signs
 * that exact string with HLMHelper.Sign using remark2 as the private key, and wraps string and
 * signature in the envelope built by SameParmer. The envelope is posted with HLMHelper.httpPost to
 * PostUrl plus an operation path, and the reply text is read through JsonFile into
 * returnHLMPayMaster; any exception is logged and gives null. The remaining classes are the
 * request and reply shapes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.HLMBLL;
using Newtonsoft.Json;
using DrasaRia.Pay.CCBBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.TLog;
using DrasaRia.Pay.HLBBLL;

namespace DrasaRia.Pay.HLMBLL
{
    /// <summary>
    /// 汇来米标品
    /// </summary>
    public class HLMPayBLL
    {
        /// <summary>
        /// 公共参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string strData, string strSgin,string sys_id)
        {
            // The outer envelope. data holds the business JSON as a string, so it is serialized a
            // second time and arrives escaped, and sign must be the signature of that same string.
            // sign_type is fixed at RSA2 to match what HLMHelper.Sign produces.
            Dictionary<string, string> Parmer = new Dictionary<string, string>
            {
                { "sys_id", sys_id},
                { "sign_type", "RSA2" },
                { "sign", strSgin },
                { "data", strData }
            };

            return Parmer;
        }


        /// <summary>
        /// 汇来米支付接口(被扫支付)
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnHLMPayMaster HLMauthCodePay(PayMaster payMaster)
        {
            try
            {
                // PostUrl is the static field at the bottom of the class. The path is appended
                // with no separator handling, so a configured base URL that ends in a slash
                // produces a double slash.
                string strPostUrl = string.Format("{0}{1}", PostUrl, "/top/trans/authCodePay");

                string strappID = string.Empty;

                string strmchId = string.Empty;

                string strsysServiceProviderId = string.Empty;

                string strremark2 = string.Empty;

                // isCustRechargeIsPBank picks HLMPConfig instead of HLMConfig for the app id,
                // merchant id, account id and signing key. PostUrl and the devs_id choice below
                // read HLMConfig in both cases.
                if (payMaster.isCustRechargeIsPBank)
                {
                    strappID = APICommonData.HLMPConfig.appid.Trim();
                    strmchId = APICommonData.HLMPConfig.mchId.Trim();
                    strsysServiceProviderId = APICommonData.HLMPConfig.sysServiceProviderId;
                    strremark2 = APICommonData.HLMPConfig.remark2.Trim();
                }
                else
                {
                    strappID = APICommonData.HLMConfig.appid.Trim();
                    strmchId = APICommonData.HLMConfig.mchId.Trim();
                    strsysServiceProviderId = APICommonData.HLMConfig.sysServiceProviderId;
                    strremark2 = APICommonData.HLMConfig.remark2.Trim();
                }

                // req_seq_id reuses the caller's PayOrdNo. req_date takes the first eight
                // characters of Paytime, so Paytime must start with yyyyMMdd; a shorter value
                // makes Substring throw and the method returns null. mer_ord_id is a new
                // 32-hex-digit GUID on every call, so a resend counts as a different merchant
                // order. trans_amt keeps two decimals: for example, 12.5 becomes "12.50".
                HLMrequestPayMaster authCodePayMaster = new HLMrequestPayMaster
                {
                    req_seq_id = payMaster.PayOrdNo,
                    req_date = payMaster.Paytime.Substring(0, 8).Trim(),
                    sys_id = strappID,
                    mer_ord_id = Guid.NewGuid().ToString().Replace("-", "").Trim(),
                    huifu_id = strmchId,
                    acct_id = strsysServiceProviderId,
                    goods_desc = "shopping",
                    auth_code = payMaster.PayAuthNo.Trim(),
                    trans_amt = payMaster.PayAmt.ToString("0.00"),
                    notify_url = "http://127.0.0.1",
                };
                // risk_check_info is JSON nested inside JSON inside the data string. riskMngInfo
                // serializes to {"subTradeType":"4300"}, that text becomes a string property of
                // the risk object, and the whole object is serialized again into a string field.
                // Its quotes are therefore escaped once more when data itself is built.
                risk_check_info riskMaster = new risk_check_info();
                riskMaster.ipAddr = payMaster.PayIP;
                riskMngInfo riskMngMaster = new riskMngInfo();
                riskMngMaster.subTradeType = "4300";
                riskMaster.riskMngInfo = JsonConvert.SerializeObject(riskMngMaster);
                authCodePayMaster.risk_check_info = JsonConvert.SerializeObject(riskMaster);
                // Unlike risk_check_info, terminal_device_info is an object property, so it
                // appears in data as a nested JSON object. device_type "4" is the APP value listed
                // on that field.
                terminal_device_info termainalMaster = new terminal_device_info();
                termainalMaster.device_type = "4";
                termainalMaster.device_ip = payMaster.InternetIP;
                // devs_id prefers HLMConfig.payStoreAuthToken, whichever branch was taken above,
                // and falls back to the caller's PMac when that token is an empty string.
                termainalMaster.devs_id = APICommonData.HLMConfig.payStoreAuthToken != "" ? APICommonData.HLMConfig.payStoreAuthToken.Trim() : payMaster.PMac;
                authCodePayMaster.terminal_device_info = termainalMaster;

                // The signature covers these exact characters, so the string passed to Sign and
                // the one placed in the envelope must be the same. Serializing again between the
                // two steps may change ordering or escaping.
                string strdata = JsonConvert.SerializeObject(authCodePayMaster);

                // Sign returns an empty string on any key or signing error, and the request is
                // still sent, carrying that empty sign.
                string strSign = HLMHelper.Sign(strdata, strremark2, "UTF-8");

                Dictionary<string, string> dicPayRequest = new Dictionary<string, string>();

                // 生成 最终 请求 json 串
                string strreqAuthCodeJson = JsonConvert.SerializeObject(SameParmer(strdata, strSign, strappID));

                // The request is logged only after passing through DESHelper.AesEncrypt, while the
                // response on the later log line is stored as received.
                Log.SaveLogOnlinePay(string.Format("汇来米被扫支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(strreqAuthCodeJson), strPostUrl));

                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strreqAuthCodeJson);

                // httpPost returns an empty string on network or HTTP errors instead of throwing,
                // and that empty text goes straight to the JSON reader below.
                string responseAuthJson = HLMHelper.httpPost(strPostUrl, btpainData1);

                Log.SaveLogOnlinePay(string.Format("汇来米被扫支付,返回参数:{0}", responseAuthJson));

                returnHLMPayMaster returnAuthCodePayMaster = new returnHLMPayMaster();

                JsonFile<returnHLMPayMaster> jsonFile = new JsonFile<returnHLMPayMaster>();

                // The result of GetInstanceByStr for the reply text is returned as is. resp_code
                // and data are not examined here.
                return jsonFile.GetInstanceByStr(responseAuthJson);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 交易查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static returnHLMPayMaster HLMtransQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                // Queries use the /topqur path family, while payment used /top.
                string strPostUrl = string.Format("{0}{1}", PostUrl, "/topqur/transQuery");

                string strappID = string.Empty;

                string strmchId = string.Empty;

                string strremark2 = string.Empty;

                // No account id is sent in a query, so only the app id, merchant id and signing
                // key are chosen.
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    strappID = APICommonData.HLMPConfig.appid.Trim();
                    strmchId = APICommonData.HLMPConfig.mchId.Trim();
                    strremark2 = APICommonData.HLMPConfig.remark2.Trim();
                }
                else
                {
                    strappID = APICommonData.HLMConfig.appid.Trim();
                    strmchId = APICommonData.HLMConfig.mchId.Trim();
                    strremark2 = APICommonData.HLMConfig.remark2.Trim();
                }

                // An anonymous object whose four fields serialize in declared order. PayOrder and
                // the first eight characters of PayTime fill the same two fields that
                // HLMauthCodePay filled from PayOrdNo and Paytime; PayTime shorter than eight
                // characters makes Substring throw and the method return null.
                string strdata = JsonConvert.SerializeObject(new
                {
                    req_seq_id = querypayMaster.PayOrder,
                    req_date = querypayMaster.PayTime.Substring(0, 8),
                    sys_id = strappID,
                    huifu_id = strmchId
                });

                string strSign = HLMHelper.Sign(strdata, strremark2, "UTF-8");

                Dictionary<string, string> dicPayRequest = new Dictionary<string, string>();

                // 生成 最终 请求 json 串
                string strreqAuthCodeJson = JsonConvert.SerializeObject(SameParmer(strdata, strSign, strappID));

                Log.SaveLogOnlinePay(string.Format("汇来米交易查询,请求参数:{0}", DESHelper.AesEncrypt(strreqAuthCodeJson)));

                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strreqAuthCodeJson);

                string queryReturn = HLMHelper.httpPost(strPostUrl, btpainData1);

                Log.SaveLogOnlinePay(string.Format("汇来米交易查询,返回参数:{0}", queryReturn));

                returnHLMPayMaster hlmReturnMaster = new returnHLMPayMaster();

                JsonFile<returnHLMPayMaster> jsonFile = new JsonFile<returnHLMPayMaster>();

                // null means an exception was caught before or during the call. An empty or
                // unreadable reply is still handed to GetInstanceByStr like any other.
                return jsonFile.GetInstanceByStr(queryReturn);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米交易查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 交易退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnHLMPayMaster HLMrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string strPostUrl = string.Format("{0}{1}", PostUrl, "/toprrc/refund");

                string strappID = string.Empty;

                string strmchId = string.Empty;

                string strremark2 = string.Empty;

                string strsysServiceProviderId = string.Empty;

                // A refund needs the account id again, so all four values are chosen, as in the
                // payment.
                if (refundApply.isCustRechargeIsPBank)
                {
                    strappID = APICommonData.HLMPConfig.appid.Trim();
                    strmchId = APICommonData.HLMPConfig.mchId.Trim();
                    strremark2 = APICommonData.HLMPConfig.remark2.Trim();
                    strsysServiceProviderId = APICommonData.HLMPConfig.sysServiceProviderId;
                }
                else
                {
                    strappID = APICommonData.HLMConfig.appid.Trim();
                    strmchId = APICommonData.HLMConfig.mchId.Trim();
                    strremark2 = APICommonData.HLMConfig.remark2.Trim();
                    strsysServiceProviderId = APICommonData.HLMConfig.sysServiceProviderId;
                }

                // req_seq_id is the new refund number, and req_date is today's local date, so the
                // refund's own date comes from the clock rather than the caller. The original
                // payment is referenced by org_req_date, the first eight characters of Define3,
                // which therefore must be at least eight long, and by party_order_id from
                // ThirdOrderID. ord_amt is RefundAmt converted to decimal with two places: for
                // example, 5 becomes "5.00".
                HLMrequestRefundMaster hlmrequestMaster = new HLMrequestRefundMaster
                {
                    req_seq_id = refundApply.RefundOrderID,
                    req_date = DateTime.Now.ToString("yyyyMMdd"),
                    sys_id = strappID,
                    mer_ord_id = Guid.NewGuid().ToString().Replace("-", "").Trim(),
                    huifu_id = strmchId,
                    acct_id = strsysServiceProviderId,
                    org_req_date = refundApply.Define3.Substring(0, 8),
                    ord_amt = Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00"),
                    notify_url = "virgo://http://www.xxx.com/getResp",
                    party_order_id = refundApply.ThirdOrderID
                };

                // The same double-serialized risk JSON as in HLMauthCodePay. Here it goes into
                // HLMrequestRefundMaster.risk_check_info, and no terminal_device_info is sent.
                risk_check_info riskMaster = new risk_check_info();
                riskMaster.ipAddr = refundApply.PayIP;
                riskMngInfo riskMngMaster = new riskMngInfo();
                riskMngMaster.subTradeType = "4300";
                riskMaster.riskMngInfo = JsonConvert.SerializeObject(riskMngMaster);
                hlmrequestMaster.risk_check_info = JsonConvert.SerializeObject(riskMaster);

                string strdata = JsonConvert.SerializeObject(hlmrequestMaster);

                string strSign = HLMHelper.Sign(strdata, strremark2, "UTF-8");

                Dictionary<string, string> dicPayRequest = new Dictionary<string, string>();

                // 生成 最终 请求 json 串
                string strreqAuthCodeJson = JsonConvert.SerializeObject(SameParmer(strdata, strSign, strappID));

                Log.SaveLogOnlinePay(string.Format("汇来米交易退款,请求参数:{0}", DESHelper.AesEncrypt(strreqAuthCodeJson)));

                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strreqAuthCodeJson);

                string resultReturn = HLMHelper.httpPost(strPostUrl, btpainData1);

                Log.SaveLogOnlinePay(string.Format("汇来米交易退款,返回参数:{0}", resultReturn));

                returnHLMPayMaster hlmReturnMaster = new returnHLMPayMaster();

                JsonFile<returnHLMPayMaster> jsonFile = new JsonFile<returnHLMPayMaster>();

                // As in the other operations, the deserialized reply is returned unchecked.
                // Deciding whether the refund succeeded is left to whoever reads resp_code and
                // data.
                return jsonFile.GetInstanceByStr(resultReturn);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米交易退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnHLMPayMaster HLMrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                string strPostUrl = string.Format("{0}{1}", PostUrl, "/topqur/refundQuery");

                string strappID = string.Empty;

                string strmchId = string.Empty;

                string strremark2 = string.Empty;

                string strsysServiceProviderId = string.Empty;

                if (refundApply.isCustRechargeIsPBank)
                {
                    strappID = APICommonData.HLMPConfig.appid.Trim();
                    strmchId = APICommonData.HLMPConfig.mchId.Trim();
                    strremark2 = APICommonData.HLMPConfig.remark2.Trim();
                    strsysServiceProviderId = APICommonData.HLMPConfig.sysServiceProviderId;
                }
                else
                {
                    strappID = APICommonData.HLMConfig.appid.Trim();
                    strmchId = APICommonData.HLMConfig.mchId.Trim();
                    strremark2 = APICommonData.HLMConfig.remark2.Trim();
                    strsysServiceProviderId = APICommonData.HLMConfig.sysServiceProviderId;
                }

                // req_date should be the day the refund was sent. HLMrefund stamped that day with
                // the local date of its own call. When RefundTime is null or empty, this method
                // uses today's date instead, which equals the refund's date only when both run on
                // the same day.
                string strdata = JsonConvert.SerializeObject(new
                {
                    req_seq_id = refundApply.RefundOrderID,
                    req_date = string.IsNullOrEmpty(refundApply.RefundTime) ? DateTime.Now.ToString("yyyyMMdd") : refundApply.RefundTime.Substring(0, 8),
                    sys_id = strappID,
                    huifu_id = strmchId
                });

                string strSign = HLMHelper.Sign(strdata, strremark2.Trim(), "UTF-8");

                Dictionary<string, string> dicPayRequest = new Dictionary<string, string>();

                // 生成 最终 请求 json 串
                string strreqAuthCodeJson = JsonConvert.SerializeObject(SameParmer(strdata, strSign, strappID.Trim()));

                Log.SaveLogOnlinePay(string.Format("汇来米退款查询,请求参数:{0}", DESHelper.AesEncrypt(strreqAuthCodeJson)));

                byte[] btpainData1 = System.Text.Encoding.UTF8.GetBytes(strreqAuthCodeJson);

                string queryrefundReturn = HLMHelper.httpPost(strPostUrl, btpainData1);

                Log.SaveLogOnlinePay(string.Format("汇来米退款查询,返回参数:{0}", queryrefundReturn));

                returnHLMPayMaster hlmReturnMaster = new returnHLMPayMaster();

                JsonFile<returnHLMPayMaster> jsonFile = new JsonFile<returnHLMPayMaster>();

                return jsonFile.GetInstanceByStr(queryrefundReturn);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇来米退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// A static initializer, evaluated once when HLMPayBLL is first used, so later changes to
        /// HLMConfig.drasariaServiceNo are not seen. A null or empty value falls back to the
        /// built-in base URL. It reads HLMConfig even for calls that use HLMPConfig credentials.
        /// </summary>
        public static string PostUrl =
            APICommonData.HLMConfig != null && APICommonData.HLMConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(APICommonData.HLMConfig.drasariaServiceNo)
            ? APICommonData.HLMConfig.drasariaServiceNo.Trim() : "https://spin.cloudpnr.com";
    }

    /// <summary>
    /// 标品查询退款 内层参数
    /// </summary>
    public class HLMQuerySubClassMaster
    {
        /// <summary>
        ///  交易状态
        /// </summary>
        public string trans_stat { get; set; }

        /// <summary>
        /// 机构单号
        /// </summary>
        public string party_order_id { get; set; }

        /// <summary>
        /// 机构订单描述
        /// </summary>
        public string org_resp_desc { get; set; }

        /// <summary>
        /// 机构验签
        /// </summary>
        public string org_resp_code { get; set; }

        /// <summary>
        /// 银联返回描述
        /// </summary>
        public string bank_message { get; set; }

        /// <summary>
        ///银行返回码
        /// </summary>
        public string bank_code { get; set; }
    }

    /// <summary>
    /// 请求被扫支付规范
    /// </summary>
    public class HLMrequestPayMaster
    {
        /// <summary>
        /// 请求方产生的支付订单号,商户保证每次提交的订单号唯一 `必填`
        /// 最小长度=20
        /// 最大长度=20
        /// 正则表达式=^[0-9]{14}[A-Za-z0-9]{6}$
        /// 格式为：14 位数字加 6 位字母或数字。 前 14 位由系统从左到右以秒为精度的
        /// 时间戳（yyyyMMddHHmmss）+ 随机 6 位字符（字母或数字）, 时间精度误差控
        /// 制在 1 分钟内, 整体保证唯一。如：202108211029565AT3X8
        /// 仅当支付时，req_seq_id 有效；
        /// </summary>
        public string req_seq_id { get; set; }

        /// <summary>
        /// 请求日期取 req_seq_id 14 位数字，必填
        /// 至少 8 位，8 位时代表 yyyyMMdd，14 位时代表 yyyyMMddHHmmss
        /// </summary>
        public string req_date { get; set; }

        /// <summary>
        /// 系统 ID  `必填`
        /// </summary>
        public string sys_id { get; set; }

        /// <summary>
        /// 请求方的商户订单号(商户保证每次提交的订单号唯一) 请确定商户订单号唯一，
        /// 相同商户订单号只受理一次。`必填`
        /// </summary>
        public string mer_ord_id { get; set; }

        /// <summary>
        /// 11888888880004-标品
        /// 商户号(商户在 present 平台的唯一代号) 必须和标准请求头中的商户号一致。
        /// </summary>
        public string huifu_id { get; set; }

        /// <summary>
        /// 账户 ID 目前用户账户 ID 为 acct_id=system_huifu_id`必填`
        /// </summary>
        public string acct_id { get; set; }

        /// <summary>
        /// 总额，以人民币元为单位，精确到小数点后两位。
        /// 格式：000000.00 > 0，最小长度=2，最大长度=12  `必填`
        /// </summary>
        public string trans_amt { get; set; }

        /// <summary>
        /// 商品信息 可参考二级商户商品清单，支付宝、微信传了才能有优惠。`非必填`
        /// </summary>
        public string goods_desc { get; set; }

        /// <summary>
        /// 授权码（支付宝）或 付款码（微信）线下支付场景下的条码串号 `必填`
        /// </summary>
        public string auth_code { get; set; }

        /// <summary>
        /// JSON 格式，实名文本 riskMngInfo
        /// {"subTradeType":"3004"}称
        /// </summary>
        public string risk_check_info { get; set; }

        /// <summary>
        /// 异步通知的地址 `非必填` http://127.0.0.1
        /// </summary>
        public string notify_url { get; set; }

        /// <summary>
        /// 机构返回实体类型
        /// </summary>
        public terminal_device_info terminal_device_info { get; set; }
    }

    /// <summary>
    /// 机构返回实体类型
    /// </summary>
    public class risk_check_info
    {

        /// <summary>
        /// 字符串 风控参数,回传风控字段，标识业务场景 riskMngInfo {"subTradeType":"3004"}
        /// 最小长度=1
        /// 最大长度=512
        /// {"subTradeType":"3004"}
        /// </summary>
        public string riskMngInfo { get; set; }

        /// <summary>
        /// 字符串 请求方的终端设备的 IP 地址 `非必填`
        /// 最小长度=1
        /// 最大长度=32
        /// </summary>
        public string ipAddr { get; set; }
    }


    /// <summary>
    /// 机构返回实体类型
    /// </summary>
    public class riskMngInfo
    {

        /// <summary>
        /// 程序内交易子类型 `非必填`
        /// </summary>
        public string subTradeType { get; set; }
    }


    /// <summary>
    /// 汇来米请求参数
    /// </summary>
    public class terminal_device_info
    {
        /// <summary>
        /// 设备类型
        /// 仅支持赋值： POS：5 APP：4
        /// </summary>
        public string device_type { get; set; }

        /// <summary>
        /// 商户或终端机具的 IP 地址  `非必填`
        /// </summary>
        public string device_ip { get; set; }

        /// <summary>
        /// 自定义获取 ，检测商户端是否传递
        /// 终端设备号 ，对于线下交易 
        /// POS SDK 端上送 SN（设备序列号）
        /// 若有多台 PC 端，需申请多个 PC 端 devsId。(发送给支持方的设备编号需要上送,支持方获取此编号,
        /// </summary>
        public string devs_id { get; set; }
    }

    /// <summary>
    /// 汇来米请求退款规范
    /// </summary>
    public class HLMrequestRefundMaster
    {
        /// <summary>
        /// 退款的请求日期 `必填`
        /// 字符串 退款流水号（只用于退款时填写） `必填`
        /// 最小长度=20
        /// 最大长度=20
        /// 正则表达式=^[0-9]{14}[A-Za-z0-9]{6}$
        /// 格式为：14 位数字加 6 位字母或数字。 前 14 位由系统从左到右以秒为精度的
        /// 时间戳（yyyyMMddHHmmss）+ 随机 6 位字符（字母或数字）, 时间精度误差控
        /// 制在 1 分钟内,整体保证唯一。如：202108211029565AT3X8
        /// 仅当支付时，req_seq_id 有效；
        /// </summary>
        public string req_seq_id { get; set; }

        /// <summary>
        /// 字符串 请求日期 `必填`
        /// 取 req_seq_id 14 位数字
        /// 至少 8 位，8 位时代表 yyyyMMdd，14 位时代表 yyyyMMddHHmmss
        /// </summary>
        public string req_date { get; set; }

        /// <summary>
        /// 系统 ID (产品默认 sysid)  `必填`
        /// </summary>
        public string sys_id { get; set; }

        /// <summary>
        /// 请求方的商户订单号(商户保证每次提交的订单号唯一) 请确定商户订单号唯一，
        /// 相同商户订单号只受理一次；商户订单号可用来退款 `必填`
        /// </summary>
        public string mer_ord_id { get; set; }

        /// <summary>
        ///  11888888880004-标品
        /// 商户号(商户在 present 平台的唯一代号) 必须和标准请求头中的商户号一致`必填`
        /// </summary>
        public string huifu_id { get; set; }

        /// <summary>
        /// 账户 ID
        /// 目前用户账户 ID 为 acct_id=system_huifu_id`必填`
        /// </summary>
        public string acct_id { get; set; }

        /// <summary>
        /// 最小长度=2
        /// 最大长度=12 `必填`
        /// 总额，以人民币元为单位，精确到小数点后两位；退款传正数，撤销传负数
        /// </summary>
        public string ord_amt { get; set; }

        /// <summary>
        /// 机构号(支付机构内唯一识别 id), 退款有值时，优先根据这个值撤销 32
        /// 位支付宝交易号 # # MS: T20191111120036000065043101776155616351;  微信
        /// treeId:wxp_1102291502607956283; treeCode:400000; 其它输入
        /// </summary>
        public string party_order_id { get; set; }

        /// <summary>
        /// 支付请求时间
        /// </summary>
        public string org_req_date { get; set; }

        /// <summary>
        /// Holds the risk object already serialized to a JSON string by HLMrefund, so it is
        /// embedded in data as escaped text rather than as an object.
        /// </summary>
        public string risk_check_info { get; set; }

        /// <summary>
        /// 异步通知的地址。通知采用 POST 方式调用。
        /// 若传入商户可直接处理结果并返回 1，则 avgs 不会再做通知处理 ‘非必填’
        /// http://www.xxx.com/getResp
        /// </summary>
        public string notify_url { get; set; }
    }

    /// <summary>
    /// 统一返回接口
    /// </summary>
    public class returnHLMPayMaster
    {
        /// <summary>
        /// 返回码 这边相应code 代表成功 如果业务成功的职能状态判断码是010000 那
        /// data 参数中 trans_stat 一般为 S，P，I，分别代表成功，执行中，失败。
        /// 仅供接口通信失败的判断
        /// </summary>
        public string resp_code { get; set; }

        /// <summary>
        /// 错误描述 可以输出给用户
        /// </summary>
        public string resp_desc { get; set; }

        /// <summary>
        /// data is typed as a string, so nested values such as trans_stat are not turned into
        /// fields here; they have to be parsed from this text separately.
        /// </summary>
        public string data { get; set; }

    }
}
