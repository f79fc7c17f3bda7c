namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// These are public fields, not properties. Windows Forms data binding and property-based
    /// serializers do not see them.
    /// </summary>
    public class CustProductsLedger
    {
        public string id;
        public string storeId;
        /// <summary>
        /// 顾客Id
        /// </summary>
        public string custId;
        /// <summary>
        /// 顾客编码
        /// </summary>
        public string custCode;
        /// <summary>
        /// 顾客名称
        /// </summary>
        public string custName;
        /// <summary>
        /// 原开始时间
        /// </summary>
        public string orgStartDate;
        /// <summary>
        /// 原结束时间
        /// </summary>
        public string orgEndDate;
        /// <summary>
        /// 购卡项目Id
        /// </summary>
        public string proId;
        /// <summary>
        /// 项目编码
        /// </summary>
        public string proCode;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string proName;
        /// <summary>
        /// 项目天数
        /// </summary>
        public int proDays;
        /// <summary>
        /// 成交价
        /// </summary>
        public decimal payAmt;
        /// <summary>
        /// 购卡时间
        /// </summary>
        public string transDate;
        /// <summary>
        /// 收款方式
        /// </summary>
        public string payId;
        /// <summary>
        /// No doc comment. It pairs with payId and payName for the same payment method.
        /// </summary>
        public string payCode;
        /// <summary>
        /// 收款方式
        /// </summary>
        public string payName;
        /// <summary>
        /// 刷卡单号
        /// </summary>
        public string transPayNo;
        public string handoverId;
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierId;
        public string cashierCode;
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierName;
        /// <summary>
        /// The purchase channel is held as text, Manual or POS per its comment.
        /// </summary>
        public string posId;
        /// <summary>
        /// 抹次渠道(Manual为手工操作消耗,  POS 为POS机操作消耗
        /// </summary>
        public string purChannel;
        /// <summary>
        /// 单据状态
        /// </summary>
        public string docStatus;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark;
        /// <summary>
        /// Spare text fields with no meaning fixed in this class.
        /// </summary>
        public string define1;
        public string define2;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime;
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy;

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastUpdateTime;
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string lastUpdateBy;
        /// <summary>
        /// 系统同步时间
        /// </summary>
        public string sysUpdateTime;

        /// <summary>
        /// 交易单号
        /// </summary>
        public string transNo;

        /// <summary>
        /// 销售员ID
        /// </summary>
        public string salesmanId;
        /// <summary>
        /// 销售员编码
        /// </summary>
        public string salesmanCode;
        /// <summary>
        /// 销售员姓名
        /// </summary>
        public string salesmanName;

    }
}
