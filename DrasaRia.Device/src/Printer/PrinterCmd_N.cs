/*
 * Keeps one command configuration per printer, loaded from an INI file whose path is the printer
 * name, and sends raw bytes to a Windows printer. StartTask opens a handle and stores it in
 * hPrinter. SendCmd writes through that handle and EndTask closes it, so the calls must come in
 * that order. All three share the one handle field, so only one print task can be open per
 * instance.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;//字体  
using System.Drawing.Printing;  //打印  
using System.Management;
using System.IO;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// Command byte arrays decoded from one INI file. An array stays null when its key is empty or
    /// the file is missing, and the byte fields stay 0.
    /// </summary>
    public class PrinterConfig
    {
        public byte[] CmdRoll;
        public byte[] CmdOpenCashdraw;
        public byte[] CmdCut;
        public byte[] CmdAlign;
        public byte[] CmdBeepFlash;
        public byte[] CmdImg;
        public byte[] CmdZoom;

        /// <summary>
        /// Read from the "p2" key of the [roll] section.
        /// </summary>
        public byte CmdRollFixed;

        public byte CmdDoubleWidth ;
        public byte CmdDoubleHeight ;
        /// <summary>
        /// Bitwise OR of the width and height flags, set in getDataFromConfigFile.
        /// </summary>
        public byte CmdDouble ;

    }

    public class PrinterCmd_N
    {
        // 打印机配置
        public Dictionary<string, PrinterConfig> dictPrinterConfig = new Dictionary<string, PrinterConfig>();

        // 打印机
        IntPtr hPrinter = new IntPtr(0);
        /// <summary>
        /// Byte count from the most recent write, overwritten on each SendCmd.
        /// </summary>
        int dwWritten;

        public static PrinterCmd_N instance;
        public static PrinterCmd_N GetInstance()
        {
            if (instance == null)
                instance = new PrinterCmd_N();
            return instance;
        }

        /// <summary>
        /// Each name is both the dictionary key and the INI path. A name already present is
        /// skipped, so its first loaded configuration stays.
        /// </summary>
        public void InitPrintersConfig(string[] names)
        {
            foreach (string name in names)
            {
                if (false == dictPrinterConfig.ContainsKey(name))
                {
                    dictPrinterConfig.Add(name, getDataFromConfigFile(name));
                }
            }
        }

        /// <summary>
        /// Turns comma-separated decimals into bytes, for example "27,64" into {27, 64}. Text that
        /// is not a number or is above 255 makes Convert.ToByte throw, and so does an empty item
        /// from a stray comma.
        /// </summary>
        private byte[] decodeConfigCmd(StringBuilder cmd)
        {
            if (0 == cmd.Length)
            {
                return null;
            }

            string[] values = cmd.ToString().Split(new char[] { ',' });
            int length = values.Length;

            byte[] bajCmd = new byte[length];

            for (int i = 0; i < length; i++)
            {
                bajCmd[i] = System.Convert.ToByte(values[i]);
            }

            return bajCmd;
        }

        private PrinterConfig getDataFromConfigFile(string fileName)
        {
            PrinterConfig pc = new PrinterConfig();

            if (File.Exists(fileName))
            {
                // One buffer with capacity 32 is reused for every key, and each read refills it
                // before it is decoded.
                int size = 32;

                StringBuilder finee = new StringBuilder(size);

                // 打印机走纸配置
                IniApi.GetPrivateProfileString("roll", "cmd", "", finee, size, fileName);
                pc.CmdRoll = decodeConfigCmd(finee);

                // GetPrivateProfileInt falls back to 0. Convert.ToByte throws when the stored
                // value is outside 0 to 255.
                pc.CmdRollFixed = System.Convert.ToByte(IniApi.GetPrivateProfileInt("roll", "p2", 0, fileName));
                
                // 打印机切纸配置
                IniApi.GetPrivateProfileString("cut", "cmd", "", finee, size, fileName);
                pc.CmdCut = decodeConfigCmd(finee);

                // 打印机大小设置
                IniApi.GetPrivateProfileString("zoom", "cmd", "", finee, size, fileName);
                pc.CmdZoom = decodeConfigCmd(finee);

                pc.CmdDoubleWidth = System.Convert.ToByte(IniApi.GetPrivateProfileInt("zoom", "p1", 0, fileName));
                pc.CmdDoubleHeight = System.Convert.ToByte(IniApi.GetPrivateProfileInt("zoom", "p2", 0, fileName));
              
                // For example, p1 = 16 and p2 = 1 give CmdDouble = 17.
                pc.CmdDouble = System.Convert.ToByte(pc.CmdDoubleWidth | pc.CmdDoubleHeight);

                // 打印机对齐配置
                IniApi.GetPrivateProfileString("align", "cmd", "", finee, size, fileName);
                pc.CmdAlign = decodeConfigCmd(finee);

                // 打印机打印图片配置
                IniApi.GetPrivateProfileString("imgprint", "cmd", "", finee, size, fileName);
                pc.CmdImg = decodeConfigCmd(finee);

                // 打印机打开钱箱配置
                IniApi.GetPrivateProfileString("cashdraw", "cmd", "", finee, size, fileName);
                pc.CmdOpenCashdraw = decodeConfigCmd(finee);

                // 打印机打开闪灯蜂鸣配置
                IniApi.GetPrivateProfileString("beep", "cmd", "", finee, size, fileName);
                pc.CmdBeepFlash = decodeConfigCmd(finee);
            }

            return pc;
        }

        /// <summary>
        /// 发送命令之前，需要先启动打印机打印任务
        /// </summary>
        /// <param name="printerName">
        /// 打印机名称
        /// </param>
        /// <returns></returns>
        public bool StartTask(string printerName)
        {
            // 数据类型是 “Raw” 的。
            Win32API.DOCINFOA m_task = new Win32API.DOCINFOA();

            m_task.pDocName = "TASK";
            m_task.pDataType = "RAW";

            if (Win32API.OpenPrinter(printerName, out hPrinter, IntPtr.Zero)
                && Win32API.StartDocPrinter(hPrinter, 1, m_task)
                && Win32API.StartPagePrinter(hPrinter))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes the whole array through the handle from StartTask and returns the number of bytes
        /// written. The Boolean result of WritePrinter is not checked, and a null array throws at
        /// cmd.Length.
        /// </summary>
        public int SendCmd(byte[] cmd)
        {
            Win32API.WritePrinter(hPrinter, cmd, cmd.Length, out dwWritten);
            return dwWritten;
        }

        /// <summary>
        /// Ends the page, then the document, then closes the handle, reversing StartTask. The first
        /// failure stops the chain and the method returns false.
        /// </summary>
        public bool EndTask()
        {
            if (
                Win32API.EndPagePrinter(hPrinter)
                && Win32API.EndDocPrinter(hPrinter)
                && Win32API.ClosePrinter(hPrinter)
                )
            {
                return true;
            }

            return false;
        }
    }
}
