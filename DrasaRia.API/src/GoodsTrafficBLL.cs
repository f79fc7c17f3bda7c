/*
 * Wraps a remote service's HTTP endpoints for purchase orders, stock-flow documents (transfer,
 * receipt and return), loss reports and their reasons, store and item lookups, staff permissions
 * and replenishment templates. Each method reads the base URL and the authorization value from the
 * APICommonData singleton. It then builds a path or query string and sends it through
 * InvokingAPI.HttpGet or HttpPost, except GetStktakeDtost, which goes through
 * CloudTakeBLL.shareRequest. A successful response's Data string is turned into a typed model with
 * JsonFile<T>.GetInstanceByStr. The methods share no state and need no call order; they differ
 * mainly in how a failure reaches the caller: a copied IsSuccess flag with an empty model, Data
 * left unassigned, an ErrorMessage, or a null return after logging.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// A static class with no fields. GetInstance() is called on every request, so a change to the
    /// singleton's URL or authorization takes effect on the next call without any reset here.
    /// </summary>
    public class GoodsTrafficBLL
    {
        /// <summary>
        /// Post-订单号
        /// </summary>
        /// <param name="GoodsMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> GoodsTranfficPut(GoodsTrafficMaster GoodsMaster)
        {
            // Created before the try so that the catch can return it with ErrorMessage filled. The
            // other POST methods below return null from their catch instead.
            var result = new ResultModel<ReturnGoodsTraffic>();
            try
            {
                ResultModel<string> res = new ResultModel<string>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The order, including its items list, is serialized by JsonFile and sent as the
                // request body.
                var json = new JsonFile<GoodsTrafficMaster>().GetJsonString(GoodsMaster);

                res = InvokingAPI.HttpPost($"{Uri}/api/posPurchaseh/orderGoodsV2", Requestauthorization, json);
                // This method sets IsSuccess to true itself when the post succeeds. On failure
                // Data stays unassigned and only the transport's ErrorMessage is passed on.
                if (res.IsSuccess)
                {
                    // If the response text cannot be turned into the model and this throws,
                    // control goes to the catch. The caller then gets the same result object
                    // without IsSuccess set to true.
                    ReturnGoodsTraffic inst = new JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(res.Data.ToString());
                    result.Data = inst;
                    result.IsSuccess = true;
                }
                else
                {
                    result.ErrorMessage = res.ErrorMessage;
                }

                return result;
            }
            catch (Exception ex)
            {
                // The whole exception text, stack included, goes to the error log, while the
                // caller only receives ex.Message.
                Log.SaveLogByError($"订货申请单失败,错误：{ex.ToString()}");
                result.ErrorMessage = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// //Get-主表流水号查询
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="purchaseCode"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStockFlowrHMaster> GetStockFlowrH(string StoreId, string purchaseCode, int page, int limit)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Purchase headers filtered by store and purchase code and paged by page and limit.
            // Each argument is inserted into the query string as given.
            result = InvokingAPI.HttpGet($"{Uri}/api/posPurchaseh/pageDetailDto?storeId={StoreId}&purchaseCode={purchaseCode}&page={page}&limit={limit}", Requestauthorization);
            // IsSuccess mirrors the HTTP result. ErrorMessage is not carried over, so a caller of
            // this query cannot see why a request failed.
            ResultModel<ReturnStockFlowrHMaster> temp = new ResultModel<ReturnStockFlowrHMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStockFlowrHMaster> jsf = new JsonFile<ReturnStockFlowrHMaster>();
            // On failure Data is this freshly constructed model rather than null, so callers must
            // test IsSuccess instead of checking Data for null.
            ReturnStockFlowrHMaster model = new ReturnStockFlowrHMaster();
            if (result.IsSuccess)
            {
                // There is no try block in this method, so any exception thrown by the call or by
                // the parse reaches the caller.
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// //Get 2、查询API-调货/进货/退货单（带明细）
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="param"></param>
        /// <param name="storeIds"></param>
        /// <param name="transStatus"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="orderStatus"></param>
        /// <param name="purchaseCode"></param>
        /// <param name="inStoreId"></param>
        /// <param name="outStoreId"></param>
        /// <param name="purchaseOrderType"></param>
        /// <param name="orderType"></param>
        /// <param name="orderNo"></param>
        /// <param name="vendorName"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStockFlowrAllocatingMaster> GetStockFlowrList(int page, int limit, string param, string storeIds, string transStatus, long starttime,
            long endtime, string orderStatus, string purchaseCode, string inStoreId, string outStoreId, string purchaseOrderType, string orderType, string orderNo, string vendorName)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // timeType=c is always appended, and starttime and endtime go out as the raw long
            // values they arrive as. The vendorName argument is sent under the vendorId key.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStockflowrh/pageWithDetail?page={page}&limit={limit}&param={param}&storeIds={storeIds}&transStatus={transStatus}&starttime={starttime}&endtime={endtime}&orderStatus={orderStatus}&purchaseCode={purchaseCode}&inStoreId={inStoreId}&outStoreId={outStoreId}&purchaseOrderType={purchaseOrderType}&orderType={orderType}&orderNo={orderNo}&timeType=c&vendorId={vendorName}", Requestauthorization);
            // Like the other queries, the success flag is copied and Data becomes an empty model
            // when the call fails.
            ResultModel<ReturnStockFlowrAllocatingMaster> temp = new ResultModel<ReturnStockFlowrAllocatingMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStockFlowrAllocatingMaster> jsf = new JsonFile<ReturnStockFlowrAllocatingMaster>();
            ReturnStockFlowrAllocatingMaster model = new ReturnStockFlowrAllocatingMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// 货流
        /// </summary>
        /// <param name="inStoreId"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="itemName"></param>
        /// <param name="itemCode"></param>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStockItemAllMaster> GetStockFlowDetailList(string inStoreId, int page, int limit, string startDate, string endDate, string itemName, string itemCode, string orderNo, string paramss)
        {
            ResultModel<ReturnStockItemAllMaster> result = new ResultModel<ReturnStockItemAllMaster>();
            ResultModel<string> res = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The paramss argument is sent under the query key params. Dates, item name, item code
            // and order number are inserted as given.
            res = InvokingAPI.HttpGet($"{Uri}/api/posStockflowdetail/getCInDetailPage?inStoreId={inStoreId}&page={page}&limit={limit}&startDate={startDate}&endDate={endDate}&itemName={itemName}&itemCode={itemCode}&orderNo={orderNo}&params={paramss}", Requestauthorization);

            // The result object exists before the call here, but the effect matches the other
            // queries: IsSuccess is copied and Data is an empty model on failure.
            result.IsSuccess = res.IsSuccess;
            JsonFile<ReturnStockItemAllMaster> jsf = new JsonFile<ReturnStockItemAllMaster>();
            ReturnStockItemAllMaster model = new ReturnStockItemAllMaster();
            if (res.IsSuccess)
            {
                model = jsf.GetInstanceByStr(res.Data.ToString());
            }
            result.Data = model;
            return result;
        }

        /// <summary>
        /// 查询API-调货/进货/退货单(列表明细)
        /// </summary>
        /// <param name="purchaseId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStockFlowDetailMaster> GetStockFlowDetail(string purchaseId, string page, string limit)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // page and limit are strings in this method and are placed in the query unchanged, so
            // any conversion from numbers is up to the caller.
            result = InvokingAPI.HttpGet($"{Uri}/api/posPurchasedetail/page?&purchaseId={purchaseId}&page={page}&limit={limit}", Requestauthorization);
            ResultModel<ReturnStockFlowDetailMaster> temp = new ResultModel<ReturnStockFlowDetailMaster>
            {
                IsSuccess = result.IsSuccess,
            };
            {
                // This extra brace block only scopes these locals. The return inside it is the
                // method's single exit.
                JsonFile<ReturnStockFlowDetailMaster> jsf = new JsonFile<ReturnStockFlowDetailMaster>();

                ReturnStockFlowDetailMaster model = new ReturnStockFlowDetailMaster();
                if (result.IsSuccess)
                {
                    model = jsf.GetInstanceByStr(result.Data.ToString());
                }
                temp.Data = model;
                return temp;
            }
        }

        /// <summary>
        /// 调货/进货/退货单-确认操作
        /// </summary>
        /// <param name="status"></param>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> UpdateStockFlowrH(int status, string Ids)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The status number becomes a path segment and Ids is passed through as one value. For
            // example, status 2 with Ids "a,b" requests /api/posPurchaseh/update/2?ids=a,b with a
            // GET.
            result = InvokingAPI.HttpGet($"{Uri}/api/posPurchaseh/update/{status}?ids={Ids}", Requestauthorization);
            ResultModel<ReturnGoodsTraffic> temp = new ResultModel<ReturnGoodsTraffic>
            {
                IsSuccess = result.IsSuccess,
            };
            {
                JsonFile<ReturnGoodsTraffic> jsf = new JsonFile<ReturnGoodsTraffic>();

                ReturnGoodsTraffic model = new ReturnGoodsTraffic();
                if (result.IsSuccess)
                {
                    // The confirmation response is read into the same ReturnGoodsTraffic model
                    // that GoodsTranfficPut uses for its reply.
                    model = jsf.GetInstanceByStr(result.Data.ToString());
                }
                temp.Data = model;
                return temp;
            }
        }

        #region API-调货/进货/退货单
        /// <summary>
        /// API-调货/进货/退货单,保存方法
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> APIdoStockFlowMgr(DoStockFlowMgrMaster doStockFlowMgrMaster)
        {

            // Any exception is logged and turns into a null return, so every caller has to
            // null-check before reading the result.
            try
            {
                ResultModel<string> res = new ResultModel<string>();
                ResultModel<ReturnGoods> result = new ResultModel<ReturnGoods>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The document is serialized with JsonFile and posted as the body to
                // doStockFlowMgr.
                var json = new JsonFile<DoStockFlowMgrMaster>().GetJsonString(doStockFlowMgrMaster);

                res = InvokingAPI.HttpPost($"{Uri}/api/posStockflowrh/doStockFlowMgr", Requestauthorization, json);
                // Only Data is filled on success. IsSuccess and ErrorMessage keep whatever values
                // ResultModel is constructed with.
                if (res.IsSuccess)
                {
                    ReturnGoods inst = new JsonFile<ReturnGoods>().GetInstanceByStr(res.Data.ToString());
                    result.Data = inst;
                }
                else
                {
                    // A failure logs the response's Data text, not the request JSON. The result is
                    // still returned with Data unassigned.
                    Log.SaveLogByError($"进货/调货/退货单失败,保存失败：{res.Data}");
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"进货/调货/退货单失败,错误：{ex.ToString()}");
                return null;
            }
        }
        #endregion
        /// <summary>
        /// 获取单据打印
        /// </summary>
        /// <param name="id">货流ID</param>
        /// <param name="storeId">门店ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> GetPrintNum(string id, string storeId)
        {
            ResultModel<string> res = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Both the document id and the store id are query parameters, and the response is
            // parsed into ReturnGoods.
            res = InvokingAPI.HttpGet($"{Uri}/api/posStockflowrh/printNum?id={id}&storeId={storeId}", Requestauthorization);
            // The result is built after the call and is not given the success flag or the message,
            // so on failure it comes back exactly as constructed.
            ResultModel<ReturnGoods> result = new ResultModel<ReturnGoods>();
            if (res.IsSuccess)
            {
                ReturnGoods inst = new JsonFile<ReturnGoods>().GetInstanceByStr(res.Data.ToString());
                result.Data = inst;
            }
            return result;
        }

        /// <summary>
        /// 是否允许修改货流单价
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> GetStockflowPriceAuth(string storeId)
        {
            ResultModel<string> res = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;
            // authType is fixed to CTrans, so only the store id varies between calls.
            res = InvokingAPI.HttpGet($"{Uri}/api/posStockflowPriceAuth/get?storeId={storeId}&authType=CTrans", Requestauthorization);
            ResultModel<ReturnGoods> result = new ResultModel<ReturnGoods>();
            // Same handling as GetPrintNum: Data is set only when the call succeeds, and nothing
            // else is copied from the HTTP result.
            if (res.IsSuccess)
            {
                ReturnGoods inst = new JsonFile<ReturnGoods>().GetInstanceByStr(res.Data.ToString());
                result.Data = inst;
            }
            return result;
        }

        /// <summary>
        ///获取门店档案v2（新）
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnStoreInfo> getStoreInfo(string storeid)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The given store id is sent as outStoreId to getInStoreByTransferTag, and the reply
            // is read as ReturnStoreInfo.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStockflowrh/getInStoreByTransferTag?outStoreId={storeid}", Requestauthorization);
            ResultModel<ReturnStoreInfo> temp = new ResultModel<ReturnStoreInfo>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStoreInfo> jsf = new JsonFile<ReturnStoreInfo>();
            ReturnStoreInfo model = new ReturnStoreInfo();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }
        /// <summary>
        /// 查询门店(带字母)
        /// </summary>
        /// <param name="storeName">门店名称</param>
        /// <param name="storeid">门店ID</param>
        /// <param name="userName">userName</param>
        /// <param name="page">page</param>
        /// <param name="limit">limit</param>
        /// <returns></returns>
        public static ResultModel<ReturnStoreInfoExend> getStoreInfoExend(string storeName, string storeid, string userName, int page, int limit)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Province, city, region and tag are always sent empty. Only storeName, storeId, page
            // and limit vary.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStore/selectStoreByAddress?storeName={storeName}&provinceName=&cityName=&regionName=&tagName=&storeId={storeid}&page={page}&limit={limit}", Requestauthorization);
            ResultModel<ReturnStoreInfoExend> temp = new ResultModel<ReturnStoreInfoExend>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStoreInfoExend> jsf = new JsonFile<ReturnStoreInfoExend>();
            ReturnStoreInfoExend model = new ReturnStoreInfoExend();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }
        /// <summary>
        ///获取门店待入库货流
        /// </summary>
        /// <param name="page">page</param>
        /// <param name="limit">limit</param>
        /// <returns></returns>
        public static ResultModel<QueryGoodsTrafficReturnMaster> GetqueryPendingStockFlowPage(int page, int limit)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Only paging is sent, with no store id, so any store selection has to come from the
            // authorization value.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStockflowrh/queryPendingStockFlowPage?&page={page}&limit={limit}", Requestauthorization);
            ResultModel<QueryGoodsTrafficReturnMaster> temp = new ResultModel<QueryGoodsTrafficReturnMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<QueryGoodsTrafficReturnMaster> jsf = new JsonFile<QueryGoodsTrafficReturnMaster>();
            QueryGoodsTrafficReturnMaster model = new QueryGoodsTrafficReturnMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// 单品调价-搜索菜品
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <param name="page">page</param>
        /// <param name="limit">limit</param>
        /// <param name="Builder">Builder</param>
        /// <param name="isblur">isblur</param>
        /// <param name="status">status</param>
        /// <param name="isStock">isStock</param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTrans> goodTrans(string storeId, int page, int limit, string Builder, int isblur, string isStock, string status)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Status codes 3 and 5 are always appended to the caller's list. For example, "0"
            // becomes "0,3,5", and an empty status becomes ",3,5".
            status = $"{status},3,5";

            // Builder is sent as the param search text, and isblur goes out as its integer value.
            result = InvokingAPI.HttpGet($"{Uri}/api/posItem/goodTrans?storeId={storeId}&page={page}&limit={limit}&param={Builder}&isblur={isblur}&isStock={isStock}&status={status}", Requestauthorization);
            ResultModel<ReturnGoodsTrans> temp = new ResultModel<ReturnGoodsTrans>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnGoodsTrans> jsf = new JsonFile<ReturnGoodsTrans>();
            ReturnGoodsTrans model = new ReturnGoodsTrans();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        public static ResultModel<ReturnStockadjtype> getStockadjtype(string storeid, string strtransType)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Loss-reason types for a store, filtered by the transType string. On failure Data is
            // an empty ReturnStockadjtype.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStockadjtype/get?storeId={storeid}&transType={strtransType}", Requestauthorization);
            ResultModel<ReturnStockadjtype> temp = new ResultModel<ReturnStockadjtype>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStockadjtype> jsf = new JsonFile<ReturnStockadjtype>();
            ReturnStockadjtype model = new ReturnStockadjtype();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }
        /// <summary>
        /// 报损原因添加
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnStockjhtyMaster> AddStockadtype(StockadjtypeMaster stockadjh)
        {
            try
            {
                ResultModel<string> res = new ResultModel<string>();
                ResultModel<ReturnStockjhtyMaster> result = new ResultModel<ReturnStockjhtyMaster>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The reason model is serialized and posted to the posStockadjtype collection path
                // itself, with no action suffix.
                var json = new JsonFile<StockadjtypeMaster>().GetJsonString(stockadjh);

                res = InvokingAPI.HttpPost($"{Uri}/api/posStockadjtype", Requestauthorization, json);
                // A non-success response is neither logged nor reported. Data stays unassigned,
                // and IsSuccess keeps its constructed value.
                if (res.IsSuccess)
                {
                    ReturnStockjhtyMaster inst = new JsonFile<ReturnStockjhtyMaster>().GetInstanceByStr(res.Data.ToString());
                    result.Data = inst;
                }


                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"商品报损原因添加失败,错误：{ex.ToString()}");
                // Exceptions are logged with the full text and give a null return.
                return null;
            }
        }
        /// <summary>
        /// 商品报损新增
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddStockadjh(Stockadjh stockadjh)
        {
            try
            {
                ResultModel<string> res = new ResultModel<string>();
                ResultModel<ReturnGoods> result = new ResultModel<ReturnGoods>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The loss report is serialized here so that the same JSON text can also be logged
                // if the post fails.
                var json = new JsonFile<Stockadjh>().GetJsonString(stockadjh);

                res = InvokingAPI.HttpPost($"{Uri}/api/posStockadjh/addReimb", Requestauthorization, json);
                if (res.IsSuccess)
                {
                    ReturnGoods inst = new JsonFile<ReturnGoods>().GetInstanceByStr(res.Data.ToString());
                    result.Data = inst;
                }
                else
                {
                    // On failure this logs the request JSON that was sent, which differs from
                    // APIdoStockFlowMgr, where the response is logged.
                    Log.SaveLogByError($"商品报损请求Json,{json}");
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"商品报损添加失败,错误：{ex.ToString()}");
                // As with the other POST methods, an exception produces a null return rather than
                // a result carrying a message.
                return null;
            }
        }

        /// <summary>
        /// 商品报损审核
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> StockadjhApprove(string stockadjh)
        {
            try
            {
                ResultModel<string> res = new ResultModel<string>();
                ResultModel<ReturnGoods> result = new ResultModel<ReturnGoods>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The argument is posted unchanged as the body, so the caller must already supply
                // the approval request as JSON text.
                var json = stockadjh;

                res = InvokingAPI.HttpPost($"{Uri}/api/posStockadjh/approve", Requestauthorization, json);
                if (res.IsSuccess)
                {
                    ReturnGoods inst = new JsonFile<ReturnGoods>().GetInstanceByStr(res.Data.ToString());
                    result.Data = inst;
                }
                else
                {
                    // A failed approval logs the posted body.
                    Log.SaveLogByError($"商品报损审核请求Json,{json}");
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"商品报损审核失败,错误：{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 货流确认扣减
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsMaster> doConfirmStockFlow(doConfirmStockFlowMaster doStockFlowMgrMaster)
        {
            try
            {
                ResultModel<string> res = new ResultModel<string>();
                ResultModel<ReturnGoodsMaster> result = new ResultModel<ReturnGoodsMaster>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The confirmation model is serialized and posted to doConfirmStockFlow, and the
                // reply is read as ReturnGoodsMaster.
                var json = new JsonFile<doConfirmStockFlowMaster>().GetJsonString(doStockFlowMgrMaster);

                res = InvokingAPI.HttpPost($"{Uri}/api/posStockflowrh/doConfirmStockFlow", Requestauthorization, json);
                // A failed post is not logged. The caller gets a result whose Data is unassigned.
                if (res.IsSuccess)
                {
                    ReturnGoodsMaster inst = new JsonFile<ReturnGoodsMaster>().GetInstanceByStr(res.Data.ToString());
                    result.Data = inst;
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"货流确认失败,错误：{ex.ToString()}");
                // Exceptions are logged and give null, the same as the other save methods.
                return null;
            }
        }

        public static ResultModel<ReturnGoodsOldorders> GetStktakeDtost()
        {
            // A fixed relative path whose store id, time range and order type are written into the
            // string, so every call asks for the same page.
            var urlstr = "api/posStockflowrh/pageWithDetail?page=1&limit =10&param =&storeIds =1ddb01a8c31645f683e5c4b8d254294d&transStatus = null&starttime =1554048000000&endtime =1556294399999&orderStatus = null&purchaseCode=&orderType = CIn";
            // The request goes through CloudTakeBLL.shareRequest with a null body.
            // eRequestType.GET.ToString() passes the HTTP method as text, and the response model
            // is returned as that helper builds it.
            ResultModel<ReturnGoodsOldorders> rm = CloudTakeBLL.shareRequest<ReturnGoodsOldorders>(null, urlstr, eRequestType.GET.ToString());
            return rm;

        }

        public static string[] GetStaffPermission(string storeid, string staffid)
        {
            // Every failure path returns null: a failed call, a response without data, or any
            // exception. Callers cannot tell these cases apart.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string Uri = APICommonData.GetInstance().HttpURLYunExchange;
                string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

                result = InvokingAPI.HttpGet($"{Uri}/api/posStaff/getStaffPermissions?storeId={storeid}&staffId={staffid}", Requestauthorization);
                ResultModel<ReturnStaffPermissMaster> temp = new ResultModel<ReturnStaffPermissMaster>
                {
                    IsSuccess = result.IsSuccess,
                };

                JsonFile<ReturnStaffPermissMaster> jsf = new JsonFile<ReturnStaffPermissMaster>();
                ReturnStaffPermissMaster model = new ReturnStaffPermissMaster();
                if (result.IsSuccess)
                {
                    model = jsf.GetInstanceByStr(result.Data.ToString());
                    // The response text is parsed a second time as a JSON object only for logging.
                    // If it is not an object, JObject.Parse throws, and the catch returns null
                    // even though the model above was already read.
                    Log.SaveLogByAPI($"调用户获取权限接口,返回参数:{JObject.Parse(result.Data)}");
                    // On success the permission list is returned as the array held in model.data.
                    if (model.data != null)
                    {
                        return model.data;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Exceptions are not logged here, unlike in the other methods.
                return null;
            }
        }

        /// <summary>
        /// //菜品查询
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="param"></param>
        /// <param name="categoryIds"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsItemsMaster> goodpostItem(int page, int limit, string param, string categoryIds, string isExactQry, string storeId)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Fixed filters go with every request: status 0 and 3, isStock=1, orderItems=1,
            // stockContainTypeG=true and orderCates=1. Only page, limit, search text, categories,
            // exact-match flag and store vary.
            result = InvokingAPI.HttpGet($"{Uri}/api/posItem/getPosItems?&page={page}&limit={limit}&param={param}&categoryIds={categoryIds}&status=0,3&storeId={storeId}&isStock=1&orderItems=1&stockContainTypeG=true&isExactQry={isExactQry}&orderCates=1", Requestauthorization);
            ResultModel<ReturnGoodsItemsMaster> temp = new ResultModel<ReturnGoodsItemsMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnGoodsItemsMaster> jsf = new JsonFile<ReturnGoodsItemsMaster>();
            ReturnGoodsItemsMaster model = new ReturnGoodsItemsMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// //菜品分类
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnItemCateMaster> goodItemCate(string storeId, string isHotItem)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Subcategories are always requested and orderItems is fixed to 1. isHotItem is passed
            // through as a string.
            result = InvokingAPI.HttpGet($"{Uri}/api/posCategory/cateNodesDataNew?&storeId={storeId}&isContainSubCate=true&orderItems=1&isHotItem={isHotItem}", Requestauthorization);
            ResultModel<ReturnItemCateMaster> temp = new ResultModel<ReturnItemCateMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnItemCateMaster> jsf = new JsonFile<ReturnItemCateMaster>();
            ReturnItemCateMaster model = new ReturnItemCateMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// Get-主表流水号查询
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="purchaseCode"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static ResultModel<ReturnPurchaseMaster> GetselectPagePurchase(string StoreId, string purchaseCode, string starttime, string endtime, string status, int page, int limit)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // starttime, endtime and status are strings here and go into the query unchanged,
            // unlike GetStockFlowrList, which takes long times.
            result = InvokingAPI.HttpGet($"{Uri}/api/posPurchaseh/selectPagePurchase?storeId={StoreId}&purchaseCode={purchaseCode}&page={page}&limit={limit}&starttime={starttime}&endtime={endtime}&status={status}", Requestauthorization);
            ResultModel<ReturnPurchaseMaster> temp = new ResultModel<ReturnPurchaseMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnPurchaseMaster> jsf = new JsonFile<ReturnPurchaseMaster>();
            ReturnPurchaseMaster model = new ReturnPurchaseMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        public static List<PurchaseDetail> GetselectPurchaseDetail(string StoreId, string purchaseId)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            result = InvokingAPI.HttpGet($"{Uri}/api/posPurchasedetail/selectPurchaseDetail?storeId={StoreId}&purchaseId={purchaseId}", Requestauthorization);
            ResultModel<ReturnPurchaseDetailMaster> temp = new ResultModel<ReturnPurchaseDetailMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            // The response is read directly as a list of PurchaseDetail rather than into a wrapper
            // model.
            JsonFile<List<PurchaseDetail>> jsf = new JsonFile<List<PurchaseDetail>>();
            List<PurchaseDetail> model = new List<PurchaseDetail>();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            // Only the list is returned, so the HTTP success flag is lost. A failed call and a
            // purchase with no lines both give an empty list.
            return model;
        }

        /// <summary>
        /// 按货补货-列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="storeIds"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="orderNo"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStorckByMapMaster> GetStockByMapList(int page, int limit, string storeIds, long starttime,
            long endtime, string orderNo, string status)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // outInType is always "all". orderNo is sent as outInCode and storeIds as storeId.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStkoutinh/page?page={page}&limit={limit}&storeId={storeIds}&starttime={starttime}&endtime={endtime}&outInType={"all"}&outInCode={orderNo}&status={status}", Requestauthorization);

            ResultModel<ReturnStorckByMapMaster> temp = new ResultModel<ReturnStorckByMapMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStorckByMapMaster> jsf = new JsonFile<ReturnStorckByMapMaster>();
            ReturnStorckByMapMaster model = new ReturnStorckByMapMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        public static ResultModel<ReturnStorckByMapDetailMaster> GetStockByMapDetailList(int page, int limit, string storeIds, long starttime, long endtime, string orderNo)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The detail query uses the same filters as the list above, minus status, against
            // posStkoutindetail/getByMap.
            result = InvokingAPI.HttpGet($"{Uri}/api/posStkoutindetail/getByMap?page={page}&limit={limit}&storeId={storeIds}&starttime={starttime}&endtime={endtime}&outInType={"all"}&outInCode={orderNo}", Requestauthorization);

            ResultModel<ReturnStorckByMapDetailMaster> temp = new ResultModel<ReturnStorckByMapDetailMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnStorckByMapDetailMaster> jsf = new JsonFile<ReturnStorckByMapDetailMaster>();
            ReturnStorckByMapDetailMaster model = new ReturnStorckByMapDetailMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// 智能补货-列表
        /// </summary>
        /// <param name="storeIds"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ResultModel<List<ReturnSmarttrafficMaster>> GetSmarttrafficTemplateList(string storeIds, string type)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Returns the raw template list for the given stores and type.
            result = InvokingAPI.HttpGet($"{Uri}/api/posSmarttrafficTemplate/getList?storeIds={storeIds}&type={type}", Requestauthorization);

            ResultModel<List<ReturnSmarttrafficMaster>> temp = new ResultModel<List<ReturnSmarttrafficMaster>>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<List<ReturnSmarttrafficMaster>> jsf = new JsonFile<List<ReturnSmarttrafficMaster>>();
            // On failure Data is an empty list, not null, and IsSuccess is copied from the call.
            List<ReturnSmarttrafficMaster> model = new List<ReturnSmarttrafficMaster>();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            temp.Data = model;
            return temp;
        }

        /// <summary>
        /// 智能补货-列表详情
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="storeId"></param>
        /// <param name="templateId"></param>
        /// <param name="vendorId"></param>
        /// <param name="categoryIds"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static ResultModel<ReturnSmarttrafficItemMaster> GetSmarttrafficTemplate(int page, int limit, string storeId, string templateId, string mainStoreId,
           string orderItems, string vendorId, string categoryIds, string param)
        {
            ResultModel<string> result = new ResultModel<string>();
            string Uri = APICommonData.GetInstance().HttpURLYunExchange;
            string Requestauthorization = APICommonData.GetInstance().ReqestAuthorization;

            // orderItems is always sent as "1". The template, main store, vendor, category and
            // search filters are inserted as given.
            result = InvokingAPI.HttpGet($"{Uri}/api/posSmarttrafficTemplate/getItemListByTemplateId?page={page}&limit={limit}&storeId={storeId}&templateId={templateId}&mainStoreId={mainStoreId}&orderItems={"1"}&vendorId={vendorId}&categoryIds={categoryIds}&param={param}", Requestauthorization);

            ResultModel<ReturnSmarttrafficItemMaster> temp = new ResultModel<ReturnSmarttrafficItemMaster>
            {
                IsSuccess = result.IsSuccess,
            };

            JsonFile<ReturnSmarttrafficItemMaster> jsf = new JsonFile<ReturnSmarttrafficItemMaster>();
            ReturnSmarttrafficItemMaster model = new ReturnSmarttrafficItemMaster();
            if (result.IsSuccess)
            {
                model = jsf.GetInstanceByStr(result.Data.ToString());
            }
            // As with the other queries, Data is an empty ReturnSmarttrafficItemMaster when the
            // call fails.
            temp.Data = model;
            return temp;
        }
    }
}
