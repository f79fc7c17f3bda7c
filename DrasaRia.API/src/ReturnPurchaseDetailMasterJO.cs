/*
 * Lists purchase detail lines, each naming an item by id and code with ordered and free
 * quantities.
 */
using System.Collections.Generic;



namespace DrasaRia.API
{
    /// <summary>
    /// 进货单详细返回对象
    /// </summary>
    public class ReturnPurchaseDetailMaster
    {
        public List<PurchaseDetail> lstPurchase { get; set; }
    }

    /// <summary>
    /// Ordered quantity is a string, while free quantity is a nullable decimal.
    /// </summary>
    public class PurchaseDetail
    {
        //商品ID
        public string itemId { get; set; }
        //商品code
        public string itemCode { get; set; }
        // 进货数量 []
        public string rqQty { get; set; }
        //赠送数量 []
        public decimal? rqFreeQty { get; set; }
    }
}
