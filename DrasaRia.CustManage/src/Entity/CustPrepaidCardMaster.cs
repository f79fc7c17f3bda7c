/*
 * Shapes a purchase of prepaid cards. buyPreCardMaster holds the store, the customer, the POS, the
 * payment, the cashier, the salesman and the handover, and its preCardDetailList holds one
 * preCardList entry per card. Each entry names the card and its ledger and detail keys along with
 * the amounts.
 */
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    public class buyPreCardMaster
    {
        public string id { get; set; }

        public string storeId { get; set; }

        public string custId { get; set; }

        public string custCode { get; set; }

        public string posId { get; set; }

        public string payId { get; set; }

        public string payCode { get; set; }

        public string payName { get; set; }

        /// <summary>
        /// payAmt is text, so it must be parsed to a number before any total or comparison.
        /// </summary>
        public string payAmt { get; set; }
        public string transPayNo { get; set; }
        public string salesPayId { get; set; }

        public string createdBy { get; set; }

        public string createByName { get; set; }

        public string cashierId { get; set; }

        public string cashierCode { get; set; }

        public string cashierName { get; set; }

        public string salesManId { get; set; }

        public string salesManCode { get; set; }

        public string salesManName { get; set; }


        public string handoverId { get; set; }

        /// <summary>
        /// preCardDetailList has no initializer, so it is null until assigned, and callers must
        /// handle null before iterating.
        /// </summary>
        public List<preCardList> preCardDetailList { get; set; }
    }
    /// <summary>
    /// One card line of a purchase. salesAmt and parAmt are strings like payAmt, and nothing
    /// relates their sum to the header's payAmt.
    /// </summary>
    public class preCardList
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string preCardLedgerId { get; set; }
        /// <summary>
        /// 预付卡主键
        /// </summary>
        public string prepaidId { get; set; }

        /// <summary>
        /// 储值卡档案编号
        /// </summary>
        public string prepaidNo { get; set; }

        /// <summary>
        /// 储值卡激活明细表Id
        /// </summary>
        public string preCardDetailId { get; set; }

        /// <summary>
        /// 储值卡名称
        /// </summary>
        public string cardName { get; set; }

        /// <summary>
        /// 额度金额
        /// </summary>
        public string salesAmt { get; set; }

        /// <summary>
        /// 参照金额
        /// </summary>
        public string parAmt { get; set; }

        public string remark { get; set; }
    }
}
