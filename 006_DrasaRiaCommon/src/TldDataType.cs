namespace DrasaRia.Common
{
    public enum TldDataType
    {
        /// <summary>
        /// None is 9999, so default(TldDataType) is PLU, which is 0.
        /// </summary>
        None = 9999,
        PLU = 0,
        HotKey = 1,
    }
}
