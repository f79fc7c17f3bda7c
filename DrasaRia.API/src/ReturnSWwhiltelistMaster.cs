/*
 * Carries a response with a message, an integer code and a list of entries that each hold only a
 * process name.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnSWwhiltelistMaster
    {
        public string msg { get; set; }
        public int code { get; set; }
        public List<ReturnSWwhiltelist> data { get; set; }

    }
    public class ReturnSWwhiltelist
    {
        public string processname { get; set; }
    }
}
