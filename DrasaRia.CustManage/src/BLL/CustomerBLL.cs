/*
 * Wraps the customer HTTP API: each public method checks the login token in APICommonData, builds
 * a query string or JSON body, calls InvokingAPI with the shared base URL and authorization value,
 * and reduces the reply to a ResultModel. Most replies become code, data and msg strings in
 * CustReturnData, and code "2" marks a reply that carried no body. Paged GET lookups go through
 * PosGetCustGrade, which reads a records field instead of code. Grade and label writes go through
 * the private PosCustGrade overload. The recharge path fills and signs a ledger record, posts it
 * and parses the updated customer from the reply.
 */
using System;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.ResultModel;
using DrasaRia.CustManage.Entity;
using System.Collections.Generic;
using DrasaRia.TData;
using Newtonsoft.Json.Linq;

namespace DrasaRia.CustManage.BLL
{
    public partial class CustomerBLL
    {
        /// <summary>
        /// Holds the one instance handed out by GetInstance; it stays null until the first call.
        /// </summary>
        private static CustomerBLL instance;

        /// <summary>
        /// Private so that GetInstance is the only way to obtain an instance from outside the
        /// class.
        /// </summary>
        private CustomerBLL()
        { }

        /// <summary>
        /// 单例实例化
        /// </summary>
        /// <returns></returns>
        public static CustomerBLL GetInstance()
        {
            // Creates the instance on first use; every later call returns that same object.
            if (instance == null)
            {
                instance = new CustomerBLL();
            }
            return instance;
        }

        /// <summary>
        /// Unlike the instance methods, this one takes the base URL and token from the caller
        /// instead of APICommonData. It posts the customer JSON to /api/posCustomer with
        /// HttpPostToken and reports only IsSuccess, dropping the reply body and error text.
        /// </summary>
        public static bool AddCustomer(string PostURL, CustMaster custMaster, string Token)
        {
            ResultModel<string> result = new ResultModel<string>();
            string jsonConvert = new JsonFile<CustMaster>().GetJsonString(custMaster);
            // When custMaster is null no request is sent, and the result is whatever IsSuccess a
            // newly created ResultModel starts with.
            if (custMaster != null)
            {
                result = InvokingAPI.HttpPostToken($"{PostURL}/api/posCustomer", Token, jsonConvert);
            }
            return result.IsSuccess;
        }

        /// <summary>
        /// 上传会员IC卡卡号
        /// </summary>
        /// <param name="storeId">门店Id</param>
        /// <param name="custId">会员Id</param>
        /// <param name="chipCode">IC卡卡号</param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustICRepairCard(string storeId, string custId, string chipCode)
        {
            // rm is what the caller gets back; rstr holds the raw string reply from InvokingAPI
            // until it is parsed into rm.
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            // Without a login token the method logs and returns at once with IsSuccess false and
            // Data left unset, so callers must check IsSuccess before reading Data.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("posCustomer() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }
            // Values are placed into the query string exactly as given by string.Format; for
            // example, storeId S1, custId C9 and chipCode 123 give
            // storeId=S1&custId=C9&chipCode=123.
            string reqParam = string.Format("storeId={0}&custId={1}&chipCode={2}", storeId, custId, chipCode);
            rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/updateChipCode?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
            // IsSuccess reflects InvokingAPI's result, while Data.code carries the code field from
            // the reply body, so callers read both to know the outcome.
            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                // The reply must be a JSON object with a code key, which is read with ToString
                // directly. data and msg are appended to an empty string, so a missing key becomes
                // "" rather than null.
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                }
            }
            else
            {
                // An empty or null reply body is turned into a synthetic result with code "2",
                // empty data and InvokingAPI's error text as msg, so Data is set whenever the
                // token check has passed.
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }


        /// <summary>
        /// 新增或修改客户
        /// </summary>
        /// <param name="custMaster">客户类</param>
        /// <param name="operate">操作
        /// GET = 0,POST = 1,PUT = 2,PATCH = 3,DELETE = 4
        /// </param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustomer(CustMaster custMaster, HttpOperate operate)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("posCustomer() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            // The whole customer is serialized once and sent as the body to the same
            // /api/posCustomer path for both POST and PUT; only the verb differs.
            string reqParam = new JsonFile<CustMaster>().GetJsonString(custMaster);
            // Only POST and PUT send a request. For GET, PATCH or DELETE, rstr stays the empty
            // ResultModel created above, so the reply falls into the code "2" branch below.
            if (operate == HttpOperate.POST)
            {
                rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posCustomer", httpURLYunExchange), 
                    APICommonData.GetInstance().ReqestAuthorization, reqParam, false);
            }
            else if (operate == HttpOperate.PUT)
            {
                rstr = InvokingAPI.HttpPut(string.Format("{0}/api/posCustomer", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, reqParam);
            }

            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                }
            }
            else
            {
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="custUloadImg"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosUploadImg(CustUloadImg custUloadImg)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosUploadImg() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            // The image payload travels as JSON through the same HttpPost call the other writes
            // use, to /api/upload/file.
            string reqParam = new JsonFile<CustUloadImg>().GetJsonString(custUloadImg);
            rstr = InvokingAPI.HttpPost(string.Format("{0}/api/upload/file", httpURLYunExchange),
                APICommonData.GetInstance().ReqestAuthorization, reqParam, false);

            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                    // A nonzero code is written to the error log using the service's msg. The
                    // other CustReturnData methods here leave service errors to the caller.
                    if (rm.Data.code != "0")
                    { Log.SaveLogByError(rm.Data.msg); }
                    // errorCode is read only here and in the recharge path; a missing key yields
                    // an empty string.
                    rm.Data.errorCode= jsonObj["errorCode"] + "";
                }
            }
            else
            {
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }

        /// <summary>
        /// 更新客户会员充值金额
        /// </summary>
        /// <param name="custdepositledgerMaster"></param>
        /// <param name="operate"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustDepoSitLedger(CustDepoSitLedger custdepositledgerMaster, HttpOperate operate)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustDepoSitLedger() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            string reqParam = new JsonFile<CustDepoSitLedger>().GetJsonString(custdepositledgerMaster);
            // The single ledger is wrapped in a one-element array under depositDto, so the body
            // has the same shape as the list variants: {..} becomes {"depositDto":[{..}]}.
            reqParam = "{\"depositDto\":[" + reqParam + "]}";
            // Only POST sends anything; any other operate value leaves rstr empty and yields code
            // "2".
            if (operate == HttpOperate.POST)
            {
                rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posCustdeposit/depositOrTake", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, reqParam, false);
            }

            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                }
            }
            else
            {
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }


        /// <summary>
        /// 批量上传客户会员充值金额
        /// </summary>
        /// <param name="custdepositledgerMaster"></param>
        /// <param name="operate"></param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosListCustDepoSitLedger(List<CustDepoSitLedger> custdepositledgerMaster, HttpOperate operate)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustDepoSitLedger() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            string reqParam = new JsonFile<List<CustDepoSitLedger>>().GetJsonString(custdepositledgerMaster);
            // The serialized list is already a JSON array, so it is wrapped without extra
            // brackets; two ledgers become {"depositDto":[{..},{..}]}.
            reqParam = "{\"depositDto\":" + reqParam + "}";
            if (operate == HttpOperate.POST)
            {
                rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posCustdeposit/depositOrTake", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, reqParam, false);
            }

            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                }
            }
            else
            {
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }
        /// <summary>
        /// 余额兑换会员卡规则
        /// </summary>
        /// <param name="storeId">门店Id</param>
        /// <param name="ruleId">兑换规则Id</param>
        /// <param name="custId">会员卡ID</param>
        /// <param name="cashierCode">收银员编码</param>
        /// <param name="cashierName">收银员姓名</param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustExCardRuleAdd(string storeId, string ruleId, string custId, string cashierCode, string cashierName)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustExCardRuleAdd() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }
            // The exchange is requested with GET, and all five values go into the query string as
            // given, including the cashier name.
            string reqParam = string.Format("storeId={0}&ruleId={1}&custId={2}&cashierCode={3}&cashierName={4}", storeId, ruleId, custId, cashierCode, cashierName);
            rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posCustexcardRule/balanceExchange?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                }
            }
            else
            {
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }

        /// <summary>
        /// Posts a list of deposit ledgers to the same depositOrTake endpoint as
        /// PosListCustDepoSitLedger. Unlike that method, it serializes through
        /// JsonFile&lt;CustDepoSitLedger&gt;.GetListToJson rather than serializing the List
        /// directly.
        /// </summary>
        public ResultModel<CustReturnData> PosCustDepoSitLedgerList(List<CustDepoSitLedger> custdepositledgerMasterList, HttpOperate operate)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustDepoSitLedger() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            JsonFile<CustDepoSitLedger> jf = new JsonFile<CustDepoSitLedger>();
            // custdepositledgerMasterList must not be null, because its Count is read before
            // anything else. The copy holds the same items in the same order and is what gets
            // serialized.
            IList<CustDepoSitLedger> custdepositledgerlist = new List<CustDepoSitLedger>(custdepositledgerMasterList.Count);
            foreach (var item in custdepositledgerMasterList)
            {
                custdepositledgerlist.Add(item);
            }
            string reqParam = jf.GetListToJson(custdepositledgerlist);
            reqParam = "{\"depositDto\":" + reqParam + "}";
            if (operate == HttpOperate.POST)
            {
                rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posCustdeposit/depositOrTake", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, reqParam, false);
            }

            rm.IsSuccess = rstr.IsSuccess;
            if (!string.IsNullOrEmpty(rstr.Data))
            {
                JObject jsonObj = JObject.Parse(rstr.Data);
                if (jsonObj != null)
                {
                    rm.Data = new CustReturnData();
                    rm.Data.code = jsonObj["code"].ToString();
                    rm.Data.data = jsonObj["data"] + "";
                    rm.Data.msg = jsonObj["msg"] + "";
                }
            }
            else
            {
                rm.Data = new CustReturnData();
                rm.Data.code = "2";
                rm.Data.data = "";
                rm.Data.msg = rstr.ErrorMessage;
            }
            return rm;
        }

        /// <summary>
        /// 会员充值金额
        /// </summary>
        /// <param name="storeId">门店Id</param>
        /// <param name="custId">会员Id</param>
        /// <param name="vendorId">储值方式Id</param>
        /// <param name="categoryId">储值产品Id</param>
        /// <param name="fuzzySearch">模糊查询</param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustDepoSitGet(string storeId, string custId, string vendorId, string categoryId, string fuzzySearch)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustDepoSitGet() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            // Every filter is always placed in the string, so empty filters still appear as empty
            // parameters, for example vendorId=&categoryId=.
            string reqParam = string.Format("storeId={0}&custId={1}&vendorId={2}&categoryId={3}&fuzzySearch={4}", storeId, custId, vendorId, categoryId, fuzzySearch);
            rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posCustdeposit/countDepositPage?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
            // The reply is a page, so it goes through PosGetCustGrade, which takes records as data
            // instead of reading a code field.
            return PosGetCustGrade(rm, ref rstr);
        }

        /// <summary>
        /// 客户等级
        /// </summary>
        /// <param name="cgj">客户等级对象</param>
        /// <param name="strGradeName">客户等级名字</param>
        /// <param name="storeId">门店Id</param>
        /// <param name="pageSize">每一页条数</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="operate">操作
        /// GET = 0,POST = 1,PUT = 2,PATCH = 3,DELETE = 4
        /// </param>
        /// <param name="IsnewCustAdd">新会员条件</param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustGrade(CustGradeJson cgj, string strGradeName, string storeId, int pageSize, int pageIndex, HttpOperate operate,string IsnewCustAdd=null)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("posCustGrade() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            // GET builds a paged query and returns straight away through PosGetCustGrade; the JSON
            // body below is built only for writes.
            if (operate == HttpOperate.GET)
            {
                string reqParam = string.Format("page={0}&limit={1}&gradeName={2}&storeId={3}", pageIndex, pageSize, strGradeName, storeId);
                // pageIndex goes to page and pageSize to limit. newCust is appended only when
                // IsnewCustAdd has text: page 1, size 20, empty name, store S1 and IsnewCustAdd
                // "1" give page=1&limit=20&gradeName=&storeId=S1&newCust=1.
                if (!string.IsNullOrEmpty(IsnewCustAdd))
                {
                    reqParam += string.Format("&newCust={0}", IsnewCustAdd);    
                }
                rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posCustgrade/page?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
                return PosGetCustGrade(rm, ref rstr);
            }

            // Writes send the whole CustGradeJson. POST and PUT share the path and differ only in
            // verb, while PATCH or DELETE send nothing and end in code "2" with data "false".
            string json = new JsonFile<CustGradeJson>().GetJsonString(cgj);
            if (operate == HttpOperate.POST)
            {
                rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posCustgrade", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, json, false);
            }
            else if (operate == HttpOperate.PUT)
            {
                rstr = InvokingAPI.HttpPut(string.Format("{0}/api/posCustgrade", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, json);
            }
            // Write replies go through the private PosCustGrade overload, which keeps the code
            // field and also lifts an error msg into ErrorMessage.
            return PosCustGrade(rm, ref rstr);
        }


        /// <summary>
        /// 会员标签
        /// </summary>
        /// <param name="nameOrCode">标签名称或标签编码</param>
        /// <param name="storeId">门店Id</param>
        /// <param name="specsName">需要增的标签名称</param>
        /// <param name="specsCode">需要增的标签编号</param>
        /// <param name="pageSize">每一页显示的条数</param>
        /// <param name="pageIndex">当前页的索引</param>
        /// <param name="operate">操作
        /// GET = 0,POST = 1,PUT = 2,PATCH = 3,DELETE = 4
        /// </param>
        /// <param name="custLabel">对象</param>
        /// <returns></returns>
        public ResultModel<CustReturnData> PosCustLabel(string nameOrCode, string storeId, string specsName, string specsCode, int pageSize, int pageIndex, HttpOperate operate, CustLabelMaster custLabel)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustLabel() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            if (operate == HttpOperate.GET)
            {
                // Searches labels by name or code; note that storeId is sent under the plural key
                // storeIds.
                string reqParam = string.Format("page={0}&limit={1}&param={2}&storeIds={3}", pageIndex, pageSize, nameOrCode, storeId);
                rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posSpecsgroup/selectCountSpec?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
                return PosGetCustGrade(rm, ref rstr);
            }

            // Here PUT adds a label through a GET request, with the values in the query string and
            // the fixed specsType custLable. POST sends the CustLabelMaster as JSON to
            // updateSpecs, and custLabel is read only for POST.
            if (operate == HttpOperate.PUT)
            {
                string reqParam = string.Format("storeId={0}&specsType={1}&specsName={2}&specsCode={3}", storeId, "custLable", specsName, specsCode);
                rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posSpecs/addCustSpecs?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
            }
            else if (operate == HttpOperate.POST)
            {
                string json = new JsonFile<CustLabelMaster>().GetJsonString(custLabel);
                rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posSpecs/updateSpecs", httpURLYunExchange),
                    APICommonData.GetInstance().ReqestAuthorization, json, false);
            }
            // Any operate other than GET, PUT or POST leaves rstr empty, giving code "2" and data
            // "false".
            return PosCustGrade(rm, ref rstr);
        }

        /// <summary>
        /// Deletes labels by passing ids as specId with the fixed specsType custLable. The ids
        /// string goes into the query as given, and the reply is read by the private PosCustGrade
        /// overload.
        /// </summary>
        public ResultModel<CustReturnData> PosCustLabelDelete(string ids, string storeId)
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosCustLabelDelete() 获取token失败.");
                rm.IsSuccess = false;
                return rm;
            }

            string reqParam = string.Format("specId={0}&storeId={1}&specsType={2}", ids, storeId, "custLable");
            rstr = InvokingAPI.HttpGet(string.Format("{0}/api/posSpecs/deleteCustLabel?{1}", httpURLYunExchange, reqParam), APICommonData.GetInstance().ReqestAuthorization);
            return PosCustGrade(rm, ref rstr);
        }

        /// <summary>
        /// 客户等级(标签)?
        /// </summary>
        /// <param name="rmCust"></param>
        /// <param name="rm"></param>
        /// <returns></returns>
        private static ResultModel<CustReturnData> PosCustGrade(ResultModel<CustReturnData> rmCust, ref ResultModel<string> rm)
        {
            rmCust.IsSuccess = rm.IsSuccess;
            if (!string.IsNullOrEmpty(rm.Data))
            {
                JObject jsonObj = JObject.Parse(rm.Data);
                if (jsonObj != null)
                {
                    rmCust.Data = new CustReturnData();
                    rmCust.Data.code = jsonObj["code"].ToString();
                    rmCust.Data.data = jsonObj["data"] + "";
                    rmCust.Data.msg = jsonObj["msg"] + "";

                    // A msg such as 系统错误 is copied to ErrorMessage, while a msg without 错误 leaves
                    // ErrorMessage as it was.
                    if (!string.IsNullOrEmpty(rmCust.Data.msg) && rmCust.Data.msg.Contains("错误"))
                    {
                        rmCust.ErrorMessage = rmCust.Data.msg;
                    }
                }
            }
            else
            {
                rmCust.Data = new CustReturnData();
                rmCust.Data.code = "2";
                rmCust.Data.data = "false";
                rmCust.Data.msg = rm.ErrorMessage;
            }
            return rmCust;
        }


        /// <summary>
        /// 搜索客户等级(PosGetCustGrade)
        /// </summary>
        /// <param name="rmCust"></param>
        /// <param name="rm"></param>
        /// <returns></returns>
        private static ResultModel<CustReturnData> PosGetCustGrade(ResultModel<CustReturnData> rmCust, ref ResultModel<string> rm)
        {
            rmCust.IsSuccess = rm.IsSuccess;
            if (!string.IsNullOrEmpty(rm.Data))
            {
                JObject jsonObj = JObject.Parse(rm.Data);
                if (jsonObj != null)
                {
                    rmCust.Data = new CustReturnData();
                    rmCust.Data.data = jsonObj["records"] + "";
                    // If records is absent, data is "" and code is "1". If records is present,
                    // code is "0"; this includes an empty array, because it turns into "[]", which
                    // is not an empty string.
                    if (!string.IsNullOrEmpty(rmCust.Data.data))
                    {
                        rmCust.Data.code = "0";
                    }
                    else
                    {
                        rmCust.Data.code = "1";
                    }
                    rmCust.Data.msg = "";
                }
            }
            else
            {
                rmCust.Data = new CustReturnData();
                rmCust.Data.code = "2";
                rmCust.Data.data = "false";
                rmCust.Data.msg = rm.ErrorMessage;
            }
            return rmCust;
        }

        /// <summary>
        /// 充值接口--分销销售暂充
        /// </summary>
        /// <param name="custMaster">客户实体</param>
        /// <param name="payValue">充值金额</param>
        /// <param name="addValue">赠送(充值优惠金额)</param>
        /// <param name="currenttlRecharge">会员当前的累计充值</param>
        /// <param name="guid">guid</param>
        /// <param name="posId">POS机G号</param>
        /// <param name="payId">支付方式ID</param>
        /// <param name="salesId">销售单Id</param>
        /// <param name="crlmModel">充值接口对应的Entity</param>
        /// <param name="currentStoreId">店铺Id</param>
        /// <param name="payName">支付方式Name</param>
        /// <returns></returns>
        public ResultModel<CustResultJosnToData> PosCustSalesRecharge(CustMaster custMaster, decimal payValue, decimal addValue, out decimal currenttlRecharge, string guid, string posId, string payId, string salesId, CustRechargeLedgerMaster crlmModel, string currentStoreId, string payName, List<OtherRcuCustfeeDto> otherRcuCustfeeDtoList,string transactionId = null)
        {
            // Sales top-up: fixes rechargeType and bizType to RCU, isCustRefund to false and
            // posCustRecRate to null. Unlike PosCustAddRecharge, it forwards
            // otherRcuCustfeeDtoList; the remaining arguments pass straight through.
            return PosCustRecharge(custMaster, payValue, addValue, out currenttlRecharge, guid, posId, payId, "RCU", salesId, crlmModel, currentStoreId, payName, false, "RCU", null, otherRcuCustfeeDtoList, transactionId);
        }

        /// <summary>
        /// 一般充值接口
        /// </summary>
        /// <param name="custMaster">客户实体</param>
        /// <param name="payValue">充值金额</param>
        /// <param name="addValue">赠送(充值优惠金额)</param>
        /// <param name="currenttlRecharge">会员当前的累计充值</param>
        /// <param name="guid">guid</param>
        /// <param name="posId">POS机G号</param>
        /// <param name="payId">支付方式ID</param>
        /// <param name="salesId">销售单Id</param>
        /// <param name="crlmModel">充值接口对应的Entity</param>
        /// <param name="currentStoreId">店铺Id</param>
        /// <param name="payName">支付方式Name</param>
        /// <param name="isCustRefund">是否退卡时，敞口售后冲抵2.4加入字段</param>
        /// <returns></returns>
        public ResultModel<CustResultJosnToData> PosCustAddRecharge(CustMaster custMaster, decimal payValue, decimal addValue, out decimal currenttlRecharge, string guid, string posId, string payId, string salesId, CustRechargeLedgerMaster crlmModel, string currentStoreId, string payName, bool isCustRefund = false, string bizType = null, decimal? posCustRecRate = null, string transactionId = null)
        {
            // General top-up: fixes rechargeType to RCA and passes null for the RCU fee list,
            // leaving bizType, posCustRecRate and isCustRefund to the caller. With RCA, addValue
            // is recorded as freeAmt.
            return PosCustRecharge(custMaster, payValue, addValue, out currenttlRecharge, guid, posId, payId, "RCA", salesId, crlmModel, currentStoreId, payName, isCustRefund, bizType, posCustRecRate, null, transactionId);
        }

        /// <summary>
        /// 充值接口
        /// </summary>
        /// <param name="custMaster">客户实体</param>
        /// <param name="payValue">充值金额</param>
        /// <param name="addValue">赠送(充值优惠金额)</param>
        /// <param name="currenttlRecharge">会员当前的累计充值</param>
        /// <param name="guid">guid</param>
        /// <param name="posId">POS机G号</param>
        /// <param name="payId">支付方式ID</param>
        /// <param name="rechargeType">充值类型（RCAO 系统赠金，RCBL Balance转Loyalty(内部调用，前台无法启用)，RCCC 口袋中积分充值，RCRM 退卡，RCRU 销售充值，RCA 一般充值）</param>
        /// <param name="salesId">销售单Id</param>
        /// <param name="crlmModel">充值接口对应的Entity</param>
        /// <param name="currentStoreId">店铺Id</param>
        /// <param name="payName">支付方式Name</param>
        /// <param name="isCustRefund">是否退卡时，敞口售后冲抵2.4加入字段</param>
        /// <returns></returns>
        private ResultModel<CustResultJosnToData> PosCustRecharge(CustMaster custMaster, decimal payValue, decimal addValue, out decimal currenttlRecharge, string guid, string posId, string payId, string rechargeType, string salesId, CustRechargeLedgerMaster crlmModel, string currentStoreId, string payName, bool isCustRefund, string bizType, decimal? posCustRecRate, List<OtherRcuCustfeeDto> otherRcuCustfeeDtoList, string transactionId)
        {
            ResultModel<CustResultJosnToData> resultModel = new ResultModel<CustResultJosnToData>();
            ResultModel<string> rstr = new ResultModel<string>();

            string httpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            // Recharges use HttpURLCustDomain when it has text and otherwise fall back to
            // HttpURLYunExchange; the other methods here always use HttpURLYunExchange.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().HttpURLCustDomain))
            { httpURLYunExchange = APICommonData.GetInstance().HttpURLCustDomain; }//201809新增接口地址

            //充值之前当前的累计充值
            //2018.09.04--累计充值修改为冻结金额
            currenttlRecharge = custMaster.ttlUseRecharge;

            // currenttlRecharge is assigned before this check, so the out value holds the
            // customer's ttlUseRecharge even when the method returns early.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("充值posCustfee/recharge 获取token失败.");
                resultModel.IsSuccess = false;
                // Unlike the CustReturnData methods, this early failure carries an error message;
                // Data stays unset.
                resultModel.ErrorMessage = "充值/消费接口获取token失败";
                return resultModel;
            }

            // The request body: the filled ledger record, plus its signatures and a few flags
            // copied beside it.
            CustRechargeLedger custRechargeLedger = new CustRechargeLedger();

            // The caller's crlmModel is filled in place, so after the call it carries these
            // values, including guid as its id.
            crlmModel.id = guid;
            //删除标记;1：删除；0：未删除;
            crlmModel.isDelete = 0;
            //是否上传 0未上传1已上传
            crlmModel.isUpload = 0;
            //充值金额
            crlmModel.rechargeAmt = payValue;
            //日期
            crlmModel.rechargeDate = Utils.CurrentDateToString;
            //充值类型
            crlmModel.rechargeType = rechargeType;
            //pos编号
            crlmModel.posId = posId;
            //支付方式ID
            crlmModel.payId = payId;
            //支付方式Name
            crlmModel.payName = payName;
            //支付金额
            crlmModel.payAmt = payValue;
            //保存销售ID
            crlmModel.salesId = salesId;
            //店铺Id
            crlmModel.storeId = currentStoreId;
            //会员id
            crlmModel.custId = custMaster.id;
            // Customer code, name and, further down, chip code are copied from custMaster at call
            // time.
            crlmModel.custCode = custMaster.custCode;
            crlmModel.custName = custMaster.custName;
            // Only RCA records the bonus as freeAmt; for example, addValue 10 gives freeAmt 10 for
            // RCA and 0.00 for RCU.
            crlmModel.freeAmt = rechargeType.Equals("RCA") ? addValue : 0.00M;
            crlmModel.isSyn = '0';
            //createdTime
            crlmModel.createdTime = Utils.CurrentDateTimeToString;
            // aprrovedBy comes from the customer record, not from a parameter.
            crlmModel.aprrovedBy = custMaster.aprrovedBy;
            //2.4加冲抵字段
            crlmModel.isCustRefund = isCustRefund;
            crlmModel.bizType = bizType;
            crlmModel.chipCode = custMaster.chipCode;
            // transactionId may be null; both public wrappers default it to null.
            crlmModel.transactionId = transactionId;
            //客戶会员卡总实际充值
            custMaster.ttlRecharge = currenttlRecharge + (payValue + addValue);

            // custMaster.ttlRecharge was set just above to the pre-recharge total plus both
            // amounts, for example 100 + (50 + 10) = 160. This happens before any request is made,
            // so the caller's customer is changed even if the post fails.
            custRechargeLedger.rechargeledger = crlmModel;
            // GetRSA receives crlmModel only after all the fields above are set, so a field
            // assigned after this line is not seen by it.
            custRechargeLedger.sign = GetRSA(crlmModel);
            // remarkCustUseAddPoint is not set in this method; whatever the caller put on
            // crlmModel is copied.
            custRechargeLedger.remarkCustUseAddPoint = crlmModel.remarkCustUseAddPoint;
            custRechargeLedger.bizType = bizType;
            // rcuCzFreeAmtVo is sent only for RCU; for any other type it is null, even if
            // crlmModel holds one.
            custRechargeLedger.rcuCzFreeAmtVo = rechargeType.Equals("RCU") ? crlmModel.rcuCzFreeAmtVo : null;
            if (rechargeType.Equals("RCU"))
            {
                // cardSign is computed only for RCU recharges that list at least one card payment
                // in custCardPays.
                if (crlmModel.custCardPays != null && crlmModel.custCardPays.Count > 0)
                {
                    custRechargeLedger.cardSign = ShoppingCardRSA(crlmModel);
                }
                custRechargeLedger.otherRcuCustfeeDtoList = otherRcuCustfeeDtoList;
            }
            // The request's isCustRefund is raised only for RCA. Any other type leaves it
            // untouched here, though crlmModel.isCustRefund still carries the flag.
            if (rechargeType.Equals("RCA"))
            {
                if (isCustRefund)
                {
                    custRechargeLedger.isCustRefund = true;
                }
            }
            // posCustRecRate is sent as given; the RCU wrapper passes null.
            custRechargeLedger.posCustRecRate = posCustRecRate;
            string jsonStr = new JsonFile<CustRechargeLedger>().GetJsonString(custRechargeLedger);
            rstr = InvokingAPI.HttpPost(string.Format("{0}/api/posCustfee/recharge", httpURLYunExchange),
                APICommonData.GetInstance().ReqestAuthorization, jsonStr, false);
            // 返回数据处理

            resultModel.IsSuccess = rstr.IsSuccess;
            CustResultJosnToData rstJT = new CustResultJosnToData();
            // Only a successful transport is parsed. A success with an empty body returns
            // IsSuccess true and a CustResultJosnToData with nothing filled in.
            if (rstr.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rstr.Data))
                {
                    JObject jsonObj = JObject.Parse(rstr.Data);
                    //执行充值成功
                    if (jsonObj != null)
                    {
                        // code, msg and errorCode are read from every parsed reply, and data
                        // starts as an empty CustMaster, so it is not null once a body was parsed.
                        rstJT.code = jsonObj["code"].ToString();
                        rstJT.data = new CustMaster();
                        rstJT.msg = jsonObj["msg"] + "";
                        rstJT.errorCode = jsonObj["errorCode"] + "";
                        // The customer is taken from data.customer only when code is "0" and data
                        // is present; otherwise data stays the empty CustMaster, and the caller
                        // must check code.
                        if (jsonObj["code"].ToString().Equals("0") && !string.IsNullOrEmpty(jsonObj["data"] + "") && jsonObj["data"]["customer"] != null)
                        {
                            CustMaster custObj = jsonObj["data"]["customer"].ToObject<CustMaster>();
                            // If customer deserializes to null, rechargeNo and the lists below are
                            // set on the empty CustMaster instead.
                            if (custObj != null) { rstJT.data = custObj; }
                            if (jsonObj["data"]["rechargeNo"] != null) { rstJT.data.rechargeNo = jsonObj["data"]["rechargeNo"].ToString(); } //充值单号(新增)
                            if (jsonObj["data"]["posCustrechargeledger"] != null)
                            {
                                //充值流水
                                rstJT.data.posCustrechargeledger = jsonObj["data"]["posCustrechargeledger"].ToObject<CustRechargeLedgerMaster>();
                            }
                            if (jsonObj["data"]["posCustrechargeactItemList"] != null)
                            {
                                //充值活动项目
                                rstJT.data.posCustrechargeactItemList = jsonObj["data"]["posCustrechargeactItemList"].ToObject<List<CustreChargeactItemListMaster>>();
                            }
                        }
                    }
                }
            }
            else
            {
                // Transport failures pass InvokingAPI's message and code through unchanged.
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = rstr.ErrorMessage;
                resultModel.ErrorCode = rstr.ErrorCode;
            }
            // Data is set on both branches, so once the token check passes, callers always receive
            // a CustResultJosnToData, even on failure.
            resultModel.Data = rstJT;
            return resultModel;
        }
    }
}
