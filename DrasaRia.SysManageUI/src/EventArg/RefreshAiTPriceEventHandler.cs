/*
 * Delegate type for handlers that take no arguments and return nothing.
 */
namespace DrasaRia.SysManageUI.EventArg
{
    public delegate void RefreshAiTPriceEventHandler();
}
