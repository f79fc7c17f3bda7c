/*
 * Response for a stock-take status change, listing the affected documents as id and stock-take
 * number pairs, with all status fields kept as strings.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 盘点单据状态改变
    /// </summary>
    public class ReturnStkTakeDto
    {
        public string msg { set; get; }
        public string code { set; get; }
        public List<StkTakeDto> data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
    }

    public class StkTakeDto
    {
        public string id { set; get; }
        public string stkNo { set; get; }
    }
}
