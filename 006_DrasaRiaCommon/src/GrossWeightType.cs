namespace DrasaRia.Common
{
    public enum GrossWeightType
    {
        /// <summary>
        /// Explicit values 0 to 2; Zero is the default.
        /// </summary>
        Zero = 0,
        One = 1,
        Two = 2,
    }
}
