namespace DrasaRia.Pay.HLBBLL
{
    /// <summary>
    /// Response code and status values compared against HLB responses.
    /// </summary>
    public class HLBCode
    {
        /// 
        /// 0-     0000-交易成功
        /// 
        public static readonly string HLBCode0000 = "0000";

        /// <summary>
        /// 交易状态 交易状态  
        /// DOING = 交易进行中；
        /// SUCCESS = 交易成功；
        /// RECEIVE = 受理成功；
        /// </summary>
        public static readonly string HLBStaDOING = "DOING";
        /// <summary>
        /// SUCCESS is final. DOING and RECEIVE are not yet final.
        /// </summary>
        public static readonly string HLBStaSUCCESS = "SUCCESS";
        public static readonly string HLBStaRECEIVE = "RECEIVE";
    }
}
