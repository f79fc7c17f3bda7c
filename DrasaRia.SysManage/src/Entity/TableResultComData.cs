/*
 * Paged result envelope: total, size, pages and current are ints, while records and summary stay
 * unparsed strings.
 */
namespace DrasaRia.SysManage.Entity
{
    public class TableResultComData
    {
        public string code { get; set; }
        public string msg { get; set; }
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public int current { get; set; }
        public string records { get; set; }
        public string summary { get; set; }
    }
}
