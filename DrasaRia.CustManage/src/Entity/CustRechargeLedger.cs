using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{

    /// <summary>
    /// 会员充值类
    /// </summary>
    [System.Serializable]
    public class CustRechargeLedger
    {

        /// <summary>
        /// (前台用)sign 1为会员充值，0为会员充值账类充值
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// (前台用)cardSign 1是会员充值时选的是卡类
        /// </summary>
        public string cardSign { get; set; }
        /// <summary>
        /// 会员充值账总信息
        /// </summary>
        public CustRechargeLedgerMaster rechargeledger { get; set; }
        /// <summary>
        /// 充值卡积分返现会员账
        /// </summary>
        public decimal remarkCustUseAddPoint { get; set; }

        /// <summary>
        /// 会员账户储值退款 true是 false否
        /// </summary>
        public bool? isCustRefund { get; set; }

        /// <summary>
        /// 票据类型
        /// </summary>
        public string bizType { get; set; }

        /// <summary>
        /// 金额系数
        /// </summary>
        public decimal? posCustRecRate { get; set; }

        /// <summary>
        /// 本金赠送金额
        /// </summary>
        public RcuCzFreeAmtVo rcuCzFreeAmtVo { get; set; }

        /// <summary>
        /// 代充值的顾客信息
        /// </summary>
        public List<OtherRcuCustfeeDto> otherRcuCustfeeDtoList { get; set; }

    }

    /// <summary>
    /// 本金赠送金额
    /// </summary>
    [System.Serializable]
    public class RcuCzFreeAmtVo
    {
        /// <summary>
        /// 充值金额
        /// </summary>
        public decimal czAmt { get; set; }
        /// <summary>
        /// 赠送金额 freeWithDrawAmt
        /// </summary>
        public decimal freeAmt { get; set; }
    }

    /// <summary>
    /// 代充值的顾客信息
    /// </summary>
    [System.Serializable]
    public class OtherRcuCustfeeDto
    {
        /// <summary>
        /// 顾客ID
        /// </summary>
        public string custId { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal payAmt { get; set; }


    }
}
