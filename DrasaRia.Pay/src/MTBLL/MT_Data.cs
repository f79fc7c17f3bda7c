using System.Collections.Generic;

namespace DrasaRia.Pay.MTBLL
{
    /// <summary>
    /// 美团消费票验证
    /// </summary>
    public class ReturnPrepareLSMaster
    {
        /// <summary>
        /// 提示消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// json校验码 0000成功，其余失败
        /// </summary>
        public string code { get; set; }
    }

    /// <summary>
    /// 美团消费票查询信息
    /// </summary>
    public class ReturnPrepareLSData
    {
        /// <summary>
        /// 票号对应的美团产品id列表
        /// </summary>
        public List<ConsumeMLSListData> result { get; set; }
    }

    /// <summary>
    /// 美团返回产品信息
    /// </summary>
    public class PrepareMTLSData
    {
        /// <summary>
        /// 	券重消截止日期。为空则不限制
        /// </summary>
        public string receiptEndDate { get; set; }
        /// <summary>
        /// 	连续消费短信中的消费次数。该字段为空则不是连续消费短信
        /// </summary>
        public string count { get; set; }
        /// <summary>
        /// 	券类型。3：亲口品
        /// </summary>
        public string biz_type { get; set; }
        /// <summary>
        /// 	产品名称
        /// </summary>
        public string deal_title { get; set; }
        /// <summary>
        /// 	产品ID
        /// </summary>
        public string deal_id { get; set; }
        /// <summary>
        /// 	产品市场价
        /// </summary>
        public decimal deal_marketprice { get; set; }
        /// <summary>
        /// 	产品结算价（美团门店券使用，亲口品小票券返回最低结算价）
        /// </summary>
        public decimal deal_price { get; set; }
        /// <summary>
        /// 上次消费之后再次消费需要满(单位分)才可使用
        /// </summary>
        public string minConsume { get; set; }
        /// <summary>
        /// 团单ID
        /// </summary>
        public string dealgroup_id { get; set; }
        /// <summary>
        /// 加密使用码
        /// </summary>
        public string receipt_code { get; set; }
        /// <summary>
        /// 支付方式详情
        /// </summary>
        public List<payment_detailData> payment_detail { get; set; }
    }

    /// <summary>
    /// 美团菜品信息
    /// </summary>
    public class dealMenuData
    {
        /// <summary>
        /// 亲口品菜品规格，非亲口品无该项参数
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// 子菜品名称列表（以”+”号隔开）
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 子菜品面值（以”+”号隔开，顺序与content一致）
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }
    }

    /// <summary>
    /// 支付方式详情（对应）
    /// </summary>
    public class payment_detailData
    {
        /// <summary>
        /// 支付方式编号
        /// </summary>
        public string payment_detail_id { get; set; }
        /// <summary>
        /// 支付方式金额（单位分）
        /// </summary>
        public string amount { get; set; }
        /// <summary>
        /// 支付金额类型code 
        /// </summary>
        public string amount_type { get; set; }
    }

    /// <summary>
    /// 美团消费票验证返回数据
    /// </summary>
    public class ConsumeMLSData
    {
        /// <summary>
        /// 提示消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// json校验码 0000成功，其余失败
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 列表数据
        /// </summary>
        public List<ConsumeMLSListData> data { get; set; }
    }

    /// <summary>
    /// 美团消费票返回信息
    /// </summary>
    public class ConsumeMLSListData
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        public string dealId { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string dealTitle { get; set; }
        /// <summary>
        /// 加密使用码
        /// </summary>
        public string receiptCode { get; set; }
        /// <summary>
        /// 券结算价
        /// </summary>
        public string dealPrice { get; set; }
    }

    /// <summary>
    /// 美团消费票撤销返回数据
    /// </summary>
    public class CancelMTLSCouponData
    {
        /// <summary>
        /// 提示消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// json校验码 0000成功，其余失败
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 列表数据
        /// </summary>
        public List<ListMTLSCouponData> data { get; set; }
    }

    /// <summary>
    /// 消费的门店券信息的集合
    /// </summary>
    public class ListMTLSCouponData
    {
        /// <summary>
        /// 券号
        /// </summary>
        public string receipt_code { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string deal_title { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string deal_id { get; set; }
    }

    /// <summary>
    /// 美团消费票返回信息
    /// </summary>
    public class PrepareLsData
    {
        /// <summary>
        /// 产品开始时间
        /// </summary>
        public string dealBeginTime { get; set; }
        /// <summary>
        /// 	券重消截止日期。为空则不限制
        /// </summary>
        public string receiptEndDate { get; set; }
        /// <summary>
        /// 	连续消费短信中的消费次数。该字段为空则不是连续消费短信
        /// </summary>
        public string count { get; set; }
        /// <summary>
        /// 产品市场价
        /// </summary>
        public string dealMarketPrice { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string dealTitle { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string dealId { get; set; }
        /// <summary>
        /// 产品价值
        /// </summary>
        public decimal dealValue { get; set; }
        /// <summary>
        /// 产品结算价
        /// </summary>
        public decimal dealPrice { get; set; }
        /// <summary>
        /// 上次消费之后再次消费需要满(单位分)才可使用
        /// </summary>
        public string minConsume { get; set; }
        /// <summary>
        /// volume(使用量)
        /// </summary>
        public string volume { get; set; }
        /// <summary>
        /// 加密使用码
        /// </summary>
        public string receiptCode { get; set; }
        /// <summary>
        /// 券购买金额
        /// </summary>
        public decimal couponBuyPrice { get; set; }
        /// <summary>
        /// 券类型。3：亲口品
        /// </summary>
        public string bizType { get; set; }
        /// <summary>
        /// 	亲口品菜品信息
        /// </summary>
        public List<List<dealMenuData>> dealMenu { get; set; }
    }
}
