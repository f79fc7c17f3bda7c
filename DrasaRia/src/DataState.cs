namespace DrasaRia
{
    /// <summary>
    /// Change state of a record; Unchanged is the default value zero.
    /// The parts name the same four states in their own words; each such name stands below as an
    /// alias of its state, so a state set under one name reads back under the other.
    /// </summary>
    public enum DataState
    {
        Unchanged,
        Inserted,
        Modified,
        Deleted,

        UnChanged = Unchanged, UnModify = Unchanged, None = Unchanged, Normal = Unchanged, NORMAL = Unchanged,
        Old = Unchanged, Original = Unchanged, Initial = Unchanged, Empty = Unchanged,

        New = Inserted, Add = Inserted, ADD = Inserted, Added = Inserted, Insert = Inserted, KAdd = Inserted,
        Create = Inserted, Created = Inserted, CreateSame = Inserted, CreateClothing = Inserted,

        Modify = Modified, modify = Modified, Update = Modified, UPDATE = Modified, Updated = Modified,
        Edit = Modified, Edited = Modified,

        Delete = Deleted, DELETE = Deleted, Del = Deleted, Destroy = Deleted, Incalid = Deleted
    }
}
