/*
 * Builds, signs and sends the payment, query and cancel requests named by their log titles, and
 * maps the JSON reply onto ReturnPayMaster. The three public methods differ only in the URL and
 * the fields they fill. All of them go through YKTSend, which stamps the configured machine id,
 * signs, serializes with Newtonsoft.Json and posts the JSON as the form field data, logging an
 * encrypted copy of the request and the reply as received. requestPayMaster and ItemMaster shape
 * the outgoing JSON under their C# property names, and ReturnPayMaster and UserMaster receive the
 * reply.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.BLL;
using DrasaRia.Pay.CommBLL;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Collections.Generic;

namespace DrasaRia.Pay.YKTBLL
{
    /// <summary>
    /// 定制交易报文
    /// </summary>
    public class requestPayMaster
    {
        /// <summary>
        /// 机号
        /// </summary>
        public string SN
        {
            get;
            set;
        }
        /// <summary>
        /// 不可重复订单号
        /// </summary>
        public string OrderNo
        {
            get;
            set;
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public string Money
        {
            get;
            set;
        }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<ItemMaster> Info
        {
            get;
            set;
        }
        /// <summary>
        /// 签名
        /// </summary>
        public string Sign
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 拼接销售商品信息
    /// </summary>
    public class ItemMaster
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode
        {
            get;
            set;
        }
        /// <summary>
        /// 数量
        /// </summary>
        public string Qty
        {
            get;
            set;
        }
        /// <summary>
        /// 商品价格
        /// </summary>
        public string RetailPrice
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 定制消费返回报文
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// 交易代码
        /// </summary>
        public string retCode
        {
            get;
            set;
        }
        /// <summary>
        /// 响应文本
        /// </summary>
        public string retMessage
        {
            get;
            set;
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserMaster body
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserMaster
    {
        /// <summary>
        /// 工号
        /// </summary>
        public string UserNumber
        {
            get;
            set;
        }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            get;
            set;
        }
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo
        {
            get;
            set;
        }
    }
    //返回编码
    public class YKTCode
    {
        public static readonly string YKTPay1 = "1";
        public static readonly string YKTPay0 = "0";
        public static readonly string YKTPay2 = "2";
        /// <summary>
        /// 成功，验证数据库脱机流水表记录的卡的信息
        /// </summary>
        public static readonly string YKTPay3 = "3";
    }

    // 一卡通支付:报文以JSON放在表单字段data中提交
    public class YKTPayBLL
    {
        public static ReturnPayMaster YKTPayrequest(string orderNo, string money, List<ItemMaster> listItem)
        {
            // Only payment carries an amount and items; the amount string enters the signature
            // exactly as given, so "10" and "10.00" produce different signatures.
            return YKTSend(API.APICommonData.YKTConfig.payUrl, new requestPayMaster { OrderNo = orderNo, Money = money, Info = listItem }, "支付");
        }

        public static ReturnPayMaster YKTPayquery(string orderNo)
        {
            // Query and cancel leave Money and Info null: a null Money adds nothing to the signed
            // string, and under Newtonsoft's default settings the JSON still carries "Money":null
            // and "Info":null.
            return YKTSend(API.APICommonData.YKTConfig.payQueryUrl, new requestPayMaster { OrderNo = orderNo }, "查询");
        }

        public static ReturnPayMaster YKTPaycancel(string orderNo)
        {
            return YKTSend(API.APICommonData.YKTConfig.returnUrl, new requestPayMaster { OrderNo = orderNo }, "撤销");
        }

        // 签名:机号+订单号+金额+密钥的MD5
        private static ReturnPayMaster YKTSend(string url, requestPayMaster request, string title)
        {
            try
            {
                // SN is always overwritten from configuration, so any value the caller set is
                // ignored; it must be set before signing because it leads the signed string.
                request.SN = API.APICommonData.YKTConfig.appid;
                // Example: SN "7", OrderNo "A1" and Money "5.00" sign the MD5 of "7A15.00"
                // followed by the trimmed key; if MD5 fails, Sign is left empty and the send goes
                // ahead.
                request.Sign = YKTHelper.MD5Encrypt(request.SN + request.OrderNo + request.Money + API.APICommonData.YKTConfig.signKey.Trim());
                // Serialization happens after Sign is set, so the signature travels inside the
                // JSON.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                // Only an AES-encrypted copy of the request is logged; the reply below is logged
                // as plain text.
                Log.SaveLogOnlinePay(string.Format("一卡通{0}请求参数:{1},请求地址:{2}", title, DESHelper.AesEncrypt(json), url));
                // The JSON is URL-encoded as UTF-8 and sent as the single form field data, and the
                // configured URL is trimmed first; if httpPost fails, the null it returns is
                // logged and passed to the parser.
                string responseMsg = YKTHelper.httpPost("POST", url.Trim(), System.Text.Encoding.UTF8.GetBytes("data=" + System.Web.HttpUtility.UrlEncode(json, System.Text.Encoding.UTF8)));
                Log.SaveLogOnlinePay(string.Format("一卡通{0}返回参数:{1}", title, responseMsg));
                // Any exception raised while parsing the reply is caught below, and that path also
                // returns null.
                return new JsonFile<ReturnPayMaster>().GetInstanceByStr(responseMsg);
            }
            catch (System.Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("一卡通{0}失败,错误码:{1}", title, ex.ToString()));
                return null;
            }
        }
    }
}
