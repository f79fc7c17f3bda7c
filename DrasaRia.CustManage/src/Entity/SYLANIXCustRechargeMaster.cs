namespace DrasaRia.CustManage.Entity
{
   /// <summary>
   /// Recharge request wrapper. The ledger travels alongside the member's phone number, card number
   /// and password.
   /// </summary>
   public class SYLANIXCustRechargeMaster
    {
       /// <summary>
       /// 标识
       /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// 会员充值账本实体
        /// </summary>
        public CustRechargeLedgerMaster rechargeledger { get; set; }

        /// <summary>
        /// 会员手机号
        /// </summary>
        public string telPhone { get; set; }
        /// <summary>
        /// 顾客Id
        /// </summary>
        public string codeId { get; set; }
        /// <summary>
        /// 会员电子卡号
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string issueStoreId { get; set; }
        /// <summary>
        /// Store code, kept separate from issueStoreId.
        /// </summary>
        public string storeSysCode { get; set; }
    }
}
