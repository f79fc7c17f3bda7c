namespace DrasaRia.Pay.TicketBLL
{
    /// <summary>
    /// 嘀券核销列表中的一张券
    /// </summary>
    public class TicketMaster
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int seq { get; set; }
        /// <summary>
        /// 券码
        /// </summary>
        public string ticketCode { get; set; }
        /// <summary>
        /// 券类型名称
        /// </summary>
        public string ticketName { get; set; }
        /// <summary>
        /// 券类型(1折扣 2金额 3兑换 4多人团购)
        /// </summary>
        public string ticketType { get; set; }
        /// <summary>
        /// 券内容
        /// </summary>
        public string ticketContent { get; set; }
        /// <summary>
        /// 折扣(类型1为百分比)或金额
        /// </summary>
        public string discount { get; set; }
        /// <summary>
        /// 可使用次数
        /// </summary>
        public string consume_second { get; set; }
        /// <summary>
        /// 0未核销 1已核销
        /// </summary>
        public string status { get; set; }
        public string statusName { get; set; }
    }
}
