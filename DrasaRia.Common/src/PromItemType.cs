namespace DrasaRia.Common
{
    public enum PromItemType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// None means all types and is 0. It differs from All, which is the whole order.
        /// </summary>
        None = 0, //所有类型
        Empty = None,
        All = 1, //整单
        ALL = All,
        SKU = Sku,
        Item = Sku,
        Sku = 2, //商品
        BRAND = Brand,
        Brand = 3, //品牌
        CATEGORY = Category,
        Category = 4, //类别
        VENDOR = Vendor,
        Vendor = 5, //供应商
        Supplier = Vendor,
    }
}
