namespace DrasaRia
{
    /// <summary>
    /// Change state of a record; Unchanged is the default value zero.
    /// </summary>
    public enum DataState
    {
        Unchanged,
        Inserted,
        Modified,
        Deleted
    }
}
