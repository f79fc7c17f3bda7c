/*
 * Client for the newer gateway API under a fixed report/ base URL. It covers staff create and
 * update, cashier sign-in, scan payment, order lookup and refund. Each method builds a compact
 * JSON body from the request object plus terminal identifiers and posts it unsigned through
 * XAPayHelper.httpPost. It then logs the reply and deserializes the whole reply with JsonFile,
 * except for sign-in, which returns the raw text. The four terminal identifiers are read from
 * APICommonData.XXHConfig once, when the type is first used, while userId for pay and refund is
 * read from APICommonData.XXHuserid on each call. Exceptions are logged and return null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace DrasaRia.Pay.XABLL
{
    public class XAPayNewBLLL
    {
        #region 新接口
        /// <summary>
        /// The base URL is a fixed literal here, not chosen from a pay code as in the older client.
        /// </summary>
        public static string PostUrl = "https://test.channel-a.example/report/";
        /// <summary>
        /// remark1 is termSn, remark2 merchNo, remark3 termNo and remark4 storeId; null remarks
        /// become empty strings, so the Trim calls below cannot throw on them. A null XXHConfig
        /// makes type initialization fail, and every later use of the class then throws.
        /// </summary>
        public static string termSn = APICommonData.XXHConfig.remark1 != null ? APICommonData.XXHConfig.remark1 : string.Empty;
        public static string termNo = APICommonData.XXHConfig.remark3 != null ? APICommonData.XXHConfig.remark3 : string.Empty;
        public static string merchNo = APICommonData.XXHConfig.remark2 != null ? APICommonData.XXHConfig.remark2 : string.Empty;
        public static string storeId = APICommonData.XXHConfig.remark4 != null ? APICommonData.XXHConfig.remark4 : string.Empty;

        public static ReturnCreateUserMaster XXAcreateUser(StaffMaster staff)
        {
            try
            {
                // createUser, updateUser, signIn and scanPay are joined to PostUrl without a
                // trailing slash, while the query and refund paths add one.
                string url = string.Format(@"{0}{1}", PostUrl, "UserController/createUser");//请求地址

                #region 构造Json请求body
                JObject ob = new JObject();
                ob.Add("name", staff.StaffName);
                Random ra = new Random();
                // loginNo is a random integer from 0 to 9,999,999 drawn from a freshly created
                // Random, not derived from the staff record.
                ob.Add("loginNo", ra.Next(10000000).ToString());
                ob.Add("number", staff.StaffCode);
                // The password is upper-cased and trimmed and sent identically as password and
                // confirmPassword; a null Password throws, and the method returns null without
                // posting.
                ob.Add("password", staff.Password.ToUpper().Trim());//密码
                ob.Add("confirmPassword", staff.Password.ToUpper().Trim());
                ob.Add("level", "employee");//级别
                ob.Add("termSn", termSn.Trim());

                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null); //构造Json请求参数字符串串

                #endregion
                Log.SaveLogOnlinePay(string.Format("调新陕西信合用户新建接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                byte[] data = Encoding.UTF8.GetBytes(strParam);//发送字符串格式化为UTF8格式

                // No signature is appended here, unlike the older client, and an empty reply from
                // a failed post is still passed on to GetInstanceByStr.
                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                Log.SaveLogOnlinePay(string.Format("调新陕西信合用户新建接口返回参数:{0}", Result));
                JsonFile<ReturnCreateUserMaster> json = new JsonFile<ReturnCreateUserMaster>();
                return json.GetInstanceByStr(Result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调新陕西信合用户新建接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        public static ReturnCreateUserMaster XXAupdateUser(StaffMaster staff)
        {
            try
            {
                string url = string.Format(@"{0}{1}", PostUrl, "UserController/updateUser");//请求地址

                #region 构造Json请求body
                JObject ob = new JObject();
                ob.Add("name", staff.StaffName);
                ob.Add("number", staff.StaffCode);
                Random ra = new Random();
                ob.Add("loginNo", ra.Next(10000000).ToString());
                // number and originalNumber both come from StaffCode, so the user is addressed by
                // its current code and the same code is sent as its new one.
                ob.Add("originalNumber", staff.StaffCode);
                ob.Add("loginPassword", staff.Password.ToUpper().Trim());//密码
                ob.Add("termSn", termSn.Trim());

                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null); //构造Json请求参数字符串串

                #endregion
                Log.SaveLogOnlinePay(string.Format("调新陕西信合用户修改接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                byte[] data = Encoding.UTF8.GetBytes(strParam);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                Log.SaveLogOnlinePay(string.Format("调新陕西信合用户修改接口返回参数:{0}", Result));
                JsonFile<ReturnCreateUserMaster> json = new JsonFile<ReturnCreateUserMaster>();
                return json.GetInstanceByStr(Result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调新陕西信合用户修改接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Returns the sign-in reply unparsed: string.Empty means the post failed or the body was
        /// empty, and null means an exception was thrown before or during the post.
        /// </summary>
        public static string XXALongin(string userno, string pwd)
        {
            try
            {
                string url = string.Format(@"{0}{1}", PostUrl, "pos/cashierHandover/signIn");//请求地址

                #region 构造Json请求body
                JObject ob = new JObject();
                ob.Add("termSn", termSn.Trim());
                ob.Add("termNo", termNo.Trim());
                ob.Add("merchNo", merchNo.Trim());
                ob.Add("storeId", storeId.Trim());
                ob.Add("password", pwd.ToUpper().Trim());
                // operatorNo is the only field here sent without Trim.
                ob.Add("operatorNo", userno);
                // Local machine time in yyyy-MM-dd HH:mm:ss format with a 24-hour clock.
                ob.Add("loginTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null); //构造Json请求参数字符串串

                #endregion
                Log.SaveLogOnlinePay(string.Format("调新陕西信合签到接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                byte[] data = Encoding.UTF8.GetBytes(strParam);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                Log.SaveLogOnlinePay(string.Format("调新陕西信合签到接口返回参数:{0}", Result));
                return Result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调新陕西信合签到接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 新接口支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnPayNewMaster XXAscanPay(PayMaster payMaster)
        {
            try
            {
                string url = string.Format(@"{0}{1}", PostUrl, "ReportPayController/scanPay");//请求地址

                #region 构造Json请求body

                JObject ob = new JObject();
                ob.Add("merchNo", merchNo.Trim());
                ob.Add("storeId", storeId.Trim());
                ob.Add("termSn", termSn.Trim());
                ob.Add("termNo", termNo.Trim());
                // userId is read from APICommonData.XXHuserid at call time; a null value throws on
                // Trim, so the payment is not sent and null is returned.
                ob.Add("userId", APICommonData.XXHuserid.Trim());
                ob.Add("transAccount", payMaster.PayAmt.ToString());//自定义字符串格式
                // machinePayNumber carries the local order number, the same PayOrdNo the older
                // client sends as term_order_id.
                ob.Add("machinePayNumber", payMaster.PayOrdNo.Trim());
                ob.Add("authCode", payMaster.PayAuthNo.Trim());//付款码 商户扫描客户的付款码即可获取 此参数，扫码付款时必填。

                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null); //构造Json请求参数字符串串

                #endregion
                Log.SaveLogOnlinePay(string.Format("调新陕西信合支付接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                byte[] data = Encoding.UTF8.GetBytes(strParam);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                Log.SaveLogOnlinePay(string.Format("调新陕西信合支付接口返回参数:{0}", Result));
                JsonFile<ReturnPayNewMaster> json = new JsonFile<ReturnPayNewMaster>();
                return json.GetInstanceByStr(Result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调新陕西信合支付接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 新接口订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnOrderMaster XXAquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string url = string.Format(@"{0}{1}/", PostUrl, "ReportPayController/findByOrderNumber/");//请求地址

                #region 构造Json请求body
                JObject ob = new JObject();
                // Looks the order up by QueryOrder, not by the PayOrder field used by the older
                // query.
                ob.Add("payOrderNo", querypayMaster.QueryOrder.Trim());//交易流水
                ob.Add("queryFlag", "2");//查询标示 1: 本平台订单	2:微信平台订单	3:支付宝平台订单	4:易接口订单	5:三方扫码支付订单


                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null); //构造Json请求参数字符串串

                #endregion
                Log.SaveLogOnlinePay(string.Format("调新陕西信合订单查证接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                byte[] data = Encoding.UTF8.GetBytes(strParam);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                Log.SaveLogOnlinePay(string.Format("调新陕西信合订单查证接口返回参数:{0}", Result));
                JsonFile<ReturnOrderMaster> json = new JsonFile<ReturnOrderMaster>();
                return json.GetInstanceByStr(Result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调新陕西信合订单查证接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 申请退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnRefundMaster XXArefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format(@"{0}{1}/", PostUrl, "ReportPayController/toRefund");//请求地址

                #region 构造Json请求body

                JObject ob = new JObject();
                // originalOrderNum is ThirdOrderID sent untrimmed, and transAccount is RefundAmt
                // exactly as given.
                ob.Add("originalOrderNum", refundApply.ThirdOrderID);
                ob.Add("storeId", storeId.Trim());
                ob.Add("termSn", termSn.Trim());
                ob.Add("termNo", termNo.Trim());
                ob.Add("userId", APICommonData.XXHuserid.Trim());
                ob.Add("transAccount", refundApply.RefundAmt);//自定义字符串格式
                // machinePayNumber takes RefundOrderID, the number of this refund, rather than the
                // original order's number.
                ob.Add("machinePayNumber", refundApply.RefundOrderID.Trim());
                ob.Add("merchNo", merchNo.Trim());


                string strParam = ob.ToString(Newtonsoft.Json.Formatting.None, null); //构造Json请求参数字符串串

                #endregion
                Log.SaveLogOnlinePay(string.Format("调新陕西信合退货接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                byte[] data = Encoding.UTF8.GetBytes(strParam);//发送字符串格式化为UTF8格式

                string Result = XAPayHelper.httpPost(url, data);//进行Post访问
                Log.SaveLogOnlinePay(string.Format("调新陕西信合退货接口返回参数:{0}", Result));
                JsonFile<ReturnRefundMaster> json = new JsonFile<ReturnRefundMaster>();
                return json.GetInstanceByStr(Result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调新陕西信合退货接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
    }
}
