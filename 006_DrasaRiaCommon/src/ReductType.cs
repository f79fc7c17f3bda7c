namespace DrasaRia.Common
{
    public enum ReductType
    {
        /// <summary>
        /// The explicit values match PromItemType, but here 0 means whole-order promotion.
        /// </summary>
        None = 0, //整单促销
        All = 1, //所有商品
        Sku = 2, //商品
        Brand = 3, //品牌
        Category = 4, //类别
        Vendor = 5 //供应商
    }
}
