/*
 * Approval response whose data lists per-item outcomes, each an item code with its status string,
 * so one call can report results for several items.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{    
    /// <summary>
    /// 返回参数
    /// </summary>
    public class Returnaprrove
    {
        public string msg { set; get; }
        public string code { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public List<prrove> data { set; get; }
        public string success { set; get; }
    }

    public class prrove
    {
        public string status { set; get; }
        public string itemCode { set; get; }
    }
}
