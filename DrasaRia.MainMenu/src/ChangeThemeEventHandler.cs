/*
 * Declares a delegate type whose handlers take one Color.
 */
using System.Drawing;

namespace DrasaRia.MainMenu
{
    public delegate void ChangeThemeEventHandler(Color color);
}
