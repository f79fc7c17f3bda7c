/*
 * Sends a line of text to a customer display over a serial port, on a background thread. Show
 * packs the port settings and text into a DisPlayArgs object, then starts a thread that runs
 * CustomerDisplay. CustomerDisplay opens the port through SPUtil.GetInstance() and writes a mode
 * command, a content command, the text and a carriage return. It then closes the port and swallows
 * any exception, so callers get no result.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using SPUtil = DrasaRia.Common.SerialPortUtil;


namespace DrasaRia.Device.CustomerDisplay
{
    public class CustomerDisplayUtil
    {
        /// <summary>
        /// The third byte is overwritten with the ShowType value on each send. The array is static,
        /// so every call writes into the same array.
        /// </summary>
        private static byte[] cmdShowType = new byte[] { 0X1B, 0x73, 0x00 };
        private static byte[] cmdContent = new byte[] { 0X1B, 0X51, 0X41 };
        private static byte[] cmdEnd = new byte[] { 0x0d };

        public static void Show(string portName, int baudrate, ShowType showType, string content)
        {
            // A null or empty port name returns at once, and no thread is started.
            if (string.IsNullOrEmpty(portName))
            {
                return;
            }
            SPUtil.S_SP s_sp = new SPUtil.S_SP()
            {
                baudrate = baudrate,
                parity = Parity.None,
                dataBits = 8,
                stopBits = StopBits.One
            };

            DisPlayArgs disPlayArgs = new DisPlayArgs
            {
                portName = portName,
                showType = showType,
                content = content,
                s_sp = s_sp
            };
            // Each call starts its own thread, so Show returns before anything is written.
            Thread t = new Thread(CustomerDisplay);
            t.Start(disPlayArgs);
        }

        private class DisPlayArgs
        {
            public string portName { get; set; }
            public ShowType showType { get; set; }
            public string content { get; set; }
            public SPUtil.S_SP s_sp { get; set; }
        }

        private static void CustomerDisplay(object obj)
        {
            try
            {
                DisPlayArgs disPlayArgs = (DisPlayArgs)obj;
                if (disPlayArgs == null)
                {
                    return;
                }
                if (SPUtil.GetInstance().OpenSerialPort(disPlayArgs.portName,
                      disPlayArgs.s_sp))
                {
                    // Commas are removed from the text before sending, so "1,234.50" becomes
                    // "1234.50".
                    string sendContent = disPlayArgs.content.Replace(",", "");

                    StringBuilder sb = new StringBuilder();
                    cmdShowType[2] = (byte)disPlayArgs.showType;
                    // The command bytes are turned into characters with Encoding.Default, because
                    // SendData takes a string.
                    sb.Append(Encoding.Default.GetString(cmdShowType));
                    sb.Append(Encoding.Default.GetString(cmdContent));
                    sb.Append(sendContent);
                    sb.Append(Encoding.Default.GetString(cmdEnd));

                    SPUtil.GetInstance().SendData(disPlayArgs.portName, sb.ToString());
                    // The port is closed after each send, so every call opens and closes it again.
                    SPUtil.GetInstance().CloseSerialPort(disPlayArgs.portName);
                }
            }
            catch
            {
            }
        }
    }


    /// <summary>
    /// Each value is the byte placed in the mode command. UNIT to CHANGE run from 49 to 52.
    /// </summary>
    public enum ShowType
    {
        /// <summary>
        /// 未知
        /// </summary>
        UnKnown = 0x00,
        /// <summary>
        ///＊全部熄灭
        /// </summary>
        ALLDARK = 48,
        /// <summary>
        /// ＊ 单价显示及其
        /// </summary>
        UNIT = 49, // 0x00000031
                   /// <summary>
                   ///＊总价显示及其内容显示
                   /// </summary>
        TOTAL = 50, // 0x00000032
                    /// <summary>
                    ///  ＊付款显示及其内容
                    /// </summary>
        PAY = 51, // 0x00000033
                  /// <summary>
                  /// ＊找零显示及其内容
                  /// </summary>
        CHANGE = 52,
    }
}
