namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// Return codes of the label printing done by Printer.DoPrintByPositionCmd.
    /// </summary>
    public class LiblarySaleTicketPrint
    {
        public enum PrintResult
        {
            Success = 0,
            OpenPrintFaile = 1,
            NewDocumentFaile = 2,
            NewPageFaile = 3
        }
    }
}
