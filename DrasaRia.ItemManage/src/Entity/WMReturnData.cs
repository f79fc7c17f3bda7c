/*
 * Defines three plain result shapes: a message with an order id, a reduced fee with remark and
 * type, and a msg, code and data reply with an integer errorCode. None of them checks or derives
 * values.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class WMReturnData
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Message { set; get; }

        public string orderId { get; set; }
    }

    public class WaimaiDetailReturnData
    {
        public decimal reduceFee { get; set; }

        public string remark { get; set; }

        public string type { get; set; }
    }

    public class WaimaiReturnData
    {
        public string msg { get; set; }

        public string code { get; set; }

        public string data { get; set; }

        /// <summary>
        /// 599结账sql出错，598删除sql出错 599
        /// </summary>
        public int errorCode { get; set; }
    }
}
