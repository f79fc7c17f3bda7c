namespace DrasaRia.Pay.TXYBLL
{
    #region 鉴权信息
    /// <summary>
    /// 鉴权信息
    /// </summary>
    public class authen_info
    {
        /// <summary>
        /// Property and type names are sent as they stand. A name-based serializer such as Json.NET
        /// writes this as key "a", so renaming it changes the payload.
        /// </summary>
        public a a { get; set; }
    }

    /// <summary>
    /// authen_type is an int, so an unset value serializes as 0, which is not the listed type 1;
    /// set it explicitly.
    /// </summary>
    public class a
    {
        /// <summary>
        /// 鉴权类型 编号	名称 用途
        /// 1	Authen_Code	被扫支付
        /// </summary>
        public int authen_type{ get; set; }
        /// <summary>
        /// 鉴权码
        /// </summary>
        public string authen_code{ get; set; }
    }
    #endregion

    #region 结算信息
    /// <summary>
    /// 结算信息
    /// </summary>
    public class ParentMch_keyMaster
    {
        /// <summary>
        /// 二级商户编号
        /// </summary>
        public string out_mch_id { get; set; }
        /// <summary>
        /// 三级商户编号
        /// </summary>
        public string out_sub_mch_id { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string out_shop_id { get; set; }
    }
    #endregion

    #region 订单环境信息
    /// <summary>
    /// 订单环境信息
    /// </summary>
    public class ParentOrder_clientMaster
    {
        /// <summary>
        /// SDK版本
        /// </summary>
        public string sdk_version{ get; set; }
        /// <summary>
        /// 被扫IP
        /// </summary>
        public string spbill_create_ip{ get; set; }

        /// <summary>
        /// 终端类型:
        /// (1)	PC端(PC）
        /// (2)	Android Pad（Android Pad）
        /// (3)	iOS Pad(iOS Pad）
        /// (4)	Android Phone(Android Phone）
        /// (5)	iOS Phone(iOS Phone）
        /// </summary>
        public int terminal_type{ get; set; }
    }
    #endregion
    /// <summary>
    /// 腾讯静态扫码响应
    /// </summary>
    public class ReturnTXYPayMaster
    {
        /// <summary>
        /// 响应加密串
        /// </summary>
        public string response_content{get;set; }

        /// <summary>
        /// 鉴权信息
        /// </summary>
        public authen_info authen_info { get; set; }
    }

    /// <summary>
    /// 腾讯标准码
    /// </summary>
   public  class TXYCode
    {
        #region 交易接口返回状态
        /// <summary>
        /// Status codes are strings, so compare them with string equality: "0" and "00" do not
        /// match. Being static readonly rather than const, they cannot serve as switch case labels,
        /// and a changed value takes effect without recompiling assemblies that read it.
        /// </summary>
        public static readonly string TXYStatus0 = "0";
        public static readonly string TXYStatus3 = "3";
        public static readonly string TXYStatus101 = "101";
        public static readonly string TXYStatus102 = "102";
        public static readonly string TXYStatus103 = "103";
        public static readonly string TXYStatus104 = "104";
        #endregion

        #region 订单状态
        /// <summary>
        /// 待支付
        /// </summary>
        public static readonly string TXYOrderState1 = "1";
       /// <summary>
       /// 已支付
       /// </summary>
        public static readonly string TXYOrderState2 = "2";
        /// <summary>
        /// 已退款
        /// </summary>
        public static readonly string TXYOrderState4 = "4";
        /// <summary>
        /// 已关闭
        /// </summary>
        public static readonly string TXYOrderState5 = "5";
        /// <summary>
        /// 已冲正
        /// </summary>
        public static readonly string TXYOrderState8 = "8";
        /// <summary>
        /// 已撤销
        /// </summary>
        public static readonly string TXYOrderState9 = "9";
        /// <summary>
        /// 转入退款
        /// </summary>
        public static readonly string TXYOrderState10 = "10";	
        #endregion
    }
}
