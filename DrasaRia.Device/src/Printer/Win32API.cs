/*
 * Wraps the Windows spooler API in winspool.Drv so raw bytes can be sent to a printer queue by
 * name. A job follows the spooler's fixed order. OpenPrinter yields a handle, StartDocPrinter
 * opens a document described by DOCINFOA, and StartPagePrinter and WritePrinter send the data.
 * EndPagePrinter, EndDocPrinter and ClosePrinter then unwind in reverse. Every extern sets
 * SetLastError, so after a false return Marshal.GetLastWin32Error reads the cause. Only
 * OpenPrinter is wrapped, turning a missing spooler DLL into a logged false result instead of an
 * exception.
 */
using System;
using System.Runtime.InteropServices;



namespace DrasaRia.Device.Printer
{
    public class Win32API
    {
        /// <summary>
        /// Sequential layout is required because the spooler reads the three fields as consecutive
        /// ANSI string pointers; reordering them would hand it a name where a data type is
        /// expected.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        /// <summary>
        /// 打开打印机
        /// </summary>
        /// <param name="szPrinter">要被打开的打印机的名称</param>
        /// <param name="hPrinter">用于保存返回的打印机句柄的变量的地址</param>
        /// <param name="pd">必须被设置成空指针NULL(0)</param>
        /// <returns>false also where the Windows spooler (winspool.Drv) is absent; that is logged</returns>
        public static bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd)
        {
            try
            {
                // Only DllNotFoundException is caught here; an EntryPointNotFoundException or any
                // other failure still reaches the caller.
                return OpenPrinterA(szPrinter, out hPrinter, pd);
            }
            catch (DllNotFoundException ex)
            {
                // The out parameter must be assigned on every path, and IntPtr.Zero lets a caller
                // see that no handle exists before calling ClosePrinter.
                hPrinter = IntPtr.Zero;
                DrasaRia.TLog.Log.SaveLogByError("打开打印机:" + ex.Message);
                // This false looks like a spooler refusal to the caller, but
                // Marshal.GetLastWin32Error does not reflect it because the native function never
                // ran.
                return false;
            }
        }
        /// <summary>
        /// CharSet.Auto alone would not decide the string form. ExactSpelling binds the ANSI export
        /// by its exact name, and the LPStr attribute forces the printer name to be converted with
        /// the system ANSI code page.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool OpenPrinterA([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        /// <summary> 
        /// 开始一个打印任务
        /// </summary> 
        /// <param name="hPrinter">打印机句柄,它可以通过OpenPrinter函数调用获得</param>
        /// <param name="level">指定pDocInfo指向的 DOCINFO结构的版本,这个参数应该设置成1</param>
        /// <param name="di">指向一个DOCINFO结构的指针,其中包含文档名、输出文件名及正在被使用的数据类型</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]

        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        /// <summary>
        /// 终止打印作业
        /// </summary>
        /// <param name="hPrinter">调用OpenPrinter返回的打印机句柄</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        /// <summary>
        /// 启动打印任务中的一个新页
        /// </summary>
        /// <param name="hPrinter">当前打印任务的句柄，它可以通过 OpenPrinter函数调用获得</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// 终止打印任务中的一个页
        /// </summary>
        /// <param name="hPrinter">调用OpenPrinter返回的打印机句柄</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// 向打印机写指定个数的字符
        /// </summary>
        /// <param name="hPrinter">调用OpenPrinter返回的打印机句柄</param>
        /// <param name="pBytes">指向要被写到打印机的数据</param>
        /// <param name="dwCount">被写数据的长度</param>
        /// <param name="dwWritten">实际被写的数据的长度</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, Int32 dwCount, out Int32 dwWritten);

        /// <summary>
        /// 它关闭原来通过调用OpenPrinter函数而获得的打印机句柄
        /// </summary>
        /// <param name="hPrinter">调用OpenPrinter返回的打印机句柄</param>
        /// <returns></returns>
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

    }
}
