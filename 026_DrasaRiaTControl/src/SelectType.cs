namespace DrasaRia.TControl
{
    /// <summary>
    /// Ellipse is zero, so an unset SelectType field reads as Ellipse.
    /// </summary>
    public enum SelectType
    {
        Ellipse,
        Quadrilateral,
        Line
    }
}
