/*
 * Calls the cloud consumption-terminal service for login, card payment, pre-orders, member lookup,
 * refunds and their status queries, each through one helper HTTP call. Every method builds a JSON
 * body or a query string and logs the request in DESHelper.AesEncrypt form. It then builds a PSRS
 * request id, a colon-joined authorization pair, a timestamp and a sign, and parses the reply with
 * JsonFile. Apart from login and the HttpURLYunExchange member lookup, the calls read the base
 * address and access token from the shared static APICommonData.ABYXFJLogConfig, so that object
 * must be filled before they run. Any exception is logged and turned into a null result, so
 * callers must check for null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// 爱宝云消费机支付业务处理类
    /// </summary>
    public class ABYXFJPayBLL
    {
        /// <summary>
        /// 爱宝云消费机登录
        /// </summary>
        /// <param name="aBYXFJLogin">爱宝云消费机登录参数</param>
        /// <returns>爱宝云消费机登录返回参数</returns>
        public static ReturnABYXFJLogMaster ABYXFJLogin(CommBLL.ABYXFJLoginMaster aBYXFJLogin)
        {
            try
            {
                // Uses ABYXFJConfig.drasariaServiceNo as the base address when both are non-null,
                // else a built-in address. The base must end in '/' because the next line appends
                // a path with no leading slash.
                string srcAddress = (APICommonData.ABYXFJConfig != null && APICommonData.ABYXFJConfig.drasariaServiceNo != null) ? APICommonData.ABYXFJConfig.drasariaServiceNo : "https://cloud-api.example/";
                string api = string.Format("{0}open/hposauth/hposLoginYun", srcAddress);
                // In the login body, posId is 'H' + store code + posId. ABYXFJDoPayOrder builds
                // its posId the same way from Define3 and DeviceNo. jkPosSign is always sent
                // empty.
                string request = new JObject
                {
                    ["currentVersion"] = aBYXFJLogin.version,  //机具系统版本号  
                    ["logWay"] = "4",    //登录方式：0：用户名登录 1：手机号登录 2：员工工号登录 3：管理员账户登录 4：绑定员工直接登录
                    ["posId"] = "H" + aBYXFJLogin.storedCode + aBYXFJLogin.posId,   //POS机号
                    ["posMac"] = aBYXFJLogin.posMac,       //机具mac地址，没有不用传入
                    ["posName"] = aBYXFJLogin.posName,      //机具名称，没有不用传入
                    ["posIp"] = aBYXFJLogin.posIp,        //机具ip        
                    ["posType"] = "H",   //机具类型 A为安卓机,H为酒店一体机 T为手机
                    ["userName"] = aBYXFJLogin.userName,
                    ["password"] = aBYXFJLogin.password,
                    ["posNickName"] = aBYXFJLogin.storedName,
                    ["jkPosSign"]= string.Empty  //jkPosSing 前端动态口令校验标记
                }.ToString(Newtonsoft.Json.Formatting.None, null);
                // The body holds userName and password and is logged only in AesEncrypt form. The
                // response is logged as received.
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机登录请求参数:{0}", DESHelper.AesEncrypt(request)));
                byte[] bParam = Encoding.UTF8.GetBytes(request);
                // The request id has the form H-{storedId}-{local time as
                // yyyyMMddHHmmss}-{getRandom value}-{posId}. Login uses storedId here, while the
                // later calls use StoreCode or the configured storeSysCode.
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H",aBYXFJLogin.storedId, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), aBYXFJLogin.posId);
                // The authorization value is 'account:logInName'.
                string authorization = (aBYXFJLogin.account + ":" + aBYXFJLogin.logInName);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                // Unlike the later calls, login passes an empty access token and a fixed sign
                // literal instead of an MD5 computed from PSRS, timestamp, token and path.
                string response = ABYXFJHelper.httpPost(api, bParam, PSRS, authorization, string.Empty, timestamp, "LOGIN_SIGN_KEY_PLACEHOLDER");
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机登录返回参数:{0}", response));
                JsonFile<ReturnABYXFJLogMaster> jsonFile = new JsonFile<ReturnABYXFJLogMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                // Any failure ends here and the caller gets null instead of an exception. This
                // includes a null argument, which throws while the body is built, as well as
                // network or parse errors.
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机登录失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机支付下单
        /// </summary>
        /// <param name="payMaster">支付参数</param>
        /// <returns>下单返回参数</returns>
        public static ReturnABXFJPayMaster ABYXFJDoPayOrder(CommBLL.PayMaster payMaster)
        {
            try
            {
                // The path is kept on its own because it is both joined to apiDomain, with no
                // separator, and hashed into the request sign below.
                string method = "/open/hposcust/doPayOrder";
                string api = string.Format("{0}{1}",APICommonData.ABYXFJLogConfig.apiDomain, method);
                JObject jobject = new JObject();
                // PayChannel is sent as authCode in every scene. It is sent again as custCode when
                // XFJPayType is not '1'.
                jobject.Add("authCode",payMaster.PayChannel);      //制卡值不传
                jobject.Add("cashierId", payMaster.LoginID);  //收银员ID 爱宝消费机登录后返回员工id
                jobject.Add("posId", "H"+ payMaster.Define3 + payMaster.DeviceNo);          //机具号
                // retailAmt and salesAmt carry the same PayAmt. That value is also hashed into
                // jkSign, so the body and the sign must both use this field.
                jobject.Add("retailAmt", payMaster.PayAmt);                  //订单总额
                jobject.Add("salesAmt",payMaster.PayAmt);  //应收金额部分
                jobject.Add("salesNo", payMaster.PayOrdNo);    //订单单据号
                jobject.Add("scene", payMaster.XFJPayType);           //使用场景 1:在线下单
                jobject.Add("storeId", payMaster.StoreId);  //爱宝商户storeid
                jobject.Add("storeSysCode", payMaster.StoreCode);             //爱宝商户storesyscode
                jobject.Add("chipCode",payMaster.PayAuthNo);    //制卡值
                // Scene '1' sends an empty custCode. Any other XFJPayType, including null, sends
                // PayChannel as the member card number.
                if (payMaster.XFJPayType == "1")
                {
                    jobject.Add("custCode", string.Empty);        //会员卡号
                }
                else
                {
                    jobject.Add("custCode", payMaster.PayChannel);        //会员卡号
                }
                jobject.Add("custPass", string.Empty);        //会员密码 有密码时必传
                jobject.Add("handoverId", string.Empty);      //交班id 有交班功能 从登录返回数据中获取
                jobject.Add("needCheckCustPsw", false); //是否触发会员验密 true触发验密 false不触发
                jobject.Add("payId", string.Empty);           //线上优惠券编号 可不传
                jobject.Add("remark", string.Empty);          //备注 可不传
                jobject.Add("salesmanId", string.Empty);      //营业员编号  可不传 有推销员必传
                // ModNum is the first two characters of StoreCode read as a number, modulo 9. For
                // example, a StoreCode starting '37' gives 37 % 9 = 1, so ModNum is "1". A
                // StoreCode shorter than two characters, or non-numeric there, throws and the
                // method returns null.
                string ModNum = (Convert.ToDecimal(payMaster.StoreCode.Substring(0, 2)) % 9).ToString();
                // jkSign is the MD5 of storeId, salesNo, PayAmt, ModNum and a fixed key,
                // concatenated with no separators. Changing any of those body values without this
                // line puts the body and jkSign out of step.
                string signContent = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}{4}", payMaster.StoreId, payMaster.PayOrdNo,payMaster.PayAmt, ModNum, "ORDER_SIGN_KEY_PLACEHOLDER"));
                jobject.Add("jkSign", signContent); //jkSign=md5（storeId+salesNo +retailAmt +ModNum+ 密钥） ModNum=storeSysCode 前面两位对9取模
                string request = jobject.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机支付订单请求参数:{0}", DESHelper.AesEncrypt(request)));
                byte[] bParam = Encoding.UTF8.GetBytes(request);
                // A fresh request id is built on each call from the current local time and a new
                // getRandom value. This same string feeds the sign and is passed to httpPost.
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", payMaster.StoreCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), payMaster.DeviceNo);
                // The authorization value is 'Define1:Define2'.
                string authorization = (payMaster.Define1 + ":" + payMaster.Define2);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                // The request sign is the MD5 of PSRS + timestamp + accessToken + relative path +
                // a fixed secret, with no separators. The full URL is not part of it. PSRS,
                // timestamp and token must be the same values handed to httpPost.
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                string response = ABYXFJHelper.httpPost(api, bParam, PSRS, authorization,APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机支付订单返回参数:{0}", response));
                JsonFile<ReturnABXFJPayMaster> jsonFile = new JsonFile<ReturnABXFJPayMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机支付订单失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机查询支付状态
        /// </summary>
        /// <param name="querypayMaster">支付参数</param>
        /// <returns>支付状态结果</returns>
        public static ReturnABXFJPayMaster ABYXFJQueryPayStatus(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                // Looks up an order by salesNo, the store identifiers and authCode. It uses the
                // same headers and signing scheme as ABYXFJDoPayOrder.
                string method = "/open/hposcust/queryPayStatus";
                string api = string.Format("{0}{1}", APICommonData.ABYXFJLogConfig.apiDomain, method);
                string request = new JObject
                {
                    {"salesNo",querypayMaster.QueryOrder },
                    {"storeId",querypayMaster.StoreId },
                    {"storeSysCode",querypayMaster.StoreCode },
                    {"authCode",querypayMaster.PayAuthNo }
                }.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机查询订单支付状态请求参数:{0}", DESHelper.AesEncrypt(request)));
                byte[] bParam = Encoding.UTF8.GetBytes(request);
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", querypayMaster.StoreCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), querypayMaster.DeviceNo);
                string authorization = (querypayMaster.Define1 + ":" + querypayMaster.Define2);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                string response = ABYXFJHelper.httpPost(api, bParam, PSRS, authorization, APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机查询订单支付状态返回参数:{0}", response));
                JsonFile<ReturnABXFJPayMaster> jsonFile = new JsonFile<ReturnABXFJPayMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                // Returns null on any exception, so the caller cannot tell a failed request from
                // an empty reply by the result alone.
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机查询订单支付状态,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机查询会员信息
        /// </summary>
        /// <param name="payMaster">支付参数</param>
        /// <returns>会员信息返回参数</returns>
        public static DrasaRia.CustManage.Entity.CustMaster ABYXFJQueryCustInfo(CommBLL.PayMaster payMaster)
        {
            try
            {
                // customer starts as an empty CustMaster, so when the HTTP result or its Data is
                // null the caller gets this empty object, not null.
                DrasaRia.CustManage.Entity.CustMaster customer = new CustManage.Entity.CustMaster();
                // This lookup goes to HttpURLYunExchange instead of apiDomain and passes its
                // identifiers in the query string. Define4 becomes yunStoreId, PayChannel the card
                // code and PayAuthNo the chip code.
                string method = string.Format("/api/posCustfee/qryCustInfoByXfjCode?yunStoreId={0}&xfjStoreId={1}&xfjStoreSysCode={2}&xfjCustCode={3}&xfjChipCode={4}", payMaster.Define4, payMaster.StoreId, payMaster.StoreCode, payMaster.PayChannel, payMaster.PayAuthNo);
                string api = string.Format("{0}{1}", APICommonData.GetInstance().HttpURLYunExchange, method);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询请求参数:{0}", DESHelper.AesEncrypt(api)));
                // Uses the shared InvokingAPI GET with ReqestAuthorization, so no PSRS, timestamp
                // or MD5 sign is built for this call.
                ResultModel<string> Remsg = InvokingAPI.HttpGet(string.Format("{0}", api), APICommonData.GetInstance().ReqestAuthorization);
                if (Remsg != null && Remsg.Data != null)
                {
                    JsonFile<CustManage.Entity.CustMaster> jsonFile = new JsonFile<CustManage.Entity.CustMaster>();
                    // If parsing yields null, customer becomes null, and that null is returned
                    // after the 'not found' log line.
                    customer = jsonFile.GetInstanceByStr(Remsg.Data);
                    if (customer != null)
                    {
                        Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询,会员卡信息:{0}", Remsg.Data));
                    }
                    else
                    {
                        Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询,未查询到会员卡号"));
                    }
                }
                return customer;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询会员失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机查询会员信息
        /// </summary>
        /// <param name="payMaster">支付参数</param>
        /// <returns>会员信息返回参数</returns>
        public static ReturnABYXFJCustMaster ABYXFJQueryCustInfoExtend(CommBLL.PayMaster payMaster)
        {
            try
            {
                // Only this path, without the query string, goes into the sign below. The URL
                // actually requested carries storeId, storeSysCode, custCode and chipCode as query
                // parameters.
                string method = string.Format("/open/hposcust/qryCustInfo");
                string api = string.Format("{0}{1}?storeId={2}&storeSysCode={3}&custCode={4}&chipCode={5}", APICommonData.ABYXFJLogConfig.apiDomain, method, payMaster.StoreId, payMaster.StoreCode, payMaster.PayChannel, payMaster.PayAuthNo);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询请求参数:{0}", DESHelper.AesEncrypt(api)));
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", payMaster.StoreCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), payMaster.DeviceNo);
                string authorization = (payMaster.Define1 + ":" + payMaster.Define2);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                // A GET through ABYXFJHelper.HttpGet with the same PSRS, authorization, token,
                // timestamp and sign as the POST calls, but with no body.
                string response = ABYXFJHelper.HttpGet(string.Format("{0}", api), PSRS, authorization, APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询返回参数:{0}", response));
                JsonFile<ReturnABYXFJCustMaster> jsonFile = new JsonFile<ReturnABYXFJCustMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机会员查询会员失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机订单退款
        /// </summary>
        /// <param name="refundApply">退款参数</param>
        /// <returns>订单退款返回参数</returns>
        public static ReturnABYXFJRefundMaster ABYXFJRefundPayOrder(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                // The refund takes staff id, storeId, storeSysCode and token from ABYXFJLogConfig.
                // Only the device, order numbers, amount and LogIn come from the argument.
                string method = "/custs/xfj/xfjpay/doRefundPayOrder";
                string api = string.Format("{0}{1}", APICommonData.ABYXFJLogConfig.apiDomain, method);
                // refundSalesNo is RefundOrderID + StoreCode + DeviceNo, and
                // ABYXFJRefundQueryPayOrder builds it the same way, so both must change together
                // or the query sends a different number. salesNo is the original ThirdOrderID. A
                // null ABYXFJLogConfig.posStaff throws here and yields null.
                string request = new JObject
                {
                    {"cashierId", APICommonData.ABYXFJLogConfig.posStaff.id },
                    {"posId", "H"+refundApply.StoreCode + refundApply.DeviceNo },
                    {"refundAmt", refundApply.RefundAmt},
                    {"refundSalesNo", refundApply.RefundOrderID + refundApply.StoreCode + refundApply.DeviceNo },
                    {"salesNo",refundApply.ThirdOrderID },
                    {"storeId",APICommonData.ABYXFJLogConfig.storeId },
                    {"storeSysCode",APICommonData.ABYXFJLogConfig.storeSysCode },
                    {"remark",string.Format("原销售单号:{0}", refundApply.ThirdOrderID) }
                }.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机订单退款请求参数:{0}", DESHelper.AesEncrypt(request)));
                byte[] bParam = Encoding.UTF8.GetBytes(request);
                // PSRS uses the configured storeSysCode, while the posId in the body uses
                // refundApply.StoreCode.
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", APICommonData.ABYXFJLogConfig.storeSysCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), refundApply.DeviceNo);
                // The authorization value is APICommonData's userId joined with the refund's LogIn
                // by ':'.
                string authorization = (APICommonData.GetInstance().userId + ":" +refundApply.LogIn);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                string response = ABYXFJHelper.httpPost(api, bParam, PSRS, authorization, APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机订单退款返回参数:{0}", response));
                JsonFile<ReturnABYXFJRefundMaster> jsonFile = new JsonFile<ReturnABYXFJRefundMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机订单退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机查询订单退款
        /// </summary>
        /// <param name="refundApply">退款参数</param>
        /// <returns>查询订单退款返回参数</returns>
        public static ReturnABYXFJRefundMaster ABYXFJRefundQueryPayOrder(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                // Looks up a refund by the composed refundSalesNo and the configured store
                // identifiers. The reply is parsed into the same ReturnABYXFJRefundMaster shape as
                // the refund call.
                string method = "/custs/xfj/xfjorder/qryRefundStatus";
                string api = string.Format("{0}{1}", APICommonData.ABYXFJLogConfig.apiDomain, method);
                string request = new JObject
                {
                    {"refundSalesNo", refundApply.RefundOrderID + refundApply.StoreCode + refundApply.DeviceNo },
                    {"storeId",APICommonData.ABYXFJLogConfig.storeId },
                    {"storeSysCode",APICommonData.ABYXFJLogConfig.storeSysCode },
                }.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机订单退款查询请求参数:{0}", DESHelper.AesEncrypt(request)));
                byte[] bParam = Encoding.UTF8.GetBytes(request);
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", APICommonData.ABYXFJLogConfig.storeSysCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), refundApply.DeviceNo);
                string authorization = (APICommonData.GetInstance().userId + ":" + refundApply.LogIn);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                string response = ABYXFJHelper.httpPost(api, bParam, PSRS, authorization, APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机订单退款查询返回参数:{0}", response));
                JsonFile<ReturnABYXFJRefundMaster> jsonFile = new JsonFile<ReturnABYXFJRefundMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机订单退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机预下单
        /// </summary>
        /// <param name="payMaster">支付参数</param>
        /// <returns>下单返回参数</returns>
        public static ReturnABXFJPayMaster ABYXFJDoPreOrder(CommBLL.PayMaster payMaster)
        {
            try
            {
                string method = "/custs/xfj/xfjpay/doPreOrder";
                string api = string.Format("{0}{1}", APICommonData.ABYXFJLogConfig.apiDomain, method);
                // In the pre-order body, id comes from Define8 and salesType is fixed to 'S'.
                // orderPosId is the bare DeviceNo, without the 'H' + store prefix used elsewhere.
                // payPosId reads ABYXFJConfig.payStoreAuthToken, so a null ABYXFJConfig throws and
                // yields null.
                string request = new JObject
                {
                    {"id",payMaster.Define8 },
                    {"salesNo",payMaster.PayOrdNo },
                    {"salesType","S" },
                    {"orderPosId",payMaster.DeviceNo },
                    {"payPosId",APICommonData.ABYXFJConfig.payStoreAuthToken },
                    {"storeId",payMaster.StoreId },
                    {"retailAmt",payMaster.PayAmt},
                    {"remark",string.Empty }
                }.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机预下单请求参数:{0}", DESHelper.AesEncrypt(request)));
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", payMaster.StoreCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), payMaster.DeviceNo);
                string authorization = (payMaster.Define1 + ":" + payMaster.Define2);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                // httpPostExtend returns a task, and .Result blocks until it finishes. A fault
                // surfaces as an AggregateException, which the catch logs and turns into null.
                string response = ABYXFJHelper.httpPostExtend(api, Encoding.UTF8.GetBytes(request), PSRS, authorization, APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign).Result;
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机预下单返回参数:{0}", response));
                JsonFile<ReturnABXFJPayMaster> jsonFile = new JsonFile<ReturnABXFJPayMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机预下单失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 爱宝云消费机预下单查询支付状态
        /// </summary>
        /// <param name="querypayMaster"> 支付参数</param>
        /// <returns>支付状态结果</returns>
        public static ReturnABXFJPayMaster ABYXFJQueryPreOrderPayStatus(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                // Queries the status of orders placed through ABYXFJDoPreOrder, matched by salesNo
                // and store. Unlike ABYXFJQueryPayStatus, it sends no authCode.
                string method = "/custs/xfj/xfjorder/queryPreOrderPayStatus";
                string api = string.Format("{0}{1}", APICommonData.ABYXFJLogConfig.apiDomain, method);
                string request = new JObject
                {
                    {"salesNo",querypayMaster.QueryOrder },
                    {"storeId",querypayMaster.StoreId },
                    {"storeSysCode",querypayMaster.StoreCode }
                }.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机预下单查询订单支付状态请求参数:{0}", DESHelper.AesEncrypt(request)));
                byte[] bParam = Encoding.UTF8.GetBytes(request);
                string PSRS = string.Format("{0}-{1}-{2}-{3}-{4}", "H", querypayMaster.StoreCode, DateTime.Now.ToString("yyyyMMddHHmmss"), ABYXFJHelper.getRandom(), querypayMaster.DeviceNo);
                string authorization = (querypayMaster.Define1 + ":" + querypayMaster.Define2);
                string timestamp = ABYXFJHelper.getTimespan().ToString();
                string sign = ABYXFJHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}REQUEST_SIGN_SECRET_PLACEHOLDER", PSRS, timestamp, APICommonData.ABYXFJLogConfig.accessToken, method));
                // Blocks on the async helper the same way as ABYXFJDoPreOrder, so faults also
                // arrive wrapped in an AggregateException.
                string response = ABYXFJHelper.httpPostExtend(api, bParam, PSRS, authorization, APICommonData.ABYXFJLogConfig.accessToken, timestamp, sign).Result;
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机预下单查询订单支付状态返回参数:{0}", response));
                JsonFile<ReturnABXFJPayMaster> jsonFile = new JsonFile<ReturnABXFJPayMaster>();
                return jsonFile.GetInstanceByStr(response);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("爱宝云消费机预下单查询订单支付状态,错误描述:{0}", ex.ToString()));
                return null;
            }

        }
    }
}
