/*
 * Builds, signs and sends scanned-code payment, payment query, refund, refund query and WeChat
 * payer-identifier requests to the payment gateway, then maps the replies onto the response
 * classes at the end of the file. Each of the five request methods fills a data object from the
 * caller's record and from APICommonData config, serializes it, sorts its keys with
 * HFTXHelper.sort4JsonString and signs that text with HFTXConfig.remark2 as the private key.
 * CommHFTXPay then wraps data, signature and config identifiers in an HFTXPayMaster envelope,
 * which is posted through httpPostExtend while the caller blocks on the result. Any exception
 * inside these methods is logged and returned as null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;

namespace DrasaRia.Pay.HFTXBLL
{
    /// <summary>
    /// url is read once from HFTXConfig.drasariaServiceNo, trimmed, when the class is first used,
    /// falling back to the built-in payment address; the methods append /micropay, /scanpay/query,
    /// /scanpay/refund or /scanpay/refundquery to it, while HFTXWxOpenId posts to its own fixed
    /// address.
    /// </summary>
    public class HFTXPayBLL
    {

        /// <summary>
        /// 请求接口平台
        /// </summary>
        public static string url = !string.IsNullOrEmpty(APICommonData.GetInstance().HFTXConfig.drasariaServiceNo) ? APICommonData.GetInstance().HFTXConfig.drasariaServiceNo.Trim() : "https://api.huifu.com/v3/trade/payment";


        /// <summary>
        /// 请求参数通用方法
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string CommHFTXPay<T>(T data,string Sgin)
        {
            // Works for any request data type; sys_id and product_id come from HFTXConfig.appid
            // and sysServiceProviderId, and Sgin is expected to be the signature over the
            // key-sorted JSON of this same data object.
            HFTXPayMaster<T> hFTx = new HFTXPayMaster<T>();

            hFTx.sys_id = APICommonData.GetInstance().HFTXConfig.appid;
            hFTx.data = data;
            hFTx.product_id = APICommonData.GetInstance().HFTXConfig.sysServiceProviderId;
            hFTx.sign = Sgin;

            // Newtonsoft writes the declared property names; here data is serialized in
            // declaration order, while the signed text used the sorted order.
            return Newtonsoft.Json.JsonConvert.SerializeObject(hFTx);
        }

        /// <summary>
        /// 被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static HFTXRequestPayMaster HFTXmicropay(PayMaster payMaster)
        {
            try
            {
                string wlurl = string.Format("{0}/micropay", url);

                HFTXPayDataMaster paydata = new HFTXPayDataMaster();

                // req_date is the first eight characters of Paytime; a null or shorter Paytime
                // throws and the method returns null. HFTXquery builds its date the same way from
                // PayTime.
                paydata.req_date = payMaster.Paytime.Substring(0, 8);

                // PayOrdNo becomes the sequence id that a later query sends back as
                // org_req_seq_id.
                paydata.req_seq_id = payMaster.PayOrdNo;

                paydata.huifu_id = APICommonData.GetInstance().HFTXConfig.mchId;

                // Two fixed decimals, e.g. 12.5 becomes "12.50" and 3 becomes "3.00".
                paydata.trans_amt = payMaster.PayAmt.ToString("0.00");

                // Store code and device number joined by a hyphen, e.g. S01 and D02 give
                // "S01-D02".
                paydata.goods_desc = payMaster.StoreCode + "-" + payMaster.DeviceNo;

                paydata.auth_code = payMaster.PayAuthNo;

                HFTXrisk_check_data hframti = new HFTXrisk_check_data();

                hframti.ip_addr = payMaster.PayIP;

                paydata.risk_check_data = hframti;

                // The signed text is this sorted JSON; risk_check_data stays nested inside it with
                // its own key order.
                var remark2 = HFTXHelper.sort4JsonString(Newtonsoft.Json.JsonConvert.SerializeObject(paydata));

                string Sgin = HFTXHelper.HFTXSgin(APICommonData.GetInstance().HFTXConfig.remark2, remark2);

                string postDataStr = CommHFTXPay(paydata, Sgin);

                // The request body passes through DESHelper.AesEncrypt before logging, while the
                // reply below is logged as received.
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下被扫支付请求参数:{0},请求url:{1}", DESHelper.AesEncrypt(postDataStr), wlurl));
                // Result blocks the calling thread until HttpPostAsync stops retrying, which takes
                // about twenty seconds when every attempt fails.
                string statusJosn = HFTXHelper.httpPostExtend(wlurl, System.Text.Encoding.UTF8.GetBytes(postDataStr)).Result;

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下被扫支付返回参数:{0}", statusJosn));

                // Only resp_code, resp_desc, trans_stat and party_order_id under data are mapped,
                // and callers read the outcome from them.
                var model = new JsonFile<HFTXRequestPayMaster>().GetInstanceByStr(statusJosn);

                return model;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下被扫支付失败,错误描述:{0}", ex.ToString()));

                // A failed post does not reach this catch; it reaches GetInstanceByStr as null or
                // an empty string.
                return null;
            }
        }
        /// <summary>
        /// 交易查询接口
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static HFTXRequestPayMaster HFTXquery(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                string wlurl = string.Format("{0}/scanpay/query", url);

                HFTXQueryDataMaster querydata = new HFTXQueryDataMaster();

                querydata.huifu_id = APICommonData.GetInstance().HFTXConfig.mchId;
                // Mirrors how HFTXmicropay built req_date and req_seq_id, so PayTime and PayOrder
                // must carry the values the payment was sent with.
                querydata.org_req_date = querypayMaster.PayTime.Substring(0, 8);
                querydata.org_req_seq_id = querypayMaster.PayOrder;

                // Signing follows the same sort-then-sign order as the payment, so the key rules
                // there apply here too.
                string DataJson = HFTXHelper.sort4JsonString(Newtonsoft.Json.JsonConvert.SerializeObject(querydata));


                string Sgin = HFTXHelper.HFTXSgin(APICommonData.GetInstance().HFTXConfig.remark2, DataJson);

                string postDataStr = CommHFTXPay(querydata, Sgin);


                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易查询请求参数:{0}", DESHelper.AesEncrypt(postDataStr)));
                string statusJosn = HFTXHelper.httpPostExtend(wlurl, System.Text.Encoding.UTF8.GetBytes(postDataStr)).Result;

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易查询返回参数:{0}", statusJosn));

                var model = new JsonFile<HFTXRequestPayMaster>().GetInstanceByStr(statusJosn);

                return model;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易查询失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static HFTXRequestPayMaster HFTXRefund(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string wlurl = string.Format("{0}/scanpay/refund", url);

                HFTXRefundDataMaster refunddata = new HFTXRefundDataMaster();

                // The refund gets its own request date, the day of RefundTime (today where none is
                // given), which HFTXRefundQuery sends back; org_req_date below points back to the
                // original payment.
                refunddata.req_date = string.IsNullOrEmpty(refundApply.RefundTime) ? DateTime.Now.ToString("yyyyMMdd") : refundApply.RefundTime.Substring(0, 8);
                // RefundOrderID is the refund's own sequence id, which HFTXRefundQuery sends back
                // as org_req_seq_id.
                refunddata.req_seq_id = refundApply.RefundOrderID;
                refunddata.huifu_id = APICommonData.GetInstance().HFTXConfig.mchId;
                // A RefundAmt of 5 gives "5.00"; a value Convert.ToDecimal cannot read throws and
                // the method returns null.
                refunddata.ord_amt = Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00"); ;
                // Define3 supplies the original payment's time, and its first eight characters
                // name that payment's day; a null or shorter Define3 throws and the method returns
                // null.
                refunddata.org_req_date = refundApply.Define3.Substring(0, 8);
                refunddata.org_party_order_id = refundApply.ThirdOrderID;

                string refundDataJson = HFTXHelper.sort4JsonString(Newtonsoft.Json.JsonConvert.SerializeObject(refunddata));

                string Sgin = HFTXHelper.HFTXSgin(APICommonData.GetInstance().HFTXConfig.remark2, refundDataJson);

                string postDataStr = CommHFTXPay(refunddata, Sgin);

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易退款请求参数:{0}", DESHelper.AesEncrypt(postDataStr)));
                string statusJosn = HFTXHelper.httpPostExtend(wlurl, System.Text.Encoding.UTF8.GetBytes(postDataStr)).Result;

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易退款返回参数:{0}", statusJosn));

                var model = new JsonFile<HFTXRequestPayMaster>().GetInstanceByStr(statusJosn);

                return model;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易退款失败,失败原因:{0}", ex.ToString()));

                return null;
            }
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static HFTXRequestPayMaster HFTXRefundQuery(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string wlurl = string.Format("{0}/scanpay/refundquery", url);

                // Where RefundTime is empty, both this method and HFTXRefund use the current day,
                // so their dates agree only when both run on the same day.
                HFTXRefundQueryMaster refundquery = new HFTXRefundQueryMaster();
                refundquery.huifu_id = APICommonData.GetInstance().HFTXConfig.mchId;
                // The refund's own request date, as HFTXRefund sent it.
                refundquery.org_req_date = string.IsNullOrEmpty(refundApply.RefundTime) ? DateTime.Now.ToString("yyyyMMdd") : refundApply.RefundTime.Substring(0, 8);
                refundquery.org_req_seq_id = refundApply.RefundOrderID;

                string refundDataJson = HFTXHelper.sort4JsonString(Newtonsoft.Json.JsonConvert.SerializeObject(refundquery));

                string Sgin = HFTXHelper.HFTXSgin(APICommonData.GetInstance().HFTXConfig.remark2, refundDataJson);

                string postDataStr = CommHFTXPay(refundquery, Sgin);

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易退款查询请求参数:{0}", DESHelper.AesEncrypt(postDataStr)));
                string statusJosn = HFTXHelper.httpPostExtend(wlurl, System.Text.Encoding.UTF8.GetBytes(postDataStr)).Result;

                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易退款查询返回参数:{0}", statusJosn));

                var model = new JsonFile<HFTXRequestPayMaster>().GetInstanceByStr(statusJosn);

                return model;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下交易退款查询失败,失败原因:{0}", ex.ToString()));

                return null;
            }
        }

        /// <summary>
        /// 获取openid
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static wx_usermark_response HFTXWxOpenId(CommBLL.PayMaster payMaster)
        {
            try
            {
                // A fixed address, independent of the configured url base.
                string wlurl = string.Format("https://api.huifu.com/v2/trade/wxusermark/query");

                // Falls back to an empty string when HFTXConfig.remark6 is unset, so sub_appid is
                // never null in the request.
                string lcSub_appid = !string.IsNullOrEmpty(APICommonData.GetInstance().HFTXConfig.remark6) ? APICommonData.GetInstance().HFTXConfig.remark6 : "";  

				HFTXWxOpenIdMaster paydata = new HFTXWxOpenIdMaster();

				paydata.huifu_id = APICommonData.GetInstance().HFTXConfig.mchId;

				// Dated by the current day rather than by the payment record.
				paydata.req_date = DateTime.Now.ToString("yyyyMMdd");

				// Reuses the payment order number as this request's sequence id.
				paydata.req_seq_id = payMaster.PayOrdNo;

				paydata.auth_code = payMaster.PayAuthNo;

                paydata.pay_scene = "02";

                paydata.sub_appid = lcSub_appid;

				var remark2 = HFTXHelper.sort4JsonString(Newtonsoft.Json.JsonConvert.SerializeObject(paydata));

				string Sgin = HFTXHelper.HFTXSgin(APICommonData.GetInstance().HFTXConfig.remark2, remark2);

				string postDataStr = CommHFTXPay(paydata, Sgin);

				DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下微信付款码获取openid请求参数:{0}", DESHelper.AesEncrypt(postDataStr)));
				string statusJosn = HFTXHelper.httpPostExtend(wlurl, System.Text.Encoding.UTF8.GetBytes(postDataStr)).Result;

				DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下微信付款码获取openid返回参数:{0}", statusJosn));

                // The reply carries the payer data as JSON text in data.wx_usermark_response, so
                // it is parsed a second time below.
                HFTXReturnOpenIdMaster HFTXReturnMaster = new JsonFile<HFTXReturnOpenIdMaster>().GetInstanceByStr(statusJosn);

                // An empty object, not null, comes back when the reply lacks data or the inner
                // text; null comes back only from the catch.
                wx_usermark_response model = new wx_usermark_response();
                if (HFTXReturnMaster != null && HFTXReturnMaster.data != null && !string.IsNullOrEmpty(HFTXReturnMaster.data.wx_usermark_response))
                {
                    model = new JsonFile<wx_usermark_response>().GetInstanceByStr(HFTXReturnMaster.data.wx_usermark_response);
                }

                return model;
			}
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("汇付天下微信付款码获取openid失败,失败描述:{0}", ex.ToString())); 
                return null;
            }
        }
	}
	#region 静态类
	public class HFTXPayCode
	{
		public static readonly string HFTXstatP = "P";

		public static readonly string HFTXstatI = "I";

		public static readonly string HFTXstatS = "S";
	}
	#endregion

	#region 请求参数
	/// <summary>
	/// 汇付被扫支付
	/// </summary>
	public class HFTXPayDataMaster
	{
		/// <summary>
		/// Property names are sent verbatim as JSON keys and form part of the signed text, so
		/// renaming one changes both the request and its signature; declaration order does not
		/// affect the signature because keys are sorted first.
		/// </summary>
		public string req_date { get; set; }

		public string req_seq_id { get; set; }

		public string huifu_id { get; set; }

		public string trans_amt { get; set; }

		public string goods_desc { get; set; }

		public string auth_code { get; set; }

		/// <summary>
		/// Nested object; sort4JsonString orders only the top-level keys, so ip_addr keeps its
		/// place inside it.
		/// </summary>
		public HFTXrisk_check_data risk_check_data { get; set; }
	}
	/// <summary>
	/// 汇付被扫支付
	/// </summary>
	public class HFTXrisk_check_data
	{
		public string ip_addr { get; set; }

	}


	/// <summary>
	/// 被扫交易请求总体
	/// (即service请求参数为data部分)
	/// </summary>
	public class HFTXPayMaster<T>
	{
		/// <summary>
		/// 渠道号
		/// </summary>
		public string sys_id { get; set; }
		/// <summary>
		/// 服务商号
		/// </summary>
		public string product_id { get; set; }
		/// <summary>
		/// sign
		/// </summary>
		public string sign { get; set; }
		/// <summary>
		/// data
		/// </summary>
		public T data { get; set; } 
	}


	/// <summary>
	/// 交易查询Data
	/// </summary>
	public class HFTXQueryDataMaster
	{
		public string huifu_id { get; set; }

		/// <summary>
		/// Date and sequence id of the original payment, built as described in HFTXquery.
		/// </summary>
		public string org_req_date { get; set; }

		public string org_req_seq_id { get; set; }
	}

	/// <summary>
	/// 退款请求参数
	/// </summary>
	public class HFTXRefundDataMaster
	{
		public string req_date { get; set; }

		public string req_seq_id { get; set; }

		public string huifu_id { get; set; }

		/// <summary>
		/// Refund amount as a two-decimal string, produced in HFTXRefund.
		/// </summary>
		public string ord_amt { get; set; }

		public string org_req_date { get; set; }

		public string org_party_order_id { get; set; }
	}

	/// <summary>
	/// 退款查询请求参数
	/// </summary>
	public class HFTXRefundQueryMaster
	{
		public string huifu_id { get; set; }

		/// <summary>
		/// The refund's own request date, which has to match the req_date HFTXRefund sent.
		/// </summary>
		public string org_req_date { get; set; }

		public string org_req_seq_id { get; set; }
	}

	/// <summary>
	/// 获取openid
	/// </summary>
	public class HFTXWxOpenIdMaster
	{
		public string huifu_id { get; set; }

		public string req_date { get; set; }

		public string req_seq_id { get; set; }

        public string sub_appid { get; set; }

        public string pay_scene { get; set; }

		public string auth_code { get; set; }
	}
	#endregion

	#region 返回参数

	/// <summary>
	/// 被扫交易返回总体
	/// </summary>
	public class HFTXRequestPayMaster
	{
		/// <summary>
		/// data返回参数
		/// </summary>
		public HFTXRequestPayData data { get; set; }
	}

	/// <summary>
	/// 被扫交易返回data
	/// </summary>
	public class HFTXRequestPayData
	{
		public string resp_code { get; set; }

		public string resp_desc { get; set; }

		/// <summary>
		/// 交易状态
		/// </summary>
		public string trans_stat { get; set; }
		/// <summary>
		/// 第三方交易单号（支付宝/财付通）
		/// </summary>
		public string party_order_id { get; set; }

	}
	/// <summary>
	/// openid
	/// </summary>
	public class HFTXReturnOpenIdMaster
	{
		public HFTXOpenIdData data { get; set; }
	}

	/// <summary>
	/// openid
	/// </summary>
	public class HFTXOpenIdData
	{        
		public string resp_code { get; set; }
		public string resp_desc { get; set; }
		/// <summary>
		/// Holds JSON text rather than an object; HFTXWxOpenId deserializes it into
		/// wx_usermark_response.
		/// </summary>
		public string wx_usermark_response { get; set; }       
	}

	public class wx_usermark_response
	{
		/// <summary>
		/// Stays null in the empty object HFTXWxOpenId returns when no inner JSON text arrives.
		/// </summary>
		public string open_id { get; set; }
		public string sub_open_id { get; set; }
	}
	#endregion

}
