/*
 * Carries the payment configuration response: a list of PayConfigData entries, each holding one
 * payment type's merchant ids, signing keys, endpoint URLs and flags. Each entry also has a nested
 * list of per-till reports. LstreportsData ties a payment type to a till id and a paying device,
 * and carries the report text and terminal credentials. All configuration values are strings, so
 * flags such as status or isLedger are compared as text.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{    /// <summary>
     /// 返回主表参数
     /// </summary>
    public class ReturnPayConfigMaster
    {
        public string msg { set; get; }
        public string code { set; get; }
        /// <summary>
        /// data is a public field rather than a property, unlike every other member of this class,
        /// so a serializer that binds only properties would leave it null.
        /// </summary>
        public List<PayConfigData> data;
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
    }

    public class PayConfigData
    {
        public string id { set; get; }

        public string drasariaServiceNo { set; get; }

        public string payType { set; get; }

        public string appid { set; get; }

        public string mchId { set; get; }

        public string sysServiceProviderId { set; get; }

        public string payStoreNo { set; get; }

        public string payStoreAuthToken { set; get; }

        public string signType { set; get; }

        public string signKey { set; get; }

        public string status { set; get; }

        public string createdTime { set; get; }

        public string createdBy { set; get; }

        public string sysUpdateTime { set; get; }

        public string remark1 { set; get; }

        public string remark2 { set; get; }

        public string remark3 { set; get; }

        public string remark4 { set; get; }

        public string payName { set; get; }

        public string xcAppId { set; get; }

        public string apiUrl { set; get; }

        public string commPublicKey { set; get; }

        public string commPrivateKey { set; get; }

        public string commAppid { set; get; }

        public string commSignKey { set; get; }

        public string drasariaPrivateKey { set; get; }

        public string payPublicKey { set; get; }

        public string payUrl { set; get; }

        public string payQueryUrl { set; get; }

        public string returnUrl { set; get; }

        public string returnQueryUrl { set; get; }

        public string payMchId { set; get; }

        public string paySignKey { set; get; }

        public string isUploadItem { set; get; }

        public string drasariaPrivateKeyUrl { set; get; }

        public string custWXAppid { set; get; }

        public string custZFBAppid { set; get; }

        public string factPayChannel { set; get; }

        /// <summary>
        /// Each entry pairs this configuration with a specific till and device, so one payment type
        /// can carry different terminal settings per till.
        /// </summary>
        public List<LstreportsData> reports { set; get; }
        public string wxFaceAppid { set; get; }
        public string isLedger { set; get; }
    }

    /// <summary>
    /// 报文集合
    /// </summary>
    public class LstreportsData
    {
        /// <summary>
        /// 第三方线上支付类别
        /// FACE_CARD：刷脸卡
        ///WY：网银POS
        ///SHUAKA：刷卡
        ///SAOYISAO：扫一扫
        ///SAOERSAO：扫二扫
        ///LKL：利楷令POS刷卡
        ///DELAYED：延时打印
        ///LOYALTY：储值/乐酬
        /// </summary>
        public string payType { set; get; }
        /// <summary>
        /// 收银台机号
        /// </summary>
        public string tillId { set; get; }
        /// <summary>
        /// 具体付款方台机号
        /// </summary>
        public string payDeviceId { set; get; }
        /// <summary>
        /// payReportInfo, terminalSn and terminalKey are plain strings with no format enforced
        /// here, one set per till and device pair.
        /// </summary>
        public string payReportInfo { set; get; }
        public string terminalSn { set; get; }
        public string terminalKey { set; get; }
    }
}
