/*
 * Provides one shared object that trims process memory once the working set passes a configured
 * size. DisposeMemory measures the working set in megabytes and compares it with MemoryVue. Only
 * above that threshold does it log a warning, force a garbage collection, and trim the working set
 * on Windows NT. Failures are logged, not thrown.
 */
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    public class ReleaseMemory
    {
        
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Threshold in megabytes, held as text and converted with DataParse.GetInt on every call.
        /// </summary>
        public string MemoryVue { get; set; }
        private static ReleaseMemory instance;
        private ReleaseMemory()
        {

        }

        public static ReleaseMemory GetInstance()
        {
            if (instance == null)
            {
                instance = new ReleaseMemory();
            }
            return instance;
        }
        public void DisposeMemory(string operationName)
        {
            try
            {
                // Converts bytes to MB, so 524288000 bytes becomes 500.
                double memory = Process.GetCurrentProcess().WorkingSet64 / 1024.0 / 1024.0;
                if (memory > DataParse.GetInt(this.MemoryVue))
                {
                    Log.SaveLogByAi(string.Format("内存警告:{0} 操作前内存使用{1}MB", operationName, memory));
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        // Passing -1 for both sizes asks Windows to remove as many pages as
                        // possible from the working set.
                        SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so callers continue as normal.
                Log.SaveLogByError(operationName + "强制释放内存出错:" + ex.Message);
            }
        }
    }
}
