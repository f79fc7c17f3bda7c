using System;

namespace DrasaRia.CustManage.Entity
{
    #region 客户押金预充值台账表(custgiftpackageledgermaster)
    /// <summary>
    /// 客户押金预充值台账表
    /// </summary>   
    [Serializable]
    public class CustgiftpackageledgerMaster {

        #region Model
        /// <summary>
        /// 编号（主键id）
        /// </summary>       
        public string id { get; set; }
        /// <summary>
        /// POS机ID
        /// </summary>       
        public string posId { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>       
        public string storeId { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>       
        public string custId { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>       
        public string custCode { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>       
        public string custName { get; set; }
        /// <summary>
        /// 交易日期
        /// </summary>       
        public string transDate { get; set; }
        /// <summary>
        /// 流水号(所有相关联的RSA单都一致)
        /// </summary>       
        public string transNo { get; set; }
        /// <summary>
        /// 交易类型(GIFTPACKAGERECHARGE=押金预充值/PURCHARGEIN=预充值/PURCHARGEINUSE=预充值使用)
        /// </summary>       
        public string transType { get; set; }
        /// <summary>
        /// 赠送服务ID
        /// </summary>       
        public string packageId { get; set; }
        /// <summary>
        /// 赠送服务名称
        /// </summary>       
        public string packageName { get; set; }
        /// <summary>
        /// 交易前余额
        /// </summary>       
        public decimal preBalanceAmt { get; set; }
        /// <summary>
        /// 支付方式(99=使用预充值/21=预充值赠送)
        /// </summary>       
        public string payId { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>       
        public string payName { get; set; }
        /// <summary>
        /// 支付方式编号
        /// </summary>       
        public string payCode { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>       
        public decimal? payAmt { get; set; }
        /// <summary>
        /// 充值计算值
        /// </summary>       
        public decimal rechageValue { get; set; }
        /// <summary>
        /// 赠送金额
        /// </summary>       
        public decimal freeAmt { get; set; }
        /// <summary>
        /// 支付流水号
        /// </summary>       
        public string payNo { get; set; }
        /// <summary>
        /// 支付渠道(ALIPAY=支付宝/WEIXIN=微信/BANK=银行卡)
        /// </summary>       
        public string payChannel { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>       
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>       
        public string createdBy { get; set; }
        /// <summary>
        /// 备注
        /// </summary>       
        public string remark { get; set; }
        /// <summary>
        /// 业务类型(RGP=预充值赠送)
        /// </summary>       
        public string bizType { get; set; } = "RGP";
        /// <summary>
        /// 扩展1
        /// </summary>       
        public string define1 { get; set; }
        /// <summary>
        /// 扩展2
        /// </summary>       
        public string define2 { get; set; }
        /// <summary>
        /// 员工ID
        /// </summary>       
        public string salesmanId { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>       
        public string salesmanCode { get; set; }
        /// <summary>
        /// 员工姓名
        /// </summary>       
        public string salesmanName { get; set; }
        /// <summary>
        /// 累计预充值金额
        /// </summary>       
        public decimal ttlRecharge { get; set; }
        /// <summary>
        /// 交班汇总ID
        /// </summary>       
        public string handoverId { get; set; }
        /// <summary>
        /// 收银员ID
        /// </summary>       
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员编号
        /// </summary>       
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名
        /// </summary>       
        public string cashierName { get; set; }
        /// <summary>
        /// 打印次数
        /// </summary>       
        public int printNum { get; set; } = 1;
        /// <summary>
        /// 行号
        /// </summary>       
        public int? LineNo { get; set; }

        /// <summary>
        /// 客户表
        /// </summary>       
        public CustMaster Customer { get; set; }
        #endregion
    }
    #endregion
}
