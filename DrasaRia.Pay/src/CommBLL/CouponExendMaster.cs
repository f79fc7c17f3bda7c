namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 券扩展信息
    /// </summary>
    public class CouponExendMaster
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int seq { get; set; }

        /// <summary>
        /// 优惠券的码值
        /// </summary>
        public string couponCode { get; set; }

        /// <summary>
        /// 优惠券名称
        /// </summary>
        public string couponName { get; set; }
        /// <summary>
        /// 优惠券类型:0、折扣类1、套餐类；2、代金券类；3、次卡（预留）
        /// </summary>
        public string couponType { get; set; }

        /// <summary>
        /// 券类型:0、团购券,1,套餐券,2,代金券,3,次卡
        /// </summary>
        public string couponTypeExend { get; set; }

        /// <summary>
        /// 优惠券内页中关于优惠券核销说明的详细文案，必须是可拆分的结构或列表（txt为空才需要传总店核销时传此字段）
        /// </summary>
        public string couponContent { get; set; }

        /// <summary>
        /// 优惠折扣，type为折扣类型时必传,
        /// 示例：88表示减88元；88%表示打88折；2222.222回表示优惠平台上架价特价货通用兑换券
        /// </summary>
        public string discount { get; set; }

        /// <summary>
        /// 可用核销次数，当type类型为折扣和代金券且verifyType为全额核销时，此字可不填，请无论是否必填，都要计算出对应值填入：
        /// </summary>
        public string consume_second { get; set; }

        /// <summary>
        /// 优惠券状态: 0表示未使用，1表示已使用
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 是否可以使用 true可以/false不可:代金券预览
        /// </summary>
        public bool isUse { get; set; }

        /// <summary>
        /// 须与status入参参数对应，自由定义（非必填）
        /// </summary>
        public string statusName { get; set; }

        /// <summary>
        /// 优惠券有效期
        /// </summary>
        public string Validity { get; set; }

        /// <summary>
        /// 抖音验券令牌
        /// </summary>
        public string verify_token { get; set; }

        /// <summary>
        /// 抖音验券核销明细唯一标识
        /// </summary>
        public string verify_id { get; set; }
        /// <summary>
        /// 抖音验券码唯一标识
        /// </summary>
        public string certificate_id { get; set; }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string ItemSKU { get; set; }
        /// <summary>
        /// 券类型
        /// </summary>
        public string CouponPayType { get; set; }
        /// <summary>
        /// 券备注
        /// </summary>
        public string Define1 { get; set; }
    }
}
