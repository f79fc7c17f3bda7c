/*
 * Exposes payment, query, refund, refund-query, openId, scan-pay and order-posting entry points.
 * Each turns the request's PayWay text into an ePayWay value and passes the request and that value
 * to the matching method.
 */
using DrasaRia.ResultModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using static DrasaRia.Common.Utils;
using DrasaRia.Common;
using DrasaRia.TLog;
using System.Xml.Serialization;
namespace DrasaRia.Pay.CommBLL
{
    public partial class CommPayBLL : IPayAPI
    {
        /// <summary>
        /// 通用支付统一入口
        /// </summary>
        public PayReturnMaster CommPay(PayMaster payMaster)
        {
            // With ignoreCase true, any letter case matches a member name. A null PayWay throws
            // ArgumentNullException, and unmatched text throws ArgumentException, both before Pay
            // runs.
            return this.Pay(payMaster, (ePayWay)Enum.Parse(typeof(ePayWay), payMaster.PayWay, true));
        }

        /// <summary>
        /// 通用查询订单统一入口
        /// </summary>
        public QueryReturnMaster CommQueryPay(QueryPayMaster queryPayMaster)
        {
            return QueryPay(queryPayMaster, (ePayWay)Enum.Parse(typeof(ePayWay), queryPayMaster.PayWay, true));
        }

        /// <summary>
        /// 通用退款统一入口
        /// </summary>
        public ReturnRefundMaster CommRefund(RefundApplyMaster refundApplyMaster)
        {
            // CommRefundQuery below takes this same RefundApplyMaster type.
            return Refund(refundApplyMaster, (ePayWay)Enum.Parse(typeof(ePayWay), refundApplyMaster.PayWay, true));
        }

        /// <summary>
        /// 退款查询统一入口
        /// </summary>
        public ReturnRefundMaster CommRefundQuery(RefundApplyMaster refundApplyMaster)
        {
            return RefundQuery(refundApplyMaster, (ePayWay)Enum.Parse(typeof(ePayWay), refundApplyMaster.PayWay, true));
        }

        /// <summary>
        /// 获取openId统一入口
        /// </summary>
        public OpenIdReturnMaster CommGetOpenId(PayMaster payMaster)
        {
            // OpenId lookup reuses the payment request type, PayMaster.
            return GetOpenId(payMaster, (ePayWay)Enum.Parse(typeof(ePayWay), payMaster.PayWay, true));
        }

        /// <summary>
        /// 通用主扫支付统一入口
        /// </summary>
        public PayReturnMaster CommSCANPay(PayMaster payMaster)
        {
            return SCANPay(payMaster, (ePayWay)Enum.Parse(typeof(ePayWay), payMaster.PayWay, true));
        }

        /// <summary>
        /// 通过微信或支付宝等支付方式下单 统一入口
        /// </summary>
        public QueryReturnMaster CommPostPayOrder(QueryPayMaster queryPayMaster)
        {
            // As in every entry point here, a numeric PayWay string parses even if no member has
            // that value.
            return PostPayOrder(queryPayMaster, (ePayWay)Enum.Parse(typeof(ePayWay), queryPayMaster.PayWay, true));
        }
        
    }
}
