/*
 * Fixed status strings for requests, trades and refunds, set once as static readonly fields.
 * Several names share one value: three equal "success" and two equal "2", so checking against
 * either name of such a pair gives the same result.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Net.Sockets;

namespace DrasaRia.Pay.WYFBLL
{
    public class WYFCode
    {
        public WYFCode() { }

        public static readonly string WYFCodesu = "success";//请求扫码成功
        public static readonly string WYFCodeStaSu = "success";//交易success
        public static readonly string WYFCodeStaIng = "paying";//交易正在进行
        public static readonly string WYFSta1 = "1";//退款中
        public static readonly string WYFSta2 = "2";//退款成功
        public static readonly string WYFReCodesu = "success";//请求成功
        public static readonly string WYFReCodeing = "processing";//请求正在处理
        public static readonly string WYFRSta2 = "2";//退款受理成功
    }
}
