/*
 * Sends text to a serial customer display without blocking the caller. Show packs the port, fixed
 * 8-N-1 settings, display type and text into a DisPlayArgs and starts a background thread. That
 * thread opens the port through the SerialPortUtil singleton and writes one frame: the
 * display-type command, the string command, the text and the end byte. If the port does not open,
 * it logs an error instead.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using DrasaRia.Common;

namespace DrasaRia.Device
{
    public class CustomerDisplayUtil
    {
        static byte[] cmdShowType = { 0x1B, 0x73, 00 };//[0]命令 [1]参数 [2]客显类型
        static byte[] cmdContent = { 0x1B, 0x51, 0x41 };//显示字符串
        static byte[] cmdEnd = { 0x0D };//结束位

        public static void Show
            (string portName, int baudrate, ShowType showType, string content)
        {
            // With a null or empty port name the call returns without starting a thread.
            if (string.IsNullOrEmpty(portName)) return;
            SerialPortUtil.S_SP s_sp = new SerialPortUtil.S_SP()
            {
                baudrate = baudrate,
                parity = Parity.None,
                dataBits = 8,
                stopBits = StopBits.One,
            };
            DisPlayArgs disPlayArgs = new DisPlayArgs()
            {
                portName = portName,
                showType = showType,
                content = content,
                s_sp = s_sp,
            };

            Thread showCustomerDisplay = new Thread(() => CustomerDisplay(disPlayArgs));
            // As a background thread, a pending send does not keep the process alive at exit.
            showCustomerDisplay.IsBackground = true;
            showCustomerDisplay.Start();
        }

        static void CustomerDisplay(DisPlayArgs disPlayArgs)
        {
            // Any exception, including one from a null content, is caught and dropped, so the
            // thread just ends.
            try
            {
                if (SerialPortUtil.GetInstance().OpenSerialPort(disPlayArgs.portName, disPlayArgs.s_sp))
                {
                    // Commas are removed before sending, so "1,234.50" is shown as "1234.50".
                    string content = disPlayArgs.content.Replace(",", "");

                    StringBuilder sb = new StringBuilder();
                    // The third byte of the static command array is overwritten with the display
                    // type each time a frame is built.
                    cmdShowType[2] = (byte)disPlayArgs.showType;
                    // Command bytes are turned into a string with the default encoding because
                    // SendData takes a string.
                    sb.Append(Encoding.Default.GetString(cmdShowType));
                    sb.Append(Encoding.Default.GetString(cmdContent));//显示字符串命令
                    sb.Append(content);
                    sb.Append(Encoding.Default.GetString(cmdEnd));

                    SerialPortUtil.GetInstance().SendData(disPlayArgs.portName, sb.ToString());
                }
                else
                {
                    TLog.Log.SaveLogByError(string.Format("客显{0}打开时异常!",disPlayArgs.portName));
                }
            }
            catch
            {

            }
        }

        class DisPlayArgs
        {
            public string portName { get; set; }
            public ShowType showType { get; set; }
            public string content { get; set; }
            public SerialPortUtil.S_SP s_sp { get; set; }
        }
    }
}
