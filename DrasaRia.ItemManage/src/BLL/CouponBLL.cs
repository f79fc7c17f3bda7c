/*
 * Wraps the coupon endpoints of the remote exchange service. Each public method builds a URL from
 * APICommonData's base address and sends it, with the shared authorization value, through
 * InvokingAPI. It then folds the transport result and the service's JSON envelope into a return
 * object. The four query methods copy IsSuccess, ErrorCode and ErrorMessage from the transport
 * result, then read the body's code and msg, and deserialize its data only when code is 0.
 * GetCouponHPage and NewDoCouponSend return ResultModel wrappers instead; GetCouponHPage passes
 * its paging reply to GetResultComData. Apart from the shared instance, no state lives between
 * calls.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 优惠券相关接口.
    /// </summary>
    public class CouponBLL
    {
        /// <summary>
        /// Shared instance handed out by GetInstance, created on the first request for it.
        /// </summary>
        private static CouponBLL instance;

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterward. The class
        /// has no declared constructor, so its implicit public one still lets other code create
        /// separate instances with new.
        /// </summary>
        public static CouponBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CouponBLL();
            }

            return instance;
        }

        /// <summary>
        /// 向server获取核券-查询优惠券.
        /// </summary>
        /// <param name="strStoreId">门店Id.</param>
        /// <param name="strCouponNo">优惠券编码查询件条码.</param>
        /// <param name="strCustId">会员Id.</param>
        /// <param name="strCustCode">会员卡号.</param>
        /// <param name="strCustName">会员姓名-模糊查询.</param>
        /// <returns>CouponData 对象.</returns>
        public CouponData GetCheckCoupon(string strStoreId, string strCouponNo, string strCustId, string strCustCode, string strCustName)
        {
            CouponData couponData = new CouponData();
            ResultModel<string> result = new ResultModel<string>();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange; // baseUrl为域名
            // This branch only logs that no login token is held. The request below is still sent,
            // and its result replaces the one flagged here.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("/posCouponh/checkCoupon() 核券-查询优惠券 获取token失败.");
                result.IsSuccess = false;
            }

            // The five filters go into the query string in the order storeId, couponNo, custId,
            // custCode, custName. A null argument becomes an empty parameter value.
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/checkCoupon?storeId={1}&couponNo={2}&custId={3}&custCode={4}&custName={5}", baseUrl, strStoreId, strCouponNo, strCustId, strCustCode, strCustName), APICommonData.GetInstance().ReqestAuthorization);

            couponData.Success = result.IsSuccess;
            // The default code 2 stands when no body arrives. A body replaces it with its own
            // code, or with 1 when that code is blank.
            couponData.code = 2;

            if (!string.IsNullOrEmpty(result.ErrorCode))
            {
                // int.Parse throws FormatException if the transport layer reports an error code
                // that is not an integer.
                couponData.errorCode = int.Parse(result.ErrorCode);
            }

            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                // The transport message is kept only until a body is parsed; the body's msg then
                // replaces it.
                couponData.msg = result.ErrorMessage;
            }

            if (!string.IsNullOrEmpty(result.Data))
            {
                // The body must be a JSON object with a code property. If code is missing, the
                // indexer returns null and the ToString call on it throws.
                JObject jsonJArrya = JObject.Parse(result.Data);

                if (jsonJArrya != null)
                {
                    // A blank code counts as 1; any other value must parse as an integer. For
                    // example, {"code":"0","msg":"ok","data":{...}} gives code 0, so the data
                    // object is read below.
                    couponData.code = string.IsNullOrEmpty(jsonJArrya["code"].ToString()) ? 1 : int.Parse(jsonJArrya["code"].ToString());
                    // Appending string.Empty turns a missing msg into an empty string instead of
                    // null.
                    couponData.msg = jsonJArrya["msg"] + string.Empty;
                    if (couponData.code.Equals(0))
                    {
                        JToken el = jsonJArrya["data"];

                        if (el != null)
                        {
                            // The data object is deserialized as a single CouponH. For any
                            // non-zero code, data stays unset.
                            var coupon = new JsonFile<CouponH>().GetInstanceByStr(el.ToString());
                            couponData.data = coupon;
                        }
                    }
                }
            }

            return couponData;
        }

        /// <summary>
        /// 向server 批量获取核券-查询优惠券.
        /// </summary>
        /// <param name="couponPLSendList">couponPLSendList 发送对象.</param>
        /// <returns>返回 CouponDataPL .</returns>
        public CouponDataPL DoPLCheckCoupon(List<CouponPLSend> couponPLSendList)
        {
            // Uses the same envelope handling as GetCheckCoupon. Here the request is a POST whose
            // body is the whole list serialized as JSON, and no token check comes before it.
            CouponDataPL couponData = new CouponDataPL();
            ResultModel<string> result = new ResultModel<string>();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;

            string jsons = new JsonFile<List<CouponPLSend>>().GetJsonString(couponPLSendList);

            result = InvokingAPI.HttpPost(string.Format("{0}/api/posCouponh/checkCouponList", baseUrl), APICommonData.GetInstance().ReqestAuthorization, jsons, false);

            couponData.Success = result.IsSuccess;
            couponData.code = 2;

            if (!string.IsNullOrEmpty(result.ErrorCode))
            {
                couponData.errorCode = int.Parse(result.ErrorCode);
            }

            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                couponData.msg = result.ErrorMessage;
            }

            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject jsonJArrya = JObject.Parse(result.Data);

                if (jsonJArrya != null)
                {
                    // As in GetCheckCoupon, a blank code counts as 1 and only code 0 lets data be
                    // read.
                    couponData.code = string.IsNullOrEmpty(jsonJArrya["code"].ToString()) ? 1 : int.Parse(jsonJArrya["code"].ToString());
                    couponData.msg = jsonJArrya["msg"] + string.Empty;
                    if (couponData.code.Equals(0))
                    {
                        JToken el = jsonJArrya["data"];

                        if (el != null)
                        {
                            // Here data must be a JSON array, which becomes a list of CouponH.
                            List<CouponH> stk = new JsonFile<List<CouponH>>().GetInstanceByStr(el.ToString());
                            couponData.data = stk;
                        }
                    }
                }
            }

            return couponData;
        }

        /// <summary>
        /// 向server获取通用有效优惠券.
        /// </summary>
        /// <param name="strStoreId">门店Id.</param>
        /// <returns>返回ComCouponData 对象.</returns>
        public ComCouponData GetComCoupon(string strStoreId)
        {
            ComCouponData comCouponData = new ComCouponData();
            ResultModel<string> result = new ResultModel<string>();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("/api/posCouponh/qryCommonCouponCodeList 获取通用有效优惠券 获取token失败.");
                result.IsSuccess = false;
            }

            // Only the store id filters this query.
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/qryCommonCouponCodeList?storeId={1}", baseUrl, strStoreId), APICommonData.GetInstance().ReqestAuthorization);            

            comCouponData.Success = result.IsSuccess;
            // Unlike the two check methods, code starts at 1, so a missing body leaves code 1
            // rather than 2.
            comCouponData.code = 1;

            if (!string.IsNullOrEmpty(result.ErrorCode))
            {
                comCouponData.errorCode = int.Parse(result.ErrorCode);
            }

            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                comCouponData.msg = result.ErrorMessage;
            }

            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject jsonJArrya = JObject.Parse(result.Data);

                if (jsonJArrya != null)
                {
                    comCouponData.code = string.IsNullOrEmpty(jsonJArrya["code"].ToString()) ? 1 : int.Parse(jsonJArrya["code"].ToString());
                    comCouponData.msg = jsonJArrya["msg"] + string.Empty;
                    if (comCouponData.code.Equals(0))
                    {
                        JToken el = jsonJArrya["data"];

                        if (el != null)
                        {
                            // The data array is read as a list of ComCoupon.
                            List<ComCoupon> stk = new JsonFile<List<ComCoupon>>().GetInstanceByStr(el.ToString());
                            comCouponData.data = stk;
                        }
                    }
                }
            }

            return comCouponData;
        }

        /// <summary>
        /// 向server获取收银端会员有效优惠券.
        /// </summary>
        /// <param name="strStoreId">门店Id.</param>
        /// <param name="strCouponNo">优惠券编码查询券条码.</param>
        /// <param name="strCustId">会员Id.</param>
        /// <returns>CouponLstData 对象.</returns>
        public CouponLstData GetSyCustCouponPage(string strStoreId, string strCouponNo, string strCustId)
        {
            CouponLstData couponData = new CouponLstData();
            ResultModel<string> result = new ResultModel<string>();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("/api/posCouponh/getSyCustCouponPage 获取收银端会员有效优惠券 获取token失败.");
                result.IsSuccess = false;
            }

            // The URL puts custId first, then storeId and couponNo. This differs from the method's
            // parameter order, so both must be kept in step when editing.
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/getSyCustCouponPage?custId={1}&storeId={2}&couponNo={3}", baseUrl, strCustId, strStoreId, strCouponNo), APICommonData.GetInstance().ReqestAuthorization);

            couponData.Success = result.IsSuccess;
            // The default code is 1 here, as in GetComCoupon.
            couponData.code = 1;

            if (!string.IsNullOrEmpty(result.ErrorCode))
            {
                couponData.errorCode = int.Parse(result.ErrorCode);
            }

            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                couponData.msg = result.ErrorMessage;
            }

            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject jsonJArrya = JObject.Parse(result.Data);

                if (jsonJArrya != null)
                {
                    couponData.code = string.IsNullOrEmpty(jsonJArrya["code"].ToString()) ? 1 : int.Parse(jsonJArrya["code"].ToString());
                    couponData.msg = jsonJArrya["msg"] + string.Empty;
                    if (couponData.code.Equals(0))
                    {
                        JToken el = jsonJArrya["data"];

                        if (el != null)
                        {
                            // The data array is read as a list of PosCoupondetail.
                            List<PosCoupondetail> stk = new JsonFile<List<PosCoupondetail>>().GetInstanceByStr(el.ToString());
                            couponData.data = stk;
                        }
                    }
                }
            }

            return couponData;
        }

        /// <summary>
        /// 优惠券pos获取优惠单据.
        /// </summary>
        /// <param name="storeId">门店Id.</param>
        /// <returns>返回ResultModule .</returns>
        public ResultModel<ResultCouponData> GetCouponHPage(string storeId)
        {
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultCouponData> returnData = new ResultModel<ResultCouponData>();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // Returns at once with IsSuccess false and a message when no base URL is configured,
            // before any request is sent. The other methods here send their request regardless.
            if (string.IsNullOrEmpty(baseUrl))
            {
                returnData.IsSuccess = false;
                returnData.ErrorMessage = "请求url为空.";
                return returnData;
            }

            string retscon = APICommonData.GetInstance().ReqestAuthorization;
            // Asks for page 1 with a limit of 10000 and isExpired=0 in one request, so the full
            // list is expected in a single page.
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posCouponh/page?page={1}&limit={2}&storeId={3}&isExpired={4}", baseUrl, 1, 10000, storeId, 0), retscon);

            returnData.IsSuccess = result.IsSuccess;
            ResultCouponData resCouponData = null;

            // The body is parsed only on transport success with non-null data. Otherwise Data
            // stays null while IsSuccess mirrors the transport result.
            if (result != null && result.IsSuccess && result.Data != null)
            {
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj != null)
                {
                    // The top-level reply object itself is treated as the paging envelope here,
                    // not a data property inside it.
                    resCouponData = GetResultComData(jsonObj);
                }
            }

            returnData.Data = resCouponData;

            return returnData;
        }

        /// <summary>
        /// pos出库.
        /// </summary>
        /// <param name="newCouponSendData">NewCouponSendData 新的发放对象.</param>
        /// <returns>返回  ResultModel<ResultCouponDataBinDing> .</returns>
        public ResultModel<ResultCouponDataBinDing> NewDoCouponSend(NewCouponSendData newCouponSendData)
        {
            ResultModel<ResultCouponDataBinDing> returnData = new ResultModel<ResultCouponDataBinDing>();
            ResultCouponDataBinDing couponData = new ResultCouponDataBinDing();
            // The preset code "2" and the push-failed message stay in Data when the transport call
            // fails, or when it succeeds without a body.
            couponData.code = "2";
            couponData.msg = "推送失败";
            ResultModel<string> result = new ResultModel<string>();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;

            JsonFile<NewCouponSendData> js = new JsonFile<NewCouponSendData>();
            string jsons = string.Empty;

            jsons = js.GetJsonString(newCouponSendData);

            // The request body is the whole NewCouponSendData serialized by JsonFile.
            result = InvokingAPI.HttpPost(string.Format("{0}/api/posCouponh/handleSendCoupons", baseUrl), APICommonData.GetInstance().ReqestAuthorization, jsons, false);

            returnData.IsSuccess = result.IsSuccess;
            if (result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonJArrya = JObject.Parse(result.Data);

                    if (jsonJArrya != null)
                    {
                        couponData.code = jsonJArrya["code"].ToString();
                        couponData.msg = jsonJArrya["msg"] + string.Empty;
                        // The data part is kept as raw JSON text, not deserialized. A reply
                        // without data makes ToString throw on the null token.
                        couponData.data = jsonJArrya["data"].ToString();
                        // Code "1" returns early, with the service's msg as ErrorMessage and Data
                        // left null. Any other code, including "0", falls through, and Data
                        // carries the parsed envelope.
                        if (couponData.code.Equals("1"))
                        {
                            returnData.ErrorMessage = couponData.msg;
                            return returnData;
                        }
                    }
                }
            }
            else
            {
                // On transport failure the transport's message is passed on, and Data still
                // receives the preset failure envelope.
                returnData.ErrorMessage = result.ErrorMessage;
            }

            returnData.Data = couponData;
            return returnData;
        }

        #region Private Methods

        /// <summary>
        /// Turns a paging reply into ResultCouponData. The paging numbers are read only when a
        /// total property exists. When it does, current, pages and size must all be present as
        /// integer text, or int.Parse throws. records holds the trimmed JSON text of the records
        /// value.
        /// </summary>
        private static ResultCouponData GetResultComData(JObject jsonObj)
        {
            ResultCouponData receiveBillData = new ResultCouponData();

            if (jsonObj.Property("total") != null)
            {
                receiveBillData.current = int.Parse(jsonObj["current"].ToString());
                receiveBillData.pages = int.Parse(jsonObj["pages"].ToString());
                receiveBillData.size = int.Parse(jsonObj["size"].ToString());
                receiveBillData.total = int.Parse(jsonObj["total"].ToString());
                receiveBillData.records = (jsonObj["records"] + string.Empty).Trim();
            }

            // Any records text sets code "0". Text of two characters or fewer, such as an empty
            // array "[]", also sets the not-found message. For example, total 0 with records []
            // gives code "0" together with that message.
            if (!string.IsNullOrEmpty(receiveBillData.records))
            {
                receiveBillData.code = "0";
                if (receiveBillData.records.Length <= 2)
                {
                    receiveBillData.msg = "未查询到任何信息";
                }
            }
            else
            {
                // With no records text, code becomes "1", and msg is copied from the reply only
                // when the reply has an errorCode property.
                if (jsonObj.Property("errorCode") != null)
                {
                    receiveBillData.msg = jsonObj["msg"].ToString();
                }

                receiveBillData.code = "1";
            }

            return receiveBillData;
        }
        #endregion
    }
}
