/*
 * Enumeration of three clear options and an export option, numbered 0 to 3.
 */
namespace DrasaRia.SysManageUI
{
    public enum EnumClear
    {
        ClearA = 0,
        ClearB = 1,
        ClearC = 2,
        Export = 3,
    }
}
