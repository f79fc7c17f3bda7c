namespace DrasaRia.Pay.SXFBLL
{
    public struct RSABusCode
    {
        /// <summary>
        /// 该订单为逐笔清算单，不允许部分退款
        /// </summary>
        public readonly static string RSA_Bus_Code1014 = "1014";
        /// 请求已成功
        public readonly static string RSA_Bus_Code0000 = "0000";
        /// <summary>
        /// 报文格式有误
        /// </summary>
        public readonly static string RSA_Bus_Code0001 = "0001";
        /// <summary>
        /// 机构接入状态未生效
        /// </summary>
        public readonly static string RSA_Bus_Code2002 = "2002";
        /// <summary>
        /// 机构余额不足
        /// </summary>
        public readonly static string RSA_Bus_Code2068 = "2068";
        /// <summary>
        /// 交易未成功
        /// </summary>
        public readonly static string RSA_Bus_Code9003 = "9003";
        /// <summary>
        /// 无权操作或系统内部繁忙
        /// </summary>
        public readonly static string RSA_Bus_Code0003 = "0003";
        /// <summary>
        /// 商户报送的报文验签失败
        /// </summary>
        public readonly static string RSA_Bus_Code0004 = "0004";
        /// <summary>
        /// 报文头内的各字段长度与实际报文部分长度不一致
        /// </summary>
        public readonly static string RSA_Bus_Code0005 = "0005";
        /// <summary>
        ///  机构号不存在或已作废
        /// </summary>
        public readonly static string RSA_Bus_Code1001 = "1001";
        /// <summary>
        /// 机构开通的服务暂不支持该接口
        /// </summary>
        public readonly static string RSA_Bus_Code1002 = "1002";
        /// <summary>
        /// 内部商户号不存在
        /// </summary>
        public readonly static string RSA_Bus_Code1003 = "1003";
        /// <summary>
        /// 该机构无权操作该内部商户
        /// </summary>
        public readonly static string RSA_Bus_Code1007 = "1007";
        /// <summary>
        /// 部分退款单笔金额错误
        /// </summary>
        public readonly static string RSA_Bus_Code1015 = "1015";
        /// <summary>
        /// 退款总金额超限
        /// </summary>
        public readonly static string RSA_Bus_Code1016 = "1016";
        /// <summary>
        /// 退款总笔数超限
        /// </summary>
        public readonly static string RSA_Bus_Code1017 = "1017";
        /// <summary>
        /// 内部终端号未激活
        /// </summary>
        public readonly static string RSA_Bus_Code2001 = "2001";
        /// <summary>
        /// 机构支付方式未开通
        /// </summary>
        public readonly static string RSA_Bus_Code2005 = "2005";
        /// <summary>
        /// 非法请求，未开通该请求关键字使用权限
        /// </summary>
        public readonly static string RSA_Bus_Code2008 = "2008";
        /// <summary>
        /// 请求关键字不唯一，请联系客服
        /// </summary>
        public readonly static string RSA_Bus_Code2009 = "2009";
        /// <summary>
        /// 天阙系统订单号不存在
        /// </summary>
        public readonly static string RSA_Bus_Code2010 = "2010";
        /// <summary>
        /// 已经过退款期限，无法退款
        /// </summary>
        public readonly static string RSA_Bus_Code2011 = "2011";
        /// <summary>
        /// 订单重复
        /// </summary>
        public readonly static string RSA_Bus_Code2014 = "2014";
        /// <summary>
        /// 授权码错误
        /// </summary>
        public readonly static string RSA_Bus_Code2019 = "2019";
        /// <summary>
        /// 流水号不存在
        /// </summary>
        public readonly static string RSA_Bus_Code2032 = "2032";
        /// <summary>
        /// 客户当前无交易权限
        /// </summary>
        public readonly static string RSA_Bus_Code2043 = "2043";
        /// <summary>
        /// 此用户无权查看该笔订单的查询
        /// </summary>
        public readonly static string RSA_Bus_Code2044 = "2044";
        /// <summary>
        /// 授权码查询微信OpenID 或支付宝 UserID失败
        /// </summary>
        public readonly static string RSA_Bus_Code2046 = "2046";
        /// <summary>
        /// 无此权限,仅允许已备案商户使用,请联系天阙客服
        /// </summary>
        public readonly static string RSA_Bus_Code2047 = "2047";
        /// <summary>
        /// 无此权限，仅允许特殊业务没备案商户使用
        /// </summary>
        public readonly static string RSA_Bus_Code2048 = "2048";
        /// <summary>
        /// 接入渠道交易失败
        /// </summary>
        public readonly static string RSA_Bus_Code2050 = "2050";
        /// <summary>
        /// 创建二维码/编辑动态菜单失败，子商户微信渠道是没有进件成功
        /// </summary>
        public readonly static string RSA_Bus_Code2051 = "2051";
        /// <summary>
        /// 发起退款时原单交易状态错误
        /// </summary>
        public readonly static string RSA_Bus_Code2053 = "2053";
        /// <summary>
        /// 原单交易金额与请求金额不一致
        /// </summary>
        public readonly static string RSA_Bus_Code9005 = "9005";
        /// <summary>
        /// 退款金额超限
        /// </summary>
        public readonly static string RSA_Bus_Code9007 = "9007";
        /// <summary>
        /// 重新发起退款，退款金额与之前不一致
        /// </summary>
        public readonly static string RSA_Bus_Code9008 = "9008";
        /// <summary>
        /// 订单支付成功的响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodeSUCCESS = "SUCCESS";
        /// <summary>
        ///  退款成功的响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodeREFUNDSUC = "REFUNDSUC";
        /// <summary>
        /// 支付交易失败的响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodeFAIL = "FAIL";
        /// <summary>
        /// 支付交易处理中的响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodePAYING = "PAYING";
        /// <summary>
        /// 下单未支付响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodeNOTPAY = "NOTPAY";
        /// <summary>
        /// 交易已关闭的响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodeCLOSED = "CLOSED";
        /// <summary>
        /// 订单已经撤销的响应状态
        /// </summary>
        public readonly static string RSA_Bus_CodeCANCELED = "CANCELED";
    }
}
