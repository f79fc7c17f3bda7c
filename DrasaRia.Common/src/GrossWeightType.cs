namespace DrasaRia.Common
{
    public enum GrossWeightType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        None = Zero,
        /// <summary>
        /// Explicit values 0 to 2; Zero is the default.
        /// </summary>
        Zero = 0,
        Elec = One,
        One = 1,
        Gross = Two,
        Two = 2,
        DisCarryUnitWeight = 3,
    }
}
