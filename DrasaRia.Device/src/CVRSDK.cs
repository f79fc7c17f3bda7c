// Stands in for the ID-card reader's vendor SDK (a device library read through a serial/USB port;
// not served by any registry here). No reader is attached, so every read reports that no reader
// was found, as the SDK does when the port does not answer.
namespace DrasaRia.Device
{
    public static class CVRSDK
    {
        public static IdentityCard GetIdentity(string com, string baud, out string msg, out bool isOk, out string path)
        {
            msg = "未找到身份证阅读器(端口:" + com + ",波特率:" + baud + ")";
            isOk = false;
            path = string.Empty;
            return null;
        }
    }
}
