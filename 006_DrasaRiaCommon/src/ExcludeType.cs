namespace DrasaRia.Common
{
    public enum ExcludeType
    {
        /// <summary>
        /// Values are explicit, so reordering members does not change them.
        /// </summary>
        Zero=0,
        One=1,
        Two=2,
    }
}
