/*
 * Pairs a number and a display name with an input language.
 */
using System.Windows.Forms;

namespace DrasaRia.Common
{
    public class InputLanguageModel
    {
        public int LintNo { get; set; }
        public string LanguageName { get; set; }
        public InputLanguage inputLanguage { get; set; }
    }
}
