using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 购物券对象
    /// </summary>
    [Serializable]
    public class CouponHBuy
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 购物卷名称
        /// </summary>
        public string couponName { get; set; }
        /// <summary>
        /// 购物卷类型 1:购物金额减免
        /// </summary>
        public string couponTypeName { get; set; }
        /// <summary>
        /// 优惠方式(currency:金额  折扣:discount)
        /// </summary>
        public string couponDiscountType { get; set; }
        /// <summary>
        /// 优惠额度
        /// </summary>
        public decimal? couponValue { get; set; }
        /// <summary>
        /// 使用范围(所有商品:all，分类必须1指定:ClassMonet，分类可选:ClassOptionalMonet，商品:itemMonet)
        /// </summary>
        public string suitRange { get; set; }
        /// <summary>
        /// 开启最低消费(开启：open，关闭：close)
        /// </summary>
        public string openMinSales { get; set; }
        /// <summary>
        /// 最低消费额
        /// </summary>
        public decimal? minSalesAmt { get; set; }
        /// <summary>
        /// 有效期开始日期
        /// </summary>
        public string startDate { get; set; }
        /// <summary>
        /// 有效期结束日期
        /// </summary>
        public string endDate { get; set; }
        /// <summary>
        /// 优惠折扣 0仅限于原价 1可以叠加
        /// </summary>
        public string overlapDiscout { get; set; }
        /// <summary>
        /// 是否是优惠折扣叠加
        /// </summary>
        public bool isOverlapDiscout
        {
            // True only when the flag is exactly "1". Null or any other value means the discount
            // applies to the original price only.
            get
            {
                return overlapDiscout == "1";
            }
        }
        /// <summary>
        /// 自动打印小票(Y,N)
        /// </summary>
        public string autoPCPrint { get; set; }
        /// <summary>
        /// 周期类型(每天，每周几,每月几号：dayWeek,指定日期范围：fixDate,特殊日期除外：specDate)
        /// </summary>
        public string periodType { get; set; }
        /// <summary>
        /// 指定日期范围 存储(yyyy-MM-dd,yyyy-MM-dd,....)
        /// </summary>
        public string periodDate { get; set; }
        /// <summary>
        /// 指定时间范围 存储(上限 ,下线 10:00-11:00,13:00-18:00)
        /// </summary>
        public string periodTime { get; set; }
        /// <summary>
        /// 不可使用的日期范围 存储(yyyy-MM-dd,yyyy-MM-dd,....)
        /// </summary>
        public string excludeDate { get; set; }
        /// <summary>
        /// 是否允许线上销售销售(Y,N)
        /// </summary>
        public string allowSales { get; set; }
        /// <summary>
        /// 线上零售价格
        /// </summary>
        public decimal? couponRetialPrice { get; set; }
        /// <summary>
        /// 是否删除 1删除 0否
        /// </summary>
        public int? isDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastUpdateTime { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string lastUpdateBy { get; set; }
        /// <summary>
        /// 系统修改时间
        /// </summary>
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// 规定使用的门店
        /// </summary>
        public List<CouponStores> couponStores { get; set; }
        /// <summary>
        /// 规定使用的商品
        /// </summary>
        public List<CouponItems> couponItems { get; set; }
        /// <summary>
        /// 使用时回传的门店购物券对象
        /// </summary>
        public PosCoupondetail posCoupondetail { get; set; }
        /// <summary>
        /// 卖购物券回传的列表
        /// </summary>
        public List<PosCoupondetail> posCoupondetailList { get; set; }
        /// <summary>
        /// 根据购物券构建的可用的列表
        /// </summary>
        public List<PosCoupondetail> validCoupondetailList { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        public int LineNo { set; get; }
        /// <summary>
        /// 有效期类型 取值：月份、季度、年份
        /// </summary>
        public string termValidity { set; get; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 客户编码
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 收营员ID
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 支付方式序号
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 支付方式编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string payName { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal? payAmt { get; set; }
        /// <summary>
        /// 找零
        /// </summary>
        public decimal? payChangeAmt { get; set; }
        /// <summary>
        /// 第三方支付流水
        /// </summary>
        public string transPayNo { get; set; }
        /// <summary>
        /// 对应pos_coupon_purh主表id
        /// </summary>
        public string couponPurhId { get; set; }
        /// <summary>
        /// 备注信息
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 购买门店ID，pos_coupon_purh门店编号
        /// </summary>
        public string buyStoreId { get; set; }
        /// <summary>
        /// 收银员Id
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }
        /// <summary>
        /// 营业员Id
        /// </summary>
        public string salesManId { get; set; }
        /// <summary>
        /// 营业员编码
        /// </summary>
        public string salesManCode { get; set; }
        /// <summary>
        /// 营业员名称
        /// </summary>
        public string salesManName { get; set; }
        /// <summary>
        /// 交班Id 交班记录POS_HANDOVER编号
        /// </summary>
        public string handoverId { get; set; }

        /// <summary>
        /// 充值详情列表
        /// </summary>
        public List<PosCoupondetail> couponDetailList { get; set; }


        /// <summary>
        /// 销售付款提交服务器并且返回电子发票提交的结果集
        /// </summary>
        public SalesPayMaster posSalespay { get; set; }

        /// <summary>
        /// 打印的小票数
        /// </summary>
        public string printTickerNum { get; set; }

        /// <summary>
        /// 购物券类型
        /// CARD 充值卡
        /// COUPON 线上购物券
        /// </summary>
        public string couponType { get; set; }
    }

    /// <summary>
    /// 发送对象
    /// </summary>
    public class CouponSendData
    {
        /// <summary>
        /// Request body for issuing coupons after a sale. Payment methods are sent without amounts.
        /// </summary>
        public string custId { get; set; }
        public string storeId { get; set; }
        public string couponId { get; set; }
        public decimal salesAmt { get; set; }
        public string salesId { get; set; }
        public string salesNo { get; set; }
        public string posId { get; set; }
        public string cashierId { get; set; }
        public string cashierCode { get; set; }
        public string cashierName { get; set; }
        public List<CouponSalesPay> payInfoList { get; set; }
    }

    public class CouponPLSend
    {
        public string storeId { set; get; }
        public string couponNo { set; get; }
        public string id { set; get; }
        public string custCode { set; get; }
        public string custName { set; get; }
    }
    /// <summary>
    /// Newer coupon issuing request. It carries per-item sales amounts and paid amounts, so the
    /// server can apply range and minimum-spend rules.
    /// </summary>
    [Serializable]
    public class NewCouponSendData
    {
        public string storeId { get; set; }
        public string custId { get; set; }
        public string salesId { get; set; }
        public string salesNo { get; set; }
        public decimal salesTotalAmt { get; set; }
        public string sendChannel { get; set; }
        /// <summary>
        /// The property name is spelled as the server expects. Renaming it changes the serialized
        /// field name.
        /// </summary>
        public List<CouponSalesDetail> salseDetailList { get; set; }
        public List<NewCouponSalesPay> salesPayList { get; set; }
    }

    [Serializable]
    public class CouponSalesDetail
    {
        public string itemId { get; set; }
        public string itemName { get; set; }
        public decimal salesAmt { get; set; }
    }
    public class NewCouponSalesPay
    {
        public string payId { get; set; }
        public string payCode { get; set; }
        public string payName { get; set; }
        public decimal? payAmt { get; set; }
    }
    public class CouponSalesPay
    {
        public string payId { get; set; }
        public string payCode { get; set; }
        public string payName { get; set; }
    }

    /// <summary>
    /// 获取会员绑定的自身的优惠券
    /// </summary>
    public class ResultCouponDataBinDing
    {
        /// <summary>
        /// The data field holds the raw JSON of the bound coupons. The caller deserializes it.
        /// </summary>
        public string code { get; set; }
        public string msg { get; set; }
        public string data { get; set; }
    }

    public class ResultCouponData
    {
        /// <summary>
        /// 返回代码200表示成功
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 记录条数
        /// </summary>
        public int total { get;set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 第几页从一开始
        /// </summary>
        public int current { get; set; }
        /// <summary>
        /// 记录内容
        /// </summary>
        public string records { get; set; }

        /// <summary>
        /// 汇总信息
        /// </summary>
        public string summary { get; set; }
    }

    /// <summary>
    /// Face-recognition account settings for a store. signKey is a credential and is held here as
    /// plain text.
    /// </summary>
    public  class custFaceMaster
    {

        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 人脸账号
        /// </summary>
        public string signId { get; set; }
        /// <summary>
        /// 人脸密钥
        /// </summary>
        public string signKey { get; set; }
        /// <summary>
        /// 加库参数
        /// </summary>
        public string addDbCode { get; set; }
        /// <summary>
        /// 查询参数
        /// </summary>
        public string qryDbCode { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public string isDelete { get; set; }
    }
}
