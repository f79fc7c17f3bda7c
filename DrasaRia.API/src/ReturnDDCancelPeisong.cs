/*
 * Flat request body for cancelling a delivery order: store and system identifiers, the order id,
 * the cancel reason as both id and name, plus the city code.
 */
namespace DrasaRia.API
{
    public class ReturnDDCancelPeisong
    {
        /// <summary>
        /// 取消订单传输文本
        /// </summary>
        public string storeId { set; get; }
        public string systemCode { set; get; }
        public string waimaiType { set; get; }
        public string deliveryType { set; get; }
        public string orderId { set; get; }
        public string cancelReasonId { set; get; }
        public string cancelReasonName { set; get; }
        public string storeSysCode { set; get; }
        public string cityCode { set; get; }
    }
}
