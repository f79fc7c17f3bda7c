using DrasaRia.MainMenu;
using System.Windows.Forms;

namespace DrasaRia.Pos
{
    class Program
    {
        static void Main(string[] args)
        {
            // Blocks until the main form closes, then Main returns and the process exits.
            Application.Run(new FrmMain());
        }
    }
}
