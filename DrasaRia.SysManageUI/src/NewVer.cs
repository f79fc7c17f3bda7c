/*
 * Three-valued version kind (none, release or beta), numbered 0 to 2.
 */
namespace DrasaRia.SysManageUI
{
    public enum NewVer
    {
        None = 0,
        Release = 1,
        Beta = 2,
    }
}
