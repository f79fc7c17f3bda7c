namespace DrasaRia.Common
{
    /// <summary>
    /// IsDelete column values: 0 a live row, 1 a row marked deleted.
    /// </summary>
    public enum DeleteState
    {
        No = 0,
        Yes = 1
    }
}
