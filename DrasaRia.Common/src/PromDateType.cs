namespace DrasaRia.Common
{
    public enum PromDateType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// Week is 0 and is the default.
        /// </summary>
        W = Week,
        FixedWeek = Week,
        Week = 0, //周
        M = Month,
        Month = 1, //月
        FixedMonth = Month,
    }
}
