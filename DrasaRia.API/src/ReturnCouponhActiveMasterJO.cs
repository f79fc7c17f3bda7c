using System.Collections.Generic;
namespace DrasaRia.API
{
    /// <summary>
    /// 优惠卷活动信息
    /// </summary>
    public class ReturnCouponhActiveMaster
    {
        /// <summary>
        /// Total number of matching campaigns on the server, which may be more than the records in
        /// this response.
        /// </summary>
        public int total { get; set; }
        public List<CouponhActiveData> records { get; set; }
    }

    /// <summary>
    /// One coupon campaign. All values, including dates and face value, stay as the server's
    /// strings, so callers must parse them.
    /// </summary>
    public class CouponhActiveData
    {
        /// <summary>
        /// 优惠劵
        /// </summary>
        public string couponType { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        public string activeName { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public string startDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string endDate { get; set; }
        /// <summary>
        /// 优惠券名称
        /// </summary>
        public string couponName { get; set; }
        /// <summary>
        /// 优惠券面额
        /// </summary>
        public string couponValue { get; set; }
        /// <summary>
        /// 使用条件
        /// </summary>
        public string useConditionsJson { get; set; }
        /// <summary>
        /// 适用商品 
        /// </summary>
        public string couponItemType { get; set; }
        /// <summary>
        /// 抵扣方式（QB 全部）
        /// </summary>
        public string deductType { get; set; }
        /// <summary>
        /// 联券商品列表  
        /// </summary>
        public List<NetCouponItemListItem> netCouponItemList { get; set; }
        /// <summary>
        /// 使用方式（1000-一个人一卷 1001- 不限 1002-一个人限使用一次）
        /// </summary>
        public string usedType { get; set; }
        /// <summary>
        /// 是否排除眼镜品类商品
        /// </summary>
        public string isExcludePromItems { get; set; }
    }

    /// <summary>
    /// 联券商品列表  
    /// </summary>
    public class NetCouponItemListItem
    {
        /// <summary>
        /// 商品类型
        /// </summary>
        public string itemType { get; set; }
        /// <summary>
        /// 联券商品ID 
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 联券数量 
        /// </summary>
        public string qty { get; set; }
    }




}
