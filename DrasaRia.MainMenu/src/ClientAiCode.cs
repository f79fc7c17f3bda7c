/*
 * Holds a name and a code string as two plain settable properties.
 */
namespace DrasaRia.MainMenu
{
    public class ClientAiCode
    {
        public string aiName { get; set; }

        public string aiCode { get; set; }

    }
}
