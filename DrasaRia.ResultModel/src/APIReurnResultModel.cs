/*
 * Holds a result with an integer code, records and condition kept as raw strings, and integer
 * total, size and pages values.
 */
using System;

namespace DrasaRia.ResultModel
{
    [Serializable]
    public class APIReurnResultModel
    {
        public int code { get; set; }

        public string records { get; set; }

        public int total { get; set; }

        public int size { get; set; }

        public string condition { get; set; }

       public int pages { get; set; }
    }
}
