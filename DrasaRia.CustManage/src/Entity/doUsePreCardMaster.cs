using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 预付卡售卡
    /// </summary>
    public class doUsePreCardMaster
    {
        /// <summary>
        /// 门店Id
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
        /// Pos机Id
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 收款方式ID
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 收款方式编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 收款方式名称
        /// </summary>
        public string payName { get; set; }
        /// <summary>
        /// 实付金额
        /// </summary>
        public string payAmt { get; set; }
        /// <summary>
        /// 刷卡单号
        /// </summary>
        public string transPayNo { get; set; }
        /// <summary>
        /// 单据Id
        /// </summary>
        public string transId { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string transNo { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string createByName { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员编码
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierName { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public string salesManId { get; set; }
        /// <summary>
        /// 销售员编码
        /// </summary>
        public string salesManCode { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public string salesManName { get; set; }
        /// <summary>
        /// 交班对象Id
        /// </summary>
        public string handoverId { get; set; }
        /// <summary>
        /// 标识:01:预付卡售卡 02:消费 03:预付卡转储值卡（现金）
        /// </summary>
        public string preCardSign { get; set; }
        /// <summary>
        /// 预付卡售卡或消费的详细记录列表
        /// </summary>
        public List<dopreCardDetail> preCardDetailList { get; set; }
    }
    /// <summary>
    /// One line per card. salesAmt is text. The parent's preCardSign decides whether the line is a
    /// sale, a consumption or a transfer.
    /// </summary>
    public class dopreCardDetail
    {
        /// <summary>
        /// 预付卡或消费ID
        /// </summary>
        public string preCardLedgerId { get; set; }
        /// <summary>
        /// 预付卡ID
        /// </summary>
        public string prepaidId { get; set; }
        /// <summary>
        /// 预付卡编码
        /// </summary>
        public string prepaidNo { get; set; }
        /// <summary>
        /// 预付卡明细或消费明细ID
        /// </summary>
        public string preCardDetailId { get; set; }
        /// <summary>
        /// 预付卡名称
        /// </summary>
        public string cardName { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public string salesAmt { get; set; }
    }
}
