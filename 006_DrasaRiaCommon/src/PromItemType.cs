namespace DrasaRia.Common
{
    public enum PromItemType
    {
        /// <summary>
        /// None means all types and is 0. It differs from All, which is the whole order.
        /// </summary>
        None, //所有类型
        All, //整单
        Sku, //商品
        Brand, //品牌
        Category, //类别
        Vendor //供应商
    }
}
