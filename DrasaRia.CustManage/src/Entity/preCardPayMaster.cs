using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
   /// <summary>
   /// Generic response envelope. T is the type of each ledger line, for example
   /// posPrecardledgerList. Shared result shape for card spend and transaction lookup. code "1" is
   /// a service refusal and "2" an empty reply.
   /// </summary>
   public class preCardPayMaster<T>
    {
        /// <summary>
        /// 成功
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 成功 ,200
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 错误CODE
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 预付卡详细记录实体集合
        /// </summary>
        public List<T> posPrecardledgerList { get; set; }
    }
}
