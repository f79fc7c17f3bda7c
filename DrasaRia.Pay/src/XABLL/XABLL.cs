/*
 * Plain data classes with public get/set properties and no behaviour. ResquestMaster carries a
 * request's merchant, terminal, amount and payment fields, and its order_info list holds one
 * order_infos per line item. The Return* classes carry code and message replies, and one of them
 * nests a ReturnLoginData record. Every amount, count and identifier is typed as string, so any
 * numeric parsing, formatting or validation is left to the code that fills or reads these objects.
 */
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.XABLL
{
    /// <summary>
    /// Every field stays null until set; order_info is not created here, so code adding items must
    /// assign a list first.
    /// </summary>
    public class ResquestMaster
    {
        public string merch_no { get; set; }
        public string discountable_amount { get; set; }
        public string goods_num { get; set; }
        public string leaguer_no { get; set; }
        /// <summary>
        /// Amounts such as pay_amount, total_amount and rpay_money are strings, so the type admits
        /// any text and does no range or format checks.
        /// </summary>
        public string pay_amount { get; set; }
        public string pay_type { get; set; }
        public string regioncode { get; set; }
        public string term_no { get; set; }
        public string term_type { get; set; }
        public string total_amount { get; set; }
        public string total_bprice { get; set; }
        public string total_num { get; set; }
        public string user_no { get; set; }
        public string rpay_money { get; set; }
        public string vip_pay { get; set; }
        public string authCode { get; set; }
        public string token { get; set; }
        public string term_order_id { get; set; }
        /// <summary>
        /// Request构成
        /// </summary>
        public List<order_infos> order_info { get; set; }

    }
    /// <summary>
    /// order_info构成
    /// </summary>
    public class order_infos
    {
        public string barcode { get; set; }
        public string buy_price { get; set; }
        public string diff_price { get; set; }
        public string discount_price { get; set; }
        public string product_amount { get; set; }
        public string product_name { get; set; }
        public string product_num { get; set; }
    }

    public class ReturnCreateUserMaster
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string message { get; set; }

    }

    /// <summary>
    /// data is a separate object and stays null unless assigned, so readers of termNo, merchNo and
    /// the other login fields should check it first.
    /// </summary>
    public class ReturnLoginMaster
    {

        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public ReturnLoginData data { get; set; }

    }

    public class ReturnLoginData
    {
        /// <summary>
        /// 参数
        /// </summary>
        public string termSn { get; set; }

        /// <summary>
        /// 终端号
        /// </summary>
        public string termNo { get; set; }

        /// <summary>
        /// 受理商户号
        /// </summary>
        public string merchNo { get; set; }

        /// <summary>
        /// 门店号
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 操作员编号
        /// </summary>
        public string operatorNo { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string userId { get; set; }

    }

    public class ReturnMaster
    {
        public string merch_no { get; set; }
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string token { get; set; }
    }

}
