namespace DrasaRia.Pay.TXYBLL
{
    /// <summary>
    /// 腾讯云支付实体
    /// </summary>
    public class TXYPayMaster
    {
        public string request_content { get; set; }

        public authen_info authen_info { get; set; }
    }

    public class TXYresponse_contentsPayMaster
    {
        public pay_mch_key pay_mch_key { get; set; }
        public pay_content pay_content { get; set; }
        public Pay_order_client order_client { get; set; }
        public string nonce_str { get; set; }
    }

    public  class pay_content
    {
       
        /// <summary>
        /// 商户系统内部订单号，要求32个字符内，只能是数字、大小写字母，
        /// 且在同一个商户号下唯一。特别提醒：商户系统需要自己保证订单的唯一性，同一笔订单传多次会返回错误。
        /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 扫码者的付款码
        /// </summary>
        public string author_code { get; set; }
        /// <summary>
        /// 商户系统订单的总金额，以分为单位
        /// </summary>
        public int total_fee { get; set; }
        /// <summary>
        /// 标价币种,目前值为CNY,人民币
        /// </summary>
        public string fee_type { get; set; }
        /// <summary>
        /// 商品/服务/活动描述
        /// </summary>
        public string body { get; set; }
    }

    public class pay_mch_key : ParentMch_keyMaster
    {
        /// <summary>
        /// 交易类型 1微信 2QQ钱包 ,默认微信支付1
        /// </summary>
        public int pay_platform { get; set; }
    }

    public class Pay_order_client : ParentOrder_clientMaster
    {
        /// <summary>
        /// 设备ID，云交办为设备序列号，即调用云交办的appid，
        /// 必须与pay_mch_key内的设备ID一致
        /// </summary>
        public string device_id { get; set; }
        /// <summary>
        /// 云交办：收银机的MAC地址或是设备号等
        /// 微信商户平台：终端设备号(门店号或收银设备ID)
        /// </summary>
        public string machine_no { get; set; }
    }

    public class TXYresponse_QueryMaster
    {
        public Order_mch_key pay_mch_key { get; set; }
        public Order_client order_client { get; set; }
        public string nonce_str { get; set; }
        public string out_trade_no { get; set; }
    }

    public class Order_mch_key : ParentMch_keyMaster
    {
    }

    public class Order_client : ParentOrder_clientMaster
    {
    }

    public class TXYresponse_RefundMaster
    {
        public refund_content refund_content { get; set; }
        public refund_mch_key pay_mch_key { get; set; }
        public refund_order_client order_client { get; set; }
        public string nonce_str { get; set; }
    }
    public class refund_content
    {
        /// <summary>
        /// 原交易订单号 交易来源的对应订单号，需唯一
        /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 退款流水号 需唯一
        /// </summary>
        public string out_refund_no { get; set; }

        /// <summary>
        /// 货币最小单位， 例如 RMB 以分为单位 
        /// </summary>
        public int total_fee { get; set; }
        /// <summary>
        /// 退款金额 ，货币最小单位  不能大于支付金额。
        /// </summary>
        public int refund_fee { get; set; }

        /// <summary>
        /// 退款币种 例如 RMB 人民币
        /// 默认 RMB
        /// </summary>

        public string refund_fee_type { get; set; }
    }

    public class refund_mch_key : ParentMch_keyMaster
    {
        /// <summary>
        /// 交易类型 1微信 2QQ钱包 ,默认微信支付1
        /// </summary>
        public int pay_platform { get; set; }
        /// <summary>
        /// 代账户商填true，商户填false，默认为false(使用母商户号)
        /// </summary>
        public bool is_sub_mch_admin { get; set; }
    }

    public class refund_order_client : ParentOrder_clientMaster
    {
        
    }

    public class TXYresponse_RefundQueryMaster
    {
        public refundQuery_mch_key pay_mch_key { get; set; }
        public refundQuery_order_client order_client { get; set; }
        /// <summary>
        /// 原交易订单号 交易来源的对应订单号，需唯一
        /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 退款流水号 需唯一
        /// </summary>
        public string out_refund_no { get; set; }
        public string nonce_str { get; set; }
    }


    public class refundQuery_mch_key : ParentMch_keyMaster
    {
        /// <summary>
        /// 交易类型 1微信 2QQ钱包 ,默认微信支付1
        /// </summary>
        public int pay_platform { get; set; }
    }

    public class refundQuery_order_client : ParentOrder_clientMaster
    { 
    }
}
