/*
 * Declares an enum with a single member, whose explicit value is zero.
 */
namespace DrasaRia.Common
{
    public enum DeveloperIniType
    {
        IsCloumnDisplay = 0
    }
}
