/*
 * Holds a response with a string code and a flat list of categories, each carrying pid, id, name
 * and code.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnTradeTrafficCateMaster
    {
        public string msg { get; set; }
        public string code { get; set; }
        public List<TrafficCateData> data { get; set; }

    }
    public class TrafficCateData
    {
        public string pid { get; set; }
        public string id { get; set; }
        public string cateName { get; set; }
        public string cateCode { get; set; }

    }
}
