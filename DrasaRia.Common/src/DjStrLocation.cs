namespace DrasaRia.Common
{
    /// <summary>
    /// 字符叠加单据类型, passed to ComPrintDjStrOverlay.DjStrOverlay as the number: the values are
    /// its type codes (1 删除商品, 2 取消交易, 5 取单, 6 商品优惠).
    /// </summary>
    public enum DjStrLocation
    {
        SaleLists = 1,
        Last = 2,
        Resume = 5,
        SaleList = 6
    }
}
