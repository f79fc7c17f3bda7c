using System;

namespace ScanPayOnline
{
    /// <summary>
    /// Entry point class; Main is empty, so starting this assembly directly does nothing.
    /// </summary>
    class AppStartup
    {
        [STAThread]
        private static void Main()
        {
        }
    }
}
