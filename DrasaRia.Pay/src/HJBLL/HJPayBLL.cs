/*
 * Queries one order with a form post and reads the JSON reply into HJReturnQueryMaster. The
 * request carries the merchant number, the order number and an hmac, and any error is logged and
 * gives null.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.RSABLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.HJBLL
{
    // 汇聚:表单请求,hmac为各参数值依次拼接后加密钥的MD5
    public class HJPayBLL
    {
        public static HJReturnQueryMaster HJquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string merchantNo = APICommonData.HJConfig.mchId.Trim();
                string orderNo = queryPayMaster.PayOrder.Trim();
                // The hmac is the MD5 of the values joined with no separator: merchant "M1", order
                // "O2" and key "K" hash "M1O2K".
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    { "p1_MerchantNo", merchantNo },
                    { "p2_OrderNo", orderNo },
                    { "hmac", Md5Helper.Encrypt(merchantNo + orderNo + APICommonData.HJConfig.signKey.Trim()) }
                };
                // The request is logged through ParamSrc, so its fields appear sorted by key, and
                // the hmac is part of the encrypted text.
                Log.SaveLogOnlinePay(string.Format("汇聚订单查询请求参数:{0}", DESHelper.AesEncrypt(PayHttpHelper.ParamSrc(dic))));
                string respStr = PayHttpHelper.FormPost(APICommonData.HJConfig.payQueryUrl.Trim(), dic);
                Log.SaveLogOnlinePay(string.Format("汇聚订单查询返回参数:{0}", respStr));
                // An empty reply from a failed FormPost still goes to GetInstanceByStr, and any
                // exception it raises is caught below.
                return new JsonFile<HJReturnQueryMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇聚订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }

    public class HJReturnQueryMaster
    {
        public string r2_OrderNo { get; set; }
        public string ra_Status { get; set; }
        public string rb_Code { get; set; }
        public string rc_CodeMsg { get; set; }
    }
}
