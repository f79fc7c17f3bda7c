using System;

namespace ScanPayOnline
{
    /// <summary>
    /// Start class of the part when it was its own program. In the one program the entry point is
    /// DrasaRia.Pos.Program, so this method is not named Main and is no entry point; it is empty.
    /// </summary>
    class AppStartup
    {
        [STAThread]
        private static void Run()
        {
        }
    }
}
