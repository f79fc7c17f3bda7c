/*
 * Holds state shared by all instances of the main form: one public flag and three private lock
 * objects.
 */
namespace DrasaRia.MainMenu
{
    public partial class FrmBarcodeMain : DrasaRia.BaseForm
    {
        public static bool IsIntelSearching = false;

        /// <summary>
        /// Static and readonly, so each lock object stays one fixed instance across all forms.
        /// </summary>
        private static readonly object LockIntelSearch = new object();

        private static readonly object LockTackPicOpenCV = new object();

        private static readonly object LockSDSearch = new object();
    }
}
