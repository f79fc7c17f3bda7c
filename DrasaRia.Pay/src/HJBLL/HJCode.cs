namespace DrasaRia.Pay.HJBLL
{
    /// <summary>
    /// 汇聚聚合支付返回码
    /// </summary>
    public class HJCode
    {
        public static readonly string HJ0 = "0";
        /// <summary>
        /// 汇聚支付支付中
        /// </summary>
        public static readonly string HJ4 = "4";
        /// <summary>
        /// 汇聚请求返回码成功0值
        /// </summary>
        public static readonly string HJ100 = "100";
        /// <summary>
        /// 处理成功
        /// </summary>
        public static readonly string HJ101 = "0";
        /// <summary>
        /// 处理中
        /// </summary>
        public static readonly string HJ102 = "102";
        /// <summary>
        /// 缺少必填参数
        /// </summary>
        public static readonly string HJ10080000 = "10080000";
        /// <summary>
        /// 签名错误
        /// </summary>
        public static readonly string HJ10080002 = "10080002";
        /// <summary>
        /// 无请求权限
        /// </summary>
        public static readonly string HJ10080003 = "10080003";
        /// <summary>
        /// 请求报文内容错误
        /// </summary>
        public static readonly string HJ10080004 = "10080004";
        /// <summary>
        /// 客户号停用
        /// </summary>
        public static readonly string HJ10080005 = "10080005";
        /// <summary>
        /// 商户未配置该渠道
        /// </summary>
        public static readonly string HJ10080060 = "10080060";
        /// <summary>
        /// 该客户号无此商品号
        /// </summary>
        public static readonly string HJ10080007 = "10080007";
        /// <summary>
        /// 订单日期与系统日期不符
        /// </summary>
        public static readonly string HJ10080013 = "10080013";
        /// <summary>
        /// 订单号重复
        /// </summary>
        public static readonly string HJ10080014 = "10080014";
        /// <summary>
        /// 免密限额验证失败
        /// </summary>
        public static readonly string HJ10080018 = "10080018";
        /// <summary>
        /// 商户无权限使用服务
        /// </summary>
        public static readonly string HJ10080061 = "10080061";
        /// <summary>
        /// 报文解析失败 
        /// </summary>
        public static readonly string HJ10090002 = "10090002";
        /// <summary>
        /// 签名错误 
        /// </summary>
        public static readonly string HJ10090012 = "10090012";
        /// <summary>
        /// 网络错误 
        /// </summary>
        public static readonly string HJ10090018 = "10090018";
        /// <summary>
        /// 商户未签约 
        /// </summary>
        public static readonly string HJ10090019 = "10090019";
        /// <summary>
        /// 数据库错误 
        /// </summary>
        public static readonly string HJ10090020 = "10090020";
        /// <summary>
        /// 公私钥不匹配 
        /// </summary>
        public static readonly string HJ10090021 = "10090021";
        /// <summary>
        /// 退货金额校验不一致 
        /// </summary>
        public static readonly string HJ10090022 = "10090022";
    }
}
