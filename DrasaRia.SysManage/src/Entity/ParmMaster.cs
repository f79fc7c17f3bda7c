/*
 * Holds XFJ port, baud rate, name and post method settings, all as unparsed strings.
 */
namespace DrasaRia.SysManage.Entity
{
    public class ParmMaster
    {
        public string XFJPort { get; set; }

        public string XFJBaudRate { get; set; }
        public string XFJName { get; set; }
        public string XFJPostMethod { get; set; }
    }
}
