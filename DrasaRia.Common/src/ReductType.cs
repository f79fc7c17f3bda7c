namespace DrasaRia.Common
{
    public enum ReductType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// The explicit values match PromItemType, but here 0 means whole-order promotion.
        /// </summary>
        None = 0, //整单促销
        Empty = None,
        All = 1, //所有商品
        ALL = All,
        Sku = 2, //商品
        SKU = Sku,
        Brand = 3, //品牌
        BRAND = Brand,
        CATEGORY = Category,
        Class = Category,
        Category = 4, //类别
        VENDOR = Vendor,
        Vendor = 5, //供应商
        Supplier = Vendor,
    }
}
