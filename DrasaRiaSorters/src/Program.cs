using System;
using System.Windows;
using DrasaRia.MainMenu.MainForm;

namespace DrasaRia.Sorters
{
    /// <summary>
    /// The sorting program: its login WinLogin opens WinMain, which opens the settings (WinSetMeun) and the
    /// sorting windows by order (WinMainSorters) and by item (WinMainItemSorters).
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            // The local databases, connection strings and upgrade, as the POS's start prepares them.
            Pos.Program.Prepare();
            new Application().Run(new WinLogin());
        }
    }
}
