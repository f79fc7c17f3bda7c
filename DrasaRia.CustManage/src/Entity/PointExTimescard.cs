using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
   /// <summary>
   /// A request to exchange points for punch cards. It holds one TimesCard entry per card being
   /// exchanged.
   /// </summary>
   public class PointExTimescard
    {
        /// <summary>
        /// 顾客次卡流水ID
        /// </summary>
        public string custItemTimesLedgerId { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 顾客Id
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 顾客编码
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 顾客名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// POS机器ID
        /// </summary>
        public string posId { get; set; }
        
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// Cashier code, undocumented here. It pairs with cashierId and cashierName.
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierName { get; set; }
        /// <summary>
        /// 兑换渠道（Handler：手工操作兑换, Pos：POS机操作兑换）
        /// </summary>
        public string exChannel { get; set; } 
        /// <summary>
        /// A nested type, referenced from outside as PointExTimescard.TimesCard. exchangeNum is
        /// text and must be parsed.
        /// </summary>
        public  class TimesCard
        {
            /// <summary>
            /// 次卡ID
            /// </summary>
            public string timesId { get; set; }
            /// <summary>
            /// 兑换规则ID
            /// </summary>
            public string exruleId { get; set; }
            /// <summary>
            /// 兑换数量
            /// </summary>
            public string exchangeNum { get; set; }
        }
        /// <summary>
        /// 积分兑换次卡详情
        /// </summary>
        public List<TimesCard> exTimesCardDetails { get; set; }
    }
}
