namespace DrasaRia.TControl
{
    /// <summary>
    /// Add is zero, so an unset ButtonType field reads as Add.
    /// </summary>
    public enum ButtonType
    {
        Add,
        Subtract
    }
}
