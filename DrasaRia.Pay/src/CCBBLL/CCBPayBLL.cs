/*
 * Sends payment, status and refund requests for two bank channels: standard barcode payments and
 * digital RMB (eCNY) payments. Each bank call starts from a fresh common-parameter map (SameParmer
 * or SameParmereCNY) and adds its transaction fields. The map is flattened with
 * CCBPayHelper.getParamSrc and packed by makeCCB with a key from CCBConfig. The packed text is
 * appended as ccbParam to a URL that also carries the common fields in plain text, and RequestPost
 * sends it. Refund and refund query instead post a JSON map to a separate exchange service through
 * CCBPayHelper.httpPost. Replies are parsed with JsonFile, except that CCBeCNYQuery returns the
 * raw text.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// 建设银行支付业务处理类
    /// </summary>
    public class CCBPayBLL
    {
        /// <summary>
        /// Base address for the standard channel; it ends in '?', so callers append the query
        /// string directly, while eCNYUrl already carries a query and callers join it with '&amp;'.
        /// </summary>
        public static string Url = "https://ibsbjstar.ccb.com.cn/CCBIS/B2CMainPlat_00_BEPAY?";

        /// <summary>
        /// 国密二维码支付
        /// </summary>
        public static string eCNYUrl= "https://ch5.dcep.ccb.com/CCBIS/B2CMainPlat_00_PD_BEPAY?CCB_IBSVersion=V6";

        /// <summary>
        /// 建行公共参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer()
        {
            // A new dictionary on each call, so callers can Add transaction fields without
            // affecting later requests; a null config field throws on Trim, which the calling
            // method's try catches.
            return new Dictionary<string, string>
            {
                { "MERCHANTID", APICommonData.CCBConfig.mchId.Trim() },//商户号
                { "POSID", APICommonData.CCBConfig.appid.Trim() }, //柜台号
                { "BRANCHID", APICommonData.CCBConfig.payStoreNo.Trim() } //分行号
            };
        }


        /// <summary>
        /// 国密建行公共参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmereCNY()
        {
            // Same three keys as SameParmer, filled from the separate eCNY settings, so the
            // digital RMB channel can use its own merchant, counter and branch.
            return new Dictionary<string, string>
            {
                { "MERCHANTID", APICommonData.CCBeCNYMERCHANTID.Trim() },//商户号
                { "POSID", APICommonData.CCBeCNYPosID.Trim() }, //柜台号
                { "BRANCHID", APICommonData.CCBeCNYBRANCHID.Trim() } //分行号
            };
        }

        /// <summary>
        /// 建设银行直接调用被扫接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static CCBReturnPayMaster CCBPay(PayMaster payMaster)
        {
            // Created before the try so the catch can set ERRMSG; the method then returns an
            // object rather than null when building, sending or parsing throws.
            CCBReturnPayMaster returnPayMaster = new CCBReturnPayMaster();
            try
            {
                // Starting from the common fields puts MERCHANTID, POSID and BRANCHID both inside
                // the packed ccbParam and again in plain text on the URL.
                Dictionary<string, string> mapTwo = SameParmer();
                mapTwo.Add("TXCODE", "PAY100");//交易码
                mapTwo.Add("MERFLAG", "1");//商户操作标志 参见MERFLAG码表
                // Blank fields are still sent, because getParamSrc keeps empty values, giving e.g.
                // '...TERMNO1=&TERMNO2=&ORDERID=...'.
                mapTwo.Add("TERMNO1", "");//操作员号
                mapTwo.Add("TERMNO2", "");//收银终端号
                mapTwo.Add("ORDERID", payMaster.PayOrdNo.Trim());//用户订单号
                mapTwo.Add("QRCODE", payMaster.PayAuthNo.Trim());//条码信息
                // The amount goes in yuan as PayAmt's own text form, not converted to fen as in
                // CJPayBLL.
                mapTwo.Add("AMOUNT", payMaster.PayAmt.ToString());//金额 直接输入数值（以元为单位）
                mapTwo.Add("PROINFO", "");//商品信息
                mapTwo.Add("REMARK1", "");//备注1
                mapTwo.Add("REMARK2", "");//备注2
                // remark1 is the packing key for the standard channel; the eCNY methods use
                // remark2.
                String publicKey = APICommonData.CCBConfig.remark1.Trim();
                // The source string follows the order in which fields were added, since
                // getParamSrc does not sort keys.
                string xmlInfoPacket = CCBPayHelper.makeCCB(CCBPayHelper.getParamSrc(mapTwo), publicKey);

                // Result shape: Url + 'MERCHANTID=..&POSID=..&BRANCHID=..' + '&ccbParam=' + the
                // text returned by makeCCB.
                string sendUrl = string.Format("{0}{1}&ccbParam={2}", Url, CCBPayHelper.getParamSrc(SameParmer()), xmlInfoPacket);
                // Only an AES-encrypted copy of the outgoing URL is logged; the reply is logged as
                // received.
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付被扫支付请求参数:{0}", DESHelper.AesEncrypt(sendUrl)));
                // RequestPost logs network errors and returns an empty string, so a failed send
                // reaches the parser below instead of the catch here.
                string sRev = CCBPayHelper.RequestPost(sendUrl);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付被扫支付返回参数:{0}", sRev));
                JsonFile<CCBReturnPayMaster> jsonFile = new JsonFile<CCBReturnPayMaster>();
                // If parsing throws, the pre-built object is kept with only ERRMSG set.
                returnPayMaster = jsonFile.GetInstanceByStr(sRev);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付被扫支付失败,错误码:{0}", ex.ToString()));
                returnPayMaster.ERRMSG = string.Format("建设银行龙支付失败,错误描述:{0}", "请检查网络、DNS和支付参数是否存在问题");
            }
            return returnPayMaster;
        }

        /// <summary>
        /// 建设银行查询交易订单信息
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static CCBReturnPayMaster CCBQuery(QueryPayMaster querypayMaster)
        {
            // No result object is created up front, so any exception makes this method return null
            // and callers must test for null.
            try
            {
                Dictionary<string, string> mapTwo = SameParmer();
                mapTwo.Add("TXCODE", "PAY101");//交易码
                mapTwo.Add("MERFLAG", "1");//商户操作标志 参见MERFLAG码表
                mapTwo.Add("TERMNO1", "");//操作员号
                mapTwo.Add("TERMNO2", "");//收银终端号
                mapTwo.Add("ORDERID", querypayMaster.PayOrder.Trim());//用户订单号
                mapTwo.Add("QRYTIME", "1");//二维码失效时长
                mapTwo.Add("QRCODE", querypayMaster.PayAuthNo.Trim());//条码信息
                String publicKey = APICommonData.CCBConfig.remark1.Trim();
                string xmlInfoPacket = CCBPayHelper.makeCCB(CCBPayHelper.getParamSrc(mapTwo), publicKey);
                string sendUrl = string.Format("{0}{1}&ccbParam={2}", Url, CCBPayHelper.getParamSrc(SameParmer()), xmlInfoPacket);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付轮询订单请求参数:{0}", DESHelper.AesEncrypt(sendUrl)));
                string sRev = CCBPayHelper.RequestPost(sendUrl);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付轮询订单返回参数:{0}", sRev));
                JsonFile<CCBReturnPayMaster> jsonFile = new JsonFile<CCBReturnPayMaster>();
                return jsonFile.GetInstanceByStr(sRev);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付轮询订单失败,错误码:{0}", ex.ToString()));
            }
            return null;
        }


        /// <summary>
        /// 建设银行退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnCCBRefundMaster CCBRefund(RefundApplyMaster refundApply)
        {
            try
            {
                // Refunds do not use the bank URL; the request goes as JSON to the
                // HttpURLYunExchange service.
                String apirefund = string.Format("{0}/hpay/pay/ccb/refund", APICommonData.GetInstance().HttpURLYunExchange);
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("payChannel", "CCB");
                map.Add("storeId", refundApply.StoreId);
                map.Add("storeSysCode", refundApply.StoreCode);
                map.Add("orderNo", refundApply.ThirdOrderID);
                map.Add("outTradeNo", refundApply.ThirdOrderID);
                // RefundAmt is passed through as text, unlike CJRefund, which converts it to fen.
                map.Add("refundFee", refundApply.RefundAmt);
                map.Add("refundTransNo", refundApply.Define4.Trim());
                // Local time as 14 digits, year through second; a refund at 09:05:07 ends in
                // '090507'.
                map.Add("refundTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
                // Always flagged as a partial refund, whether or not RefundAmt equals the paid
                // amount.
                map.Add("isPartRefund", "1");
                map.Add("requestIp", refundApply.PayIP);

                //创建请求数据
                string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付退款请求参数:{0}", DESHelper.AesEncrypt(jsonData)));
                byte[] datas = System.Text.Encoding.UTF8.GetBytes(jsonData);
                // httpPost returns an empty string on network failure instead of throwing, and
                // that text goes on to the parser.
                string resultStr = CCBPayHelper.httpPost(apirefund, datas);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付退款返回参数:{0}", resultStr));
                JsonFile<returnCCBRefundMaster> jsonFile = new JsonFile<returnCCBRefundMaster>();
                return jsonFile.GetInstanceByStr(resultStr);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付退款失败,错误码:{0}", ex.ToString()));
            }
            return null;
        }


        /// <summary>
        /// 建设银行退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnCCBRefundMaster CCBRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {

                // The refund query identifies the order only, with no refund number or amount.
                String apirefundQuery= string.Format("{0}/hpay/pay/ccb/payRefundQuery", APICommonData.GetInstance().HttpURLYunExchange);
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("payChannel", "CCB");
                map.Add("storeId", refundApply.StoreId);
                map.Add("storeSysCode", refundApply.StoreCode);
                map.Add("orderNo", refundApply.ThirdOrderID);

                //创建请求数据
                string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付退款查询请求参数:{0}", DESHelper.AesEncrypt(jsonData)));
                byte[] datas = System.Text.Encoding.UTF8.GetBytes(jsonData);
                string resultStr = CCBPayHelper.httpPost(apirefundQuery, datas);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付退款查询返回参数:{0}", resultStr));
                JsonFile<returnCCBRefundMaster> jsonFile = new JsonFile<returnCCBRefundMaster>();
                return jsonFile.GetInstanceByStr(resultStr);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行龙支付退款查询失败,错误码:{0}", ex.ToString()));
            }
            return null;
        }


        /// <summary>
        /// 建设银行国密支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static CCBCNYReturnPayMaster CCBeCNYPay(PayMaster payMaster)
        {
            CCBCNYReturnPayMaster returnPayMaster = new CCBCNYReturnPayMaster();
            try
            {
                // eCNY merchant settings here and remark2 below make this channel configurable
                // apart from CCBPay.
                Dictionary<string, string> mapTwo = SameParmereCNY();
                mapTwo.Add("TXCODE", "PAYPD0");//交易码
                mapTwo.Add("Txn_Fcn_Type", "2");//支付渠道类型：1-标准二维码;2-数字人民币钱包
                mapTwo.Add("QRCODE", payMaster.PayAuthNo.Trim());//条码信息
                // Field names differ from PAY100: the order number goes in OnLn_Py_Txn_Ordr_ID and
                // the yuan amount in Ahn_TxnAmt.
                mapTwo.Add("OnLn_Py_Txn_Ordr_ID", payMaster.PayOrdNo.Trim());//用户订单号
                mapTwo.Add("Ahn_TxnAmt", payMaster.PayAmt.ToString());//金额 直接输入数值（以元为单位）
                mapTwo.Add("REMARK1", "");//备注1
                mapTwo.Add("REMARK2", "");//备注2
                String publicKey = APICommonData.CCBConfig.remark2.Trim();
                string xmlInfoPacket = CCBPayHelper.makeCCB(CCBPayHelper.getParamSrc(mapTwo), publicKey);

                // eCNYUrl already holds a query string, hence the '&' before the common fields,
                // e.g. '...=V6&MERCHANTID=...'.
                string sendUrl = string.Format("{0}&{1}&ccbParam={2}", eCNYUrl, CCBPayHelper.getParamSrc(SameParmereCNY()), xmlInfoPacket);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行数字人民币被扫支付请求参数:{0}", DESHelper.AesEncrypt(sendUrl)));
                string sRev = CCBPayHelper.RequestPost(sendUrl);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行数字人民币被扫支付返回参数:{0}", sRev));
                JsonFile<CCBCNYReturnPayMaster> jsonFile = new JsonFile<CCBCNYReturnPayMaster>();
                // On failure the caller still gets an object, with ERRORMSG (not ERRMSG as in
                // CCBReturnPayMaster) holding the fixed message.
                returnPayMaster = jsonFile.GetInstanceByStr(sRev);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行数字人民币被扫支付失败,错误码:{0}", ex.ToString()));
                returnPayMaster.ERRORMSG = string.Format("建设银行数字人民币支付失败,错误描述:{0}", "请检查网络、DNS和支付参数是否存在问题");
            }
            return returnPayMaster;
        }


        /// <summary>
        /// 建设银行国密支付查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static string CCBeCNYQuery(QueryPayMaster querypayMaster)
        {
            // Returns the raw reply text rather than a parsed object: null when building throws,
            // and an empty string when RequestPost fails.
            try
            {
                Dictionary<string, string> mapTwo = SameParmereCNY();
                mapTwo.Add("TXCODE", "PDPCX0");//交易码
                // Only the order ID identifies the payment, with no barcode or amount; the three
                // blank fields are still sent as empty pairs.
                mapTwo.Add("Ordr_ID", querypayMaster.PayOrder.Trim());//用户订单号
                mapTwo.Add("SYS_TX_STATUS", "");//建行订单状态
                mapTwo.Add("TERMINALID", "");//建行终端号
                mapTwo.Add("VERSION", "");//版本号
                String publicKey = APICommonData.CCBConfig.remark2.Trim();
                string xmlInfoPacket = CCBPayHelper.makeCCB(CCBPayHelper.getParamSrc(mapTwo), publicKey);
                string sendUrl = string.Format("{0}&{1}&ccbParam={2}", eCNYUrl, CCBPayHelper.getParamSrc(SameParmereCNY()), xmlInfoPacket);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行数字人民币轮询订单请求参数:{0}", DESHelper.AesEncrypt(sendUrl)));
                string sRev = CCBPayHelper.RequestPost(sendUrl);
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行数字人民币轮询订单返回参数:{0}", sRev));
                return sRev;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("建设银行数字人民币轮询订单失败,错误码:{0}", ex.ToString()));
            }
            return null;
        }
    }
}
