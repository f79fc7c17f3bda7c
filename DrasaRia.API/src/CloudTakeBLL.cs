/*
 * Wraps the calls that the stock-take screens make to the cloud backend, and defines the request
 * models sent with some of them. Every method reads the base address and the authorization token
 * from the APICommonData singleton at call time, so a token refreshed there is used on the next
 * call. The bodies are turned into JSON by JsonFile and sent through InvokingAPI. The reply text
 * is then parsed into a typed ResultModel. Many wrappers route through the generic shareRequest
 * helper, while others repeat the same steps inline, and these differ in how failure reaches the
 * caller: some return null after logging, some leave Data empty or unset, some store the error on
 * the inner model, and some have no try block at all. CloudTakeMaster, posStktake and
 * posStkdetails form the stock-take sheet body that the save and edit wrappers post.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace DrasaRia.API
{
    /// <summary>
    /// 云后台接口调用帮助类
    /// </summary>
    public class  CloudTakeBLL
    {


        /// <summary>
        /// 接口统一封装方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objMaster"></param>
        /// <param name="RequestUrl"></param>
        /// <param name="RequestType"></param>
        /// <returns></returns>
        public static ResultModel<T> shareRequest<T>(object objMaster, string RequestUrl, string RequestType) where T : class
        {
            // The path is joined to the base address with a single slash, so RequestUrl must not
            // begin with one. For example, base "B" and path "api/posStktake/aprroveStk" give
            // "B/api/posStktake/aprroveStk". The URL is built before the try so that the catch
            // block can put it in the log.
            string url = string.Format("{0}/{1}", APICommonData.GetInstance().HttpURLYunExchange, RequestUrl);

            // Any exception from serialization, transport or parsing ends in the catch below,
            // which logs it and returns null. Callers must therefore check the result for null
            // before reading IsSuccess.
            try
            {
                // This initial instance is replaced in every branch below; it only gives the
                // variable a value before the dispatch.
                ResultModel<string> strResult = new ResultModel<string>();
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The serializer is typed as object because objMaster's type differs between
                // callers: CloudTakeMaster for saves, CloudaprroveStk for approval, and null for
                // the GET and DELETE wrappers.
                Common.JsonFile<object> jsonFileSale = new Common.JsonFile<object>();
                // string.Compare with ignoreCase true matches the enum name in any letter case, so
                // "post" and "POST" both take this branch.
                if (string.Compare(RequestType, eRequestType.POST.ToString(), true) == 0)
                {
                    // A body is built only for POST and PUT. GET and DELETE never read objMaster,
                    // which is why their wrappers pass null.
                    string jsonSale = jsonFileSale.GetJsonString(objMaster);
                    strResult = InvokingAPI.HttpPost(url, reqestAuthorization, jsonSale);
                }
                else if (string.Compare(RequestType, eRequestType.GET.ToString(), true) == 0)
                {
                    // For GET, every parameter travels in RequestUrl's query string, which the
                    // caller has already formatted.
                    strResult = InvokingAPI.HttpGet(url, reqestAuthorization);
                }
                else if (string.Compare(RequestType, eRequestType.PUT.ToString(), true) == 0)
                {
                    string json = jsonFileSale.GetJsonString(objMaster);
                    strResult = InvokingAPI.HttpPut(url, reqestAuthorization, json);
                }
                else
                {
                    // Any other RequestType falls through to DELETE. This covers an unknown verb
                    // and also null, because string.Compare treats null as unequal to every enum
                    // name.
                    strResult = InvokingAPI.HttpDelete(url, reqestAuthorization);
                }


                // IsSuccess is copied from the transport result. It reflects the HTTP helper's
                // verdict, not any status field inside the reply body.
                ResultModel<T> posSaleResult = new ResultModel<T>()
                {
                    IsSuccess = strResult.IsSuccess
                };
                Common.JsonFile<T> jsonFilePosPayment = new Common.JsonFile<T>();
                // T is constrained to class, so default(T) is null. A failed call therefore
                // returns Data == null, not an empty model.
                T posPaymentType = default(T);
                string errormsg = string.Empty;
                if (strResult.IsSuccess)
                {
                    // The reply is parsed only on success. If the text cannot be turned into T,
                    // the exception goes to the catch and the whole call returns null instead of a
                    // result with IsSuccess false.
                    posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
                }
                else
                {
                    // If the transport left ErrorMessage null, ToString throws here and the caller
                    // receives null from the catch.
                    errormsg = strResult.ErrorMessage.ToString();
                }
                // Outcome of this method. On success, Data holds the parsed model and ErrorMessage
                // is an empty string. On transport failure, Data is null and ErrorMessage carries
                // the helper's text.
                posSaleResult.Data = posPaymentType;
                posSaleResult.ErrorMessage = errormsg;
                return posSaleResult;
            }
            catch (Exception ex)
            {
                // This helper logs through SaveLogByAPI, while the typed wrappers below log their
                // own exceptions through SaveLogByError. The two failure sources therefore end up
                // in different logs.
                Log.SaveLogByAPI(string.Format("调用云后台API接口错误,请求URL：{0}," + "错误：{1}", url, ex.ToString()));
                return null;
            }
        }



        /// <summary>
        /// 接口统一封装方法，主要用于POS调用统一操作返回
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objMaster"></param>
        /// <param name="RequestUrl"></param>
        /// <param name="RequestType"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> PosVendor<T>(object objMaster, string RequestUrl, string RequestType) where T : class
        {
            // The URL is built the same way as in shareRequest, so the same no-leading-slash rule
            // applies to RequestUrl.
            string url = string.Format("{0}/{1}", APICommonData.GetInstance().HttpURLYunExchange, RequestUrl);

            // As in shareRequest, every exception inside is logged and turned into a null return,
            // so callers must null-check.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The request side repeats shareRequest's dispatch exactly; only the reply
                // handling below differs.
                Common.JsonFile<object> jsonFileSale = new Common.JsonFile<object>();
                // The match is case-insensitive; bodies are serialized only for POST and PUT.
                if (string.Compare(RequestType, eRequestType.POST.ToString(), true) == 0)
                {
                    string jsonSale = jsonFileSale.GetJsonString(objMaster);
                    strResult = InvokingAPI.HttpPost(url, reqestAuthorization, jsonSale);
                }
                else if (string.Compare(RequestType, eRequestType.GET.ToString(), true) == 0)
                {
                    strResult = InvokingAPI.HttpGet(url, reqestAuthorization);
                }
                else if (string.Compare(RequestType, eRequestType.PUT.ToString(), true) == 0)
                {
                    string json = jsonFileSale.GetJsonString(objMaster);
                    strResult = InvokingAPI.HttpPut(url, reqestAuthorization, json);
                }
                else
                {
                    // Any verb other than POST, GET or PUT, null included, is sent as DELETE.
                    strResult = InvokingAPI.HttpDelete(url, reqestAuthorization);
                }

                Common.JsonFile<T> jsonFilePosPayment = new Common.JsonFile<T>();
                // Goods is created before the outcome is known. On transport failure Data is
                // therefore an empty ReturnGoods, not null as in shareRequest.
                ReturnGoods Goods = new ReturnGoods();
                // IsSuccess again mirrors only the transport result; the code and msg read from
                // the body are left for the caller to interpret.
                ResultModel<ReturnGoods> posSaleResult = new ResultModel<ReturnGoods>()
                {
                    IsSuccess = strResult.IsSuccess
                };
                string errormsg = string.Empty;
                if (strResult.IsSuccess)
                {
                    // A successful call with a null or empty body is handled separately below
                    // rather than being parsed.
                    if (!string.IsNullOrEmpty(strResult.Data))
                    {
                        // JObject.Parse throws when the text is not a JSON object, for example an
                        // array. That exception goes to the catch and the method returns null.
                        JObject obj = JObject.Parse(strResult.Data);

                        if (obj != null)
                        {
                            // code is read with ToString, so a reply without a "code" key throws
                            // and the method returns null. data and msg are concatenated with "",
                            // so a missing key yields "". A string value comes through without
                            // quotes, and an object or array comes through as its JSON text.
                            Goods.code = obj["code"].ToString();
                            Goods.data = obj["data"] + "";
                            Goods.msg = obj["msg"] + "";
                        }
                    }
                    else
                    {
                        // For an empty successful body, fixed values are written: code "2" and
                        // data "false". msg stays unset.
                        Goods.code = "2";
                        Goods.data = "false";
                    }

                }
                else
                {
                    // On transport failure Goods keeps its empty fields and only ErrorMessage
                    // carries the reason.
                    errormsg = strResult.ErrorMessage.ToString();
                }
                // Data is always a ReturnGoods instance here. Whether it holds reply fields
                // depends on which branch ran above.
                posSaleResult.Data = Goods;
                posSaleResult.ErrorMessage = errormsg;
                return posSaleResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI(string.Format("调用云后台API接口错误,请求URL：{0}," + "错误：{1}", url, ex.ToString()));
                return null;
            }
        }



        /// <summary>
        /// 盘点单保存
        /// </summary>
        /// <param name="GoodsMaster">盘点单保存模型</param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> addOrEditStockTake(CloudTakeMaster GoodsMaster)
        {
            try
            {
                // The sheet and its detail lines travel together as one CloudTakeMaster body,
                // posted through shareRequest.
                string urlPath = "api/posStktake/addOrEditStockTake";
                // shareRequest catches its own exceptions and returns null after writing to the
                // API log. A null from this method therefore usually means the details are in that
                // log, not the error log used below.
                return shareRequest<ReturnGoodsTraffic>(GoodsMaster, urlPath, eRequestType.POST.ToString());

            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点单编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// This posts the same CloudTakeMaster body as addOrEditStockTake but to the addStockTake
        /// endpoint. It returns the same reply model, and its null return follows the same logging
        /// rules.
        /// </summary>
        public static ResultModel<ReturnGoodsTraffic> addOrEditStockTakeNew(CloudTakeMaster GoodsMaster)
        {
            try
            {
                // This is the create-only endpoint; UpdateOrEditStockTakeNew below sends the same
                // body to the edit endpoint.
                string urlPath = "api/posStktake/addStockTake";
                return shareRequest<ReturnGoodsTraffic>(GoodsMaster, urlPath, eRequestType.POST.ToString());

            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点单新增失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// This posts to the editStockTake endpoint and otherwise behaves exactly like
        /// addOrEditStockTakeNew.
        /// </summary>
        public static ResultModel<ReturnGoodsTraffic> UpdateOrEditStockTakeNew(CloudTakeMaster GoodsMaster)
        {
            try
            {
                string urlPath = "api/posStktake/editStockTake";
                return shareRequest<ReturnGoodsTraffic>(GoodsMaster, urlPath, eRequestType.POST.ToString());

            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点单编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 盘点单列表接口
        /// </summary>
        /// <param name="StoreId">门店ID</param>
        /// <param name="STKNo">盘点单号码</param>
        /// <param name="page">页码</param>
        /// <param name="limit">行数</param>
        /// <param name="startDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="stkStatus">状态</param>
        /// <returns></returns>
        public static ResultModel<ReturnTakeH> GetposStktake(string StoreId, string STKNo, int page, int limit,
            string startDate, string endDate, string stkStatus)
        {
            // Every filter is placed in the query string as given. A null argument produces an
            // empty parameter; for example, STKNo null gives "STKNo=&page=…". page and limit are
            // always present because they are ints.
            string urlPath = $"api/posStktake/page?storeId={StoreId}&STKNo={STKNo}&page={page}&limit={limit}" +
                $"&startDate={startDate}&endDate={endDate}&stkStatus={stkStatus}";
            // The body is null because GET sends none; the parsed ReturnTakeH comes back through
            // shareRequest's success/failure rules.
            return shareRequest<ReturnTakeH>(null, urlPath, eRequestType.GET.ToString());
        }


        /// <summary>
        /// 盘点单详细列表接口
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <param name="stkId">盘点单ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnTakeDetail> GetposStkdetail(string storeId, string stkId)
        {
            // The store and sheet IDs select the detail lines of one stock-take sheet; both go in
            // the query string.
            string urlPath = $"api/posStkdetail/getList?storeId={storeId}&stkId={stkId}";
            return shareRequest<ReturnTakeDetail>(null, urlPath, eRequestType.GET.ToString());
        }

        /// <summary>
        /// 盘点单审核
        /// </summary>
        /// <param name="cloudaprroveStk"></param>
        /// <returns></returns>
        public static ResultModel<Returnaprrove> aprroveStk(CloudaprroveStk cloudaprroveStk)
        {
            string urlPath = "api/posStktake/aprroveStk";
            // This is the only wrapper that uses PUT. The approval model is serialized as the
            // body, and the reply is parsed into Returnaprrove.
            return shareRequest<Returnaprrove>(cloudaprroveStk, urlPath, eRequestType.PUT.ToString());
        }


        /// <summary>
        /// 删除盘点单
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static ResultModel<ReturnDeleteAprrove> aprroveDeleteStk(string Id)
        {
            // The sheet Id forms the last path segment. A null Id leaves the path ending in
            // "api/posStktake/".
            string urlPath = $"api/posStktake/{Id}";
            // For DELETE, shareRequest sends no body, so only the Id in the path identifies the
            // sheet.
            return shareRequest<ReturnDeleteAprrove>(null, urlPath, eRequestType.DELETE.ToString());
        }

        /// <summary>
        /// 盘点区域联动的及盘点原因联动接口
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnStkTakeDto> GetStktakeDto(string storeId)
        {
            // The reply model carries the area and reason data tied to this store. The store ID is
            // a path segment, not a query value.
            string urlPath = $"api/posStktake/StktakeDto/{storeId}";
            return shareRequest<ReturnStkTakeDto>(null, urlPath, eRequestType.GET.ToString());
        }

        /// <summary>
        /// 盘点计划保存接口
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> addStktakeplan(posStktakeplan cloudPosStktakeDtoMaster)
        {
            // Unlike the shareRequest wrappers, this method performs the HTTP steps itself, so the
            // failure rules below are its own.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                // The base address and the token are read fresh from the APICommonData singleton
                // on each call.
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The serializer is typed to posStktakeplan, so the plan object is converted with
                // its own type rather than as object.
                Common.JsonFile<posStktakeplan> jsonFileSale = new Common.JsonFile<posStktakeplan>();
                string jsonSale = jsonFileSale.GetJsonString(cloudPosStktakeDtoMaster);

                // The plan JSON is posted to the posStktakeplan add endpoint with the token as
                // authorization.
                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStktakeplan/add ", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    // The reply is parsed only when the transport reports success. A parse failure
                    // throws into the catch below, which logs it and returns null.
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());

                    SaleResult.Data = Meal;

                }
                // Neither IsSuccess nor ErrorMessage is assigned in this method. Callers can tell
                // success only from Data, which is filled on success and otherwise stays as the
                // new ResultModel left it.
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点计划编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// This follows addStktakeplan step for step, but posts the plan to the addPlan endpoint.
        /// It returns null only when an exception was caught and logged.
        /// </summary>
        public static ResultModel<ReturnGoodsTraffic> addStktakeplanExend(posStktakeplan stktakeplan)
        {
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<posStktakeplan> jsonFileSale = new Common.JsonFile<posStktakeplan>();
                string jsonSale = jsonFileSale.GetJsonString(stktakeplan);

                // The reply is parsed into ReturnGoodsTraffic only when the transport succeeds, as
                // in addStktakeplan.
                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStktakeplan/addPlan ", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());

                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点计划编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        
        /// <summary>
        /// 盘点计划获取
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <param name="storeSysCode">门店编号</param>
        /// <returns></returns>
        public static ResultModel<ReturnStkPan> GetStktakeplan(string storeId, string storeSysCode)
        {
            // Store ID and store code form two path segments, in that order; swapping them changes
            // the address that is requested.
            string urlPath = $"api/posStktakeplan/{storeId}/{storeSysCode}";
            return shareRequest<ReturnStkPan>(null, urlPath, eRequestType.GET.ToString());
        }

        /// <summary>
        /// 盘点数据保存
        /// </summary>
        /// <param name="cloudStkSheetMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> addposStksheeth(CloudStkSheetMaster cloudStkSheetMaster)
        {
            // This posts an entered count sheet to the addStk endpoint under posStktakeplan. Data
            // is filled only on success, and a caught exception returns null.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<CloudStkSheetMaster> jsonFileSale = new Common.JsonFile<CloudStkSheetMaster>();
                string jsonSale = jsonFileSale.GetJsonString(cloudStkSheetMaster);

                // The count sheet is serialized with its own type and posted; the reply text is
                // parsed only if the transport succeeds.
                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStktakeplan/addStk", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());

                    SaleResult.Data = Meal;

                }
                // As in the plan methods, IsSuccess is left as constructed, so a non-null Data is
                // the sign of success.
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点数据录入失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 编辑保存
        /// </summary>
        /// <param name="cloudStkSheetMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> editposStksheeth(CloudStkSheetMaster cloudStkSheetMaster)
        {
            // This posts the same CloudStkSheetMaster body as addposStksheeth, but to the
            // posStksheeth edit endpoint.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<CloudStkSheetMaster> jsonFileSale = new Common.JsonFile<CloudStkSheetMaster>();
                string jsonSale = jsonFileSale.GetJsonString(cloudStkSheetMaster);

                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStksheeth/edit ", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());

                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点数据录入失败,错误：{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// Same body again, this time sent to the editStk endpoint under posStktakeplan. Its result
        /// and null handling match editposStksheeth.
        /// </summary>
        public static ResultModel<ReturnGoodsTraffic> editposStksheethExend(CloudStkSheetMaster cloudStkSheetMaster)
        {
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<CloudStkSheetMaster> jsonFileSale = new Common.JsonFile<CloudStkSheetMaster>();
                string jsonSale = jsonFileSale.GetJsonString(cloudStkSheetMaster);

                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStktakeplan/editStk ", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());

                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点数据录入失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 盘点结果查询接口
        /// </summary>
        /// <param name="CloubApproverMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturenStkResult> GetposStksheeth(CloubApproverMaster CloubApproverMaster)
        {
            // Despite its Get prefix, this method POSTs the CloubApproverMaster body to the
            // posStkresult approve endpoint and parses the reply as ReturenStkResult.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturenStkResult> SaleResult = new ResultModel<ReturenStkResult>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<CloubApproverMaster> jsonFileSale = new Common.JsonFile<CloubApproverMaster>();
                string jsonSale = jsonFileSale.GetJsonString(CloubApproverMaster);
                // All filter values travel in the JSON body rather than the query string.
                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStkresult/approve", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturenStkResult Meal = new Common.JsonFile<ReturenStkResult>().GetInstanceByStr(strResult.Data.ToString());
                    SaleResult.Data = Meal;

                }
                // Data is set only on success; a caught exception is logged and returns null.
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点数据录入失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// This method has no try block. Exceptions from InvokingAPI or from parsing reach the
        /// caller instead of becoming a null return.
        /// </summary>
        public static ResultModel<ReturenStkResultExend> GetposStksheethNew(int page, int limit, string storeSysCode, string storeName, string id, string nameOrCode)
        {
            ResultModel<string> strResult = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // page and limit are always sent. A null string argument produces an empty query
            // parameter, for example "storeName=&".
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStktakeplan/approveV2?page={page}&limit={limit}&storeSysCode={storeSysCode}" +
                $"&storeName={storeName}&id={id}&nameOrCode={nameOrCode}", reqestAuthorization);
            // Here IsSuccess is copied from the transport, unlike the POST wrappers above.
            ResultModel<ReturenStkResultExend> posPaymentResult = new ResultModel<ReturenStkResultExend>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturenStkResultExend> jsonFilePosPayment = new Common.JsonFile<ReturenStkResultExend>();
            // An empty ReturenStkResultExend is created first. On failure Data is this empty
            // instance, and no error text is recorded anywhere in the result.
            ReturenStkResultExend posPaymentType = new ReturenStkResultExend();
            if (strResult.IsSuccess)
            {
                // On success the empty instance is replaced by the parsed reply.
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());

            }
            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }


        /// <summary>
        /// 盘点单审核
        /// </summary>
        /// <param name="CloubApproverMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> posStksheethAppor(CloubApporver CloubApproverMaster)
        {
            // This posts the audit request to the posStktakeplan audit endpoint. It follows the
            // same pattern as the other POST wrappers: Data on success, null after a logged
            // exception.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<CloubApporver> jsonFileSale = new Common.JsonFile<CloubApporver>();
                string jsonSale = jsonFileSale.GetJsonString(CloubApproverMaster);
                // The approver model is serialized with its own type and is the only data sent;
                // the URL has no query string.
                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStktakeplan/audit", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());
                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点数据审核失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 盘点主表数据接口
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="limit">行数</param>
        /// <param name="storeId">门店ID</param>
        /// <param name="stkSheetNo">盘点单号码</param>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="itemCode">商品编码ID</param>
        /// <param name="stkNo">盘点计划单号</param>
        /// <returns></returns>
        public static ResultModel<ReturnStkSheetH> GetStkSheetH(int page, int limit, string storeId, string stkSheetNo, string starttime, string endtime, String itemCode, String stkNo)
        {
            // This method has no try block, so exceptions reach the caller.
            ResultModel<string> strResult = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // The query carries paging, store, sheet number, date range, item code and plan
            // number. Null strings become empty parameters.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStksheeth/page?page={page}&limit={limit}&storeId={storeId}" +
                $"&stkSheetNo={stkSheetNo}&starttime={starttime}&endtime={endtime}&itemCode={itemCode}&stkNo={stkNo}", reqestAuthorization);
            ResultModel<ReturnStkSheetH> posPaymentResult = new ResultModel<ReturnStkSheetH>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnStkSheetH> jsonFilePosPayment = new Common.JsonFile<ReturnStkSheetH>();
            // The result model is created up front so that it exists on both paths; Data is never
            // null when this method returns normally.
            ReturnStkSheetH posPaymentType = new ReturnStkSheetH();
            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            else
            {
                // On failure the error text is stored on the inner ReturnStkSheetH's own
                // ErrorMessage. The outer ResultModel.ErrorMessage stays unset, so callers must
                // read the inner field.
                posPaymentType.ErrorMessage = strResult.ErrorMessage.ToString();
            }
            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }

        /// <summary>
        /// 盘点明细表数据接口
        /// </summary>
        /// <param name="stkSheetId">主表ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnStkSheetDetail> GetStkSheetDetail(string stkSheetId)
        {
            // This method has no try block, and on failure Data is an empty ReturnStkSheetDetail
            // with no error text.
            ResultModel<string> strResult = new ResultModel<string>();

            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The sheet ID is the final path segment of the detail endpoint.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStksheetdetail/{stkSheetId}", reqestAuthorization);

            ResultModel<ReturnStkSheetDetail> posPaymentResult = new ResultModel<ReturnStkSheetDetail>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnStkSheetDetail> jsonFilePosPayment = new Common.JsonFile<ReturnStkSheetDetail>();
            ReturnStkSheetDetail posPaymentType = new ReturnStkSheetDetail();

            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }

        /// <summary>
        /// This method has no try block; it follows the same empty-model-on-failure pattern as
        /// GetStkSheetDetail.
        /// </summary>
        public static ResultModel<ReturnStkSheetDetail> getStkDetailList(string storeId, string stkSheetNo, string starttime, string endtime, String itemCode, String stkNo)
        {
            ResultModel<string> strResult = new ResultModel<string>();

            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The itemCode argument goes out under the query key itemCodes; the other arguments
            // keep their own names as keys.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStksheetdetail/getStkDetailList?storeId={storeId}&stkSheetNo={stkSheetNo}&starttime={starttime}&endtime={endtime}&itemCodes={itemCode}&stkNo={stkNo}", reqestAuthorization);

            ResultModel<ReturnStkSheetDetail> posPaymentResult = new ResultModel<ReturnStkSheetDetail>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnStkSheetDetail> jsonFilePosPayment = new Common.JsonFile<ReturnStkSheetDetail>();
            ReturnStkSheetDetail posPaymentType = new ReturnStkSheetDetail();

            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }

        /// <summary>
        /// 盘点计划接口
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="limit">行数</param>
        /// <param name="STKNo">盘点单号码</param>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="storeId">门店ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnSTKTake> GetSTKTakePlant(int page, int limit,
            string STKNo, string starttime, string endtime, string storeId)
        {
            // This method has no try block. On failure it fills the inner model's ErrorMessage, as
            // GetStkSheetH does.
            ResultModel<string> strResult = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Plan paging filters are sent in the query string; storeId comes last.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStktakeplan/page?page={page}&limit={limit}&STKNo={STKNo}&starttime={starttime}&endtime={endtime}&storeId={storeId}", reqestAuthorization);
            ResultModel<ReturnSTKTake> posPaymentResult = new ResultModel<ReturnSTKTake>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnSTKTake> jsonFilePosPayment = new Common.JsonFile<ReturnSTKTake>();
            ReturnSTKTake posPaymentType = new ReturnSTKTake();
            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            else
            {
                // The transport error text goes to ReturnSTKTake.ErrorMessage, not to the outer
                // result.
                posPaymentType.ErrorMessage = strResult.ErrorMessage.ToString();
            }

            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }




        /// <summary>
        /// 盘点结果明细接口
        /// </summary>
        /// <param name="id">盘点结果ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnSTKTaketails> GetposStkresultDetail(string id)
        {
            // This method has no try block; on failure Data is an empty ReturnSTKTaketails and no
            // error text is kept.
            ResultModel<string> strResult = new ResultModel<string>();

            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The result ID is the final path segment of the posStkresult endpoint.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStkresult/{id}", reqestAuthorization);

            ResultModel<ReturnSTKTaketails> posPaymentResult = new ResultModel<ReturnSTKTaketails>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnSTKTaketails> jsonFilePosPayment = new Common.JsonFile<ReturnSTKTaketails>();
            ReturnSTKTaketails posPaymentType = new ReturnSTKTaketails();

            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }

        /// <summary>
        /// 盘点结果明细接口
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <param name="stkId">盘点计划ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnNoSTKTaketails> GetposNoStkresultDetail(string storeId, string stkId)
        {
            // This reads count lines for a store and plan from the selectStkdetails endpoint. It
            // follows the same no-try, empty-model-on-failure pattern.
            ResultModel<string> strResult = new ResultModel<string>();

            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // Store and plan IDs are sent as query values, not path segments.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStksheetdetail/selectStkdetails?storeId={storeId}&stkId={stkId}", reqestAuthorization);

            ResultModel<ReturnNoSTKTaketails> posPaymentResult = new ResultModel<ReturnNoSTKTaketails>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnNoSTKTaketails> jsonFilePosPayment = new Common.JsonFile<ReturnNoSTKTaketails>();
            ReturnNoSTKTaketails posPaymentType = new ReturnNoSTKTaketails();

            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }

        /// <summary>
        /// This method has no try block, so transport or parse exceptions reach the caller. Data is
        /// filled only on success.
        /// </summary>
        public static ResultModel<ReturnDeleteAprrove> DeleteStk(string Id)
        {
            ResultModel<string> strResult = new ResultModel<string>();
            ResultModel<ReturnDeleteAprrove> SaleResult = new ResultModel<ReturnDeleteAprrove>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // The sheet Id follows "del/" in the path, and no body is sent.
            strResult = InvokingAPI.HttpDelete($"{httpUrl}/api/posStksheeth/del/{Id}", reqestAuthorization);
            if (strResult.IsSuccess)
            {

                ReturnDeleteAprrove aprrove = new Common.JsonFile<ReturnDeleteAprrove>().GetInstanceByStr(strResult.Data.ToString());

                SaleResult.Data = aprrove;

            }
            return SaleResult;
        }

        /// <summary>
        /// 删除盘点计划
        /// </summary>
        /// <param name="planId">计划ID</param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> DelteStktakeplan(string planId)
        {
            // This removes a plan through the delete endpoint under posStktakeplan. Data is set
            // only on success, and a caught exception is logged and returns null.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                // The plan ID forms the last path segment of the DELETE request.
                strResult = InvokingAPI.HttpDelete($"{httpUrl}/api/posStktakeplan/delete/{planId}", reqestAuthorization);
                if (strResult.IsSuccess)
                {

                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());
                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("盘点计划编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 验证盘点数据接口
        /// </summary>
        /// <param name="storeId">门店ID</param>
        /// <param name="storeSysCode">门店编号</param>
        /// <param name="stkId">盘点计划ID</param>
        /// <param name="isGreater"></param>
        /// <param name="excludeZeroStock"></param>
        /// <returns></returns>
        public static ResultModel<ReturnDrainItem> GetdrainItem(string storeId, string storeSysCode, string stkId, string isGreater, string excludeZeroStock)
        {
            // This method has no try block. On failure the transport error is copied onto
            // ReturnDrainItem.ErrorMessage.
            ResultModel<string> strResult = new ResultModel<string>();

            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            //获得云后台接口的Token
            string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

            // storeId and storeSysCode are path segments. The stkId argument is sent under the
            // query key sktId, and isGreater and excludeZeroStock are passed through as strings.
            strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStkresult/validate/{storeId}/" +
                $"{storeSysCode}?sktId={stkId}&isGreater={isGreater}&excludeZeroStock={excludeZeroStock}", reqestAuthorization);

            ResultModel<ReturnDrainItem> posPaymentResult = new ResultModel<ReturnDrainItem>()
            {
                IsSuccess = strResult.IsSuccess
            };
            Common.JsonFile<ReturnDrainItem> jsonFilePosPayment = new Common.JsonFile<ReturnDrainItem>();
            ReturnDrainItem posPaymentType = new ReturnDrainItem();
            if (strResult.IsSuccess)
            {
                posPaymentType = jsonFilePosPayment.GetInstanceByStr(strResult.Data.ToString());
            }
            else
            {
                // As in GetStkSheetH, the error lives on the inner model, while the outer
                // IsSuccess still mirrors the transport.
                posPaymentType.ErrorMessage = strResult.ErrorMessage.ToString();
            }

            posPaymentResult.Data = posPaymentType;
            return posPaymentResult;
        }


        /// <summary>
        /// 出盘点录入临时表无效的商品 ，临时表所有位空时调用此接口
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> DelStkInvalidItem(string storeId, string planId)
        {
            // This clears items for a store and plan with a DELETE request whose parameters are in
            // the query string. Data is set only on success, and a caught exception returns null.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                // Unlike the other DELETE calls, both identifiers travel as query values here.
                strResult = InvokingAPI.HttpDelete($"{httpUrl}/api/posStksheetdetail/delStkInvalidItem?storeId={storeId}&planId={planId}", reqestAuthorization);
                if (strResult.IsSuccess)
                {

                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());
                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("盘点计划编辑失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 通过计划ID获取状态信息
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public static ResultModel<CloubTakeStatusMaster> getPlanById(string storeId, string planId)
        {
            // This reads a plan's status by store and plan ID. Data is filled only on success, and
            // an exception is logged and returns null.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<CloubTakeStatusMaster> SaleResult = new ResultModel<CloubTakeStatusMaster>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                // Store ID and plan ID are consecutive path segments after getPlanById.
                strResult = InvokingAPI.HttpGet($"{httpUrl}/api/posStktakeplan/getPlanById/{storeId}/{planId}", reqestAuthorization);
                if (strResult.IsSuccess)
                {

                    CloubTakeStatusMaster Meal = new Common.JsonFile<CloubTakeStatusMaster>().GetInstanceByStr(strResult.Data.ToString());
                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("获取盘点计划状态失败,错误：{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 防止重复录入计划明细
        /// </summary>
        /// <param name="CloubApproverMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> posStkdoUpdateStatus(doUpdateStatusMaster CloubApproverMaster)
        {
            // This posts a status-update body to the doUpdateStatus endpoint under posStksheeth.
            // Its result and null handling match the other POST wrappers.
            try
            {
                ResultModel<string> strResult = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> SaleResult = new ResultModel<ReturnGoodsTraffic>();
                string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
                //获得云后台接口的Token
                string reqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;

                Common.JsonFile<doUpdateStatusMaster> jsonFileSale = new Common.JsonFile<doUpdateStatusMaster>();
                string jsonSale = jsonFileSale.GetJsonString(CloubApproverMaster);
                // The JSON body carries every value; success is shown only by Data being filled
                // afterwards.
                strResult = InvokingAPI.HttpPost($"{httpUrl}/api/posStksheeth/doUpdateStatus", reqestAuthorization, jsonSale);
                if (strResult.IsSuccess)
                {
                    ReturnGoodsTraffic Meal = new Common.JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(strResult.Data.ToString());
                    SaleResult.Data = Meal;

                }
                return SaleResult;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(string.Format("盘点状态更新接口失败,错误：{0}", ex.ToString()));
                return null;
            }
        }
    }
    /// <summary>
    /// 盘点单保存模型
    /// </summary>
    public class CloudTakeMaster
    {
        /// <summary>
        /// This is the sheet header; it is sent in the same body as its detail lines below.
        /// </summary>
        public posStktake posStktake { get; set; }

        /// <summary>
        /// These are the sheet's detail lines. They are serialized together with the header, so one
        /// POST saves the whole sheet.
        /// </summary>
        public List<posStkdetails> posStkdetails { get; set; }
    }
    /// <summary>
    /// 盘点单主体模型
    /// </summary>
    public class posStktake
    {
        /// <summary>
        /// 审核人code
        /// </summary>
        public string aprrovedBy { get; set; }
        /// <summary>
        /// 审核人名称
        /// </summary>
        public string aprrovedByName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string aprrovedTime { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 制单人名称
        /// </summary>
        public string createdByName { get; set; }
        /// <summary>
        /// 制单时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// All header fields, including times and IDs, are strings. The caller decides their
        /// formatting before sending.
        /// </summary>
        public string id { get; set; }
        public string lastUpdateBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string stkNo { get; set; }
        public string stkDate { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        public string stkRemark { get; set; }
    }
    /// <summary>
    /// 盘点单明细模型
    /// </summary>
    public class posStkdetails
    {
        /// <summary>
        /// 盘点单明细Id
        /// </summary>
        public string id { get; set; }
        public string itemCode { get; set; }

        public string itemId { get; set; }

        public string itemName { get; set; }

        /// <summary>
        /// Quantities are strings rather than numbers, so any numeric formatting is done by whoever
        /// fills the line.
        /// </summary>
        public string stkQty { get; set; }

        public string unitId { get; set; }

        public string unitName { get; set; }

        public string imageQty { get; set; }

        /// <summary>
        /// Prices are also carried as strings; nothing in this class checks or converts them.
        /// </summary>
        public string retailPrice { get; set; }

        public string remark { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 盘点单ID
        /// </summary>
        public string stkId { get; set; }

        /// <summary>
        /// stkCode sits beside stkId; the wrappers in this class pass both through without reading
        /// either.
        /// </summary>
        public string stkCode { get; set; }
        public string createdTime { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 是否结转
        /// </summary>
        public int isDelete { get; set; }
    }

   
}
