namespace DrasaRia.TBLog
{
    /// <summary>
    /// 业务请求订单: one row of POS_BusinessOrder in the log database, kept while a paid business
    /// (sale, recharge, gift package, change, offline pay or refund) is not yet finished.
    /// </summary>
    public class BusinessOrder
    {
        public string Id { get; set; }
        public string OrderId { get; set; }
        public string OrderNo { get; set; }
        public string OnlinePay { get; set; }
        public string PayChannel { get; set; }
        public string PayReturnNo { get; set; }
        public string PayCode { get; set; }
        public string PayName { get; set; }
        public decimal OrderAmt { get; set; }
        public string BusinessType { get; set; }
        public string BusinessContent { get; set; }
        public string PayInfo { get; set; }

        /// <summary>
        /// 支付状态: 0 未支付, 1 已支付
        /// </summary>
        public int BusinessStatus { get; set; }

        /// <summary>
        /// 业务状态: 0 未完成, 1 已完成
        /// </summary>
        public int OrderStatus { get; set; }
        public string CreatedBy { get; set; }

        /// <summary>
        /// 创建时间; an offline payment later writes its pay time here
        /// </summary>
        public string CreatedTime { get; set; }

        /// <summary>
        /// 快捷键名称 (F1..F10), set by the list that shows the order
        /// </summary>
        public string ShortcutName { get; set; }

        public bool IsOnlinePay
        {
            get { return !string.IsNullOrEmpty(OnlinePay) && OnlinePay != "0"; }
        }

        public string BStatusName
        {
            get { return BusinessStatus == 1 ? "已支付" : "未支付"; }
        }

        public string OStatusName
        {
            get { return OrderStatus == 1 ? "已完成" : "未完成"; }
        }

        public string LinkTip
        {
            get { return "删除"; }
        }

        /// <summary>
        /// 操作: what the operate cell does for this state (query the payment, finish the business, delete)
        /// </summary>
        public string Operate
        {
            get
            {
                if (BusinessStatus == 0)
                {
                    return "查询";
                }
                return OrderStatus == 0 ? "补单" : "删除";
            }
        }
    }
}
