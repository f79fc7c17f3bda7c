/*
 * Defines the JSON message shapes sent to and received from a payment platform, plus helpers that
 * serialize them and hash strings with MD5. JsonHelper converts objects to and from UTF-8 JSON
 * with DataContractJsonSerializer. RequestOrderMaster and ResponseDataMaster are generic
 * envelopes: their reqData and respData members carry a typed payload such as an order, refund or
 * query object, or one of the Return* result objects. The classes without contract attributes hold
 * the same kind of response data as plain properties. Md5Helper hashes a string to uppercase hex.
 * No state is kept between calls, since every helper method is static and the other types only
 * hold data.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.RSABLL
{
    public class JsonHelper<T>
    {
        /// 对象转JSON
        public static string ConvertObject2Json(T t)
        {
            // Stays empty only if WriteObject throws, and then the exception escapes to the caller
            // because nothing here catches it.
            string jsonString = string.Empty;
            // A new serializer is built for every call from the class's type argument, so the
            // declared T, not the runtime type of t, decides which members are written.
            DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                // Exactly the [DataMember] properties are written, each named as its property, so
                // renaming a property renames the JSON key.
                json.WriteObject(stream, t);
                // ToArray copies only the bytes actually written, and the serializer's UTF-8
                // output is decoded with the same encoding.
                jsonString = Encoding.UTF8.GetString(stream.ToArray());
            }
            return jsonString;
        }

        /// JSON反序转成对象
        public static T ConvertJson2Object<T>(string jsonStr) where T : class
        {
            // Only null and "" return early; a whitespace-only or malformed string reaches
            // ReadObject, and its exception is not caught here.
            if (!string.IsNullOrEmpty(jsonStr))
            {
                T rspBodyInfo = default(T);
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
                {
                    // The "as" cast yields null rather than throwing if the result is not a T; any
                    // members missing from the JSON keep their default value, null for these
                    // string properties.
                    rspBodyInfo = serializer.ReadObject(stream) as T;
                }
                return rspBodyInfo;
            }
            else
                return default(T);
        }


    }

    /// <summary>
    /// 请求报文对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [DataContract]
    class RequestOrderMaster<T>
    {
        /// <summary>
        /// 机构号(由开放平台分配)
        /// </summary>
        [DataMember]
        public string orgId
        {
            // Has no access modifier, so this envelope is internal to the assembly; reqData is
            // written as a nested JSON object of whatever T the caller supplies.
            get;
            set;
        }

        /// <summary>
        /// 请求报文唯一标识，商户系统保证每次请求的唯一性
        /// </summary>
        [DataMember]
        public string reqId
        {
            get;
            set;
        }

        /// <summary>
        /// 系统时间yyMMddHHmmss
        /// </summary>
        [DataMember]
        public string timestamp
        {
            // The documented yyMMddHHmmss format is 12 characters, two fewer than the 14-character
            // yyyyMMddHHmmss times in the response objects, and nothing here formats or checks it.
            get;
            set;
        }

        /// <summary>
        /// 签名类型(目前为MD5)
        /// </summary>
        [DataMember]
        public string signType
        {
            get;
            set;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        [DataMember]
        public string version
        {
            get;
            set;
        }

        /// <summary>
        /// 签名信息
        /// </summary>
        [DataMember]
        public string sign
        {
            // Held as plain text; nothing in these classes computes or checks it.
            // Md5Helper.Encrypt returns 32 uppercase hex characters.
            get;
            set;
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        [DataMember]
        public T reqData
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 反回报文对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [DataContract]
    public class ResponseDataMaster<T>
    {
        /// <summary>
        /// 响应编码(0000 表示成功，其余表示失败。)
        /// </summary>
        [DataMember]
        public string code
        {
            // Compared as text, so the success value "0000" must match all four characters; an
            // integer-style "0" would not be equal.
            get;
            set;
        }

        /// <summary>
        /// 响应信息（通讯异常时，返回的响应中没有该字段。)
        /// </summary>
        [DataMember]
        public string msg
        {
            // A member absent from the JSON leaves msg null after deserialization, so callers
            // reading it must allow for null.
            get;
            set;
        }

        /// <summary>
        /// 签名消息
        /// </summary>
        [DataMember]
        public string sign
        {
            get;
            set;
        }

        /// <summary>
        /// 业务数据
        /// </summary>
        [DataMember]
        public T respData
        {
            // Deserialized as the caller-chosen T; JSON members with no matching [DataMember] in T
            // are ignored, and T members absent from the JSON stay null.
            get;
            set;
        }

        /// <summary>
        /// 签名类型，目前只有 MD5
        /// </summary>
        [DataMember]
        public string signType
        {
            get;
            set;
        }

        /// <summary>
        /// 机构号(由开放平台分配)
        /// </summary>
        [DataMember]
        public string orgId
        {
            get;
            set;
        }

        /// <summary>
        /// 请求唯一标识，与请求参数的 reqId 字段一致
        /// </summary>
        [DataMember]
        public string reqId
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 订单类
    /// </summary>
    [DataContract]
    internal class DealOrderMaster
    {
        /// <summary>
        /// 机具sn码
        /// </summary>
        [DataMember]
        public string mno
        {
            get;
            set;
        }

        /// <summary>
        /// 业务订单号(唯一)
        /// </summary>
        [DataMember]
        public string ordNo
        {
            get;
            set;
        }

        /// <summary>
        /// 支付凭证号
        /// </summary>
        [DataMember]
        public string authCode
        {
            get;
            set;
        }

        /// <summary>
        /// 交易金额
        /// </summary>
        [DataMember]
        public string amt
        {
            // Kept as a string, so the amount is sent in whatever textual form the caller sets; no
            // numeric parsing or rounding happens here.
            get;
            set;
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string payType
        {
            get;
            set;
        }

        /// <summary>
        /// 商品描述
        /// </summary>
        [DataMember]
        public string subject
        {
            get;
            set;
        }

        /// <summary>
        /// 订单有效期
        /// </summary>
        [DataMember]
        public string timeExpire
        {
            get;
            set;
        }

        /// <summary>
        /// 异步通知地址
        /// </summary>
        [DataMember]
        public string notifyUrl
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 全部退款数据封装(支付方式一致)
    /// </summary>
    [DataContract]
    public class RefundMaster
    {
        /// <summary>
        /// 业务退款订单编号唯一
        /// </summary>
        [DataMember]
        public string ordNo
        {
            get;
            set;
        }

        /// <summary>
        /// SN终端号
        /// </summary>
        [DataMember]
        public string mno
        {
            get;
            set;
        }

        /// <summary>
        /// 业务原订单号（传入时优先）
        /// </summary>
        [DataMember]
        public string origOrderNo
        {
            // Both this and origUuid are optional strings; nothing in the class requires one of
            // them or checks which one is set.
            get;
            set;
        }

        /// <summary>
        /// 支付平台原交易号
        /// </summary>
        [DataMember]
        public string origUuid
        {
            get;
            set;
        }

        /// <summary>
        /// 退款金额
        /// </summary>
        [DataMember]
        public string amt
        {
            get;
            set;
        }

        /// <summary>
        /// 异步通知
        /// </summary>
        [DataMember]
        public string notifyUrl
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 订单交易记录查询
    /// </summary>
    [DataContract]
    public class QueryOrderMaster
    {
        /// <summary>
        /// 机具sn码
        /// </summary>
        [DataMember]
        public string mno
        {
            get;
            set;
        }

        /// <summary>
        /// 业务订单号(唯一)
        /// </summary>
        [DataMember]
        public string ordNo
        {
            get;
            set;
        }

        /// <summary>
        /// 支付平台订单号
        /// </summary>
        [DataMember]
        public string uuid
        {
            // Separate from ordNo: ordNo is the merchant-side number and uuid is the platform-side
            // number, and a query can carry either or both.
            get;
            set;
        }
        /// <summary>
        /// 通道机构代码
        /// </summary>
        [DataMember]
        public string channelCode { get; set; }
        /// <summary>
        /// 通道终端号
        /// </summary>
        [DataMember]
        public string channelMid { get; set; }
    }


    /// <summary>
    /// 返回数据对象
    /// </summary>
    [DataContract]
    public class ReturnOrderMaster
    {
        /// <summary>
        /// 业务响应码
        /// </summary>
        [DataMember]
        public string bizCode
        {
            // This business-level code sits inside respData and is separate from the envelope's
            // code, so a response can pass at the envelope level and still fail here.
            get;
            set;
        }

        /// <summary>
        /// 业务响应消息
        /// </summary>
        [DataMember]
        public string bizMsg
        {
            get;
            set;
        }

        /// <summary>
        /// 业务订单号
        /// </summary>
        [DataMember]
        public string ordNo
        {
            get;
            set;
        }

        /// <summary>
        /// uuid支付平台订单号
        /// </summary>

        [DataMember]
        public string uuid
        {
            get;
            set;
        }

        /// <summary>
        /// 支付时间 yyyyMMddHHmmss
        /// </summary>
        [DataMember]
        public string payTime
        {
            // Its documented yyyyMMddHHmmss form is 14 characters, unlike the 12-character request
            // timestamp.
            get;
            set;
        }

        /// <summary>
        /// 买家userId身份唯一标识
        /// </summary>
        [DataMember]
        public string buyerId
        {
            get;
            set;
        }

        /// <summary>
        /// 买家账号
        /// </summary>
        [DataMember]
        public string buyerAccount
        {
            get;
            set;
        }

        /// <summary>
        /// 支付平台单号
        /// </summary>
        [DataMember]
        public string transactionId
        {
            get;
            set;
        }

        /// <summary>
        /// 支付渠道
        /// </summary>
        [DataMember]
        public string payType
        {
            get;
            set;
        }

        /// <summary>
        /// 买家实际支付金额
        /// </summary>
        [DataMember]
        public string buyerPayAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 消费者积分支付金额
        /// </summary>
        [DataMember]
        public string pointAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 支付平台流水号
        /// </summary>
        [DataMember]
        public string sxfUuid
        {
            // Present alongside uuid and transactionId, so one reply can carry three distinct
            // platform identifiers as separate strings.
            get;
            set;
        }

        /// <summary>
        /// 支付链接
        /// </summary>
        [DataMember]
        public string payUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 随行付交易号
        /// </summary>
        [DataMember]
        public string sxfCode { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        [DataMember]
        public string payStatus { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public string payAmt { get; set; }
    }

    /// <summary>
    /// 反回退款数据对象 — 退款 全部/部分
    /// </summary>
    [DataContract]
    public class ReturnRefundMaster
    {
        /// <summary>
        /// 业务响应码
        /// </summary>
        [DataMember]
        public string bizCode
        {
            get;
            set;
        }

        /// <summary>
        /// 业务响应消息
        /// </summary>
        [DataMember]
        public string bizMsg
        {
            get;
            set;
        }

        /// <summary>
        /// 业务订单号
        /// </summary>
        [DataMember]
        public string ordNo
        {
            get;
            set;
        }

        /// <summary>
        /// 原订单 业务订单号
        /// </summary>
        [DataMember]
        public string origOrderNo
        {
            // Echoes the original-order identifiers from RefundMaster, so a reply can be matched
            // to its refund request by origOrderNo or origUuid.
            get;
            set;
        }

        /// <summary>
        /// 原订单 支付平台订单号
        /// </summary>
        [DataMember]
        public string origUuid
        {
            get;
            set;
        }
        /// <summary>
        /// 随行付退款交易号
        /// </summary>
        [DataMember]
        public string sxfRefundCode { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        [DataMember]
        public string refundStatus { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [DataMember]
        public string refundAmt { get; set; }
    }

    /// <summary>
    /// 反回查询结果数据对象 — 单笔查询
    /// </summary>
    [DataContract]
    public class ReturnQueryOrderMaster
    {
        /// <summary>
        /// 交易状态
        /// </summary>
        [DataMember]
        public string tranSts
        {
            // Holds the raw status text exactly as received; no enumeration or mapping to known
            // states happens here.
            get;
            set;
        }

        /// <summary>
        /// 交易时间 yyyyMMddHHmmss
        /// </summary>
        [DataMember]
        public string tranTime
        {
            get;
            set;
        }

        /// <summary>
        /// 业务订单号
        /// </summary>
        [DataMember]
        public string ordNo
        {
            get;
            set;
        }

        /// <summary>
        /// 业务响应消息
        /// </summary>
        [DataMember]
        public string bizMsg
        {
            get;
            set;
        }

        /// <summary>
        /// 支付时间
        /// </summary>
        [DataMember]
        public string payTime
        {
            get;
            set;
        }

        /// <summary>
        /// 业务响应码
        /// </summary>
        [DataMember]
        public string bizCode
        {
            get;
            set;
        }

        /// <summary>
        /// 支付平台订单号
        /// </summary>
        [DataMember]
        public string uuid
        {
            get;
            set;
        }

        /// <summary>
        /// 原支付订单金额
        /// </summary>
        [DataMember]
        public string oriTranAmt
        {
            // Named oriTranAmt, separate from payAmt further down, so both the original amount and
            // the paid amount can be read from one reply.
            get;
            set;
        }
        /// <summary>
        /// 随行付交易号
        /// </summary>
        [DataMember]
        public string sxfCode { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        [DataMember]
        public string payStatus { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public string payAmt { get; set; }
        /// <summary>
        /// 支付完成时间
        /// </summary>
        [DataMember]
        public string paySuccessTime { get; set; }
    }


    /// <summary>
    /// 支付返回信息
    /// </summary>
    public class ReturnSXFPayMaster
    {
        /// <summary>
        /// Has no [DataContract], so DataContractJsonSerializer treats every public read/write
        /// property as a member under its own name.
        /// </summary>
        public string code
        {
            get;
            set;
        }

        public string msg
        {
            get;
            set;
        }

        /// <summary>
        /// Typed directly as SXFOrderData instead of a generic slot, so this shape can only carry
        /// the pre-order response fields.
        /// </summary>
        public SXFOrderData respData
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 预下单响应参数
    /// </summary>
    public class SXFOrderData
    {
        public string bizCode
        {
            get;
            set;
        }

        public string bizMsg
        {
            get;
            set;
        }

        public string uuid
        {
            get;
            set;
        }

        /// <summary>
        /// Deserialized next to uuid, so a pre-order reply exposes both platform identifiers
        /// without any extra mapping.
        /// </summary>
        public string sxfUuid
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 查询订单响应对象
    /// </summary>
    public class ReturnSXFQueryMaster
    {
        public string code
        {
            get;
            set;
        }

        public string msg
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as SXFQueryOrderData, which adds tranSts and tradeMsg to the fields of the
        /// pre-order response.
        /// </summary>
        public SXFQueryOrderData respData
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 订单查询支付平台返回报文对象
    /// </summary>
    public class SXFQueryOrderData
    {
        public string bizCode
        {
            get;
            set;
        }

        public string bizMsg
        {
            get;
            set;
        }

        public string uuid
        {
            get;
            set;
        }

        public string sxfUuid
        {
            get;
            set;
        }

        /// <summary>
        /// Raw transaction status text; no interpretation of the value happens here.
        /// </summary>
        public string tranSts
        {
            get;
            set;
        }

        public string tradeMsg
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 退款返回信息
    /// </summary>
    public class ReturnSXFRefundMaster
    {
        public string code
        {
            get;
            set;
        }

        public string msg
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as SXFRefundData, whose tranSts carries the refund's status.
        /// </summary>
        public SXFRefundData respData
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Matches SXFQueryOrderData minus sxfUuid and tradeMsg.
    /// </summary>
    public class SXFRefundData
    {
        public string bizCode
        {
            get;
            set;
        }
        public string bizMsg
        {
            get;
            set;
        }

        public string uuid
        {
            get;
            set;
        }

        public string tranSts
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 签名计算助手
    /// </summary>
    public class Md5Helper
    {
        //签名字符串
        public static string Encrypt(string str)
        {
            // Unlike MD5Encrypt in SBPayHelper, this instance is not placed in a using block.
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // The string is hashed as UTF-8 bytes, so non-ASCII text must be signed with that same
            // encoding on the other side for the hashes to match.
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            byte[] encodeResult = md5.ComputeHash(bytes);
            StringBuilder sb = new StringBuilder();
            // MD5 always yields 16 bytes, and "x2" turns each byte into two lowercase hex digits,
            // so the loop builds 32 characters.
            for (int i = 0; i < encodeResult.Length; i++)
            {
                sb.Append(encodeResult[i].ToString("x2"));
            }
            // Uppercasing makes this differ from SBPayHelper.MD5Encrypt, which returns lowercase,
            // so signatures compared as strings must come from the same helper.
            return sb.ToString().ToUpper();
        }
    }
}
