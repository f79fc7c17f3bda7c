namespace DrasaRia.Common
{
    public enum ExcludeType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// Values are explicit, so reordering members does not change them.
        /// </summary>
        Zero=0,
        One=1,
        one = One,
        Two=2,
        Tow = Two,
        Exclude = 3,
        Must = 4,
        Not = 5,
    }
}
