namespace DrasaRia.Pay.LKLBLL
{
    /// <summary>
    /// Codes returned by the native library; values must stay as given since they are compared as
    /// raw integers.
    /// </summary>
    public enum LKL_RESULT
    {
        //通用错误码
        LKL_RESULT_FAIL = -1,		//失败
        /// <summary>
        /// Members use the REUSLT spelling; keep it, since callers refer to these names.
        /// </summary>
        LKL_REUSLT_S_OK = 0,		//成功
        LKL_REUSLT_E1 = 1,			//认证失败
        LKL_REUSLT_E2 = 2,			//传入参数错误
        LKL_REUSLT_E3 = 3,			//用户不存在
        LKL_REUSLT_E4 = 4,			//报文交易要素缺失
        LKL_REUSLT_E5 = 5,			//订单号重复
        LKL_REUSLT_E6 = 6,			//交易异常
        LKL_REUSLT_E7 = 7,			//交易超时
        LKL_REUSLT_E8 = 8,			//衍生API不存在
        LKL_REUSLT_E9 = 9,			//交易结果未知
        LKL_REUSLT_E10 = 10,	    //商户不存在
        LKL_REUSLT_E11 = 11,	    //商户与应用不匹配
        LKL_REUSLT_E12 = 12,	    //应用不存在
        LKL_REUSLT_E13 = 13,	    //报文版本号错误
        LKL_REUSLT_E14 = 14,	    //交易已冲正
        LKL_REUSLT_E15 = 15,	    //商户状态异常
        LKL_REUSLT_E16 = 16,	    //秘钥不存在
        LKL_REUSLT_E17 = 17,	    // /交易不支持
        LKL_REUSLT_E18 = 18,	    // /交易未完成
        LKL_REUSLT_E19 = 19,	    // /转入账户不存在
        LKL_REUSLT_E20 = 20,	    // /转出账户不存在
        LKL_REUSLT_E21 = 21,	    // /账户类型无效
        LKL_REUSLT_E22 = 22,	    // /账户状态异常
        LKL_REUSLT_E23 = 23,	    // /账户未激活
        LKL_REUSLT_E24 = 24,	    // /账户未绑卡
        LKL_REUSLT_E25 = 25,	    // /账户未设置支付密码
        LKL_REUSLT_E26 = 26,	    // /密码错误次数超限
        LKL_REUSLT_E27 = 27,	    // /证件号码不匹配
        LKL_REUSLT_E28 = 28,	    // /账户余额不足

        //拉卡拉内部错误码
        LKL_REUSLT_E9999 = 9999,    //交易失败
        LKL_REUSLT_E10001 = 10001,	// 报文交易要素缺失
        LKL_REUSLT_E10002 = 10002,	// 验签失败
        LKL_REUSLT_E10003 = 10003,	// 交易失败
        LKL_REUSLT_E10004 = 10004,	// 数据解析异常
        LKL_REUSLT_E10005 = 10005,	// 价格解析异常
        LKL_REUSLT_E10006 = 10006,	// 报文版本号错误
        LKL_REUSLT_E10007 = 10007,	// 交易日期不符合规范
        LKL_REUSLT_E10008 = 10008,	// 商户不存在
        LKL_REUSLT_E10009 = 10009,	// 商户状态异常
        LKL_REUSLT_E10010 = 10010,	// 系统异常

        //统一下单接口 错误码
        LKL_REUSLT_E10101 = 10101,	// 缺少参数
        LKL_REUSLT_E10102 = 10102,	// 缺少商户号
        LKL_REUSLT_E10103 = 10103,	// 缺少商户站点号
        LKL_REUSLT_E10104 = 10104,	// 缺少商户站点实名认证
        LKL_REUSLT_E10105 = 10105,	// 订单号重复
        /// <summary>
        /// Amounts are sent in cents, so "9999" means 99.99.
        /// </summary>
        LKL_REUSLT_E10106 = 10106,	// 支付金额格式错误,如"9999"对应值为99.99
        LKL_REUSLT_E10107 = 10107,	// 微信demo暂时不提供,其他渠道待对接
        LKL_REUSLT_E10108 = 10108,	// 交易失败

        //交易查询 错误码
        LKL_REUSLT_E10201 = 10201,	// 缺少参数
        LKL_REUSLT_E10202 = 10202,	// 查询不到订单信息
        LKL_REUSLT_E10203 = 10203,	// 调用第三方系统查询订单接口异常
        LKL_REUSLT_E10204 = 10204,	// 缺少商户号
        LKL_REUSLT_E10205 = 10205,	// 缺少商户站点号
        LKL_REUSLT_E10206 = 10206,	// 组装请求数据异常
        LKL_REUSLT_E10207 = 10207,	// 订单已取消，请稍后再试！
        LKL_REUSLT_E10208 = 10208,	// 请先支付订单再查询
        LKL_REUSLT_E10209 = 10209,	// 订单已退款
        LKL_REUSLT_E10211 = 10211,	// 重复支付
        LKL_REUSLT_E10214 = 10214,	// 重复扫码

        //交易关闭/撤销 错误码
        LKL_REUSLT_E10301 = 10301,	// 缺少参数
        LKL_REUSLT_E10302 = 10302,	// 商户号不存在
        LKL_REUSLT_E10303 = 10303,	// 交易不能撤销
        LKL_REUSLT_E10304 = 10304,	// 撤销失败
        LKL_REUSLT_E10305 = 10305,	// 关闭失败
        LKL_REUSLT_E10306 = 10306,	// 交易已撤销
        LKL_REUSLT_E10307 = 10307,	// 交易已关闭

        //退款 错误码
        LKL_REUSLT_E10401 = 10401,	// 订单不存在
        LKL_REUSLT_E10410 = 10410,	// 缺少参数
        LKL_REUSLT_E10411 = 10411,	// 缺少商户号
        LKL_REUSLT_E10412 = 10412,	// 缺少商户站点号
        LKL_REUSLT_E10413 = 10413,	// 商户站点的Key
        LKL_REUSLT_E10414 = 10414,	// 退款订单号重复
        LKL_REUSLT_E10415 = 10415,	// 提交第三方退款失败
        LKL_REUSLT_E10416 = 10416,	// 退款金额超出最大可申请退款金额
        LKL_REUSLT_E10420 = 10420,	// 只有待支付,已支付的扫码支付,刷卡支付,公众号支付,探测卡支付订单,才允许支付关闭!
        LKL_REUSLT_E10421 = 10421,	// 只有可以退款的交易才能退款!！
        LKL_REUSLT_E10422 = 10422,	// 已关闭的订单才不允许再关闭
        LKL_REUSLT_E10430 = 10430,	// 该订单已发生撤销交易, '0000:操作成功',
        LKL_REUSLT_E10431 = 10431,	// 该订单已发生撤销交易,'1001:下单成功',
        LKL_REUSLT_E10432 = 10432,	// '该订单已发生撤销交易,'1002:下单失败',
        LKL_REUSLT_E10441 = 10441,	// 退款金额不支持3位小数
        LKL_REUSLT_E10442 = 10442,	// 撤销失败
        LKL_REUSLT_E10443 = 10443,	// 系统异常
        LKL_REUSLT_E10444 = 10444,	// 该笔订单已经撤销交易
        LKL_REUSLT_E10445 = 10445,	// 该笔订单没有发过刷卡记录,不能进行撤销


        //8583错误返回码
        LKL_8583_RSP_CODE_C0 = 20192,  //超过最大原交易允许退货完成笔数
        LKL_8583_RSP_CODE_C1 = 20193,  //操作员密码错误
        LKL_8583_RSP_CODE_61 = 20061,  //超过原交易金额
        LKL_8583_RSP_CODE_258 = 20258,  //交易失败
        LKL_8583_RSP_CODE_257 = 20257,  //交易失败
        /// <summary>
        /// Codes 5 and 93 both mean the original transaction was already refunded.
        /// </summary>
        LKL_8583_RSP_CODE_5 = 20005,   //原交易已退货
        LKL_8583_RSP_CODE_93 = 20093,   //原交易已退货
        LKL_8583_RSP_CODE_58 = 20058,   //终端未签到 请先发起签到交易
        LKL_8583_RSP_CODE_40 = 20040,   //请求的功能尚不能支持
    }
}
