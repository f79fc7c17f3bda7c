namespace DrasaRia.Common
{
    public enum MergeType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        NoMerge = None,
        NotMerge = None,
        NOT_MERGE = None,
        No = None,
        N = None,
        OFF = None,
        Off = None,
        /// <summary>
        /// None is 0, so an unset value means no merging.
        /// </summary>
        None = 0, //不合并
        连续商品合并1 = Interlace,
        Interlace = 1, //间隔合并
        按商品合并2 = All,
        All = 2, //全部合并
        MergeAll = All,
        BySku = 3,
        ContinuousMerge = 4,
        ITEM_MERGE = 5,
        Item = 6,
        ItemNameAndPrice = 7,
        ItemNomanageMerge = 8,
        M = 9,
        Merge = 10,
        MergeByCode = 11,
        MergeByItemWithSalesPrice = 12,
        MergeSku = 13,
        OnOff = 14,
        SPromSalesMerge = 15,
        Same = 16,
        ScanMerge = 17,
        TakeOut = 18,
        Tan = 19,
        TransFate = 20,
        促销汇总 = 21,
        商品及促销 = 22,
    }
}
