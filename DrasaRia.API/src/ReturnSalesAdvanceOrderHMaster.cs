/*
 * Paged result of advance orders, each record a recordAdvanceOrderH, with the usual total, size,
 * pages and current counters.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 当前获取预约单
    /// </summary>
    public class ReturnSalesAdvanceOrderHMaster
    {
        public int total { set; get; }
        public int size { set; get; }
        public int pages { set; get; }
        public int current { set; get; }
        public List<recordAdvanceOrderH> records { set; get; }
    }
}
