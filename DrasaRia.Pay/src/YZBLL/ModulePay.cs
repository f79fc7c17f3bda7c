/*
 * Plain data types for gateway replies. YZPayBLL deserializes each reply into ReturnPayMaster,
 * with code, msg and a biz_content string left unparsed. bizMaster holds out_trade_no, trade_no
 * and trade_status as strings. Neither type has behavior.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.Common;


namespace DrasaRia.Pay.YZBLL
{
    /// <summary>
    /// 被扫返回结果
    /// </summary>
    public class ReturnPayMaster
    {
        public string biz_content
        { get;set; }
        
        public string code
        { get;set; }
        
        public string msg
        { get; set; }
    }

    /// <summary>
    /// 查询订单结果
    /// </summary>
    public class bizMaster
    {
        public string out_trade_no { get; set; }
        
        public string trade_no { get; set; }
        
        public string trade_status { get; set; }
    }
}
