namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// Result codes from the other gateway: six-digit access and validation codes, four-digit
    /// transaction codes, and transaction status strings.
    /// </summary>
    public class FYERRORCode
    {
        public FYERRORCode()
        { }
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string FY000000 = "000000";

        /// <summary>
        /// 接入类型错误
        /// </summary>
        public static readonly string FY010001 = "010001";

        /// <summary>
        /// 缺失必要的请求参数（注:当返回此错误码，请核查请求参数返回码为对应字段的参数名）
        /// </summary>
        public static readonly string FY010002 = "010002";

        /// <summary>
        /// 格式错误（注:当返回此错误码，请核查请求参数返回码为对应字段的参数名）
        /// </summary>
        public static readonly string FY010003 = "010003";
        /// <summary>
        /// 支付方式与交易类型不一致
        /// </summary>
        public static readonly string FY010005 = "010005";

        /// <summary>
        /// 交易类型错误
        /// </summary>
        public static readonly string FY010006 = "010006";

        /// <summary>
        /// 订单号重复
        /// </summary>
        public static readonly string FY010007 = "010007";

        /// <summary>
        /// 签名校验失败
        /// </summary>
        public static readonly string FY010008 = "010008";

        /// <summary>
        /// body长度超长（ 最大不能超64位）
        /// </summary>
        public static readonly string FY020001 = "020001";

        /// <summary>
        /// 安全校验，IP地址不匹配
        /// </summary>
        public static readonly string FY030001 = "030001";

        /// <summary>
        /// version：不在指定范围内（version需填写当前版本号（2.0）,请核查后重发）
        /// </summary>
        public static readonly string FY030002 = "030002";

        /// <summary>
        /// 超出交易限额
        /// </summary>
        public static readonly string FY030003 = "030003";

        /// <summary>
        /// 发送方保留域内容非法
        /// </summary>
        public static readonly string FY030004 = "030004";

        /// <summary>
        /// 保留域字段长度不足401字节
        /// </summary>
        public static readonly string FY030005 = "030005";

        /// <summary>
        /// 随机数长度错误（不能大于32位）
        /// </summary>
        public static readonly string FY030006 = "030006";
        /// <summary>
        /// 路由异常（交易处理超时/ 网络错误）
        /// </summary>
        public static readonly string FY030007 = "030007";

        /// <summary>
        /// 随机数为空
        /// </summary>
        public static readonly string FY030008 = "030008";
        /// <summary>
        /// 终端号错误
        /// </summary>
        public static readonly string FY030009 = "030009";
        /// <summary>
        /// 接入机构号错误
        /// </summary>
        public static readonly string FY030010 = "030010";
        /// <summary>
        /// 返回必要请求参数少于7个
        /// </summary>
        public static readonly string FY030011 = "030011";
        /// <summary>
        /// 随机数长度不对（在字符串满足业务需求情况下，长度最优32位）
        /// </summary>
        public static readonly string FY030012 = "030012";
        /// <summary>
        /// 接入类型错误
        /// </summary>
        public static readonly string FY030013 = "030013";
        /// <summary>
        /// 终端号为空
        /// </summary>
        public static readonly string FY030014 = "030014";
        /// <summary>
        /// 机构号为空
        /// </summary>
        public static readonly string FY030015 = "030015";
        /// <summary>
        /// 请求及响应ip地址不匹配（请定期关注欣宇支付商户W平台ip配置）
        /// </summary>
        public static readonly string FY030016 = "030016";
        /// <summary>
        /// 商户未开此服务
        /// </summary>
        public static readonly string FY030017 = "030017";
        /// <summary>
        /// 不能同时传WECHATAPPID和WECHATSUBOPENID
        /// </summary>
        public static readonly string FY030018 = "030018";

        /// <summary>
        /// 缺失必要的请求参数（注:当返回此错误码，请核查请求参数返回码为对应字段的参数名）
        /// </summary>
        public static readonly string FY1001 = "1001";
        /// <summary>
        /// 用户支付中，需要输入密码
        /// </summary>
        public static readonly string FY030020 = "030020";
        /// <summary>
        /// 缺失必要的请求参数（注:当返回此错误码，请核查请求参数返回码为对应字段的参数名）
        /// </summary>
        public static readonly string FY1002 = "1002";
        /// <summary>
        /// 格式错误（注:当返回此错误码，请核查请求参数返回码为对应字段的参数名）
        /// </summary>
        public static readonly string FY1003 = "1003";
        /// <summary>
        /// 交易服务器异常
        /// </summary>
        public static readonly string FY1009 = "1009";
        /// <summary>
        /// 交易验签名失败（请检查MD5签名方式）
        /// </summary>
        public static readonly string FY1010 = "1010";
        /// <summary>
        /// 密钥错误（请确认MD5密钥是否存在）
        /// </summary>
        public static readonly string FY1011 = "1011";
        /// <summary>
        /// 该商户状态不正确
        /// </summary>
        public static readonly string FY1012 = "1012";
        /// <summary>
        /// 该交易的订单号已经被使用，请再次生成另外的订单号
        /// </summary>
        public static readonly string FY1013 = "1013";
        /// <summary>
        /// 订单金额与数据库中的金额不一致
        /// </summary>
        public static readonly string FY1014 = "1014";
        /// <summary>
        /// 交易不存在
        /// </summary>
        public static readonly string FY1015 = "1015";
        /// <summary>
        /// 系统故障
        /// </summary>
        public static readonly string FY2001 = "2001";
        /// <summary>
        /// 请求超时
        /// </summary>
        public static readonly string FY2002 = "2002";
        /// <summary>
        /// 系统未知异常
        /// </summary>
        public static readonly string FY9999 = "9999";

        /// <summary>
        /// The following strings are transaction status values, not error codes.
        /// </summary>
        public static readonly string FYTrans_statSUCCESS = "SUCCESS";

        public static readonly string FYPAYERROR = "PAYERROR";

        public static readonly string FYTrans_statUSERPAYING = "USERPAYING";

        public static readonly string FYTrans_statNOTPAY = "NOTPAY";

        public static readonly string FYTrans_statCLOSED = "CLOSED";

        public static readonly string FYTrans_statREVOKED = "REVOKED";
        
        public static readonly string FYTrans_statREFUND = "REFUND";


    }
}
