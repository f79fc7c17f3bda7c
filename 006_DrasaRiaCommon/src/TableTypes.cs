namespace DrasaRia.Common
{
    public enum TableTypes
    {
        /// <summary>
        /// None is 9999, outside the 0-9 sequence. Zero is 0, so default(TableTypes) is Zero, not
        /// None.
        /// </summary>
        None = 9999,
        Zero = 0,
        One,
        Two,
        Three,
        Append, //添加
        Cancel, //撤销
        Return,
        TakeOrder,
        Continue,
        End
    }
}
