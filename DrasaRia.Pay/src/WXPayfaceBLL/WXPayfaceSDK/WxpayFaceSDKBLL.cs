/*
 * Wraps a native face-payment service behind static calls that each build a JSON command from a
 * template, pass it to WxpayFaceSDK through interaction, and read return_code and return_msg from
 * the deserialized JSON reply. The public methods follow the numbered steps in their doc comments:
 * initialise, fetch rawdata, get a face credential, report the payment result, then release. The
 * class keeps no state between calls and does not check that order itself. A step counts as
 * successful only when the native call returns 0, a reply object exists and return_code equals
 * SUCCESS ignoring case; failures and exceptions are logged through Log.SaveLogOnlinePay rather
 * than thrown.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using DrasaRia.TLog;
namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceSDK
{
    public class WxpayFaceSDKBLL
    {
        #region 字段
        //调微信刷脸支付SDK指令JSON模版
        public static readonly string InitWxpayfaceTpl = "{{\"cmd\":\"initWxpayface\",\"version\":\"1\",\"now\":{0}{1}}}";  //初始化模版
        public static readonly string GetWxpayfaceRawdataTpl = "{{\"cmd\":\"getWxpayfaceRawdata\",\"version\":\"1\",\"now\":{0}}}"; //获取SDK校验参数模版
        /// <summary>
        /// {7} works like {1} of the init template: the optional out_trade_no and total_fee pair is
        /// appended after authinfo, starting with its own comma. face_code_type is fixed at 1, and
        /// every other value sits inside quotes, so a null argument becomes an empty string value.
        /// </summary>
        public static readonly string GetWxpayfaceCodeTpl = "{{\"cmd\":\"getWxpayfaceCode\",\"version\":\"1\",\"now\":{0},\"appid\":\"{1}\",\"mch_id\":\"{2}\",\"store_id\":\"{3}\",\"face_authtype\":\"{4}\",\"face_code_type\":\"1\",\"screen_index\":\"{5}\",\"authinfo\":\"{6}\"{7}}}";  //获取刷脸凭证模版
        public static readonly string UpdateWxpayfacePayResultTpl = "{{\"cmd\":\"updateWxpayfacePayResult\",\"version\":\"1\",\"now\":{0},\"appid\":\"{1}\",\"mch_id\":\"{2}\",\"store_id\":\"{3}\",\"payresult\":\"{4}\",\"authinfo\":\"{5}\"}}"; //更新刷脸支付结果模版
        public static readonly string ReleaseWxpayfaceTpl = "{{\"cmd\":\"releaseWxpayface\",\"version\":\"1\",\"now\":{0}}}"; //释放SDK资源模版
        #endregion

        #region 交互
        /// <summary>
        /// 与微信刷脸SDK交互
        /// </summary>
        /// <param name="cmd">Json格式指令</param>
        /// <param name="returnObj">微信刷脸SDK返回值(Json->返回对象)</param>
        /// <returns>执行结果</returns>
        private static int interaction(string cmd, out object returnObj)
        {
            // ptr starts at zero, so if the library never fills it, PtrToStringAnsi returns null
            // on the failure path and returnObj stays null.
            IntPtr ptr = new IntPtr(0);     //微信刷脸SDK反馈错误指针
            int nRet = -1;                  //WxpayCallFaceService函数返回值:0:表示成功;-1:表示失败
            string resultString = string.Empty; //结果字符串
            returnObj = null; //返回值

            try
            {
                int resultCode;
                // The reply comes back through ptr. On 0 it is read as an ANSI string, parsed, and
                // then handed back to the library through WxpayReleaseResponse.
                nRet = WxpayFaceSDK.WxpayCallFaceService(cmd, cmd.Length, ref ptr, out resultCode);
                if (nRet == 0)
                {
                    resultString = Marshal.PtrToStringAnsi(ptr);//会将静态区的指针转化为字符串
                    // DeserializeObject without a target type yields a JSON.NET token (a JObject
                    // for a JSON object), which the callers read through dynamic member access.
                    returnObj = JsonConvert.DeserializeObject(resultString);//将该json字符串转化为对象
                    WxpayFaceSDK.WxpayReleaseResponse(out ptr);
                }
                else
                {
                    resultString = Marshal.PtrToStringAnsi(ptr);
                    // A failing call may still carry a JSON error body, so it is parsed when
                    // present; a null string skips the parse.
                    returnObj = resultString != null ? JsonConvert.DeserializeObject(resultString) : null;
                }
            }
            catch (Exception ex)
            {
                // A throw anywhere, including a missing native library or malformed JSON, is
                // logged and swallowed, and nRet keeps whatever it held. A parse failure after a
                // successful call therefore returns 0 with returnObj null, which every caller
                // treats as failure because each also requires returnObj to be non-null.
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK失败,Json指令:{0},错误信息:{1}", cmd, ex.ToString()));
            }
            return nRet;
        }
        #endregion

        #region  公共方法

        /// <summary>
        /// 获取当前Unix时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            // Converting to UTC first makes the result independent of the machine's time zone.
            // Ticks are 100-nanosecond units, so dividing the tick distance from 1970-01-01 by
            // 10,000,000 gives whole seconds and truncates any fraction: 10.7 seconds after the
            // epoch is 107,000,000 ticks and returns 10.
            DateTime timeStamp = DateTime.Now;
            timeStamp = timeStamp.ToUniversalTime();//  当前市区
            // 计算0时区和1970年1月1日0点时间戳
            long timeStampOrigin = (timeStamp.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000000;
            return timeStampOrigin;
        }

        /// <summary>
        /// 初始化微信刷脸支付SDK(执行顺序1)
        /// </summary>
        /// <returns>是否成功</returns>
        public static bool InitWxpayface(string ip, string port, string user, string passwd)
        {
            try
            {
                // Nothing is appended to proxyparams, so {1} of the template becomes empty and the
                // command carries only cmd, version and now.
                var proxyparams = new StringBuilder();

                object returnObj;
                var nRet = interaction(string.Format(InitWxpayfaceTpl, getTimespan(), proxyparams.ToString()), out returnObj);
                // Here, unlike the other steps, a missing return_code falls back to the native
                // return value as text, so the failure log shows, for example, -1 when the service
                // gave no reply.
                string return_code = returnObj != null && ((dynamic)returnObj).return_code != null ? ((dynamic)returnObj).return_code : nRet.ToString();
                string return_msg = returnObj != null && ((dynamic)returnObj).return_msg != null ? ((dynamic)returnObj).return_msg : null;
                // string.Compare with ignoreCase true returns 0 only for a match. A null
                // return_code compares unequal, so it counts as failure.
                if (nRet == 0 && returnObj != null && string.Compare(return_code, "SUCCESS", true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,初始化代理配置成功"));
                    return true;
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,初始化代理配置失败(确定是否已开启WxpayFaceService服务),错误码:{0},错误信息:{1}", return_code, return_msg));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,初始化代理配置失败(确定是否已开启WxpayFaceService服务),错误信息:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 获取SDK校验参数(执行顺序2)
        /// </summary>
        /// <returns>校验参数对象实体</returns>
        public static ReturnRawdataMaster GetWxpayfaceRawdata()
        {
            try
            {
                // The model is returned on both success and failure, and only an exception gives
                // null. Callers must check for null first and then check return_code.
                ReturnRawdataMaster model = new ReturnRawdataMaster();
                object returnObj;
                var nRet = interaction(string.Format(GetWxpayfaceRawdataTpl, getTimespan()), out returnObj);
                string return_code = returnObj != null && ((dynamic)returnObj).return_code != null ? ((dynamic)returnObj).return_code : null;
                string return_msg = returnObj != null && ((dynamic)returnObj).return_msg != null ? ((dynamic)returnObj).return_msg : null;
                if (nRet == 0 && returnObj != null && string.Compare(return_code, "SUCCESS", true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,获取数据rawdata成功,rawdata:{0}", ((dynamic)returnObj).rawdata));
                    // On success only rawdata and return_code are copied from the reply;
                    // return_msg is left unset.
                    model.rawdata = ((dynamic)returnObj).rawdata;
                    model.return_code = ((dynamic)returnObj).return_code;
                    return model;
                }
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,获取数据rawdata失败,错误码:{0},错误信息:{1}", return_code, return_msg));
                model.rawdata = null;
                model.return_code = return_code;
                // A missing or empty message is replaced by a prompt to check that the face
                // service is running, so the caller always has text to show on this path.
                model.return_msg = return_msg != null && !string.IsNullOrEmpty(return_msg) ? return_msg : "请确认刷脸服务是否已开启";
                return model;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,获取数据rawdata失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 获取刷脸凭证(执行顺序3)
        /// </summary>
        /// <param name="out_trade_no">商户订单号，长度32字节</param>
        /// <param name="total_fee">支付金额，单位(分)</param>
        /// <param name="face_authtype">刷脸类型,1表示静态活体检测云端识别，2表示动态活体云端识别</param>
        /// <param name="authinfo">微信生成的授权码，长度 128 字节</param>
        /// <param name="storeId">门店编号（收银机编号或者门店编号）</param>
        /// <param name="appid">微信分配的公众号ID</param>
        /// <param name="mch_id">微信支付分配的商户号</param>
        /// <param name="screen_index">传NULL表示主屏下的WxpayFaceGui；当主屏幕下有多个WxpayFaceGui时，请根据收银机当前所连接的屏幕index，传相应的index；index从0开始编排，index 0表示主，index 1表示副，index 2表示第三个</param>
        /// <returns>刷脸凭证对象实体</returns>
        public static ReturnWxpayfaceauthinfoMaster get_wxpayface_authinfoExtend(
            string out_trade_no,
            string total_fee,
            string face_authtype,
            string authinfo,
            string storeId,
            string appid,
            string mch_id,
            string screen_index)
        {
            try
            {
                ReturnWxpayfaceauthinfoMaster model = new ReturnWxpayfaceauthinfoMaster();

                // Carries the order number and amount, appended after authinfo when they are
                // given; a call without them sends neither.
                var extendparams = new StringBuilder();
                // If either value is non-empty, both keys are written, and the missing one is sent
                // as an empty string: an order number with no fee sends total_fee as "".
                if (!string.IsNullOrEmpty(out_trade_no) || !string.IsNullOrEmpty(total_fee))
                {
                    extendparams.Append(string.Format(",\"out_trade_no\":\"{0}\",\"total_fee\":\"{1}\"", out_trade_no, total_fee));
                }

                // Trim throws on a null appid or mch_id, and the catch below then returns null
                // instead of a model. storeId is used untrimmed.
                string _appid = appid.Trim();
                string _mch_id = mch_id.Trim();
                string _store_id = storeId;
                string requestData = string.Format(GetWxpayfaceCodeTpl, getTimespan(), _appid, _mch_id, _store_id, face_authtype, screen_index, authinfo, extendparams.ToString());
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK{0}", requestData));

                object returnObj;
                var nRet = interaction(requestData, out returnObj);
                string return_code = returnObj != null && ((dynamic)returnObj).return_code != null ? ((dynamic)returnObj).return_code : null;
                string return_msg = returnObj != null && ((dynamic)returnObj).return_msg != null ? ((dynamic)returnObj).return_msg : null;
                if (nRet == 0 && returnObj != null && string.Compare(return_code, "SUCCESS", true) == 0)
                {
                    // return_code is set to upper-case SUCCESS whatever case the reply used.
                    // face_code and openid are copied from the reply.
                    model.return_code = "SUCCESS";
                    model.face_code = ((dynamic)returnObj).face_code;
                    model.openid = ((dynamic)returnObj).openid;
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,获取刷脸凭证成功", (dynamic)returnObj));
                    return model;
                }
                // On failure face_code and openid stay unset, and return_code and return_msg are
                // both null when the service gave no reply.
                model.return_code = return_code;
                model.return_msg = return_msg;
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,获取刷脸凭证失败,错误码:{0},错误信息:{1}", return_code, return_msg));
                return model;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,获取刷脸凭证失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 更新刷脸支付结果(产生支付结果后，务必调用此API)(执行顺序4)
        /// </summary>
        /// <param name="payresult">支付结果</param>
        /// <param name="authinfo">刷脸凭证</param>
        /// <param name="storeId">门店编号（收银机编号或者门店编号）</param>
        /// <param name="appid">微信分配的公众号ID</param>
        /// <param name="mchId">微信支付分配的商户号</param>
        /// <returns></returns>
        public static bool UpdateWxpayfacePayResultExtend(
            string payresult,
            string authinfo,
            string storeId,
            string appid,
            string mchId)
        {
            try
            {
                // As in step 3, appid and mchId are trimmed, and a null one ends in the catch,
                // which returns false. payresult and authinfo go into the template unchanged.
                string _appid = appid.Trim();
                string _mch_id = mchId.Trim();
                string _store_id = storeId;
                object returnObj;
                var nRet = interaction(string.Format(UpdateWxpayfacePayResultTpl, getTimespan(), _appid, _mch_id, _store_id, payresult, authinfo), out returnObj);
                string return_code = returnObj != null && ((dynamic)returnObj).return_code != null ? ((dynamic)returnObj).return_code : null;
                string return_msg = returnObj != null && ((dynamic)returnObj).return_msg != null ? ((dynamic)returnObj).return_msg : null;
                // Only a bool reaches the caller, so the error code and message of a failed update
                // exist only in the log.
                if (nRet == 0 && returnObj != null && string.Compare(return_code, "SUCCESS", true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,更新支付结果成功"));
                    return true;
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,更新支付结果失败,错误码:{0},错误信息:{1}", return_code, return_msg));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,更新支付结果失败,错误信息:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 释放资源（关闭程序前必须调用）(执行顺序5)
        /// </summary>
        /// <returns>是否成功</returns>
        public static bool ReleaseWxpayface()
        {
            try
            {
                object returnObj;
                // Release sends only cmd, version and now, and it follows the same success rule as
                // the other steps.
                var nRet = interaction(string.Format(ReleaseWxpayfaceTpl, getTimespan()), out returnObj);
                string return_code = returnObj != null && ((dynamic)returnObj).return_code != null ? ((dynamic)returnObj).return_code : null;
                string return_msg = returnObj != null && ((dynamic)returnObj).return_msg != null ? ((dynamic)returnObj).return_msg : null;
                if (nRet == 0 && returnObj != null && string.Compare(return_code, "SUCCESS", true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,释放资源成功"));
                    return true;
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,释放资源失败,错误码:{0},错误信息:{1}", return_code, return_msg));
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信刷脸支付SDK,释放资源失败,错误信息:{0}", ex.ToString()));
                return false;
            }
        }

        #endregion
    }
}
