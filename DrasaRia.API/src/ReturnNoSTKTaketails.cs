/*
 * Response for stock-take detail lines without a plan; unlike the sibling envelopes, its
 * errorCode, warnMsgType and success are typed int and bool.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 无盘点计划的盘点明细
    /// </summary>
    public class ReturnNoSTKTaketails
    {
        public string msg { set; get; }
        public string code { set; get; }
        public List<ReturnNoSTKTa> data { set; get; }
        public int errorCode { set; get; }
        public int warnMsgType { set; get; }
        /// <summary>
        /// success is a bool here, so callers test it directly instead of comparing text.
        /// </summary>
        public bool success { set; get; }
    }
    /// <summary>
    /// 无盘点计划的盘明细集合
    /// </summary>
    public class ReturnNoSTKTa
    {
        public string sorNo { set; get; }
        public string stkId { set; get; }
        public string itemId { set; get; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { set; get; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { set; get; }
        public string itemType { set; get; }
        /// <summary>
        /// 总盘点数量
        /// </summary>
        public string sumCountQty { set; get; }
        /// <summary>
        /// Prices are strings while the gain quantity and amount below are decimals, so computing
        /// an amount from price and quantity needs parsing first.
        /// </summary>
        public string retailPrice { set; get; }
        public string purchasePrice { set; get; }
        public decimal stkProftQty { set; get; }/*盘盈数量*/
        public decimal stkProftAmt { set; get; }/*盘盈金额*/
    }

}
