namespace DrasaRia.Common
{
    public enum OnlineType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// Local is 0 and is the default, so an unset value means local.
        /// </summary>
        Local = 0, //本地
        Offline = Local,
        Online = 1, //云端
        AggregatePay = 2,
        TradeOrder = 3,
    }
}
