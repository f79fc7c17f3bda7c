namespace DrasaRia.Common
{
    public enum TableStatusType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// EmptyTable is 0 and is the default. The rest run 1 to 5 in the order listed.
        /// </summary>
        EmptyTable = 0,
        Free = EmptyTable,
        AlreadyTable = 1,
        OrderTable = 2,
        ReserveTable = 3,
        PrejunctionTable = 4,
        StayTable = 5,
        Checkout = 6,
        Division = 7,
        MakeBill = 8,
        Merger = 9,
        Rest = 10,
    }
}
