namespace DrasaRia.Common
{
    public enum CustJfdxType
    {
        /// <summary>
        /// Zero is also the default value of an uninitialised field.
        /// </summary>
        Zero = 0,
        One = 1,//C_JFDXNEW 表示以金额为基础:
        按应收送积分 = Zero,
        按充值送积分 = One,
        业务触发 = 2,
        系统开关 = 3,
    }
}
