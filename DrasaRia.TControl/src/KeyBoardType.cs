/*
 * Keyboard kinds, each valued as a distinct power of two.
 */
namespace DrasaRia.TControl
{
    public enum KeyBoardType
    {
        Null = 1,
        AllEN = 2,
        AllNum = 4,
        OnlyNum = 8,
        Hand = 16,
        UCKeyBorderNum = 32,
        NumKey = 64
    }
}
