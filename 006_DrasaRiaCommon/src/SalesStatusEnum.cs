namespace DrasaRia.Common
{
    /// <summary>
    /// 销售状态
    /// </summary>
    public enum SalesStatusEnum
    {
        /// <summary>
        /// NormalSales is 0 and WholeSales is 2. The value 1 has no name.
        /// </summary>
        NormalSales,//普通销售
        WholeSales = 2,//批发
    }
}
