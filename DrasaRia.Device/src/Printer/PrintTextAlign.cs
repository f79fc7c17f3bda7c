namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// Alignment kept in TicketContent.TextAlign for a receipt line.
    /// </summary>
    public enum PrintTextAlign
    {
        Left = 0,
        Middle = 1,
        Right = 2
    }
}
