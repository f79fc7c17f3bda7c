/*
 * Holds a purchase order's header fields and its Items list. GoodsTrafficBLL.GoodsTranfficPut
 * serializes an instance with JsonFile and posts it as the order request body.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class GoodsTrafficMaster
    {
        public string createdBy { get; set; }

        public string createdByName { get; set; }

        public string expertSendGoodsDate { get; set; }

        public List<Items> items { get; set; }

        public string purchaseCode { get; set; }

        public string purchaseType { get; set; }

        public string remark { get; set; }

        public string storeId { get; set; }

        public string id { get; set; }

        public string templateName { get; set; }
    }
}
