namespace DrasaRia.Common
{
    /// <summary>
    /// 销售状态
    /// </summary>
    public enum SalesStatusType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Normal = S,
        Retail = S,
        Sales = S,
        Paid = S,
        /// <summary>
        /// S is 0 and is the default. W is 1.
        /// </summary>
        S = 0,//普通销售
        Confirmate = S,
        Charg = W,
        W = 1,//批发
        Suspend = W,
        WaitPay = W,
    }
}
