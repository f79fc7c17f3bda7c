/*
 * Maps 否 (no) to 0 and 是 (yes) to 1.
 */
namespace DrasaRia.MainMenu.Model
{
    public enum YesOrNo
    {
        否 = 0,
        是 = 1,
    }
}
