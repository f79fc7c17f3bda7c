/*
 * Declares a delegate type taking no arguments and returning nothing.
 */
namespace DrasaRia.MainMenu.CommonFile
{
    public delegate void TakeOutEventHandler();
}
