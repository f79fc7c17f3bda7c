namespace DrasaRia.Common
{
    public enum TableStatusType
    {
        /// <summary>
        /// EmptyTable is 0 and is the default. The rest follow declaration order up to 5.
        /// </summary>
        EmptyTable,
        AlreadyTable,
        OrderTable,
        ReserveTable,
        PrejunctionTable,
        StayTable
    }
}
