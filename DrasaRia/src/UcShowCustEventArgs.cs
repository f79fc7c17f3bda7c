/*
 * Declares a delegate type for event handlers that take a sender and UcCustEventArgs.
 */
using DrasaRia.SysManage;

namespace DrasaRia
{
    public delegate void UcCustEventHandler(object sender, UcCustEventArgs args);
}
