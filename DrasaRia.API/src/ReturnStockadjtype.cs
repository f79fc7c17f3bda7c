/*
 * Lookup list of stock adjustment reasons, each a typedata pair of Id and display name, wrapped
 * with code and msg.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 盘点原因查询结果
    /// </summary>
    public class ReturnStockadjtype
    {
        public string code { set; get; }
        public string msg { set; get; }
        public List<typedata> data { set; get; }

    }

    public class typedata
    {
        public string Id { set; get; }
        public string AdjTypeName { set; get; }
    }
}
