/*
 * Gives the shape that a 收钱吧轻POS JSON reply is read into: response, then body, then biz_response,
 * then data, then a list of tenders. Two result_code fields sit at different levels and are
 * separate values. These classes only hold properties and do no parsing or checking.
 */
using System.Collections.Generic;

namespace DrasaRia.Pay.SQBPOSBLL
{
    /// <summary>
    /// 收钱吧轻POS接口返回
    /// </summary>
    public class SQBPOSReturnPayMaster
    {
        public SQBPOSResponseMaster response { get; set; }
    }

    public class SQBPOSResponseMaster
    {
        public SQBPOSBodyMaster body { get; set; }
    }

    public class SQBPOSBodyMaster
    {
        /// <summary>
        /// 通讯结果码
        /// </summary>
        public string result_code { get; set; }
        public SQBPOSBizResponseMaster biz_response { get; set; }
    }

    /// <summary>
    /// 业务结果
    /// </summary>
    public class SQBPOSBizResponseMaster
    {
        /// <summary>
        /// This result_code is the business outcome, separate from the body-level one, with
        /// error_code and error_message beside it.
        /// </summary>
        public string result_code { get; set; }
        public string error_code { get; set; }
        public string error_message { get; set; }
        public SQBPOSOrderDataMaster data { get; set; }
    }

    /// <summary>
    /// 订单信息
    /// </summary>
    public class SQBPOSOrderDataMaster
    {
        public string order_sn { get; set; }
        public string order_status { get; set; }
        public string internal_transaction_sn { get; set; }
        /// <summary>
        /// 支付明细
        /// </summary>
        public List<SQBPOSTenderMaster> tenders { get; set; }
    }

    /// <summary>
    /// 支付明细
    /// </summary>
    public class SQBPOSTenderMaster
    {
        public string pay_status { get; set; }
        /// <summary>
        /// 第三方支付流水号
        /// </summary>
        public string tender_sn { get; set; }
        /// <summary>
        /// Each tender has its own internal_transaction_sn, apart from the one on the order.
        /// </summary>
        public string internal_transaction_sn { get; set; }
        /// <summary>
        /// 支付通道描述
        /// </summary>
        public string sub_tender_desc { get; set; }
    }
}
