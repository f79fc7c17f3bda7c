/*
 * Groups the types for sending one specification group from a store, with its ids in a string
 * array. It also holds the types for reading back a response whose data has two lists: one of
 * group value/label pairs and one of specs with code, id, value and label.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    using System.Collections.Generic;
    using DrasaRia.ResultModel;
    public class SpecsGroupMaster  //收银机规格数据传输
    {
        public string storeId { get; set; }
        public string specsType { get; set; }
        public string specsGroupId { get; set; }
        public string specsGroupName { get; set; }
        public string[] specsIds { get; set; }
    }
    public class apiSpecsMaster
    {
        public string msg { get; set; }
        /// <summary>
        /// code is a string here, not an int as in some other responses.
        /// </summary>
        public string code { get; set; }
        public SpecsData data { get; set; }
    }
    public class SpecsData
    {
        public List<posSpecsgroupMaster> posSpecsgroupList { get; set; }
        public List<specMaster> specList { get; set; }
    }
    public class posSpecsgroupMaster
    {
        public string value { get; set; }
        public string label { get; set; }
    }
    public class specMaster
    {
        public string value { get; set; }
        public string specsCode { get; set; }
        public string label { get; set; }
        public string specsId { get; set; }
    }
}
