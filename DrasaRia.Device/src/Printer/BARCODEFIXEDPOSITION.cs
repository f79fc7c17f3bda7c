namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// FixedMode that label printing gives the items it fills in itself (TicketContent.FixedMode;
    /// DoPrintByPosition only skips text items whose FixedMode is 2).
    /// </summary>
    public enum BARCODEFIXEDPOSITION
    {
        DEFAULT,
    }
}
