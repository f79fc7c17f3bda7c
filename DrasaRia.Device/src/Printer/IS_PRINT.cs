namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 是否可打印(TicketContent.IsPrint): 0 否, 1 是
    /// </summary>
    public enum IS_PRINT
    {
        NO = 0,
        YES = 1,
    }
}
