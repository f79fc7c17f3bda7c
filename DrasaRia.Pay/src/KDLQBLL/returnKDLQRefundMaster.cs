namespace DrasaRia.Pay.KDLQBLL
{
   /// <summary>
   /// 返回退款实体
   /// </summary>
   public class returnKDLQRefundMaster
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public returnRefundData data { get; set; }
    
    
    }
    /// <summary>
    /// 返回退款数据
    /// </summary>
    public class returnRefundData
    {
        /// <summary>
        /// 退款订单编号
        /// </summary>
        public string refundOrderId { get; set; }
        /// <summary>
        /// 退款状态,RY = 1,退款处理中, RS = 2,退款成功, RF = 3,退款失败,　rs = -1,退款不成功
        /// </summary>
        public string refundStatus { get; set; }
        /// <summary>
        /// 退款失败原因
        /// </summary>
        public string refundReason { get; set; }

        
    }
}
