using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Starts the program's databases and settings once, as its start does, beside the runner (the
    /// program looks for them under Application.StartupPath) from a fresh copy of the shipped files.
    /// </summary>
    public class PosFixture
    {
        public PosFixture()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = Application.StartupPath;
            foreach (string dir in new[] { "AppData", "Config", "icon/SalesPic" })
            {
                Directory.CreateDirectory(Path.Combine(to, dir));
                foreach (string file in Directory.GetFiles(Path.Combine(from, dir)))
                {
                    string target = Path.Combine(to, dir, Path.GetFileName(file));
                    if (!string.Equals(file, target)) File.Copy(file, target, true);
                }
            }
            foreach (string db in Directory.GetFiles(Path.Combine(to, "AppData"), "*.db"))
            {
                File.Delete(db);
            }
            FirstInitPOS = DrasaRia.Pos.Program.Prepare();
        }

        public bool FirstInitPOS { get; }
    }

    [CollectionDefinition("Pos")]
    public class PosCollection : ICollectionFixture<PosFixture> { }
}
