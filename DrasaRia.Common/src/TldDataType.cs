namespace DrasaRia.Common
{
    public enum TldDataType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Item = PLU,
        PLU = 0,
        HotKey = 1,

        /// <summary>
        /// None is 9999, so default(TldDataType) is PLU, which is 0.
        /// </summary>
        None = 9999,
    }
}
