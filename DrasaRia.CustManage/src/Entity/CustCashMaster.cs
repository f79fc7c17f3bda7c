namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// Deposit payment record taken at a POS terminal, tied to the shift through handoverId.
    /// </summary>
    public class CustCashMaster
    {
        /// <summary>
        /// 押金记录主键
        /// </summary>
        public string id { get; set; }

        public string posId { get; set; }

        /// <summary>
        /// 客户主键
        /// </summary>
        public string custId { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string custCode { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName { get; set; }

        /// <summary>
        /// 押金日期
        /// </summary>
        public string foregiftDate { get; set; }

        /// <summary>
        /// 押金单号（押金编码）
        /// </summary>
        public string foregiftNo { get; set; }

        /// <summary>
        /// 押金类别Id
        /// </summary>
        public string foregiftType { get; set; }
        /// <summary>
        /// 押金类别Name
        /// </summary>
        public string foregiftName { get; set; }

        /// <summary>
        /// 付款方式主键
        /// </summary>
        public string payId { get; set; }

        /// <summary>
        /// 付款方式编码
        /// </summary>
        public string payCode { get; set; }

        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string payName { get; set; }


        /// <summary>
        /// 付款金额
        /// </summary>
        public string payAmt { get; set; }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string payChannel { get; set; }

        public string remark { get; set; }

        /// <summary>
        /// Stored as a string here, unlike the integer delete flags on other entities, so
        /// comparisons must use the text form.
        /// </summary>
        public string isDelete { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string define1 { get; set; }

        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string define2 { get; set; }

        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierId { get; set; }

        /// <summary>
        /// 收银员工号
        /// </summary>
        public string cashierCode { get; set; }

        /// <summary>
        /// 收银员名
        /// </summary>
        public string cashierName { get; set; }

        /// <summary>
        /// 业务员主键
        /// </summary>
        public string salesmanId { get; set; }
        /// <summary>
        /// 业务员名
        /// </summary>
        public string salesmanName { get; set; }

        /// <summary>
        /// 业务员工号
        /// </summary>
        public string salesmanCode { get; set; }


        /// <summary>
        /// Store and shift identifiers have no documentation comment but are carried with each
        /// deposit so it can be tied to a store and a handover.
        /// </summary>
        public string storeId { get; set; }


        public string handoverId { get; set; }


    }
}
