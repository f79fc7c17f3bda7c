namespace DrasaRia.Common
{
    public enum CustJfdxType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// Zero is also the default value of an uninitialised field.
        /// </summary>
        Zero = 0,
        按应收送积分 = Zero,
        One = 1,//C_JFDXNEW 表示以金额为基础:
        按充值送积分 = One,
        业务触发 = 2,
        系统开关 = 3,
    }
}
