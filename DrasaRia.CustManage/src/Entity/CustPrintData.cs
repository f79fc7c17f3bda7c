using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    #region 打印客户押金预充值凭证数据(CustPrintData)
    /// <summary>
    /// 打印客户押金预充值凭证数据(CustPrintData)
    /// </summary>
    public class CustPrintData
    {
        #region Model
        /// <summary>
        /// Backing field for id; the property only stores and returns it, so a null or empty value
        /// passes through unchecked.
        /// </summary>
        private string _id;
        /// <summary>
        /// 交易号（主键id）
        /// </summary>
        public string id
        {
            // The setter does no trimming or validation, so whatever the caller assigns is printed
            // as the transaction number.
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// Plain backing field; storeId stays null until assigned, so receipt code reading it must
        /// tolerate null.
        /// </summary>
        private string _storeId;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId
        {
            set { _storeId = value; }
            get { return _storeId; }
        }

        /// <summary>
        /// POS机ID
        /// </summary>
        public string posId { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public string salesmanrId { get; set; }

        /// <summary>
        /// 员工编号
        /// </summary>
        public string salesmanrCode { get; set; }

        /// <summary>
        /// 员工姓名
        /// </summary>
        public string salesmanName { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string rechargeNo { get; set; }

        /// <summary>
        /// PayName is the display name, while payId further down holds the payment method
        /// identifier; both can be set independently.
        /// </summary>
        private string _payName;
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayName
        {
            set { _payName = value; }
            get { return _payName; }
        }

        /// <summary>
        /// Backing field for custName; nothing here checks that it matches the customer behind
        /// custCode.
        /// </summary>
        private string _custname;
        /// <summary>
        /// 会员性名
        /// </summary>
        public string custName
        {
            set { _custname = value; }
            get { return _custname; }
        }

        /// <summary>
        /// custCode is stored as a string, so leading zeros in a customer code are kept as entered.
        /// </summary>
        private string _custcode;
        /// <summary>
        /// 会员编码
        /// </summary>
        public string custCode
        {
            // No normalisation on assignment; two codes differing only in case or spacing stay
            // distinct.
            set { _custcode = value; }
            get { return _custcode; }
        }

        /// <summary>
        /// 充值金额
        /// </summary>
        public decimal rechargeAmt { get; set; }

        /// <summary>
        /// 累计预充值金额
        /// </summary>
        public decimal ttlRecharge { get; set; }

        /// <summary>
        /// 预存余额
        /// </summary>
        public decimal preBalanceAmt { get; set; }

        /// <summary>
        /// 免费赠送金额
        /// </summary>
        public decimal freeAmt { get; set; }

        /// <summary>
        /// 免费赠送积分
        /// </summary>
        public decimal freePoint { get; set; } = 0.00M;

        /// <summary>
        /// 卡初始金额
        /// </summary>
        public decimal cardBalanceAmt { get; set; } = 0.00M;

        /// <summary>
        /// 卡剩余金额
        /// </summary>
        public decimal cardRemainAmt { get; set; } = 0.00M;

        /// <summary>
        /// 店铺名
        /// </summary>
        public string storeName { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string payId { get; set; }

        /// <summary>
        /// 充值时间
        /// </summary>
        public string rechargeDate { get; set; }

        /// <summary>
        /// 店铺名称和编号
        /// </summary>
        public string StoreIdName { get; set; }

        /// <summary>
        /// POSID和名称
        /// </summary>
        public string POSIdName { get; set; }

        /// <summary>
        /// 此次赠送计次服务数量
        /// </summary>
        public int itemtimesCount { get; set; }

        /// <summary>
        /// 客户剩余累计计次服务数量
        /// </summary>
        public int itemtimesAllCount { get; set; }

        /// <summary>
        /// 此次赠送抵用券数量
        /// </summary>
        public int couponCount { get; set; }

        /// <summary>
        /// 客户剩余累计抵用券数量
        /// </summary>
        public int couponAllCount { get; set; }

        /// <summary>
        /// 打印券号
        /// </summary>
        public string printTickerNum { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        ///最低消费
        /// </summary>
        public decimal? minCustValue { get; set; }

        /// <summary>
        ///使用预充值金额
        /// </summary>
        public decimal ttlUseRecharge { get; set; }

        /// <summary>
        /// 附言
        /// </summary>
        public string reactRemark { get; set; }

        /// <summary>
        /// 充值赠送计次服务清单
        /// </summary>
        public List<CustreChargeactItemListMaster> CustreChargeactItemList { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo { get; set; }
        #endregion
    }
    #endregion
}
