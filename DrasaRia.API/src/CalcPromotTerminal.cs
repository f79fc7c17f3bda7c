/*
 * Carries the input for a promotion calculation at a terminal: a header with store, promoter,
 * card-holder customer, order and payment identifiers, plus a list of CalcPromotTerminalDetail
 * entries, each tied to a sales detail line.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class CalcPromotTerminal//终端推广计算
    {
        public string storeId { get; set; }
        public string promoterCustId { get; set; }
        public string promoterCustCode { get; set; }
        public string superCustId { get; set; }
        public string superCustCardNo { get; set; }
        public string waimaiOrderId { get; set; }
        public string storeSysCode { get; set; }
        public string salesTime { get; set; }
        public string payName { get; set; }
        public List<CalcPromotTerminalDetail> itemdetailList { get; set; }
    }

    public class CalcPromotTerminalDetail
    {
        public string salesDetailId { get; set; }
        public string promotItemId { get; set; }
        public string promotItemCode { get; set; }
        public string promotItemName { get; set; }
        /// <summary>
        /// Price and quantity are nullable decimals, so a missing value stays null rather than
        /// becoming zero.
        /// </summary>
        public decimal? salesPrice { get; set; }
        public string promotCateId { get; set; }
        public decimal? qty { get; set; }
    }
}
