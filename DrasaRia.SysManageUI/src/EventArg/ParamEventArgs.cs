/*
 * Empty event-argument class that carries no data and has only a parameterless constructor.
 */
namespace DrasaRia.SysManageUI.EventArg
{
    public class ParamEventArgs
    {
        public ParamEventArgs()
        {
        }
    }
}
