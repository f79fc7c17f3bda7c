/*
 * One row of a customer deposit ledger listing, with the date and the transaction type kept as
 * preformatted text.
 */
namespace DrasaRia.API
{
    public class ReturnCustDepositledger
    {
        public string id { set; get; }
        public string LineNo { set; get; }
        public string depositTime { set; get; }/* 日期*/
        public string transNo { set; get; }/* 小票号*/
        public string custName { set; get; }/* 客户名称*/
        public string custCode { set; get; }/*客户编码*/
        public string itemName { set; get; }/*商品名称 */
        public string itemCode { set; get; }/*商品编码*/
        public string depositTypeName { set; get; }/*交易类型名称 */

        /// <summary>
        /// The only numeric field, so quantities can be summed or formatted without parsing; the
        /// unit travels separately in unitName.
        /// </summary>
        public decimal depositQty { set; get; }/*交易数量*/
        public string unitName { set; get; }/*交易单位*/
    }
}
