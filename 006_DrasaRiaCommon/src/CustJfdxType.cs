namespace DrasaRia.Common
{
    public enum CustJfdxType
    {
        /// <summary>
        /// Zero is also the default value of an uninitialised field.
        /// </summary>
        Zero = 0,
        One = 1,//C_JFDXNEW 表示以金额为基础:
    }
}
