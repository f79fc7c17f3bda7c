// Stands in for WordCard, the consumer-machine card reader's library (reads a Mifare card through a
// serial port; not served by NuGet here). No such reader is attached here, so a read finds no card
// and says so, as the library does when the reader does not answer.
using System.Collections.Generic;

namespace WordCard
{
    public class SerialPortDevice
    {
        public string PortName { get; set; }

        public Dictionary<string, string> GetCardCode(string cardSecret, out string message)
        {
            message = "No card reader answered on port " + PortName;
            return null;
        }
    }
}
