namespace DrasaRia.Pay.TLBLL
{
    /// <summary>
    /// 通联支付返回实体
    /// </summary>
    public class ReturnTLMaster
    {
        /// <summary>
        /// 请求是否成功, status==0仅代表HTTP请求成功，需要再校验retcode才能确认是否提交成功
        /// </summary>
        public string retcode { get; set; }//SUCCESS,
        /// <summary>
        /// 错误码
        /// </summary>
        public string errmsg { get; set; }//"验签失败",
        /// <summary>
        /// 交易状态(查询接口用到)
        /// 3991：用户支付中
        /// 3995：该交易已关闭
        /// 0000：支付成功
        /// </summary>
        public string trxstatus { get; set; }//"0000",

        /// <summary>
        /// 支付成功TXNID，用于查询、退款（退货）交易（第三方）
        /// </summary>
        public string trxid { get; set; }//040000000900201605123800437158
        /// <summary>
        /// status为FAIL的错误描述
        /// </summary>
        public string retmsg { get; set; }//"验签失败"
    }
}
