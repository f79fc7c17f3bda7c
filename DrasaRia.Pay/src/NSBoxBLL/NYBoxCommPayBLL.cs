/*
 * Routes payments and queries for a bank payment box to one of two native bindings by pay code.
 * "NSBOX", matched without regard to case, goes to NSBoxPayBLL; any other code, null included,
 * goes to GYNYBoxPayBLL. NYBoxPay allocates output buffers, calls FT_DealEx with a timeout of 120
 * and hands back the DLL's order number, its pay-way character and its return code unchanged.
 * NYBoxQuery returns the FT_QueryEx code directly and discards every output value.
 */
using System;
using System.Text;
using DrasaRia.TLog;
namespace DrasaRia.Pay.NSBoxBLL
{
    public class NYBoxCommPayBLL
    {
        /// <summary>
        /// 农行盒子
        /// </summary>
        /// <param name="PayCode">NSBOX:云南农行，其他:贵州农行</param>
        /// <param name="PayOrderID"></param>
        /// <param name="PayAmt"></param>
        /// <param name="strPayorderID"></param>
        /// <param name="PayWay"></param>
        /// <returns></returns>
        public static int NYBoxPay(string PayCode, string PayOrderID, string PayAmt, out string strPayorderID, out string PayWay)
        {
            try
            {
                // The true argument makes the comparison ignore case, so "nsbox" also matches; the
                // null check sends a null code to the other branch.
                if (PayCode != null && string.Compare(PayCode, "NSBOX", true)==0)
                {
                    #region		省份一
                    // Each capacity is the buffer size the native call can write into.
                    System.Text.StringBuilder sbOrderNum = new System.Text.StringBuilder(30);
                    System.Text.StringBuilder sbBankOrder = new System.Text.StringBuilder(128);
                    System.Text.StringBuilder sbCardNum = new System.Text.StringBuilder(30);
                    System.Text.StringBuilder sbMerchantID = new System.Text.StringBuilder(32);
                    System.Text.StringBuilder sbPayTime = new System.Text.StringBuilder(32);
                    System.Text.StringBuilder sbCouponAmt = new System.Text.StringBuilder(32);
                    System.Text.StringBuilder sbdLastErrMsg = new System.Text.StringBuilder(1024);
                    //传入支付金额、是否由外部产生订单

                    char Payway;

                    // PayOrderID is not passed to the DLL; the order number handed back comes from
                    // sbOrderNum as filled by the native call.
                    int Call = NSBoxPayBLL.FT_DealEx(120, PayAmt, false,
                                                sbOrderNum, sbBankOrder, sbCardNum,
                                                sbMerchantID, sbPayTime, out Payway,
                                                sbCouponAmt,
                                                sbdLastErrMsg);


                    #endregion
                    strPayorderID = sbOrderNum.ToString();
                    // The single character becomes a one-character string, for example '2' becomes
                    // "2".
                    PayWay = Payway.ToString();
                    return Call;
                }
                else
                {
                    #region 贵州农行
                    System.Text.StringBuilder sbOrderNum = new System.Text.StringBuilder(30);
                    System.Text.StringBuilder sbBankOrder = new System.Text.StringBuilder(128);
                    System.Text.StringBuilder sbCardNum = new System.Text.StringBuilder(30);
                    System.Text.StringBuilder sbMerchantID = new System.Text.StringBuilder(32);
                    System.Text.StringBuilder sbPayTime = new System.Text.StringBuilder(32);
                    System.Text.StringBuilder sbPayWay = new System.Text.StringBuilder(32);
                    System.Text.StringBuilder sbdLastErrMsg = new System.Text.StringBuilder(1024);

                    char Payway;

                    // The int result is passed back without being mapped; NSBoxCode.PAY_STATUUS
                    // gives names to -1 through 4.
                    int Call = GYNYBoxPayBLL.FT_DealEx(120, PayAmt, sbOrderNum, sbBankOrder, sbCardNum, sbMerchantID, sbPayTime, sbPayWay, out Payway, sbdLastErrMsg);
                    strPayorderID = sbOrderNum.ToString();
                    PayWay = Payway.ToString();
                    return Call;
                    #endregion
                }
            }
            catch (Exception err)
            {
                // Reached if either native call throws, for example when the DLL cannot be loaded
                // from its path.
                Log.SaveLogOnlinePay(string.Format(@"农行盒子,错误描述:{0}", err.ToString()));
                // Both out parameters must be assigned before returning; the caller's own order ID
                // is echoed back.
                strPayorderID = PayOrderID;
                PayWay = string.Empty;
                // -999 lies outside every value defined in NSBoxCode.PAY_STATUUS, so callers can
                // tell an exception apart from a result code.
                return -999;
            }

        }

        /// <summary>
        /// 农行盒子查询
        /// </summary>
        /// <param name="PayCode"></param>
        /// <param name="PayOrderID"></param>
        /// <param name="thirdOrderID"></param>
        /// <returns></returns>
        public static int NYBoxQuery(string PayCode, string PayOrderID, string thirdOrderID)
        {
            // These locals exist only to satisfy the out parameters; none of them is read
            // afterwards.
            char BankOrder, CardNum, MerchantID, PayTime, PayWay;

            if (PayCode != null && string.Compare(PayCode, "NSBOX", true) == 0)
            {
                // For NSBOX the code follows NSBoxCode.QUERY_STATUS, for example 0 for paid and 2
                // for not paid.
                int iret = NSBoxPayBLL.FT_QueryEx(thirdOrderID, out BankOrder, out CardNum, out MerchantID, out PayTime, out PayWay);
                return iret;
            }
            // Only thirdOrderID is sent; PayOrderID is not used by this method. An exception from
            // the native call is not caught here.
            int iHmh = GYNYBoxPayBLL.FT_QueryEx(thirdOrderID, out BankOrder, out MerchantID, out CardNum, out PayTime);
            return iHmh;
        }
    }
}
