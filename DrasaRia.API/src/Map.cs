/*
 * Holds a single salesType string value and has no logic of its own.
 */
namespace DrasaRia.API
{
    public class Map
    {
        public string salesType { set; get; }
    }
}
