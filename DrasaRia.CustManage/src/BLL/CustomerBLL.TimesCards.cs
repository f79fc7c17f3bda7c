/*
 * Sends the POS client's customer requests to the cloud exchange service and turns the JSON
 * replies into ResultModel objects. The requests cover times-card purchase and consumption,
 * shopping cards, IC cards, coupons, consumption cashback and balance or profile queries. Each
 * method reads the base URL and authorization from the APICommonData singleton, serializes its
 * input with JsonFile, and calls InvokingAPI.HttpPost or HttpGet. Write methods copy code, msg and
 * data into a CustReturnData. Query methods pass the parsed body to GetResultComData or
 * GetResultComDataOne, which set code "0" or "1". IsSuccess only mirrors the HTTP call (or is
 * false when the base URL is empty), so callers must read the returned code for the business
 * outcome.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.BLL
{
    /// <summary>
    /// 购买物品 次卡
    /// </summary>
    public partial class CustomerBLL
    {
        /// <summary>
        /// 购买次卡
        /// </summary>
        /// <param name="custMaster"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCustomerBuyItemTimes(List<ItemTimesMaster> custMaster)
        {
            // Builds one request from the whole list and sends it in a single POST, so the reply
            // describes the batch as a whole and is not split per item.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            // Each input element becomes one TransTimesData, in the same order. An empty input
            // list still produces a request.
            List<TransTimesData> lstTrans = new List<TransTimesData>();
            foreach (var AA in custMaster)
            {
                TransTimesData data = new TransTimesData();

                data.custId = AA.custId;
                data.posId = AA.posId;
                data.salesManId = AA.salesManId;
                data.payId = AA.payId;
                data.payCode = AA.payCode;
                data.payName = AA.payName;
                data.payAmt = AA.payAmt;
                data.payChangeAmt = AA.payChangeAmt;
                data.transPayNo = AA.transPayNo;

                data.custItemTimesLedgerId = AA.custItemTimesLedgerId;
                data.itemTimesId = AA.itemTimesId;
                data.remark = AA.remark;
                data.cashierId = AA.cashierId;
                data.cashierCode = AA.cashierCode;
                data.cashierName = AA.cashierName;
                // The input's purchNmber is sent as quantity. It is a separate field from
                // timesQty, which is copied a few lines below.
                data.quantity = AA.purchNmber;
                data.discountAmt = AA.discountAmt;
                data.handoverId = AA.handoverId;
                data.payActAmt = AA.payActAmt;
                data.payChannel = AA.payChannel;
                data.timesQty = AA.timesQty;
                // isBuyUpdate is nullable on the input but not in the request, so null is sent as
                // 0 while a value such as 1 is sent unchanged.
                data.isBuyUpdate = AA.isBuyUpdate == null ? 0 : AA.isBuyUpdate.Value;
                lstTrans.Add(data);
            }
            string jsonStr = new JsonFile<List<TransTimesData>>().GetJsonString(lstTrans);
            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCustitemtimes/doCustomerBuyManyItemTimes", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;
            // These failure values are set before the reply is inspected. A transport failure, or
            // an empty body, therefore returns code "2", data "false" and this message, and only a
            // parsed body overwrites them.
            datainfo.code = "2";
            datainfo.data = "false";
            datainfo.msg = "购买次卡失败";

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    // JObject.Parse throws when the body is not a JSON object, and that exception
                    // propagates out of the method.
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        // Appending an empty string turns a missing msg into "" instead of null.
                        // Code and data are read with ToString instead.
                        datainfo.msg = obj["msg"] + "";
                        datainfo.data = obj["data"].ToString();
                        // In this method ErrorMessage receives the server message whatever the
                        // code is. The shopping-card, IC-card and coupon methods below set it only
                        // for code "1".
                        result.ErrorMessage = datainfo.msg;
                    }
                }
            }
            #endregion

            result.Data = datainfo;
            return result;
        }

        /// <summary>
        /// 购买购物卡
        /// </summary>
        /// <param name="shopCard"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCustomerBuyShopCard(ShopCard shopCard)
        {
            // Posts a single shopping-card purchase. The reply is read with the early-return
            // pattern that the IC-card and coupon methods below repeat.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;

            string jsonStr = new JsonFile<ShopCard>().GetJsonString(shopCard);

            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCustshoppingcard/doCustBuyShoppingcard", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        datainfo.msg = obj["msg"] + "";
                        datainfo.data = obj["data"].ToString();
                        // Code "1" returns at once with the server message in ErrorMessage. Data
                        // is not assigned on this path, so the caller learns of the failure
                        // through ErrorMessage, not through a CustReturnData.
                        if (datainfo.code == "1")
                        {
                            result.ErrorMessage = datainfo.msg;
                            return result;
                        }
                    }
                }
                else
                {
                    // A successful HTTP call with an empty body is reported as code "2" with data
                    // "false", while IsSuccess stays true.
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "购买购物卡失败";
                }
            }
            else
            {
                // On transport failure only the transport error text is forwarded. Data is then a
                // fresh CustReturnData whose code was never set.
                result.ErrorMessage = reStr.ErrorMessage;
            }
            #endregion

            result.Data = datainfo;
            return result;
        }

        /// <summary>
        /// 制卡
        /// </summary>
        /// <param name="custICCardMaster"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCustomerICAdd(CustICCardMaster custICCardMaster)
        {
            // Posts the IC card to the add endpoint and reads the reply exactly as
            // DoCustomerBuyShopCard does: an early return on code "1", and code "2" on an empty
            // body.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;


            string jsonStr = new JsonFile<CustICCardMaster>().GetJsonString(custICCardMaster);

            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCusticcard/add", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        datainfo.msg = obj["msg"] + "";
                        datainfo.data = obj["data"].ToString();
                        if (datainfo.code == "1")
                        {
                            result.ErrorMessage = datainfo.msg;
                            return result;
                        }
                    }
                }
                else
                {
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "制卡失败";
                }
            }
            else
            {
                result.ErrorMessage = reStr.ErrorMessage;
            }
            #endregion

            result.Data = datainfo;
            return result;
        }

        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="custICCardMaster"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCustomerICActivation(CustICCardMaster custICCardMaster)
        {
            // Same flow as DoCustomerICAdd with the same input type, but aimed at the activeCard
            // endpoint. An empty body yields the same message as card creation.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;


            string jsonStr = new JsonFile<CustICCardMaster>().GetJsonString(custICCardMaster);

            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCusticcard/activeCard", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        datainfo.msg = obj["msg"] + "";
                        datainfo.data = obj["data"].ToString();
                        if (datainfo.code == "1")
                        {
                            result.ErrorMessage = datainfo.msg;
                            return result;
                        }
                    }
                }
                else
                {
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "制卡失败";
                }
            }
            else
            {
                result.ErrorMessage = reStr.ErrorMessage;
            }
            #endregion

            result.Data = datainfo;
            return result;
        }

        /// <summary>
        /// 卡券购买
        /// </summary>
        /// <param name="couponH"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCouponInfo(DrasaRia.ItemManage.Entity.CouponHBuy couponH)
        {
            // Posts a coupon purchase. The reply is read with the same early return on code "1"
            // and code "2" fallback as the card methods above.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;

            JsonFile<DrasaRia.ItemManage.Entity.CouponHBuy> jsonParam = new JsonFile<DrasaRia.ItemManage.Entity.CouponHBuy>();
            String reqStr = "";

            // The serialized coupon object is the entire request body. No other fields are added
            // here.
            reqStr = jsonParam.GetJsonString(couponH);

            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCouponh/doBuyCoupon", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, reqStr);


            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        datainfo.msg = obj["msg"] + "";
                        datainfo.data = obj["data"].ToString();
                        if (datainfo.code == "1")
                        {
                            result.ErrorMessage = datainfo.msg;
                            return result;
                        }
                    }
                }
                else
                {
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "制卡失败";
                }
            }
            else
            {
                result.ErrorMessage = reStr.ErrorMessage;
            }
            #endregion

            result.Data = datainfo;
            return result;
        }

        /// <summary>
        /// 根据客户ID查询客户的次卡信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strStoreId"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetPosCustitemtimes(string strWhere, string strStoreId)
        {
            // Lists a customer's times cards. The customer id comes from strWhere, and the storeId
            // parameter is sent empty.
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            // An empty base URL fails before any request is made, with IsSuccess false and a
            // network hint in ErrorMessage. Every query method in this class starts with this
            // guard; the purchase and consume methods do not.
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            // Page 1 with a limit of 1000 is fixed, so at most the first 1000 records come back in
            // one call.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustitemtimes/page?page={1}&limit={2}&custId={3}&storeId={4}", requestUrl, 1, "1000", strWhere, ""), reqStr);


            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            // Only a successful reply with a non-null body is parsed. Otherwise Data stays null,
            // so callers must null-check Data even when IsSuccess is true.
            if (reStr != null && reStr.IsSuccess && reStr.Data != null)
            {
                JObject obj = JObject.Parse(reStr.Data);

                if (obj != null)
                {
                    returnData = GetResultComData(obj);
                }
            }
            result.Data = returnData;
            return result;
        }

        /// <summary>
        /// 根据客户ID查询客户的次卡信息
        /// </summary>
        /// <param name="custId"></param>
        /// <param name="strStoreId"></param>
        /// <param name="strFilter"></param>
        /// <param name="isValid"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetPosCustitemtimesGroup(string custId, string strStoreId, string strFilter, string isValid)
        {
            // Same as GetPosCustitemtimes but calls the detailPage endpoint, with an extra filter
            // and a validity flag.
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            // strFilter is inserted directly after "storeId=", and storeId itself is empty, so the
            // filter must begin with "&" to form its own parameter. For example, "&itemName=x"
            // gives "storeId=&itemName=x&isValid=1", while "itemName=x" would become the storeId
            // value.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustitemtimes/detailPage?page={1}&limit={2}&custId={3}&storeId={4}{5}&isValid={6}", requestUrl, 1, "1000", custId, string.Empty, strFilter,isValid), reqStr);

            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            if (reStr != null && reStr.IsSuccess && reStr.Data != null)
            {
                JObject obj = JObject.Parse(reStr.Data);

                if (obj != null)
                {
                    returnData = GetResultComData(obj);
                }
            }
            result.Data = returnData;
            return result;
        }


        /// <summary>
        /// Queries remind times for a customer's times cards. Unlike GetPosCustitemtimes, it passes
        /// the caller's storeId through to the URL.
        /// </summary>
        public ResultModel<ResultComData> GetItemtimesRemindTimes(string custId, string storeId)
        {
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            // Uses the same fixed page 1 and limit 1000 as the other times-card queries.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustitemtimes/getItemtimesRemindTimes?page={1}&limit={2}&custId={3}&storeId={4}", requestUrl, 1, "1000", custId, storeId), reqStr);

            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            if (reStr != null && reStr.IsSuccess && reStr.Data != null)
            {
                JObject obj = JObject.Parse(reStr.Data);

                if (obj != null)
                {
                    returnData = GetResultComData(obj);
                }
            }
            result.Data = returnData;
            return result;
        }

        /// <summary>
        /// Converts a paged JSON reply into ResultComData. The records stay as raw JSON text for
        /// the caller to deserialize.
        /// </summary>
        public static ResultComData GetResultComData(JObject jsonObj)
        {
            ResultComData returnData = new ResultComData();
            // The paging fields are read only when a total property exists. When it does, current,
            // pages, size and total must all be present and parse as integers, or Int32.Parse
            // throws.
            if (jsonObj.Property("total") != null)
            {
                returnData.current = Int32.Parse(jsonObj["current"].ToString());
                returnData.pages = Int32.Parse(jsonObj["pages"].ToString());
                returnData.size = Int32.Parse(jsonObj["size"].ToString());
                returnData.total = Int32.Parse(jsonObj["total"].ToString());
                // Concatenating with "" turns a missing records token into an empty string. Trim
                // then removes surrounding whitespace before the emptiness check below.
                returnData.records = (jsonObj["records"]+"").Trim();

            }
            // Any non-empty records text counts as success, so code becomes "0" even when no rows
            // came back.
            if (!string.IsNullOrEmpty(returnData.records))
            {
                returnData.code = "0";
                // An empty JSON array renders as "[]", whose length is 2. That case keeps code "0"
                // but adds a no-information message, which callers such as GetPosCustfeeList copy
                // into ErrorMessage.
                if (returnData.records.Length <= 2)
                {
                    returnData.msg = "未查询到任何信息";
                }
            }
            else
            {
                // With no records text the code is "1". The server's msg is copied only when the
                // body also carries an errorCode property.
                if (jsonObj.Property("errorCode") != null)
                {
                    returnData.msg = jsonObj["msg"].ToString();
                }
                returnData.code = "1";
            }

            return returnData;
        }

        private static void GetczParentPayFlag(string czParentPayFlag)
        {
            // A null summary leaves the shared flag as it was. Any non-null summary recomputes the
            // flag on every call.
            if (czParentPayFlag != null)
            {
                DrasaRia.API.summarys objectRes = new JsonFile<DrasaRia.API.summarys>().GetInstanceByStr(czParentPayFlag);
                // The comparison ignores case and needs czParentPayFlag to equal "1" exactly. "1"
                // sets isCustRechargeIsPBank to true, while "0", any other value, or a null result
                // from GetInstanceByStr sets it to false.
                if (objectRes != null && string.Compare(objectRes.czParentPayFlag, "1", true) == 0)
                {
                    DrasaRia.API.APICommonData.GetInstance().isCustRechargeIsPBank = true;
                }
                else
                {
                    DrasaRia.API.APICommonData.GetInstance().isCustRechargeIsPBank = false;
                }
            }
        }

        private static ResultComDataBinDing GetResultComDataOne(JObject jsonObj)
        {
            DrasaRia.API.ResultComDataBinDing returnData = new DrasaRia.API.ResultComDataBinDing();
            // Handles single-object replies. Only code "0" copies data and code, and msg is left
            // as the new object holds it.
            if (jsonObj["code"].ToString() == "0")
            {
                returnData.data = jsonObj["data"].ToString();
                returnData.code = jsonObj["code"].ToString();
            } 
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    returnData.msg = jsonObj["msg"].ToString();
                }
                // Any code other than "0" is normalized to "1". A server code such as "2"
                // therefore reaches the caller as "1", with msg copied only when errorCode is
                // present.
                returnData.code = "1";
            }

            return returnData;
        }
        /// <summary>
        /// 次卡消费
        /// </summary>
        /// <param name="custMaster"></param>
        /// <param name="acType"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCusttimesRecharge(CustItemTimesMaster custMaster, String acType)
        {
            // Consumes one times card. The server's code is passed back verbatim, and this method
            // does not branch on it.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            // custMaster.id is sent as custItemTimestId and acType as timesType. consumeQty must
            // be an integer string, because Int32.Parse throws FormatException before any request
            // is made otherwise.
            TransCustTimesData requestParams = new TransCustTimesData()
            {
                custId = custMaster.custId,
                posId = custMaster.posId,
                custItemTimesLedgerId = custMaster.custItemTimesLedgerId,
                custItemTimestId = custMaster.id,
                consumeQty =Int32.Parse(custMaster.consumeQty),
                timesType = acType
            };

            string jsonStr = new JsonFile<TransCustTimesData>().GetJsonString(requestParams);
            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCustitemtimes/doCusttimesRecharge", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            // There is no else branch here, so a transport failure leaves ErrorMessage unset and
            // returns an empty CustReturnData.
            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        // data and msg are read with an appended "", so a missing token becomes ""
                        // instead of null. Only code relies on the token being present.
                        datainfo.code = obj["code"].ToString();
                        datainfo.data = obj["data"] + "";
                        datainfo.msg = obj["msg"] + "";
                    }
                }
                else
                {
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "次卡消费失败";
                }

            }
            #endregion

            result.Data = datainfo;
            return result;
        }
        /// <summary>
        /// 会员卡消费满额
        /// </summary>
        /// <param name="storeid"></param>
        /// <param name="custid"></param>
        /// <param name="salesno"></param>
        /// <param name="consumeamt"></param>
        /// <param name="storeregion"></param>
        /// <param name="cashierid"></param>
        /// <param name="lstPay"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCustOpenSalesCash(string storeid, string custid, string salesno, decimal consumeamt, string storeregion, string cashierid, List<FXPayInfo> lstPay)
        {
            // Posts a consumption-cashback request for one sale. The store, customer, amount,
            // region, cashier and payment lines travel in one body.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();

            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            // lstPay is placed in the request as given and serialized together with the other
            // fields. An empty list sends no payment lines.
            TransCustCustOpenSalesCash requestParams = new TransCustCustOpenSalesCash()
            {
                storeId = storeid,
                custId = custid,
                salesNo = salesno,
                consumeAmt = consumeamt,
                storeRegion = storeregion,
                cashierId = cashierid,
                payInfos = lstPay
            };

            string jsonStr = new JsonFile<TransCustCustOpenSalesCash>().GetJsonString(requestParams);

            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCustrechargeact/consumeCashback", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        datainfo.data = obj["data"] + "";
                        datainfo.msg = obj["msg"] + "";
                    }
                }
                else
                {
                    // An empty body on a successful HTTP call is reported as code "2" with this
                    // method's own failure message.
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "会员消费满额失败";
                }

            }
            #endregion
            result.Data = datainfo;
            // ErrorMessage is copied from the transport result on every path, including success.
            // The server's own msg is only in Data.msg.
            result.ErrorMessage = reStr.ErrorMessage;
            return result;
        }

        /// <summary>
        /// 批量次卡消费
        /// </summary>
        /// <param name="custTimesItem"></param>
        /// <param name="acType"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> DoCusttimesRechargeMore(CustItemTimesMaster custTimesItem, String acType)
        {
            // Consumes several times cards in one POST. The per-card entries are carried in
            // custtimesList, and the remaining fields describe the shared payment and staff.
            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
            CustReturnData datainfo = new CustReturnData();
            ResultModel<String> reStr = new ResultModel<String>();
            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;

            // custtimesList is passed through unchanged. consumeAmt is converted from the input
            // through DataParse.GetDecimal before serialization.
            TransCustTimesData param = new TransCustTimesData()
            {
                custId = custTimesItem.custId,
                posId = custTimesItem.posId,
                timesType = acType,
                consumeAmt = DataParse.GetDecimal(custTimesItem.consumeAmt),
                payId = custTimesItem.payId,
                payCode = custTimesItem.payCode,
                payName = custTimesItem.payName,
                cashierId = custTimesItem.cashierId,
                cashierCode = custTimesItem.cashierCode,
                cashierName = custTimesItem.cashierName,
                salesmanId = custTimesItem.salesmanId,
                salesmanName = custTimesItem.salesmanName,
                handoverId = custTimesItem.handoverId,
                custtimesList = custTimesItem.custtimesList

            };
            string jsonStr = new JsonFile<TransCustTimesData>().GetJsonString(param);
            reStr = InvokingAPI.HttpPost(String.Format("{0}/api/posCustitemtimes/doMultiCusttimesRecharge", requestUrl), DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            #region 判断请求是否成功

            result.IsSuccess = reStr.IsSuccess;

            if (reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);

                    if (obj != null)
                    {
                        datainfo.code = obj["code"].ToString();
                        datainfo.data = obj["data"] + "";
                        datainfo.msg = obj["msg"] + "";
                        // Only this method copies extMap. Like data and msg, a missing token
                        // becomes "".
                        datainfo.extMap = obj["extMap"] + "";
                    }

                }
                else
                {
                    datainfo.code = "2";
                    datainfo.data = "false";
                    datainfo.msg = "次卡消费失败";
                }
            }

            #endregion
            result.Data = datainfo;
            // As in DoCustOpenSalesCash, the transport ErrorMessage is copied whether or not the
            // call succeeded.
            result.ErrorMessage = reStr.ErrorMessage;
            return result;
        }
        /// <summary>
        /// 根据客户ID查询客户的次卡信息 data.custitemtimes[]
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetPosCustitemtimesledger(string strWhere, string pageSize, string pageIndex, string storeId)
        {
            // Pages through a customer's times-card ledger. The caller controls page and limit
            // here, unlike the fixed 1000-record queries above.
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            // Ledger rows are requested sorted by createdTime with isAsc=false. The customer id
            // comes from strWhere and the store from storeId.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustitemtimesledger/page?page={1}&limit={2}&custId={3}&orderByField={4}&isAsc={5}&storeId={6}", requestUrl, pageIndex, pageSize, strWhere, "createdTime", "false", storeId), reqStr);


            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            if (reStr != null && reStr.IsSuccess && reStr.Data != null)
            {
                JObject obj = JObject.Parse(reStr.Data);

                if (obj != null)
                {
                    returnData = GetResultComData(obj);
                }
            }
            result.Data = returnData;
            return result;
        }

        /// <summary>
        /// 查询客户余额（会员资金，会员积分，次卡余额，购物卡余额，优惠卡卷）
        /// </summary>
        /// <param name="strWhere">会员ID或会员卡号</param>
        /// <param name="pageSize">每页记录数 为0的时候返回 会员资金，会员积分，购物卡余额</param>
        /// <param name="pageIndex">当前第几页</param>
        /// <param name="flag">null或者""为查询会员ID，0为查询会员卡号,1为根据卡券的ID查询卡券值</param>
        /// <param name="qtype">1为 会员资金，2为会员积分，3为次卡余额，4为购物卡余额，5为卡劵，取逗号分割的，空的话默认全查询例：1,2,3,null。</param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetPosCustfeeList(string strWhere, string pageSize, string pageIndex, string flag, string qtype, string czToStoreId, string isWhole = "", string chipCode = "", string isExactQry = "", string custName = "")
        {
            // Queries balances for a customer id, card number or coupon, depending on flag and
            // qtype. As a side effect, it also updates the shared isCustRechargeIsPBank flag.
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            // The override runs after the empty-URL check. An empty HttpURLYunExchange therefore
            // still fails even when HttpURLCustDomain is set, and a set HttpURLCustDomain
            // redirects only this method.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().HttpURLCustDomain))
            {
                requestUrl = APICommonData.GetInstance().HttpURLCustDomain;
            }
            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;


            // qryCustLikeType comes from the global customer settings and is sent as an empty
            // string when unset.
            string strisLike = "";

            if (!string.IsNullOrEmpty(CommonParam.GetInstance().G_CustomerSetting.qryCustLikeType))
            {
                strisLike = CommonParam.GetInstance().G_CustomerSetting.qryCustLikeType;
            }

            // A non-empty isWhole selects the first URL, which sends isWhole but omits isExactQry
            // and custName. Otherwise the second URL sends isExactQry and custName and omits
            // isWhole.
            if (!string.IsNullOrEmpty(isWhole))
            {
                reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustfee/getlist?condition={1}&limit={2}&page={3}&flag={4}&qtype={5}&isWhole={6}&czToStoreId={7}&chipCode={8}&qryCustLikeType={9}", requestUrl, strWhere, pageSize, pageIndex, flag, qtype, isWhole, czToStoreId, chipCode, strisLike), reqStr);
            }
            else
            {
                reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustfee/getlist?condition={1}&limit={2}&page={3}&flag={4}&qtype={5}&czToStoreId={6}&chipCode={7}&isExactQry={8}&custName={9}&qryCustLikeType={10}", requestUrl, strWhere, pageSize, pageIndex, flag, qtype, czToStoreId, chipCode, isExactQry, custName, strisLike), reqStr);
            }

            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            if (reStr != null && reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        returnData = GetResultComData(obj);
                        // ErrorMessage takes the parsed msg even on success. For example, an empty
                        // records array puts the no-information text here while code is "0".
                        result.ErrorMessage = returnData.msg;
                        // When the reply has a summary, its JSON text updates
                        // isCustRechargeIsPBank through GetczParentPayFlag. The value therefore
                        // reflects the most recent balance query that carried a summary.
                        JToken jtoken = obj["summary"];
                        if (jtoken != null)
                        {
                            GetczParentPayFlag(jtoken.ToString());
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(reStr.ErrorMessage))
            {
                // The transport error is forwarded only when it is non-empty. Otherwise
                // ErrorMessage keeps its default and Data is null.
                result.ErrorMessage = reStr.ErrorMessage;
            }
            result.Data = returnData;
            return result;
        }

        /// <summary>
        /// 查询客户余额（会员资金，会员积分，次卡余额，购物卡余额，优惠卡卷）
        /// </summary>
        /// <param name="strWhere">会员ID</param>
        /// <param name="pageSize">每页记录数 为0的时候返回 会员资金，会员积分，购物卡余额</param>
        /// <param name="pageIndex">当前第几页</param>
        /// <param name="flag">null或者""为查询会员ID，0为查询会员卡号,1为根据卡券的ID查询卡券值</param>
        /// <param name="qtype">1为 会员资金，2为会员积分，3为次卡余额，4为购物卡余额，5为卡劵，取逗号分割的，空的话默认全查询例：1,2,3,null。</param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetLstCustByIds(string strWhere, string pageSize, string pageIndex, string flag, string qtype)
        {
            // Looks up several customers through the custIds parameter. Unlike GetPosCustfeeList,
            // it always uses HttpURLYunExchange and does not read the summary.
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            // strWhere is inserted as the custIds value unchanged, so it must already hold the ids
            // in the form the endpoint expects.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustfee/getlist?custIds={1}&limit={2}&page={3}&flag={4}&qtype={5}", requestUrl, strWhere, pageSize, pageIndex, flag, qtype), reqStr);


            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            if (reStr != null && reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        // The no-information or server message is copied into ErrorMessage even
                        // when the call succeeded.
                        returnData = GetResultComData(obj);
                        result.ErrorMessage = returnData.msg;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(reStr.ErrorMessage))
            {
                result.ErrorMessage = reStr.ErrorMessage;
            }
            result.Data = returnData;
            return result;
        }

        /// <summary>
        /// 根据客户ID查询客户详细信息
        /// </summary>
        /// <param name="custId"></param>
        public ResultModel<ResultComDataBinDing> GetLstCustById(string custId)
        {
            // Fetches one customer record. The body is read with GetResultComDataOne, so Data.data
            // holds the raw JSON text of the record only when code is "0".
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComDataBinDing> result = new ResultModel<ResultComDataBinDing>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }
            String reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            // custId is placed in the query string as given, and no page or limit is sent for this
            // single-record lookup.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustomer/getById?id={1}", requestUrl, custId), reqStr);


            result.IsSuccess = reStr.IsSuccess;
            ResultComDataBinDing returnData = null;
            if (reStr != null && reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        // For code "0" msg is not copied from the reply, so ErrorMessage here only
                        // carries a server message on the "1" path.
                        returnData = GetResultComDataOne(obj);
                        result.ErrorMessage = returnData.msg;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(reStr.ErrorMessage))
            {
                result.ErrorMessage = reStr.ErrorMessage;
            }
            result.Data = returnData;
            return result;
        }

        /// <summary>
        /// Pages through balance records matched by mobile number. The reply is read with the same
        /// GetResultComData rules as the other list queries.
        /// </summary>
        public ResultModel<ResultComData> GetByCustMobileList(string custMobile, string pageSize, string pageIndex)
        {
            ResultModel<String> reStr = new ResultModel<String>();
            ResultModel<ResultComData> result = new ResultModel<ResultComData>();

            String requestUrl = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(requestUrl))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return result;
            }

            string reqStr = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;
            // The caller's pageSize and pageIndex go into limit and page, and custMobile is
            // inserted unchanged.
            reStr = InvokingAPI.HttpGet(String.Format("{0}/api/posCustfee/getlistByCustMobile?custMobile={1}&limit={2}&page={3}", requestUrl, custMobile, pageSize, pageIndex), reqStr);

            result.IsSuccess = reStr.IsSuccess;
            ResultComData returnData = null;
            if (reStr != null && reStr.IsSuccess)
            {
                if (!String.IsNullOrEmpty(reStr.Data))
                {
                    JObject obj = JObject.Parse(reStr.Data);


                    if (obj != null)
                    {
                        // As in the other list queries, a parsed reply always yields a non-null
                        // Data whose code is "0" or "1", and its msg is copied into ErrorMessage.
                        returnData = GetResultComData(obj);
                        result.ErrorMessage = returnData.msg;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(reStr.ErrorMessage))
            {
                result.ErrorMessage = reStr.ErrorMessage;
            }
            result.Data = returnData;
            return result;
        }




    }
}
